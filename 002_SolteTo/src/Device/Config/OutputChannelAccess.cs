/*
 * Holds four independent on/off access flags, one for each output channel, as public settable
 * properties.
 */
namespace SolteTo.Device.Config
{
    public class OutputChannelAccess
    {
        public OutputChannelAccess()
        {}

        public bool Channel1 { get; set; }

        public bool Channel2 { get; set; }

        public bool Channel3 { get; set; }

        public bool Channel4 { get; set; }
    }
}
