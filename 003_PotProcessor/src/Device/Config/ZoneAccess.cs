using SolteTo.Device.GlobalObj;

namespace PotProcessor.Device.Config
{
    /// <summary>
    /// Access flags for one output zone: which of its controls a user who is not logged in as
    /// admin may change. Every flag starts true, so a new document allows the whole zone until
    /// an admin limits it.
    /// </summary>
    public class ZoneAccess
    {
        public ZoneAccess()
        {
        }

        public ZoneAccess(BaseGlobalObject.GlobalObjects zone)
        {
            Zone = zone;
        }

        /// <summary>
        /// The zone's name object, which identifies the zone.
        /// </summary>
        public BaseGlobalObject.GlobalObjects Zone { get; set; }

        private bool _micLine1 = true;
        private bool _micLine2 = true;
        private bool _micLine3 = true;
        private bool _micLine4 = true;
        private bool _bgm = true;
        private bool _mixMaster = true;
        private bool _pagingMaster = true;

        public bool MicLine1
        {
            get { return _micLine1; }
            set { _micLine1 = value; }
        }

        public bool MicLine2
        {
            get { return _micLine2; }
            set { _micLine2 = value; }
        }

        public bool MicLine3
        {
            get { return _micLine3; }
            set { _micLine3 = value; }
        }

        public bool MicLine4
        {
            get { return _micLine4; }
            set { _micLine4 = value; }
        }

        public bool BGM
        {
            get { return _bgm; }
            set { _bgm = value; }
        }

        public bool MixMaster
        {
            get { return _mixMaster; }
            set { _mixMaster = value; }
        }

        public bool PagingMaster
        {
            get { return _pagingMaster; }
            set { _pagingMaster = value; }
        }
    }
}
