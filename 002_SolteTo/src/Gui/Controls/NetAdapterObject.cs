/*
 * Holds one adapter name and IPv4 address pair, shown in the adapter list as "name: address".
 */
namespace SolteTo.Gui.Controls
{
    public class NetAdapterObject
    {
        public string AdapterName = string.Empty;
        public string AdapterAddress = string.Empty;

        public NetAdapterObject()
        {
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", AdapterName, AdapterAddress);
        }
    }

}
