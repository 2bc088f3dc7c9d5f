/*
 * Recognizes ASP.NET special folders by name and by project-relative path. IsSpecialFolder needs
 * an exact, case-sensitive name. IsUnderSpecialFolder matches a path that is a root-level special
 * folder or lies beneath one, and also an App_LocalResources folder at any depth.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Telerik.Web.UI.VSX.Helpers
{
	static class AspNetSpecialFolders
	{
        const string AppLocalResourcesFolder = "App_LocalResources";

		static IList<string> aspNetSpecialFolders = new string[]
            { 
                "App_Browsers",
                "App_Code",
                "App_Data",
                "App_GlobalResources",
                AppLocalResourcesFolder,
                "App_Themes", 
                "App_WebReferences",
                "Bin"
            };

		public static IList<string> SpecialFolders
		{
			get { return aspNetSpecialFolders; }
		}

        public static bool IsSpecialFolder(string folderName)
        {
            return SpecialFolders.Contains(folderName);
        }

        public static bool IsUnderSpecialFolder(string projectRelativePath)
        {
            if (string.IsNullOrEmpty(projectRelativePath))
            {
                return false;
            }

			foreach (string specialFolder in SpecialFolders)
			{
                // The prefix test ignores case and requires the separator, so App_Code\Foo.cs and
                // app_code\Foo.cs match but App_CodeX\Foo.cs does not. The bare-name comparison is
                // case-sensitive.
                if (projectRelativePath.StartsWith(specialFolder + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase) ||
					projectRelativePath == specialFolder)
				{
					return true;
				}
			}

            // Example: Admin\App_LocalResources\Page.resx matches by Contains, and
            // Admin\App_LocalResources matches by EndsWith. Both tests are case-sensitive.
            if (projectRelativePath.Contains(Path.DirectorySeparatorChar + AppLocalResourcesFolder + Path.DirectorySeparatorChar) ||
                projectRelativePath.EndsWith(Path.DirectorySeparatorChar + AppLocalResourcesFolder))
            {
                return true;
            }


            
            return false;
        }
	}
}
