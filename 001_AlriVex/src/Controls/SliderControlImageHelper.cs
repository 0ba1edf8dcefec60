/*
 * Loads four slider bitmaps from the assembly resources the first time any property is read, then
 * returns the same cached references. Each getter checks the shared _accessed flag and calls
 * Build, which fills all four fields in one pass.
 */
namespace AlriVex.Controls {
    using System.Drawing;

    /// <summary>
    /// Helper class used to access Slider Control Images
    /// </summary>
    internal static class SliderControlImageHelper {
        #region Fields

        /// <summary>
        /// Shared by all four getters, so whichever runs first loads every image.
        /// </summary>
        private static bool _accessed = false;

        private static Bitmap _sliderKnob;
        private static Bitmap _sliderTrackLeft;
        private static Bitmap _sliderTrackMiddle;
        private static Bitmap _sliderTrackRight;

        #endregion

        #region Methods

        /// <summary>
        /// Creates the Images
        /// </summary>
        private static void Build() {
            _sliderKnob = AlriVex.Properties.Resources.slider_fader;
            _sliderTrackLeft = AlriVex.Properties.Resources.slider_track_left;
            _sliderTrackRight = AlriVex.Properties.Resources.slider_track_right;
            _sliderTrackMiddle = AlriVex.Properties.Resources.slider_track_middle;

            // The flag is set last, so if reading a resource throws, it stays false and the next
            // getter retries the whole load.
            _accessed = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the Slider Knob Bitmap
        /// </summary>
        public static Bitmap SliderKnob {
            get {
                if (_accessed == false) { Build(); }
                return _sliderKnob;
            }
        }
        /// <summary>
        /// Uses the same lazy check as SliderKnob; the other track getters follow it too.
        /// </summary>
        public static Bitmap SliderTrackLeft {
            get {
                if (_accessed == false) { Build(); }
                return _sliderTrackLeft;
            }
        }
        public static Bitmap SliderTrackMiddle {
            get {
                if (_accessed == false) { Build(); }
                return _sliderTrackMiddle;
            }
        }
        public static Bitmap SliderTrackRight {
            get {
                if (_accessed == false) { Build(); }
                return _sliderTrackRight;
            }
        }
        #endregion

    }   // End of SliderControlImageHelper
}
