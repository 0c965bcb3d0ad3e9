/*
 * Stores an axis value scale as independent get/set properties: an Auto flag, Maximum and Minimum
 * bounds, and major and minor division counts. No setter validates, so Minimum may exceed Maximum
 * and divisions may be zero or negative.
 */
namespace UpgradeHelpers.C1VtChart
{
    public class ValueScale
    {
        private bool _auto = false;
        private double _maximum = 0;
        private double _minimum = 0;
        /// <summary>
        /// Both division counts start at 1, while both bounds start at 0.
        /// </summary>
        private int _majorDivision = 1;
        private int _minorDivision = 1;

        public ValueScale()
        { 
        }

        public bool Auto
        {
            get { return _auto; }
            set { _auto = value; }
        }

        public int MajorDivision
        {
            get { return _majorDivision; }
            set { _majorDivision = value; }
        }

        public double Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }

        public double Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }

        public int MinorDivision
        {
            get { return _minorDivision; }
            set { _minorDivision = value; }
        }
    }
}
