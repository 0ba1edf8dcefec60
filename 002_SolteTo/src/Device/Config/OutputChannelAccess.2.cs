/*
 * Holds four independent read/write on-off flags, one per output channel 1 to 4, each false until
 * set; no other state or logic.
 */
using PotPermissions;

namespace SolteTo.Device.Config
{
    public class OutputChannelAccess
    {
        public OutputChannelAccess()
        {
        }

        /// <summary>
        /// Backing fields start as false, so a fresh instance allows no channel.
        /// </summary>
        private bool _Channel1 = false;

        public bool Channel1
        {
            get { return _Channel1; }
            set { _Channel1 = value; }
        }

        private bool _Channel2 = false;

        public bool Channel2
        {
            get { return _Channel2; }
            set { _Channel2 = value; }
        }


        private bool _Channel3 = false;

        public bool Channel3
        {
            get { return _Channel3; }
            set { _Channel3 = value; }
        }


        private bool _Channel4 = false;

        public bool Channel4
        {
            get { return _Channel4; }
            set { _Channel4 = value; }
        }
    }
}
