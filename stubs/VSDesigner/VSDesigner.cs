// Stand-in for Visual Studio, which can't be had here. No package serves Microsoft.VSDesigner, so
// this file declares what the code uses from it: the connection service's contract and its data
// connections, and the query builder dialog with its flags, which the code loads by name. Here the
// dialog is a plain editor of the command's SQL text: with no database to read, it offers no
// tables or columns.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.VSDesigner.VSDesignerPackage
{
    /// <summary>
    /// Where a connection is kept for a project.
    /// </summary>
    public enum ConnectionLocation
    {
        None,
        ConnectionStrings
    }

    /// <summary>
    /// A named connection: its provider's invariant name and its connection string, the same at
    /// design time and at run time here.
    /// </summary>
    public class DataConnection
    {
        public DataConnection(string name, string providerName, string connectionString)
        {
            this.Name = name;
            this.ProviderName = providerName;
            this.DesignTimeConnectionString = connectionString;
            this.RunTimeConnectionString = connectionString;
        }

        public string Name { get; private set; }

        public string ProviderName { get; private set; }

        public string DesignTimeConnectionString { get; private set; }

        public string RunTimeConnectionString { get; private set; }

        public ConnectionLocation Location { get; set; }
    }

    /// <summary>
    /// The connections a project keeps in its application configuration. A service is asked for
    /// by its GUID.
    /// </summary>
    [Guid("dcca4156-683f-4afa-930e-0f86a793a9cf")]
    public interface IGlobalConnectionService
    {
        void RefreshApplicationSettings(IServiceProvider serviceProvider, EnvDTE.Project project);

        DataConnection[] GetConnections(IServiceProvider serviceProvider, EnvDTE.Project project);

        void AddConnectionToAppSettings(IServiceProvider serviceProvider, EnvDTE.Project project, DataConnection connection);

        /// <summary>
        /// Replaces the existing connection, or adds the new one when there is none (null).
        /// </summary>
        void UpdateConnectionInAppSettings(IServiceProvider serviceProvider, EnvDTE.Project project, DataConnection existingConnection, DataConnection newConnection);

        bool IsValidPropertyName(IServiceProvider serviceProvider, EnvDTE.Project project, string name);
    }
}

namespace Microsoft.VSDesigner.Interop
{
    [Flags]
    public enum DSDFlags
    {
        None = 0
    }
}

namespace Microsoft.VSDesigner.Data.Design
{
    /// <summary>
    /// The query builder: edits the SQL text of one command of a connection.
    /// </summary>
    internal class QueryBuilderDialog : Form
    {
        private readonly TextBox sqlTextBox = new TextBox();

        public QueryBuilderDialog(IServiceProvider serviceProvider, string providerName, string connectionString, string encryptedConnectionString, string sqlText, Interop.DSDFlags flags)
        {
            this.Text = "Query Builder";
            this.ClientSize = new Size(480, 240);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.sqlTextBox.Multiline = true;
            this.sqlTextBox.SetBounds(12, 12, 456, 180);
            this.sqlTextBox.Text = sqlText;
            var ok = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(312, 204, 75, 23);
            var cancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(393, 204, 75, 23);
            this.Controls.AddRange(new Control[] { this.sqlTextBox, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        /// <summary>
        /// The kind of command built (select, insert, update or delete), as a number; only held.
        /// </summary>
        internal int CommandOperation { get; set; }

        /// <summary>
        /// Whether the command may change kind while edited; only held.
        /// </summary>
        internal bool EnableMorphing { get; set; }

        internal string SqlText
        {
            get { return this.sqlTextBox.Text; }
        }
    }
}
