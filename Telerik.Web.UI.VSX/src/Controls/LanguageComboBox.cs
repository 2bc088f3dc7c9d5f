/*
 * Fills a wizard combo box with the languages the current project supports and preselects the
 * project's own language. InitModel runs the base setup first, then builds one item per supported
 * language, with a readable label as its text and the enum name as its value, and then tries to
 * select the project's language string.
 */
using System.Windows.Forms;
using Telerik.VSX.Controls;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.Web.UI.VSX.Controls
{
    internal class LanguageComboBox : Telerik.VSX.Controls.ComboBox
    {
        public LanguageComboBox(FieldInfo fieldInfo) : base(fieldInfo)
        {
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, Telerik.VSX.WizardEngine.WizardContext context)
        {
            base.InitModel(allPropertyValues, context);
            // This runs after base.InitModel so the language items are set on a model the base
            // class has already prepared; the selection attempt comes last because it needs the
            // items to be present.
            SetSupportedLanguages(SupportedLanguageGetter.GetSupportedLanguages(context.Project));
            TrySetSelectedModelValue(context.Project.ProjectLanguageAsString);
        }

        /// <summary>
        /// Only CSharp and VisualBasic get hand-written labels; any other enum member falls back to
        /// its enum name, so a new language still shows up in the list.
        /// </summary>
        private static string GetLanguageDisplayName(ProjectLanguage language)
        {
            switch (language)
            {
                case ProjectLanguage.CSharp:
                    {
                        return "Visual C#";
                    }
                case ProjectLanguage.VisualBasic:
                    {
                        return "Visual Basic";
                    }
                default:
                    {
                        return language.ToString();
                    }
            }
        }

        private void SetSupportedLanguages(System.Collections.Generic.IList<ProjectLanguage> languages)
        {
            var comboItems = new System.Collections.Generic.List<ListModelItem>();

            foreach (ProjectLanguage language in languages)
            {
                // Text is what the user sees and Value is the enum name, so the two differ for C#
                // ("Visual C#" against "CSharp").
                comboItems.Add(new ListModelItem
                {
                    Text = GetLanguageDisplayName(language),
                    Value = language.ToString()
                });
            }

            SetListModelItems(comboItems);
        }
    }
}
