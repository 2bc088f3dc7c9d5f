/*
 * User control that shows a title and a message on a balloon-shaped background. SetMessage stores
 * the text in a hidden label and repaints. SetPosition resizes the control from the labels' sizes,
 * rebuilds the background from header, body and footer bitmaps, clips the control's Region to that
 * image, and places the control. The Paint handler draws both texts into rectangles captured
 * during the last resize, so SetPosition must run after the text is set for the drawing to match
 * the layout.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.VSX.WizardEngine.UI
{
    public partial class HelpToolTip: UserControl
    {
        private Font titleFont;
        private Font messageFont;
        private RectangleF titleRectangle;
        private RectangleF messageRectangle;

        public HelpToolTip()
        {
            InitializeComponent();
            titleRectangle = new RectangleF();
            messageRectangle = new RectangleF();
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        private Font TitleFont
        {
            get
            {
                if (titleFont == null)
                {
                    // Bold variant of the message font, created once and then reused.
                    titleFont = new Font(MessageFont, FontStyle.Bold);
                }
                return titleFont;
            }
        }

        private Font MessageFont
        {
            get
            {
                if (messageFont == null)
                {
                    messageFont = new Font("Verdana", 8, FontStyle.Regular);
                }
                return messageFont;
            }
        }

        public void SetPosition(Point position)
        {
            AdjustSize();
            // Y is moved up by the new height, so the given point marks the control's bottom-left
            // corner.
            Location = new Point(position.X, position.Y - this.Height);
        }

        public void SetMessage(string message)
        {
            lblMessage.Text = message;
            Refresh();
        }

        private void AdjustSize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpToolTip));
            Bitmap header = (Bitmap)resources.GetObject("Header");
            Bitmap footer = (Bitmap)resources.GetObject("Footer");
            Bitmap body = (Bitmap)resources.GetObject("Body");


            titleRectangle.Location = lblTitle.Location;
            titleRectangle.Size = lblTitle.Size;

            messageRectangle.Location = lblMessage.Location;
            messageRectangle.Size = lblMessage.Size;

            // Both label heights plus header, footer and 20 pixels of padding; for example, labels
            // of 13 and 26 with a 20-pixel header and a 15-pixel footer give 94.
            Height = lblTitle.Height + lblMessage.Height + footer.Height + header.Height + 20;
            Bitmap target = new Bitmap(header.Width, Height);
            Graphics g = Graphics.FromImage(target);

            g.DrawImage(header, new Rectangle(new Point(0, 0), header.Size));
            // The body stretches from below the header to 2 pixels past the footer's top, and the
            // footer drawn next covers that overlap.
            Rectangle destRect = new Rectangle(new Point(0, header.Height), new Size(header.Width, Height - header.Height - (footer.Height) + 2));
            g.DrawImage(body, destRect);
            g.DrawImage(footer, new Rectangle(new Point(0, Height - footer.Height), footer.Size));
            g.Save();

            // The composed image is as wide as the header bitmap and is scaled to the control's
            // width; the Region derived from it gives the control its non-rectangular outline.
            BackgroundImage = BitmapHelper.Resize(target, new Size(Width, Height));
            Region = BitmapHelper.ConvertBitmapToRegion((Bitmap)BackgroundImage);
        }

        private void BaloonForm_Paint(object sender, PaintEventArgs e)
        {
            // The text is drawn here rather than shown by the labels, using the rectangles
            // recorded in AdjustSize.
            e.Graphics.DrawString(lblTitle.Text, TitleFont, Brushes.Black, titleRectangle);
            e.Graphics.DrawString(lblMessage.Text, MessageFont, Brushes.Black, messageRectangle);
        }

    }
}
