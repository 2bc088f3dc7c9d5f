/*
 * Tells the shared project-selected condition which argument keys hold the selected project lists:
 * one for .NET 3.5 projects and one for .NET 4.0 projects.
 */
using System.Collections.Generic;
using Telerik.VSX.WizardFramework;

namespace Telerik.Windows.WPF.VSX.VisibilityConditions
{
	public class ProjectSelectedCondition : Telerik.VSX.WizardFramework.ProjectSelectedCondition
	{
		private const string Net35SelectedProjectsListName = "Net35SelectedProjectsList"; 
		private const string Net40SelectedProjectsListName = "Net40SelectedProjectsList";

		protected override List<string> ProjectListArgumentKeys
		{
			get
			{
				// A new list is built on every read.
				return new List<string>() { Net35SelectedProjectsListName, Net40SelectedProjectsListName };
			}
		}
	}
}
