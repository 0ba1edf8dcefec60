/*
 * Holds one meter segment's numeric value and colour as plain mutable state; the parameterless
 * constructor starts it at 0 and green.
 */
using AlriVex.Controls;

namespace AlriVex.Controls
{
    public class SqMeterSegment
    {
        private double _segValue;
        private SqMeterSegmentColour _segColour;

        public SqMeterSegment()
        {
            _segValue = 0;
            _segColour = SqMeterSegmentColour.Green;
        }

        /// <summary>
        /// Both arguments are stored as given, with no range or sign check on v.
        /// </summary>
        public SqMeterSegment(double v, SqMeterSegmentColour c)
        {
            _segValue = v;
            _segColour = c;
        }

        public double SegmentValue
        {
            get { return _segValue; }
            set
            {
                _segValue = value;
            }
        }

        public SqMeterSegmentColour SegmentColour
        {
            get { return _segColour; }
            set { _segColour = value; }
        }
    }
}
