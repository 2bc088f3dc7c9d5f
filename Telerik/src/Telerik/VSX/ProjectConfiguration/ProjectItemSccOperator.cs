using EnvDTE;

namespace Telerik.VSX.ProjectConfiguration
{
    public interface IProjectItemSccOperator
    {
        /// <summary>
        /// Checks the file out of source control when it is under source control and not yet
        /// checked out; otherwise does nothing.
        /// </summary>
        void EnsureItemCheckedOut(string path);
    }

    public class ProjectItemSccOperator : IProjectItemSccOperator
    {
        readonly SourceControl sourceControl;

        /// <summary>
        /// A null source control makes every call a no-op.
        /// </summary>
        public ProjectItemSccOperator(SourceControl sourceControl)
        {
            this.sourceControl = sourceControl;
        }

        public void EnsureItemCheckedOut(string path)
        {
            if (this.sourceControl != null && this.sourceControl.IsItemUnderSCC(path) && !this.sourceControl.IsItemCheckedOut(path))
            {
                this.sourceControl.CheckOutItem(path);
            }
        }
    }
}
