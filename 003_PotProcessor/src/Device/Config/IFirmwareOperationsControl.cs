/*
 * Reports a version reference and whether upgrading from a given version needs an NV erase.
 */
namespace PotProcessor.Device.Config
{
    interface IFirmwareOperationsControl
    {
        string VersionRef { get; }

        bool IsNvEraseRequired(string versionToUpgradeFrom);
    }
}
