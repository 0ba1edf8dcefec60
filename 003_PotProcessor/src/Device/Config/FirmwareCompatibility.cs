using System;
using System.Collections.Generic;
using System.Linq;

namespace PotProcessor.Device.Config
{
	/// <summary>
	/// Define the firmware control for version 1.1.17
	/// </summary>
	public class FirmwareControl_1_1_17 : IFirmwareOperationsControl
	{
		const string FirmwareVersion = "1.1.17";

		public string VersionRef { get { return FirmwareVersion; } }

		/// <summary>
		/// No erase is needed when upgrading from this version or one of the listed older ones. Any
		/// other string, including an unknown version, needs an erase. Matching is exact, and a
		/// null argument throws.
		/// </summary>
		public bool IsNvEraseRequired( string versionToUpgradeFrom )
		{
			if (versionToUpgradeFrom.Equals(FirmwareVersion))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.16"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.15"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.12"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.10"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.9"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.7"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.5"))
			{
				return false;
			}
			if ( versionToUpgradeFrom.Equals("1.0.11") )
			{
				return false ;
			}
			if ( versionToUpgradeFrom.Equals("1.0.10") )
			{
				return false ;
			}
			if ( versionToUpgradeFrom.Equals("1.0.8") )
			{
				return false ;
			}
			return true ;
		}
	}

	/// <summary>
	/// Define the firmware control for version 1.1.16
	/// </summary>
	public class FirmwareControl_1_1_16 : IFirmwareOperationsControl
	{
		const string FirmwareVersion = "1.1.16";
		public string VersionRef { get { return FirmwareVersion; } }

