/*
 * Template application that, on startup, shows the project's name in a text block as its only
 * content.
 */
using System.Windows;
using System.Windows.Controls;

namespace $safeprojectname$
{
    public class App : Application
    {
        public App()
        {
            this.Startup += (sender, e) => this.RootVisual = new TextBlock { Text = "$projectname$" };
        }
    }
}
