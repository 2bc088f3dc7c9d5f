using System.Windows.Forms;

namespace Telerik.VSX.Helpers
{
    /// <summary>
    /// The products' notices: message boxes, as the products show their other messages.
    /// </summary>
    public class NotificationManager : INotificationManager
    {
        public void Notify(string title, string message)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public bool Offer(string title, string message)
        {
            return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
