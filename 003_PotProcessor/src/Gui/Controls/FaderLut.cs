/*
 * Converts between a fader position in percent and a value from -100 to 10 through eight linear
 * segments, pairing positions 0, 12, 24, 36.6, 49.2, 61.7, 74.3, 86.9 and 100 with values -100,
 * -60, -30, -18, -10, -5, 0, 5 and 10. GetFaderValueFromPercentage can round its result through
 * SnapToHalfDbIncrements, and ConvertValueToFaderPercentage inverts the mapping, so both
 * breakpoint tables must change together.
 */
namespace PotProcessor.Gui.Controls
{
	public static class FaderLut
	{
		public static double GetFaderValueFromPercentage(double percentage, bool halfSteps)
		{
			// Zero or negative positions give -101, which ConvertValueToFaderPercentage maps back
			// to 0.
			if (percentage <= 0)
				return -101;


			// Each block tests the range (x1, x2] and interpolates from b toward c. For example,
			// 30 falls in (24, 36.6] and gives -30 + 6/12.6*12 ≈ -24.29, or -24.5 when snapped.
			double a, b, c, d;
			// lower, upper, range, %
			double x1 = 0, x2 = 12;

			if (percentage > x1 && percentage <= x2)
			{
				b = -100;
				c = -60;
				d = c - b;
				a = (percentage - x1) / (x2 - x1) * d;
				return SnapToHalfDbIncrements(b + a, halfSteps);

			}

			x1 = x2; x2 = 24;
			if (percentage > x1 && percentage <= x2)
			{
				b = -60;
				c = -30;
				d = c - b;
				a = (percentage - x1) / (x2 - x1) * d;
				return SnapToHalfDbIncrements(b + a, halfSteps);

			}


            x1 = x2; x2 = 36.6;
            if (percentage > x1 && percentage <= x2)
            {
                b = -30;
                c = -18;
                d = c - b;
                a = (percentage - x1) / (x2 - x1) * d;
                return SnapToHalfDbIncrements(b + a, halfSteps);
            }

            x1 = x2; x2 = 49.2;
            if (percentage > x1 && percentage <= x2)
            {
                b = -18;
                c = -10;
                d = c - b;
                a = (percentage - x1) / (x2 - x1) * d;
                return SnapToHalfDbIncrements(b + a, halfSteps);
            }

            x1 = x2; x2 = 61.7;
            if (percentage > x1 && percentage <= x2)
            {
                b = -10;
                c = -5;
                d = c - b;
                a = (percentage - x1) / (x2 - x1) * d;
                return SnapToHalfDbIncrements(b + a, halfSteps);
            }

            x1 = x2; x2 = 74.3;
            if (percentage > x1 && percentage <= x2)
            {
                b = -5;
                c = 0;
                d = c - b;
                a = (percentage - x1) / (x2 - x1) * d;
                return SnapToHalfDbIncrements(b + a, halfSteps);
            }

            x1 = x2; x2 = 86.9;
            if (percentage > x1 && percentage <= x2)
            {
                b = 0;
                c = 5;
                d = c - b;
                a = (percentage - x1) / (x2 - x1) * d;
                return SnapToHalfDbIncrements(b + a, halfSteps);
            }

			x1 = x2; x2 = 100;
			if (percentage > x1 && percentage <= x2)
			{
				b = 5;
				c = 10;
				d = c - b;
				a = (percentage - x1) / (x2 - x1) * d;
				return SnapToHalfDbIncrements(b + a, halfSteps);
			}

			// Only positions above 100, or NaN, reach this line, because every comparison with NaN
			// is false.
			return 10;
		}

		public static double ConvertValueToFaderPercentage(double v)
		{
            if (v < -100)
                return 0;

            // Values below -100, such as -101, map to 0 and values from 10 up map to 100, so only
            // -100 through just under 10 reach the segments.
            if (v >= 10)
                return 100;



			double b, c;
			// lower, upper, range, %
            double x1, x2;



			b = -100; // lower

			c = -60; // upper
			// This segment is the only one that includes its lower bound. Later segments use v >
			// b, so a shared breakpoint belongs to the lower segment. For example, -24 falls in
			// (-30, -18] and gives 24 + 6/12*12.6 = 30.3.
			if (v >= b && v <= c)
			{
				x1 = 0;
				x2 = 12;
				var z = x2 - x1; // range
				var n = (v - b) / (c - b) * z; // values
				return x1 + n; // =%
			}

			b = c; // lower
			c = -30; // upper
			if (v > b && v <= c)
			{
				x1 = 12;
				x2 = 24;
				var z = x2 - x1;
				var n = (v - b) / (c - b) * z;
				return x1 + n;
			}

			b = c; // lower
			c = -18; // upper
			if (v > b && v <= c)
			{
				x1 = 24;
				x2 = 36.6;
				var z = x2 - x1;
				var n = (v - b) / (c - b) * z;
				return x1 + n;
			}

			b = c; // lower
            c = -10; // upper
            if (v > b && v <= c)
            {
                x1 = 36.6;
                x2 = 49.2;
                var z = x2 - x1;
                var n = (v - b) / (c - b) * z;
                return x1 + n;
            }

			b = c; // lower
			c = -5; // upper
			if (v > b && v <= c)
			{
				x1 = 49.2;
				x2 = 61.7;
				var z = x2 - x1;
				var n = (v - b) / (c - b) * z;
				return x1 + n;
			}

			b = c; // lower
			c = 0; // upper
			if (v > b && v <= c)
			{
				x1 = 61.7;
				x2 = 74.3;
				var z = x2 - x1;
				var n = (v - b) / (c - b) * z;
				return x1 + n;
			}

			b = c; // lower
			c = 5; // upper
			if (v > b && v <= c)
			{
				x1 = 74.3;
				x2 = 86.9;
				var z = x2 - x1;
				var n = (v - b) / (c - b) * z;
				return x1 + n;
			}

			b = c; // lower
			c = 10; // upper
			if (v > b && v <= c)
			{
				x1 = 86.9;
				x2 = 100;
				var z = x2 - x1;
				var n = (v - b) / (c - b) * z;
				return x1 + n;
			}
			// Only NaN reaches this line.
			return 100;
		} 

		private static double SnapToHalfDbIncrements(double v, bool snap)
		{
			if (snap == false) return v;
			// Ties round away from zero, so -24.25 doubles to -48.5, rounds to -49 and halves to
			// -24.5.
			return System.Math.Round(v * 2, System.MidpointRounding.AwayFromZero) / 2;
		}
	}

}
