/*
 * Lazily loads six bitmaps from the project resources into static fields on first use: two fader
 * tracks, three knobs and a padlock overlay. Each public getter checks the shared _accessed flag
 * and calls Build while it is still false. Whichever property is read first therefore fills all
 * six fields at once, and later reads of any property return the stored bitmaps without loading
 * resources again.
 */
namespace AlriVex.Controls {
    using System.Drawing;

    internal static class FaderControlImageHelper {
        #region Static fields

        private static Bitmap _faderBkgdNoScrews;
        private static Bitmap _faderBkgd;
		private static Bitmap _faderKnobWhite;
        private static Bitmap _faderKnobBlack;
        private static Bitmap _faderKnobBrass;
	    private static Bitmap _padlockOverlay;
	    /// <summary>
	    /// Shared by all six getters; it stays false until Build has run, and nothing in this class
	    /// sets it back.
	    /// </summary>
	    private static bool _accessed = false;

        #endregion // Static fields

        /// <summary>
        /// Assigns every field before setting _accessed, so a getter that finds the flag true also
        /// finds all six bitmaps stored.
        /// </summary>
        private static void Build() {
            _faderBkgdNoScrews = Properties.Resources.fader_track_noscrew;
            _faderBkgd = Properties.Resources.fader_track;
			_faderKnobWhite = Properties.Resources.ridge_slider_white;
            _faderKnobBlack = Properties.Resources.ridge_slider;
            _faderKnobBrass = Properties.Resources.ridge_slider_brass;
	        _padlockOverlay = Properties.Resources.padlock_overlay;

	        _accessed = true;
        }

        public static Bitmap FaderBkgdNoScrews {
            get {
                if(!_accessed) {
                    Build();
                }
                return _faderBkgdNoScrews;
            }
        }

        public static Bitmap FaderBkgd {
            get {
                if(!_accessed) {
                    Build();
                }
                return _faderBkgd;
            }
        }

        public static Bitmap FaderKnobWhite {
            get {
                if(!_accessed) {
                    Build();
                }
                return _faderKnobWhite;
            }
        }

        public static Bitmap FaderKnobBlack {
            get {
                if(!_accessed) {
                    Build();
                }
                return _faderKnobBlack;
            }
        }

		public static Bitmap FaderKnobBrass {
			get {
				if(!_accessed) {
					Build();
				}
				return _faderKnobBrass;
			}
		}

	    public static Bitmap PadlockOverlay {
		    get {
			    if(!_accessed) {
				    Build();
			    }
			    return _padlockOverlay;
		    }
	    }
    }
}