		/// <summary>
		/// Each class lists every older version it can upgrade from without an erase. A new version
		/// class should list all of these, and be added at the front of _fwOpList.
		/// </summary>
		public bool IsNvEraseRequired(string versionToUpgradeFrom)
		{
			if (versionToUpgradeFrom.Equals(FirmwareVersion))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.15"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.12"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.10"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.9"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.7"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.5"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.11"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.10"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.8"))
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Define the firmware control for version 1.1.15
	/// </summary>
	public class FirmwareControl_1_1_15 : IFirmwareOperationsControl
	{
		const string FirmwareVersion = "1.1.15";
		public string VersionRef { get { return FirmwareVersion; } }

		public bool IsNvEraseRequired(string versionToUpgradeFrom)
		{
			if (versionToUpgradeFrom.Equals(FirmwareVersion))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.12"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.10"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.9"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.7"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.5"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.11"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.10"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.8"))
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Define the firmware control for version 1.1.12
	/// </summary>
	public class FirmwareControl_1_1_12 : IFirmwareOperationsControl
	{
		const string FirmwareVersion = "1.1.12";
		public string VersionRef { get { return FirmwareVersion; } }

		public bool IsNvEraseRequired(string versionToUpgradeFrom)
		{
			if (versionToUpgradeFrom.Equals(FirmwareVersion))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.10"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.9"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.7"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.5"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.11"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.10"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.8"))
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Define the firmware control for version 1.1.10
	/// </summary>
	public class FirmwareControl_1_1_10 : IFirmwareOperationsControl
	{
		const string FirmwareVersion = "1.1.10";
		public string VersionRef { get { return FirmwareVersion; } }

		public bool IsNvEraseRequired(string versionToUpgradeFrom)
		{
			if (versionToUpgradeFrom.Equals(FirmwareVersion))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.9"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.7"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.5"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.11"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.10"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.8"))
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Define the firmware control for version 1.1.9
	/// </summary>
	public class FirmwareControl_1_1_9 : IFirmwareOperationsControl
	{
		const string FirmwareVersion = "1.1.9";
		public string VersionRef { get { return FirmwareVersion; } }

		public bool IsNvEraseRequired(string versionToUpgradeFrom)
		{
			if (versionToUpgradeFrom.Equals(FirmwareVersion))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.7"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.1.5"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.11"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.10"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.8"))
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Define the firmware control for version 1.1.7
	/// </summary>
	public class FirmwareControl_1_1_7 : IFirmwareOperationsControl
	{
		const string FirmwareVersion = "1.1.7";
		public string VersionRef { get { return FirmwareVersion; } }

		public bool IsNvEraseRequired( string versionToUpgradeFrom )
		{
			if (versionToUpgradeFrom.Equals(FirmwareVersion))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals( "1.1.5" ))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.11"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.10"))
			{
				return false;
			}
			// 1.0.8 is accepted as a source version but has no class of its own, so it is never
			// found as an upgrade target.
			if (versionToUpgradeFrom.Equals("1.0.8"))
			{
				return false;
			}
			return true ;
		}
	}

	/// <summary>
	/// Define the firmware control for version 1.1.5
	/// </summary>
	public class FirmwareControl_1_1_5 : IFirmwareOperationsControl
	{
		const string FirmwareVersion = "1.1.5";
		public string VersionRef { get { return FirmwareVersion; } }

		public bool IsNvEraseRequired(string versionToUpgradeFrom)
		{
			if (versionToUpgradeFrom.Equals(FirmwareVersion))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.11"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.10"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.8"))
			{
				return false;
			}
			return true;
		}
	}


	/// <summary>
	/// Define the firmware control for version 1.0.11
	/// </summary>
	public class FirmwareControl_1_0_11 : IFirmwareOperationsControl
	{
		const string FirmwareVersion = "1.0.11";
		public string VersionRef { get { return FirmwareVersion; } }

		public bool IsNvEraseRequired( string versionToUpgradeFrom )
		{
			if (versionToUpgradeFrom.Equals(FirmwareVersion))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.10"))
			{
				return false;
			}
			if (versionToUpgradeFrom.Equals("1.0.8"))
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Define the firmware control for version 1.0.10
	/// </summary>
	public class FirmwareControl_1_0_10 : IFirmwareOperationsControl
	{
		const string FirmwareVersion = "1.0.10";
		public string VersionRef { get { return FirmwareVersion; } }
		/// <summary>
		/// Oldest target version here: only 1.0.8 and itself upgrade without an erase.
		/// </summary>
		public bool IsNvEraseRequired( string versionToUpgradeFrom )
		{
			if ( versionToUpgradeFrom.Equals(FirmwareVersion) )
			{
				return false ;
			}
			if ( versionToUpgradeFrom.Equals("1.0.8") )
			{
				return false ;
			}
			return true ;
		}
	}

    /// <summary>
    /// Helper class to store versions of the firmware that are compatible with this software,
    /// as well as logic to determine the compatibility of a device's firmware version.
    /// </summary>
	public static class FirmwareCompatibility
	{
		/// <summary>
		/// The control list. The firmware {ver} string for each entry corresponds to an element in this
		/// array. The current version is the first in the list
		/// </summary>
		private static IFirmwareOperationsControl[] _fwOpList = new IFirmwareOperationsControl[]
		{
			new FirmwareControl_1_1_17(),
			new FirmwareControl_1_1_16(),
			new FirmwareControl_1_1_15(),
			new FirmwareControl_1_1_12(),
			new FirmwareControl_1_1_10(),
			new FirmwareControl_1_1_9(),
			new FirmwareControl_1_1_7(),
			new FirmwareControl_1_1_5(),
			new FirmwareControl_1_0_11(),
			new FirmwareControl_1_0_10(),
		};

		/// <summary>
		/// Gets the current firmware version required by this software.
		/// </summary>
		public static string CurrentVersionString
		{
			get
			{
				// The first entry of _fwOpList defines the current version, so a new version must
				// go first.
				return (_fwOpList[0].VersionRef);
			}
		}

		/// <summary>
		/// Return true if the NV is required to be erased when an upgrade to versionTo from the others is
		/// requested.
		/// </summary>
		/// <param name="versionTo">Version to upgrade to</param>
		/// <param name="versionFrom">Version to upgrade from</param>
		/// <returns></returns>
		public static bool IsNvEraseRequired(string versionTo, string versionFrom)
		{
			string fromStr = versionFrom;
			// A leading 'v' is stripped from the source version only, e.g. "v1.1.16" becomes
			// "1.1.16". An empty versionFrom throws IndexOutOfRangeException. versionTo must match
			// a VersionRef exactly.
			if (versionFrom[ 0 ] == 'v' )
			{
				fromStr = versionFrom.Substring(1, versionFrom.Length-1);
			}
			foreach (IFirmwareOperationsControl ctrl in _fwOpList)
			{
				if (versionTo.Equals(ctrl.VersionRef))
				{
					return ctrl.IsNvEraseRequired(fromStr);
				}
			}
			// A target version with no entry in _fwOpList always requires an erase.
			return true;
		}

		/// <summary>
		/// Given a specified version number we can convert it into an integer for comparison against our approved
		/// firmware version list
		/// </summary>
		/// <param name="versionMajor"></param>
		/// <param name="versionMinor"></param>
		/// <param name="versionRev"></param>
		/// <param name="isNewerVersion"> True if the firmware version being displayed is NEWER than our current version</param>
		/// <returns></returns>
		public static bool Check(byte versionMajor, byte versionMinor, UInt16 versionRev, ref bool isNewerVersion)
		{
			// E.g. 1, 1, 17 gives "1.1.17". An exact match is accepted and reported as not newer.
			var verString = string.Format("{0}.{1}.{2}", versionMajor, versionMinor, versionRev);
            
			foreach (var version in _okVersions)
			{
				if (verString.CompareTo(version) == 0)
				{
					isNewerVersion = false;
					return true;
				}
			}

			var okValsInt = new List<UInt32>(); //convert our hardcoded string versions into uint versions so we can determine if a number is newer than these or not. If it is then return true anyway.

			foreach (var version in _okVersions)
			{
				// Entries that fail to split or convert are skipped and play no part in the
				// comparison.
				try
				{
					var verVals = version.Split('.');
					var verInt = (UInt32)0;
					// Major goes in the top byte, minor in the next byte and revision in the low
					// 16 bits, e.g. 1.1.17 becomes 0x01010011. Numeric order then follows version
					// order.
					var tmpInt1 = Convert.ToUInt32(verVals[0]) * 0x1000000;
					var tmpInt2 = Convert.ToUInt32(verVals[1]) * 0x10000;
					var tmpInt3 = Convert.ToUInt32(verVals[2]);
					verInt = tmpInt1 + tmpInt2 + tmpInt3;
					okValsInt.Add(verInt);
				}
				catch
				{
				}
			}

			var presentedVersionInt = (UInt32)0;
			// The byte and UInt16 parameters keep each part inside its own field, so the parts
			// never overlap.
			var ptmpInt1 = Convert.ToUInt32(versionMajor) * 0x1000000;
			var ptmpInt2 = Convert.ToUInt32(versionMinor) * 0x10000;
			var ptmpInt3 = Convert.ToUInt32(versionRev);
			presentedVersionInt = ptmpInt1 + ptmpInt2 + ptmpInt3; //convert the presented version to an integer (i.e. 1.1.15 = 0101000F)

			var newerVersion = true;

			// The presented version counts as newer only if it is above every entry. Being at or
			// below any one entry makes it not newer.
			foreach (var okInt in okValsInt)
			{
				if (presentedVersionInt <= okInt)
				{
					newerVersion = false;
					break;
				}
			}

			// True means an exact match or a version above every approved one. E.g. 1.1.18
			// (0x01010012) is accepted as newer, while 1.1.16 (0x01010010) is rejected.
			if (newerVersion)
			{
				isNewerVersion = true;
				return true;
			}
			else
			{
				isNewerVersion = false;
				return false;
			}
		}

		/// <summary>
		/// Check uses only this list, not _fwOpList. Adding a version class does not make Check
		/// accept it unless it is also added here.
		/// </summary>
		static private string[] _okVersions = new string[] { "1.1.17" };

	};

	/// <summary>
	/// Display Strings for HardwareVersion
	/// </summary>
	public static class HardwareVersionHelper
	{
		/// <summary>
		/// Return the display string for the specified hardware version
		/// </summary>
		/// <param name="hv"></param>
		/// <returns></returns>
		public static string ToDisplayString( HardwareVersion hv)
		{
			switch (hv)
			{
				case HardwareVersion.RevA_to_RevD :
					return "A to D";
				case HardwareVersion.RevE :
					return "E";
				case HardwareVersion.Unknown1 :
					return "Unknown [1]";
				case HardwareVersion.Unknown2 :
					return "Unknown [2]";
				// Any HardwareVersion value without a case shows as "Error".
				default :
					return "Error";
			}
		}
	}
}
