namespace Telerik.VSX.TextTemplating.Configuration
{
    /// <summary>
    /// One file a scenario adds: a File element of its unfold action, e.g.
    /// &lt;File Template="Form.cs.t4" Target="$itemname$.cs" /&gt;.
    /// </summary>
    public class FileInfo
    {
        /// <summary>
        /// The T4 template, relative to the scenario's folder.
        /// </summary>
        public string TemplatePath { get; set; }

        /// <summary>
        /// The file's path below the folder it is added to, with the tokens FileNameBuilder
        /// replaces.
        /// </summary>
        public string TargetPath { get; set; }
    }
}
