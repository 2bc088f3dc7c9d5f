/*
 * Wraps a DTE project for the WinForms tooling and answers two questions: whether the project is
 * supported, and where the matching style builder executable is. Both answers are computed on
 * first read and cached behind flag fields, and ResetReferenceDependencies clears the flags so the
 * next read computes them again. The style builder lookup takes the version of the project's
 * Telerik.WinControls reference and searches installed distributions. It returns the executable
 * beside the first Vendor or BetaStore distribution of that version whose folder contains it. File
 * checks go through a replaceable IFileOperator.
 */
using EnvDTE;
using Telerik.VSX;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectListing;
using Telerik.VSX.Helpers;
using VSLangProj;
using prjOutputType = VSLangProj.prjOutputType;

namespace Telerik.WinControls.VSX.Helpers
{
    /// <summary>      
    ///  Adapter class for VSX projects - provides the project-specific
    ///  telerik reference properties. Overrides the base class reference
    ///  resolving with telerik-specific settings.
    /// </summary>
    internal class ProjectWrap : ProjectWrapUIComponentsBase
    {            
        private string  styleBuilderPath;
		private bool    isSupportedProject;

        /// <summary>
        /// The separate flags let a cached null path or a cached false result count as already
        /// computed.
        /// </summary>
        private bool    styleBuilderPathSet;
        private bool    isSupportedProjectSet;
        
		public ProjectWrap(Project dteProject) : base(dteProject)
		{
		}


		public override bool IsSupportedProject
		{
			get
			{
				// With no DTE project the flag stays unset, so the default false is returned and
				// the check runs again on a later read.
				if (!isSupportedProjectSet && DteProject != null)
				{
					isSupportedProject = GetIsSupportedProject();
					this.isSupportedProjectSet = true;	
				}
				
				return isSupportedProject;	
			}
		}
		
		
        public string StyleBuilderPath
		{
			get
			{
				if (!styleBuilderPathSet)
				{
					// Marked as computed before the lookup runs. A null result is cached too, so a
					// project without a builder is not searched again until a reset.
					styleBuilderPathSet = true;
					this.styleBuilderPath = GetStyleBuilderPath();	
				}
				
				return styleBuilderPath;
			}
		}

        public override string TelerikControlsAssemblyName 
        {
            get { return "Telerik.WinControls"; }
        }
        
        protected override void ResetReferenceDependencies()
		{
			// Clearing only the flags is enough, because both properties compute again and
			// overwrite their stored values on the next read.
			this.styleBuilderPathSet = false;
			this.isSupportedProjectSet = false;
		}


        #region FileOperator
        private IFileOperator fileOperator;

        /// <summary>
        /// Created on first use as a FileOperator, unless another implementation was assigned
        /// through the setter.
        /// </summary>
        protected virtual IFileOperator FileOperator
        {
            get
            {
                if (fileOperator == null)
                {
                    fileOperator = new FileOperator();
                }   
                return fileOperator;    
            }

            set { fileOperator = value; }
        }
        #endregion
		
        private string GetStyleBuilderPath()
		{
            // Get assembly
			ProjectAssemblyReferenceBase project = GetAssemblyReference(TelerikControlsAssemblyName);               
			// The version in this reference's assembly name is what distribution versions are
			// matched against below.
			AssemblyWrap assemblyWrap = project.GetAssemblyReference();
			
			// Get installed distribution
			DistributionSearcher searcher 
				= new WinControls.VSX.AssemblyDiscovery.WFDistributionSearcher(DteProject.DTE.Version);

			var availableAssemblyTokens = searcher.GetDistributions();
            var distinctFilter = new DistinctAssemblyWrapFilterer();
			// The filter is applied to the token list itself, and no separate result is kept.
			distinctFilter.ApplyTo(availableAssemblyTokens);

            // look only in Vendor and BetaStore distributions
			foreach (DistributionToken item in availableAssemblyTokens)
			{
				if (item.Kind != DistributionKind.Vendor && item.Kind != DistributionKind.BetaStore)
				{
					continue;
				}
				
				// Versions must be exactly equal, so a project referencing 1.2 skips a
				// distribution at 1.3.
				if (item.Version != assemblyWrap.AssemblyName.Version)
				{
					continue;
				}
				
				// The executable is looked for in the folder of the distribution's load
				// information. For example, a load path dir\Telerik.WinControls.dll leads to
				// dir\VisualStyleBuilder.exe.
				string assemblyPath = FileOperator.GetDirectoryName(item.GetLoadInformation());
                string styleBuilderPath = FileOperator.CombinePath(assemblyPath, "VisualStyleBuilder.exe");
                
                if (FileOperator.CheckExists(styleBuilderPath)) 
				{
					return styleBuilderPath;
				}
			}
											
			// Null when no matching distribution has the executable; the command resolver then
			// keeps the style builder command hidden.
			return null;
		}


		private bool GetIsSupportedProject()
		{
			//WinControls support only C#/vb net projects
			if (
				!CheckIsProjectOfType("{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}")
				&& !CheckIsProjectOfType("{F184B08F-C81C-45F6-A57F-5ABD9991F28F}")
				)
			{
				return false;
			}
						
			// Windows forms application project
			if (ProjectOutputType != prjOutputType.prjOutputTypeWinExe)
			{
				return false;
			}

			// check for System.Windows.Forms reference
			if (GetAssemblyReference(@"System.Windows.Forms") == null)
			{
				return false;
			}
			
			return true;
		}        
    }
}
