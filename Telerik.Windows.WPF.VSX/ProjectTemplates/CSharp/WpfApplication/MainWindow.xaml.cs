/*
 * Template window whose constructor only loads the layout compiled from its XAML.
 */
using System.Windows;

namespace $safeprojectname$
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
