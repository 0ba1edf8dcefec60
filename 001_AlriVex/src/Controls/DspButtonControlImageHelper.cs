/*
 * Lazily loaded, shared set of 24 DSP button images taken from the project's Resources. Each
 * static property checks _accessed, and the first read of any of them calls Build, which copies
 * every image into its static field at once. Later reads return the cached fields without touching
 * Resources again. All callers therefore share the same Bitmap instances, so disposing one
 * returned image would leave every later reader of that property with a disposed bitmap.
 */
using System.Drawing;
using AlriVex.Properties;

namespace AlriVex.Controls
{
    internal static class DspButtonControlImageHelper
    {
        /// <summary>
        /// Each field holds one image and stays null until Build runs; each property returns
        /// exactly one of them.
        /// </summary>
        private static Bitmap _dspOnUp = null;
        private static Bitmap _dspOffUp = null;
        private static Bitmap _dspOnDown = null;
        private static Bitmap _dspOffDown = null;
        private static Bitmap _dspGlow = null;
        private static Bitmap _dspCrossOff = null;
        private static Bitmap _dspCrossOn = null;
        private static Bitmap _dspDelayOff = null;
        private static Bitmap _dspDelayOn = null;
        private static Bitmap _dspDrcOff = null;
        private static Bitmap _dspDrcOn = null;
        private static Bitmap _dspEqOff = null;
        private static Bitmap _dspEqOn = null;
        private static Bitmap _dspInputOff = null;
        private static Bitmap _dspInputOn = null;
        private static Bitmap _dspOutputOff = null;
        private static Bitmap _dspOutputOn = null;
        private static Bitmap _dspMixOff = null;
        private static Bitmap _dspMixOn = null;
        private static Bitmap _dspSendOff = null;
        private static Bitmap _dspSendOn = null;
        private static Bitmap _dspRetrieveOff = null;
        private static Bitmap _dspRetrieveOn = null;
        private static Bitmap _dspSpanner = null;
        
        /// <summary>
        /// Set only at the end of Build, so it turns true only after all 24 assignments have
        /// succeeded.
        /// </summary>
        private static bool _accessed = false;
        #region Private Methods
        /// <summary>
        /// If any Resources read throws, _accessed stays false and the next property read runs
        /// Build again from the first assignment. If a resource yields null, its field stays null
        /// while _accessed still becomes true, so that property returns null from then on without
        /// retrying.
        /// </summary>
        private static void Build()
        {
            _dspOnUp = Resources.dsp_on_up;
            _dspOffUp = Resources.dsp_off_up;
            _dspOnDown = Resources.dsp_on_down;
            _dspOffDown = Resources.dsp_off_down;
            _dspGlow = Resources.dsp_glow;
            _dspCrossOff = Resources.dsp_cross_off;
            _dspCrossOn = Resources.dsp_cross_on;
            _dspDelayOff = Resources.dsp_delay_off;
            _dspDelayOn = Resources.dsp_delay_on;
            _dspDrcOff = Resources.dsp_drc_off;
            _dspDrcOn = Resources.dsp_drc_on;
            _dspEqOff = Resources.dsp_eq_off;
            _dspEqOn = Resources.dsp_eq_on;
            _dspInputOff = Resources.dsp_input_off;
            _dspInputOn = Resources.dsp_input_on;
            _dspOutputOff = Resources.dsp_output_off;
            _dspOutputOn = Resources.dsp_output_on;
            _dspMixOff = Resources.dsp_mix_off;
            _dspMixOn = Resources.dsp_mix_on;
            _dspSendOff = Resources.dsp_send_off;
            _dspSendOn = Resources.dsp_send_on;
            _dspRetrieveOff = Resources.dsp_retrieve_off;
            _dspRetrieveOn = Resources.dsp_retrieve_on;
            _dspSpanner = Resources.dsp_spanner;

            _accessed = true;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// The first four properties are the up/down and on/off variants of the base button image,
        /// backed by dsp_on_up, dsp_off_up, dsp_on_down and dsp_off_down.
        /// </summary>
        public static Bitmap DspOnUp
        {
            get
            {
                // Every getter has this same first-read check, so the order in which properties
                // are first read does not matter: any of them loads all images.
                if (!_accessed)
                {
                    Build();
                }

                // Returns the cached field, so two reads give the same object reference.
                return _dspOnUp;
            }
        }

        public static Bitmap DspOffUp
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspOffUp;
            }
        }

        public static Bitmap DspOnDown
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspOnDown;
            }
        }

        public static Bitmap DspOffDown
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspOffDown;
            }
        }

        /// <summary>
        /// Returns the dsp_glow image, which has no on/off counterpart.
        /// </summary>
        public static Bitmap DspGlow
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspGlow;
            }
        }

        /// <summary>
        /// From here to DspRetrieveOn the properties come in Off/On pairs, each backed by the
        /// resource with the matching _off or _on suffix.
        /// </summary>
        public static Bitmap DspCrossOff
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspCrossOff;
            }
        }

        public static Bitmap DspCrossOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspCrossOn;
            }
        }

        /// <summary>
        /// Reading this before any other property costs the loading of all 24 images, not only this
        /// one.
        /// </summary>
        public static Bitmap DspDelayOff
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspDelayOff;
            }
        }

        public static Bitmap DspDelayOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspDelayOn;
            }
        }

        public static Bitmap DspDrcOff
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspDrcOff;
            }
        }

        public static Bitmap DspDrcOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspDrcOn;
            }
        }

        /// <summary>
        /// Returns the image from dsp_eq_off; null only if that resource itself yielded null.
        /// </summary>
        public static Bitmap DspEqOff
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspEqOff;
            }
        }

        public static Bitmap DspEqOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspEqOn;
            }
        }

        public static Bitmap DspInputOff
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspInputOff;
            }
        }

        public static Bitmap DspInputOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspInputOn;
            }
        }

        /// <summary>
        /// Output pair, backed by dsp_output_off and dsp_output_on.
        /// </summary>
        public static Bitmap DspOutputOff
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspOutputOff;
            }
        }

        public static Bitmap DspOutputOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspOutputOn;
            }
        }

        /// <summary>
        /// Mix pair, backed by dsp_mix_off and dsp_mix_on.
        /// </summary>
        public static Bitmap DspMixOff
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspMixOff;
            }
        }

        public static Bitmap DspMixOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspMixOn;
            }
        }

        /// <summary>
        /// Send pair, backed by dsp_send_off and dsp_send_on.
        /// </summary>
        public static Bitmap DspSendOff
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspSendOff;
            }
        }

        public static Bitmap DspSendOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspSendOn;
            }
        }

        /// <summary>
        /// Last Off/On pair, backed by dsp_retrieve_off and dsp_retrieve_on.
        /// </summary>
        public static Bitmap DspRetrieveOff
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspRetrieveOff;
            }
        }

        public static Bitmap DspRetrieveOn
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspRetrieveOn;
            }
        }

        /// <summary>
        /// Returns the dsp_spanner image, which, like DspGlow, has no on/off or up/down variant.
        /// </summary>
        public static Bitmap DspSpanner
        {
            get
            {
                if (!_accessed)
                {
                    Build();
                }

                return _dspSpanner;
            }
        }
        #endregion
    }
}
