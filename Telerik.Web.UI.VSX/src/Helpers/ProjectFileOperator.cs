/*
 * Copies a file into a target folder through an injected file operator, first making sure source
 * control has the target checked out. The copy keeps the source file name and creates the target
 * folder when it is missing. It returns the new path, or null when nothing was copied.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Telerik.VSX;
using Telerik.VSX.Internal;
using Telerik.VSX.ProjectConfiguration;
using System.IO;

namespace Telerik.Web.UI.VSX.Helpers
{
    internal class ProjectFileOperator
    {
        public ProjectFileOperator(IFileOperator fileOperator, IProjectItemSccOperator sccOperator)
        {
            this.fileOperator = fileOperator;
            this.sccOperator = sccOperator;
        }

        /// <summary>
        /// Copies the file to the new location
        /// </summary>
        public virtual String CopyFile([NotNull]String sourceFilePath, [NotNull]String targetFolder)
        {
            // Overwrites an existing target by default.
            return CopyFile(sourceFilePath, targetFolder, true);
        }

        /// <summary>
        /// Copies the file to the new location
        /// </summary>
        public String CopyFile([NotNull]String sourceFilePath, [NotNull]String targetFolder, bool overwrite)
        {
            // A missing source, or an existing target when overwrite is false, returns null before
            // any checkout or folder creation happens.
            if (!fileOperator.CheckExists(sourceFilePath))
            {
                return null;
            }

            String targetFilePath = Path.Combine(targetFolder, Path.GetFileName(sourceFilePath));

            if (!overwrite && fileOperator.CheckExists(targetFilePath))
            {
                return null;
            }

            // Checkout runs before the folder is created and the file is copied.
            sccOperator.EnsureItemCheckedOut(targetFilePath);

            if (!fileOperator.CheckDirectoryExists(targetFolder))
            {
                fileOperator.CreateDirectory(targetFolder);
            }

            this.fileOperator.Copy(sourceFilePath, targetFilePath, overwrite);

            return targetFilePath;
        }

        private readonly IFileOperator fileOperator;
        private readonly IProjectItemSccOperator sccOperator;
    }
}
