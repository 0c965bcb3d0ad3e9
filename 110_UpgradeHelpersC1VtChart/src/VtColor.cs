/*
 * Holds a color in two forms that this class never synchronizes: separate Red, Green and Blue
 * integers and a System.Drawing.Color value, plus an Automatic flag. Set writes only the three
 * integer channels, leaving Color unchanged, and no channel is clamped to a byte range.
 */
namespace UpgradeHelpers.C1VtChart
{
    public class VtColor
    {
        private bool _automatic = false;
        private int _blue = 0;
        /// <summary>
        /// Left as the struct default until assigned.
        /// </summary>
        private System.Drawing.Color _color;
        private int _green = 0;
        private int _red = 0;

        public VtColor()
        { 
        }

        public bool Automatic
        {
            get { return _automatic; }
            set { _automatic = value; }
        }

        public int Blue
        {
            get { return _blue; }
            set { _blue = value; }
        }

        public System.Drawing.Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public int Green
        {
            get { return _green; }
            set { _green = value; }
        }

        public int Red
        {
            get { return _red; }
            set { _red = value; }
        }

        public void Set(int Red, int Green, int Blue)
        { 
            _red = Red;
            _green = Green;
            _blue = Blue;
        }

    }
}
