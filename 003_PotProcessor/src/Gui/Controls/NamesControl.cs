/*
 * Shows three editable name tables for inputs, zones and output channels and keeps them in step
 * with the name-string global objects of the loaded configuration. OnInitialUpdate builds the
 * tables with 7, 8 and 8 rows and hooks their NameChanged event. Configuration values reach the
 * rows through ApplyUpdate, which is called on every idle pass from OnUpdate and from observer
 * notifications, and which maps object numbers 9–15, 16–23 and 60–67 to table rows. User edits go
 * the other way through TableNameChanged, which maps the table and row back to the object, stores
 * the name, marks the document modified, notifies observers and transmits the object.
 * DisableEventsFlag is held while ApplyUpdate writes rows so that NameChanged callbacks are
 * ignored during that time.
 */
using System.Windows.Forms;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// Name access for various objects in the DSP
    /// </summary>
    public partial class NamesControl : BaseCommsControl
    {
        public NamesControl()
        {
            InitializeComponent();
        }

        #region BaseCommsControl

        /// <summary>
        /// Execute after this control has been selected and the configuration has been loaded
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            // Create names table with initial names
            this.inputTable.Height = this.inputTable.ConstructTable(7, Localisation.Strings.IdInput);
            this.zoneTable.Height = this.zoneTable.ConstructTable(8, Localisation.Strings.IdZone);
            this.outputTable.Height = this.outputTable.ConstructTable(8, Localisation.Strings.IdOutput);

            // Add any delegates for this object here:

            this.inputTable.NameChanged += new NamesTable.NamesTableEntryChangedHandler(TableNameChanged);
            this.zoneTable.NameChanged += new NamesTable.NamesTableEntryChangedHandler(TableNameChanged);
            this.outputTable.NameChanged += new NamesTable.NamesTableEntryChangedHandler(TableNameChanged);
        }

        /// <summary>
        /// Executes on Application idle if the configuration is loaded.  Use to update UI controls and to transmit any DSP parameter
        /// changes which have occurred since last update.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate(); 

            // The cast assumes Document holds a PotProcessorCfgDoc; any other type throws
            // InvalidCastException.
            PotProcessor.Device.Config.PotProcessorCfgDoc config = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;

            // Every idle pass rewrites all 23 rows from the configuration, so the tables show the
            // stored names whatever changed them. Before OnInitialUpdate has added rows,
            // SetTableEntry drops these writes.
            ApplyUpdate(true, config.GlobalObjects.GObjNameInputMl1); // 9
            ApplyUpdate(true, config.GlobalObjects.GObjNameInputMl2); // 10
            ApplyUpdate(true, config.GlobalObjects.GObjNameInputMl3); // 11
            ApplyUpdate(true, config.GlobalObjects.GObjNameInputMl4); // 12
            ApplyUpdate(true, config.GlobalObjects.GObjNameInputBg1); // 13
            ApplyUpdate(true, config.GlobalObjects.GObjNameInputBg2); // 14
            ApplyUpdate(true, config.GlobalObjects.GObjNameInputBg3); // 15

            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputZ1); // 16
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputZ2); // 17
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputZ3); // 18
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputZ4); // 19
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputZ5); // 20
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputZ6); // 21
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputZ7); // 22
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputZ8); // 23

            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputChan1); // 60
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputChan2); // 61
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputChan3); // 62
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputChan4); // 63
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputChan5); // 64
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputChan6); // 65
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputChan7); // 66
            ApplyUpdate(true, config.GlobalObjects.GObjNameOutputChan8); // 67
        }

        #endregion



        #region Updating


        /// <summary>
        /// Writes one name object into its row. GlobalObjectNumber picks the table and row, the id
        /// cell gets a localised label followed by a 1-based ordinal, and the name cell gets
        /// NameString. For example, number 13 goes to inputTable row 4, labelled with IdBGM and "
        /// 1". Numbers outside 9–23 and 60–67 match no case and change nothing.
        /// </summary>
        void ApplyUpdate(bool forceUpdate, SolteTo.Device.GlobalObj.GlobalObjNameString gObj)
        {
            // Held for the whole write so that TableNameChanged returns at once if a NameChanged
            // callback arrives while rows are being filled.
            DisableEventsFlag = true;

            switch (gObj.GlobalObjectNumber)
            {
                // Numbers 9–12 are the four IdMicLine inputs in rows 0–3; numbers 13–15 are the
                // three IdBGM inputs in rows 4–6, renumbered 1–3 in their labels.
                case 9:
                    inputTable.SetTableEntry(0, string.Format("{0} {1}", Localisation.Strings.IdMicLine, 1), gObj.NameString);
                    break;

                case 10:
                    inputTable.SetTableEntry(1, string.Format("{0} {1}", Localisation.Strings.IdMicLine, 2), gObj.NameString);
                    break;

                case 11:
                    inputTable.SetTableEntry(2, string.Format("{0} {1}", Localisation.Strings.IdMicLine, 3), gObj.NameString);
                    break;

                case 12:
                    inputTable.SetTableEntry(3, string.Format("{0} {1}", Localisation.Strings.IdMicLine, 4), gObj.NameString);
                    break;

                case 13:
                    inputTable.SetTableEntry(4, string.Format("{0} {1}", Localisation.Strings.IdBGM, 1), gObj.NameString);
                    break;

                case 14:
                    inputTable.SetTableEntry(5, string.Format("{0} {1}", Localisation.Strings.IdBGM, 2), gObj.NameString);
                    break;

                case 15:
                    inputTable.SetTableEntry(6, string.Format("{0} {1}", Localisation.Strings.IdBGM, 3), gObj.NameString);
                    break;

                // Zone names use row = number − 16 and ordinal = row + 1, so 16–23 fill zoneTable
                // rows 0–7.
                case 16:
                    zoneTable.SetTableEntry(0, string.Format("{0} {1}", Localisation.Strings.IdZone, 1), gObj.NameString);
                    break;

                case 17:
                    zoneTable.SetTableEntry(1, string.Format("{0} {1}", Localisation.Strings.IdZone, 2), gObj.NameString);
                    break;

                case 18:
                    zoneTable.SetTableEntry(2, string.Format("{0} {1}", Localisation.Strings.IdZone, 3), gObj.NameString);
                    break;

                case 19:
                    zoneTable.SetTableEntry(3, string.Format("{0} {1}", Localisation.Strings.IdZone, 4), gObj.NameString);
                    break;

                case 20:
                    zoneTable.SetTableEntry(4, string.Format("{0} {1}", Localisation.Strings.IdZone, 5), gObj.NameString);
                    break;

                case 21:
                    zoneTable.SetTableEntry(5, string.Format("{0} {1}", Localisation.Strings.IdZone, 6), gObj.NameString);
                    break;

                case 22:
                    zoneTable.SetTableEntry(6, string.Format("{0} {1}", Localisation.Strings.IdZone, 7), gObj.NameString);
                    break;

                case 23:
                    zoneTable.SetTableEntry(7, string.Format("{0} {1}", Localisation.Strings.IdZone, 8), gObj.NameString);
                    break;

                // Output channel names use row = number − 60, so 60–67 fill outputTable rows 0–7.
                case 60:
                    outputTable.SetTableEntry(0, string.Format("{0} {1}", Localisation.Strings.IdOutput, 1), gObj.NameString);
                    break;

                case 61:
                    outputTable.SetTableEntry(1, string.Format("{0} {1}", Localisation.Strings.IdOutput, 2), gObj.NameString);
                    break;

                case 62:
                    outputTable.SetTableEntry(2, string.Format("{0} {1}", Localisation.Strings.IdOutput, 3), gObj.NameString);
                    break;

                case 63:
                    outputTable.SetTableEntry(3, string.Format("{0} {1}", Localisation.Strings.IdOutput, 4), gObj.NameString);
                    break;

                case 64:
                    outputTable.SetTableEntry(4, string.Format("{0} {1}", Localisation.Strings.IdOutput, 5), gObj.NameString);
                    break;

                case 65:
                    outputTable.SetTableEntry(5, string.Format("{0} {1}", Localisation.Strings.IdOutput, 6), gObj.NameString);
                    break;

                case 66:
                    outputTable.SetTableEntry(6, string.Format("{0} {1}", Localisation.Strings.IdOutput, 7), gObj.NameString);
                    break;

                case 67:
                    outputTable.SetTableEntry(7, string.Format("{0} {1}", Localisation.Strings.IdOutput, 8), gObj.NameString);
                    break;
            }

            DisableEventsFlag = false;
        }

        /// <summary>
        /// Reverse of ApplyUpdate: given the table that raised NameChanged and the row index, it
        /// picks the matching name object in the configuration. For example, zoneTable row 2
        /// selects GObjNameOutputZ3. A sender or row with no case leaves gObj null, and the edit is
        /// then dropped.
        /// </summary>
        void TableNameChanged(Control sender, int cellRowIndex, string newName)
        {
            // Ignores callbacks while ApplyUpdate is writing rows.
            if (DisableEventsFlag == true) return;

            PotProcessor.Device.Config.PotProcessorCfgDoc config = (PotProcessor.Device.Config.PotProcessorCfgDoc)Document;

            SolteTo.Device.GlobalObj.GlobalObjNameString gObj = null;

            // The sender is matched by reference against each table field.
            if (sender == inputTable)
            {
                switch (cellRowIndex)
                {
                    case 0: gObj = config.GlobalObjects.GObjNameInputMl1; break;
                    case 1: gObj = config.GlobalObjects.GObjNameInputMl2; break;
                    case 2: gObj = config.GlobalObjects.GObjNameInputMl3; break;
                    case 3: gObj = config.GlobalObjects.GObjNameInputMl4; break;
                    case 4: gObj = config.GlobalObjects.GObjNameInputBg1; break;
                    case 5: gObj = config.GlobalObjects.GObjNameInputBg2; break;
                    case 6: gObj = config.GlobalObjects.GObjNameInputBg3; break;
                }
            }
            else if (sender == zoneTable)
            {
                switch (cellRowIndex)
                {
                    case 0: gObj = config.GlobalObjects.GObjNameOutputZ1; break;
                    case 1: gObj = config.GlobalObjects.GObjNameOutputZ2; break;
                    case 2: gObj = config.GlobalObjects.GObjNameOutputZ3; break;
                    case 3: gObj = config.GlobalObjects.GObjNameOutputZ4; break;
                    case 4: gObj = config.GlobalObjects.GObjNameOutputZ5; break;
                    case 5: gObj = config.GlobalObjects.GObjNameOutputZ6; break;
                    case 6: gObj = config.GlobalObjects.GObjNameOutputZ7; break;
                    case 7: gObj = config.GlobalObjects.GObjNameOutputZ8; break;
                }
            }
            else if (sender == outputTable)
            {
                switch (cellRowIndex)
                {
                    case 0: gObj = config.GlobalObjects.GObjNameOutputChan1; break;
                    case 1: gObj = config.GlobalObjects.GObjNameOutputChan2; break;
                    case 2: gObj = config.GlobalObjects.GObjNameOutputChan3; break;
                    case 3: gObj = config.GlobalObjects.GObjNameOutputChan4; break;
                    case 4: gObj = config.GlobalObjects.GObjNameOutputChan5; break;
                    case 5: gObj = config.GlobalObjects.GObjNameOutputChan6; break;
                    case 6: gObj = config.GlobalObjects.GObjNameOutputChan7; break;
                    case 7: gObj = config.GlobalObjects.GObjNameOutputChan8; break;
                }
            }

            if (gObj != null)
            {
                // The name is stored on the object before observers are told and before it is
                // transmitted, so both see the new value. IsModified flags the document as changed
                // by the user.
                gObj.NameString = newName;

                config.IsModified = true;

                DoNotifyGlobalObjectChange(SolteTo.Gui.Observer.ConfigObserver.NotifySource.User, gObj);
                TransmitGlobalObject(gObj, false);
            }
        }

        #endregion


        #region Config Observer Methods

        /// <summary>
        /// Refreshes one row when a name object is changed elsewhere. A notification whose source
        /// object is this control is skipped, so the control's own change is not written back into
        /// the row it came from.
        /// </summary>
        protected override void OnConfigObserverGlobalObjectChanged(SolteTo.Gui.Observer.ConfigObserver.NotifySource src, SolteTo.Device.GlobalObj.BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Don't update if user is making the change
            if (notificationSrcObject == this) return;

            // Only name-string objects are handled; ApplyUpdate then ignores any numbers it has no
            // row for.
            if (gObj is SolteTo.Device.GlobalObj.GlobalObjNameString)
            {
                ApplyUpdate(false, gObj as SolteTo.Device.GlobalObj.GlobalObjNameString);
            }
        }

        protected override void OnConfigObserverPresetObjectChanged(SolteTo.Gui.Observer.ConfigObserver.NotifySource src, SolteTo.Device.PresetObj.BasePresetObject pObj, object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
        }

        #endregion
    }
}
