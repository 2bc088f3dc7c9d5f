/*
 * Scales values laid out at 96 DPI to the DPI of the control's screen, each axis by its own ratio,
 * truncating toward zero; the lazily made shared instance holds no state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.VSX.Internal.Helpers
{
    /// <summary>
    /// Scales locations and sizes laid out at 96 DPI to the DPI of the screen a control is on.
    /// </summary>
    public class DPICalculator
    {
        private const float DesignDpi = 96f;
        private static DPICalculator instance;

        public static DPICalculator Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DPICalculator();
                }
                return instance;
            }
        }

        public Point GetLocation(Point location, Control control)
        {
            SizeF scale = GetScale(control);
            // At 144 DPI the scale is 1.5, so (10, 7) becomes (15, 10): 10.5 is truncated, not
            // rounded.
            return new Point((int)(location.X * scale.Width), (int)(location.Y * scale.Height));
        }

        public Size GetSize(Size size, Control control)
        {
            SizeF scale = GetScale(control);
            return new Size((int)(size.Width * scale.Width), (int)(size.Height * scale.Height));
        }

        private static SizeF GetScale(Control control)
        {
            // DPI is read afresh on each call from a Graphics that is disposed at once.
            using (Graphics graphics = control.CreateGraphics())
            {
                return new SizeF(graphics.DpiX / DesignDpi, graphics.DpiY / DesignDpi);
            }
        }
    }
}
