/*
 * Supplies the bitmaps that button-style controls draw with. It loads all of them from the
 * project's embedded resources on first use and then serves them from static fields. Every public
 * property checks a shared flag and calls Build if the flag is still false. Build fills every
 * field in one pass and then sets the flag, so later reads return the stored references without
 * reading the resources again. Properties can be read in any order, because whichever one is read
 * first triggers the full load.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlriVex.Controls
{
	/// <summary>
	/// The loaded bitmaps live in static fields, so all callers in the process share one set rather
	/// than holding a copy per instance.
	/// </summary>
	internal static class ButtonControlImageHelper
	{
		/// <summary>
		/// Button face slices for the off state, split into left, middle and right pieces and into
		/// up and down variants; all stay null until Build runs.
		/// </summary>
		private static Bitmap _offUpLeft;
		private static Bitmap _offUpMiddle;
		private static Bitmap _offUpRight;
		private static Bitmap _offDownLeft;
		private static Bitmap _offDownMiddle;
		private static Bitmap _offDownRight;
		/// <summary>
		/// The same left/middle/right and up/down split as the off slices, for the on state.
		/// </summary>
		private static Bitmap _onUpLeft;
		private static Bitmap _onUpMiddle;
		private static Bitmap _onUpRight;
		private static Bitmap _onDownLeft;
		private static Bitmap _onDownMiddle;
		private static Bitmap _onDownRight;
		/// <summary>
		/// Highlight slices come in a regular set and a small set, each split into left, middle and
		/// right.
		/// </summary>
		private static Bitmap _highlightLeft;
		private static Bitmap _highlightMiddle;
		private static Bitmap _highlightRight;
		private static Bitmap _highlightSmLeft;
		private static Bitmap _highlightSmMiddle;
		private static Bitmap _highlightSmRight;
		/// <summary>
		/// Red, green and yellow light images, each with on and off variants, plus a diffuse on
		/// variant declared below.
		/// </summary>
		private static Bitmap _ledRedOn;
		private static Bitmap _ledRedOff;
		private static Bitmap _ledGreenOn;
		private static Bitmap _ledGreenOff;
		private static Bitmap _ledYellowOn;
		private static Bitmap _ledYellowOff;
		private static Bitmap _ledRedOnDiffuse;
		private static Bitmap _ledGreenOnDiffuse;
		private static Bitmap _ledYellowOnDiffuse;
		/// <summary>
		/// A single overlay image with no left/middle/right split.
		/// </summary>
		private static Bitmap _padlockOverlay;
		
		/// <summary>
		/// Build copies each resource into its field and sets _accessed only as its last step, so
		/// the flag becomes true only after every field has been assigned. If a resource read
		/// throws, the flag stays false and the next property read calls Build again.
		/// </summary>
		private static void Build()
		{
			_offUpLeft = Properties.Resources.off_up_left;
			_offUpRight = Properties.Resources.off_up_right;
			_offUpMiddle = Properties.Resources.off_up_middle;

			_offDownLeft = Properties.Resources.off_down_left;
			_offDownRight = Properties.Resources.off_down_right;
			_offDownMiddle = Properties.Resources.off_down_middle;

			_onUpLeft = Properties.Resources.on_up_left;
			_onUpRight = Properties.Resources.on_up_right;
			_onUpMiddle = Properties.Resources.on_up_middle;

			_onDownLeft = Properties.Resources.on_down_left;
			_onDownRight = Properties.Resources.on_down_right;
			_onDownMiddle = Properties.Resources.on_down_middle;

			_highlightLeft = Properties.Resources.highlight_left;
			_highlightRight = Properties.Resources.highlight_right;
			_highlightMiddle = Properties.Resources.hightlight_middle;
			
			_highlightSmLeft = Properties.Resources.highlight_left_sm;
			_highlightSmRight = Properties.Resources.highlight_right_sm;
			_highlightSmMiddle = Properties.Resources.hightlight_middle_sm;

			_ledRedOn = Properties.Resources.led_red_on;
			_ledRedOff = Properties.Resources.led_red_off;
			_ledGreenOn = Properties.Resources.led_green_on;
			_ledGreenOff = Properties.Resources.led_green_off;
			_ledYellowOn = Properties.Resources.led_yellow_on;
			_ledYellowOff = Properties.Resources.led_yellow_off;
			_ledRedOnDiffuse = Properties.Resources.led_red_on_diffuse;
			_ledGreenOnDiffuse = Properties.Resources.led_green_on_diffuse;
			_ledYellowOnDiffuse = Properties.Resources.led_yellow_on_diffuse;

            _padlockOverlay = Properties.Resources.padlock_overlay;

			_accessed = true;
		}

		/// <summary>
		/// Starts false, and the first property read sets it through Build. Nothing resets it, so
		/// Build runs at most once after a successful load.
		/// </summary>
		private static bool _accessed = false;

        /// <summary>
        /// A read before the first Build would return null, which is why this property and every
        /// one below check the flag first.
        /// </summary>
        public static Bitmap OffUpLeft
		{
			get
			{
				// Loads every image, not just this one, so one access fills the whole set.
				if (!_accessed) {Build();}
				return _offUpLeft;
			}
		}

        public static Bitmap OffUpMiddle
		{
			get
			{
				if (!_accessed) {Build();}
				return _offUpMiddle;
			}
		}

        public static Bitmap OffUpRight
		{
			get
			{
				if (!_accessed) {Build();}
				return _offUpRight;
			}
		}

        public static Bitmap OffDownLeft
		{
			get
			{
				if (!_accessed) {Build();}
				return _offDownLeft;
			}
		}

        public static Bitmap OffDownMiddle
		{
			get
			{
				if (!_accessed) {Build();}
				return _offDownMiddle;
			}
		}

        public static Bitmap OffDownRight
		{
			get
			{
				if (!_accessed) {Build();}
				return _offDownRight;
			}
		}

		public static Bitmap OnUpLeft
		{
			get
			{
				if (!_accessed) {Build();}
				return _onUpLeft;
			}
		}

		public static Bitmap OnUpMiddle
		{
			get
			{
				if (!_accessed) {Build();}
				return _onUpMiddle;
			}
		}

		public static Bitmap OnUpRight
		{
			get
			{
				if (!_accessed) {Build();}
				return _onUpRight;
			}
		}

		public static Bitmap OnDownLeft
		{
			get
			{
				if (!_accessed) {Build();}
				return _onDownLeft;
			}
		}

		public static Bitmap OnDownMiddle
		{
			get
			{
				if (!_accessed) {Build();}
				return _onDownMiddle;
			}
		}

		public static Bitmap OnDownRight
		{
			get
			{
				if (!_accessed) {Build();}
				return _onDownRight;
			}
		}

		public static Bitmap HighlightLeft
		{
			get
			{
				if (!_accessed) {Build();}
				return _highlightLeft;
			}
		}

		public static Bitmap HighlightMiddle
		{
			get
			{
				if (!_accessed) {Build();}
				return _highlightMiddle;
			}
		}

		public static Bitmap HighlightRight
		{
			get
			{
				if (!_accessed) {Build();}
				return _highlightRight;
			}
		}

		public static Bitmap HighlightSmLeft
		{
			get
			{
				if (!_accessed) {Build();}
				return _highlightSmLeft;
			}
		}

		public static Bitmap HighlightSmMiddle
		{
			get
			{
				if (!_accessed) {Build();}
				return _highlightSmMiddle;
			}
		}

		public static Bitmap HighlightSmRight
		{
			get
			{
				if (!_accessed) {Build();}
				return _highlightSmRight;
			}
		}

		/// <summary>
		/// The light properties use the same check-then-return pattern as the button slices and
		/// share the single flag.
		/// </summary>
		public static Bitmap LedRedOn
		{
			get
			{
				if (!_accessed) { Build(); }
				return _ledRedOn;
			}
		}

		public static Bitmap LedRedOff
		{
			get
			{
				if (!_accessed) { Build(); }
				return _ledRedOff;
			}
		}

		public static Bitmap LedGreenOn
		{
			get
			{
				if (!_accessed) { Build(); }
				return _ledGreenOn;
			}
		}

		public static Bitmap LedGreenOff
		{
			get
			{
				if (!_accessed) { Build(); }
				return _ledGreenOff;
			}
		}

		public static Bitmap LedYellowOn
		{
			get
			{
				if (!_accessed) { Build(); }
				return _ledYellowOn;
			}
		}

		public static Bitmap LedYellowOff
		{
			get
			{
				if (!_accessed) { Build(); }
				return _ledYellowOff;
			}
		}

		public static Bitmap LedRedOnDiffuse
		{
			get
			{
				if (!_accessed) { Build(); }
				return _ledRedOnDiffuse;
			}
		}

		public static Bitmap LedGreenOnDiffuse
		{
			get
			{
				if (!_accessed) { Build(); }
				return _ledGreenOnDiffuse;
			}
		}

		public static Bitmap LedYellowOnDiffuse
		{
			get
			{
				if (!_accessed) { Build(); }
				return _ledYellowOnDiffuse;
			}
		}

		/// <summary>
		/// Like the rest, this property triggers the full load if it is the first one read.
		/// </summary>
		public static Bitmap PadlockOverlay
        {
            get
            {
				if (!_accessed) { Build(); }
				return _padlockOverlay;
			}
        }
    }
}
