/*
 * Draws a button from images that change with mouse and enabled state, instead of the standard
 * button look. The mouse handlers and the Enabled setter choose CurrentImage and invalidate the
 * control. OnPaint then draws CurrentImage at its own size from the top-left corner, falling back
 * to BackgroundImage. Setting BackgroundImage also reshapes the control's region from that bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.VSX.WizardEngine.UI
{
    public class ImageButton : Button
    {
        #region public absts
        public Image ClickImage { get; set; }
        public Image HoverImage { get; set; }
        public Image DisabledImage { get; set; }

        public Image CurrentImage { get; set; }

        /// <summary>
        /// This hides Control.Enabled rather than overriding it, so the image swap runs only when
        /// Enabled is set through an ImageButton-typed reference.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;

                // Change the image to show that the control is disabled
                if (value == false && DisabledImage != null)
                    this.CurrentImage = DisabledImage as Image;
                else
                    this.CurrentImage = this.BackgroundImage;

                Invalidate();
            }
        }

        #endregion

        #region overrides
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.CurrentImage = ClickImage as Image;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.CurrentImage = HoverImage as Image;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.CurrentImage = HoverImage as Image;
            Invalidate();
            this.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // While disabled, the disabled image stays in place after the pointer leaves instead
            // of going back to the background image.
            if (Enabled)
            {
                this.CurrentImage = this.BackgroundImage;
                Invalidate();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.DesignMode)
            {
                base.OnPaint(e);
                return;
            }

            // Picks up BackgroundImage on the first paint when no state image has been chosen yet.
            if (this.CurrentImage == null && this.BackgroundImage != null)
            {
                this.CurrentImage = this.BackgroundImage;
            }

            if (this.CurrentImage != null)
                e.Graphics.DrawImage(this.CurrentImage, new Rectangle(0, 0, this.CurrentImage.Width, this.CurrentImage.Height));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Only the hover, click and disabled images are disposed here; BackgroundImage and
            // CurrentImage are not.
            if (HoverImage != null)
            {
                HoverImage.Dispose();
            }
            if (ClickImage != null)
            {
                ClickImage.Dispose();
            }
            if (DisabledImage != null)
            {
                DisabledImage.Dispose();
            }
        }

        /// <summary>
        /// The cast requires BackgroundImage to be a Bitmap; any other Image type throws
        /// InvalidCastException here.
        /// </summary>
        protected override void OnBackgroundImageChanged(EventArgs e)
        {
            // Apply transparency
            this.Region = BitmapHelper.ConvertBitmapToRegion((Bitmap)this.BackgroundImage);
        }
        #endregion
    }
}
