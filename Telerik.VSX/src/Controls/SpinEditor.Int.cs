/*
 * Exposes the spin editor's Value, Maximum, Minimum and Increment as ints: each setter passes the
 * int to the base property, and each getter converts the base value back with Convert.ToInt32.
 */
namespace Telerik.VSX.Controls
{
    internal class SpinEditorInt : SpinEditor
    {
        public int Value
        {
            get { return System.Convert.ToInt32(base.Value); }
            set { base.Value = value; }
        }

        public int Maximum
        {
            get { return System.Convert.ToInt32(base.Maximum); }
            set { base.Maximum = value; }
        }

        public int Minimum
        {
            get { return System.Convert.ToInt32(base.Minimum); }
            set { base.Minimum = value; }
        }

        public int Increment
        {
            get { return System.Convert.ToInt32(base.Increment); }
            set { base.Increment = value; }
        }
    }
}
