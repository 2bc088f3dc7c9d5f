/*
 * Starts the Windows Forms application on an STA thread and shows ToolboxItemFixerForm. The
 * ThreadException handler is attached before Application.Run, so unhandled exceptions on the UI
 * thread appear in a message box with the full exception text, and the application keeps running.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace ToolboxItemFixer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            Application.Run(new ToolboxItemFixerForm());
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs args)
        {
            MessageBox.Show(args.Exception.ToString(), "ToolboxItemsFixer Error");
        }
    }
}
