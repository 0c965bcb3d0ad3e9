/*
 * Holds font settings as plain properties and owns a VtColor created in the constructor. VtColor
 * has no setter, so callers change the font color by editing that one instance, which stays
 * non-null for the font's life.
 */
namespace UpgradeHelpers.C1VtChart
{
    public class VtFont
    {
        private int _effect = 0;
        private string _name = "";
        private double _size = 0;
        private int _style = 0;
        private VtColor _vtColor = null;

        public VtFont()
        {
            _vtColor = new VtColor();
        }

        public int Effect
        {
            get { return _effect; }
            set { _effect = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public double Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public int Style
        {
            get { return _style; }
            set { _style = value; }
        }

        public VtColor VtColor
        {
            get { return _vtColor; }
        }

    }
}
