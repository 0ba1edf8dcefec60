using System;

namespace PotProcessor.Device.Config
{
    /// <summary>
    /// Preference settings when making multi-zone control connections.
    /// Each flag bit indicates the zone (bit 0 = zone 1, bit 1 = zone 2, etc.)
    /// </summary>
    public class MultiZoneCtrlPrefs
    {
        /// <summary>
        /// Each field is a zone bitmask where bit n-1 set means zone n is selected. Eight zones fit
        /// one byte, and 0 means the source reaches no zone.
        /// </summary>
        private byte _micLine1 = 0;
        private byte _micLine2 = 0;
        private byte _micLine3 = 0;
        private byte _micLine4 = 0;
        private byte _mixMaster = 0;
        private byte _callMaster = 0;

        /// <summary>
        /// Every mask starts at 0, so no control reaches any zone until a flag is set.
        /// </summary>
        public MultiZoneCtrlPrefs() : base() { }

        /// <summary>
        /// Creates a new instance using specified zone number as source.
        /// All properties are set with the same flag.
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        public MultiZoneCtrlPrefs(int zoneNum)
            : base()
        {
            // Only zones 1 to 8 are accepted. For zone 9 the shift gives 0x100, and the byte cast
            // would silently turn that into 0.
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            // Zone 3 gives 0x01 << 2 = 0x04, and zone 8 gives 0x80.
            zoneFlag <<= (byte)(zoneNum - 1);
            // All six controls start with just this one zone, so zone 2 puts 0x02 in every mask.
            _micLine1 = _micLine2 = _micLine3 = _micLine4 = _mixMaster = _callMaster = zoneFlag;
        }

        #region Preferences_Property
        /// <summary>
        /// The property setters store a raw mask with no range check, so any byte is accepted. For
        /// example, 0xFF selects all eight zones.
        /// </summary>
        public byte MicLine1
        {
            get { return _micLine1; }
            set { _micLine1 = value; }
        }

        public byte MicLine2
        {
            get { return _micLine2; }
            set { _micLine2 = value; }
        }

        public byte MicLine3
        {
            get { return _micLine3; }
            set { _micLine3 = value; }
        }

        public byte MicLine4
        {
            get { return _micLine4; }
            set { _micLine4 = value; }
        }

        public byte MixMaster
        {
            get { return _mixMaster; }
            set { _mixMaster = value; }
        }

        public byte CallMaster
        {
            get { return _callMaster; }
            set { _callMaster = value; }
        }
        #endregion

        #region Preferences_Selectors
        /// <summary>
        /// Sets the MIC-LINE 1 preferences
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <param name="isSelected">TRUE if zone selected</param>
        public void SetMicLine1Flag(int zoneNum, bool isSelected)
        {
            // The range check runs before the mask is touched, so an out-of-range zone leaves the
            // mask unchanged.
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            if (isSelected)
            {
                // OR sets only this zone's bit and keeps every other zone as it was. Selecting a
                // zone that is already set changes nothing.
                _micLine1 |= zoneFlag;
            }
            else
            {
                // ~ on a byte yields an int (~0x04 is -5), so the cast back is required. It gives
                // 0xFB, which clears only bit 2.
                _micLine1 &= (byte)~zoneFlag;
            }
        }

        /// <summary>
        /// Sets the MIC-LINE 2 preferences
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <param name="isSelected">TRUE if zone selected</param>
        public void SetMicLine2Flag(int zoneNum, bool isSelected)
        {
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            if (isSelected)
            {
                _micLine2 |= zoneFlag;
            }
            else
            {
                _micLine2 &= (byte)~zoneFlag;
            }
        }

        /// <summary>
        /// Sets the MIC-LINE 3 preferences
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <param name="isSelected">TRUE if zone selected</param>
        public void SetMicLine3Flag(int zoneNum, bool isSelected)
        {
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            if (isSelected)
            {
                _micLine3 |= zoneFlag;
            }
            else
            {
                _micLine3 &= (byte)~zoneFlag;
            }
        }

        /// <summary>
        /// Sets the MIC-LINE 4 preferences
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <param name="isSelected">TRUE if zone selected</param>
        public void SetMicLine4Flag(int zoneNum, bool isSelected)
        {
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            if (isSelected)
            {
                _micLine4 |= zoneFlag;
            }
            else
            {
                _micLine4 &= (byte)~zoneFlag;
            }
        }

        /// <summary>
        /// Sets the MIX MASTER preferences
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <param name="isSelected">TRUE if zone selected</param>
        public void SetMixMasterFlag(int zoneNum, bool isSelected)
        {
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            if (isSelected)
            {
                _mixMaster |= zoneFlag;
            }
            else
            {
                _mixMaster &= (byte)~zoneFlag;
            }
        }

        /// <summary>
        /// Sets the CALL MASTER preferences
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <param name="isSelected">TRUE if zone selected</param>
        public void SetCallMasterFlag(int zoneNum, bool isSelected)
        {
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            if (isSelected)
            {
                _callMaster |= zoneFlag;
            }
            else
            {
                _callMaster &= (byte)~zoneFlag;
            }
        }
        #endregion

        #region Preferences_Getters
        /// <summary>
        /// Gets an indication if zone is MIC-LINE 1 selected.
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <returns>TRUE if zone is selected</returns>
        public bool GetMicLine1Flag(int zoneNum)
        {
            // Reads are range checked too, so asking about zone 0 or 9 throws instead of returning
            // false.
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            // With mask 0x05, zone 3 gives 0x05 & 0x04 = 0x04, which is true. Zone 2 gives 0,
            // which is false.
            return ((_micLine1 & zoneFlag) > 0);
        }

        /// <summary>
        /// Gets an indication if zone is MIC-LINE 2 selected.
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <returns>TRUE if zone is selected</returns>
        public bool GetMicLine2Flag(int zoneNum)
        {
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            return ((_micLine2 & zoneFlag) > 0);
        }

        /// <summary>
        /// Gets an indication if zone is MIC-LINE 3 selected.
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <returns>TRUE if zone is selected</returns>
        public bool GetMicLine3Flag(int zoneNum)
        {
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            return ((_micLine3 & zoneFlag) > 0);
        }

        /// <summary>
        /// Gets an indication if zone is MIC-LINE 4 selected.
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <returns>TRUE if zone is selected</returns>
        public bool GetMicLine4Flag(int zoneNum)
        {
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            return ((_micLine4 & zoneFlag) > 0);
        }

        /// <summary>
        /// Gets an indication if zone is MIX MASTER selected.
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <returns>TRUE if zone is selected</returns>
        public bool GetMixMasterFlag(int zoneNum)
        {
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            return ((_mixMaster & zoneFlag) > 0);
        }

        /// <summary>
        /// Gets an indication if zone is CALL MASTER selected.
        /// </summary>
        /// <param name="zoneNum">Zone number</param>
        /// <returns>TRUE if zone is selected</returns>
        public bool GetCallMasterFlag(int zoneNum)
        {
            if (zoneNum < 1 || zoneNum > 8)
            {
                throw new ArgumentException("MultiZoneCtrlPrefs::zoneNum is out of range.");
            }
            byte zoneFlag = (byte)0x01;
            zoneFlag <<= (byte)(zoneNum - 1);
            return ((_callMaster & zoneFlag) > 0);
        }
        #endregion
    }
}
