/*
 * Starts the new project's application with visual styles and an empty form titled with the
 * project's name.
 */
using System;
using System.Windows.Forms;

namespace $safeprojectname$
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form { Text = "$projectname$" });
        }
    }
}
