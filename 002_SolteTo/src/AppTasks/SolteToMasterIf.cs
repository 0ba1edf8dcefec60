/*
 * Static dispatcher that routes initialisation, packet writes, packet reads and reset to whichever
 * transport is active, tracked in _activeIf. Only the Net branch calls through, to SolteToNetIf;
 * the Usb branch and the None state return false or null. NetInit must succeed before writes and
 * reads reach the transport, and a second init is refused until Reset sets the state back to None.
 */
using SolteTo.Device.Net;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// Master interface compound, abstracts interface implementation for the Task layer.
    /// </summary>
    internal static class SolteToMasterIf
    {
        public enum ActiveInterfaceType
        {
            None = 0,
            Net = 1,
            Usb = 2
        }

        /// <summary>
        /// Process-wide state shared by every caller, read and written without a lock.
        /// </summary>
        private static ActiveInterfaceType _activeIf = ActiveInterfaceType.None;
        
        public static bool NetInit(string adapterIpAddressStr, string ipAddress, int port)
        {
            // Refuses a new init while an interface is active; Reset must be called first.
            if (_activeIf != ActiveInterfaceType.None)
                return false;

            if (SolteToNetIf.Initialise(adapterIpAddressStr, ipAddress, port))
            {
                // Set only when SolteToNetIf.Initialise succeeds, so a failed attempt leaves None
                // and a retry is accepted.
                _activeIf = ActiveInterfaceType.Net;
                return true;
            }
            return false;
        }

        public static bool UsbInit(string portName)
        {
            if (_activeIf != ActiveInterfaceType.None)
                return false;

            // Always false, so this class never sets _activeIf to Usb.
            return false; // not implemented
        }

        public static bool IsInitialised()
        {
            switch (_activeIf)
            {
                case ActiveInterfaceType.Net:
                    // Returns the net layer's own answer rather than just the fact that Net was
                    // selected.
                    return SolteToNetIf.IsInitialised();
                case ActiveInterfaceType.Usb:
                    return false; // not implemented
                default:
                    return false;
            }
        }

        public static bool WritePacket(BaseNetPacket packet)
        {
            switch (_activeIf)
            {
                case ActiveInterfaceType.Net:
                    return SolteToNetIf.WritePacket(packet);
                case ActiveInterfaceType.Usb:
                    return false; // not implemented
                default:
                    return false;
            }
        }

        public static BaseNetPacket ReadPacket()
        {
            switch (_activeIf)
            {
                case ActiveInterfaceType.Net:
                    return SolteToNetIf.ReadPacket();
                case ActiveInterfaceType.Usb:
                    return null; // not implemented
                default:
                    return(null);
            }
        }

        public static void Reset()
        {
            switch (_activeIf)
            {
                case ActiveInterfaceType.Net:
                    SolteToNetIf.Reset();
                    break;
                case ActiveInterfaceType.Usb:
                    // not implemented
                    break;
                default:
                    break;
            }
            // Cleared after every reset path so a later NetInit is accepted.
            _activeIf = ActiveInterfaceType.None;
        }
    }
}
