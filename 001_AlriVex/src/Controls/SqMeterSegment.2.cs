/*
 * Pairs a meter threshold with the colour its slot is drawn in. The parameterless constructor
 * gives threshold 0 and green.
 */
namespace AlriVex.Controls
{
	public class SqMeterSegment
	{
		private double segValue;
		private SqMeterSegmentColour _SegmentColour;

		public SqMeterSegment ()
		{
			segValue = 0;
			_SegmentColour = SqMeterSegmentColour.Green;
		}

		public SqMeterSegment(double v, SqMeterSegmentColour c)
		{
			segValue = v;
			_SegmentColour = c;
		}

		public double SegmentValue
		{
			get { return segValue; }
			set { segValue = value; }
		}

		public SqMeterSegmentColour SegmentColour
		{
			get { return _SegmentColour; }
			set { _SegmentColour = value; }
		}
	}
}
