namespace Telerik.VSX.Internal.ProjectManagement
{
    /// <summary>
    /// The kind of a wrapped project. Kinds are compared by reference; products add their own
    /// kinds as static instances of a subclass.
    /// </summary>
    public class ProjectKind
    {
        public static readonly ProjectKind Undetermined = new ProjectKind();

        protected ProjectKind()
        {
        }
    }
}
