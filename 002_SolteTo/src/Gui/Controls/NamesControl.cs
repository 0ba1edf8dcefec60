/*
 * Shows and edits the names of four inputs and four outputs, which are stored as name-string
 * global objects in the config document. OnInitialUpdate builds two four-row tables and hooks
 * their edit events. OnUpdate pushes every stored name into the tables through ApplyUpdate, which
 * chooses the row by the object's global number. A user edit returns through TableNameChanged,
 * which picks the matching object by table and row, stores the text, marks the document modified,
 * notifies observers and transmits the object. DisableEventsFlag is held true while ApplyUpdate
 * writes rows, so any NameChanged raised during those writes is ignored.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;
using SolteTo.Properties;

#endregion

namespace SolteTo.Gui.Controls
{
    public class NamesControl : BaseCommsControl
    {
        private System.ComponentModel.IContainer components;
        private Label label2;
        private NamesTable inputTable;
        private NamesTable outputTable;
        private Label label3;

        public NamesControl()
        {
            InitializeComponent();
        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();
            // The value returned by ConstructTable becomes the table height, so each table is
            // sized to the four rows it builds.
            inputTable.Height = inputTable.ConstructTable(4, Strings.IdInput);
            outputTable.Height = outputTable.ConstructTable(4, Strings.IdOutput);
            // Both tables share one handler, which tells them apart by comparing the sender with
            // each table.
            inputTable.NameChanged += TableNameChanged;
            outputTable.NameChanged += TableNameChanged;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            // The cast expects the document to be a SolteToCfgDoc; any other type throws
            // InvalidCastException here.
            var c = (SolteToCfgDoc) Document;
            ApplyUpdate(true, c.GlobalObjects.GObjNameInput1);
            ApplyUpdate(true, c.GlobalObjects.GObjNameInput2);
            ApplyUpdate(true, c.GlobalObjects.GObjNameInput3);
            ApplyUpdate(true, c.GlobalObjects.GObjNameInput4);
            ApplyUpdate(true, c.GlobalObjects.GObjNameOutput1);
            ApplyUpdate(true, c.GlobalObjects.GObjNameOutput2);
            ApplyUpdate(true, c.GlobalObjects.GObjNameOutput3);
            ApplyUpdate(true, c.GlobalObjects.GObjNameOutput4);
        }

        /// <summary>
        /// Global numbers 2–5 go to input rows 0–3 and 6–9 go to output rows 0–3. For example,
        /// number 7 writes row 1 of the output table with the IdOutput text followed by 2. Any
        /// other number writes nothing.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            // Raised before the row is written and cleared after it, so TableNameChanged returns
            // early for changes caused by this write.
            DisableEventsFlag = true;
            switch (gObj.GlobalObjectNumber)
            {
                case 2:
                    inputTable.SetTableEntry(0, string.Format("{0} {1}", Strings.IdInput, 1), gObj.NameString);
                    break;
                case 3:
                    inputTable.SetTableEntry(1, string.Format("{0} {1}", Strings.IdInput, 2), gObj.NameString);
                    break;
                case 4:
                    inputTable.SetTableEntry(2, string.Format("{0} {1}", Strings.IdInput, 3), gObj.NameString);
                    break;
                case 5:
                    inputTable.SetTableEntry(3, string.Format("{0} {1}", Strings.IdInput, 4), gObj.NameString);
                    break;

                case 6:
                    outputTable.SetTableEntry(0, string.Format("{0} {1}", Strings.IdOutput, 1), gObj.NameString);
                    break;
                case 7:
                    outputTable.SetTableEntry(1, string.Format("{0} {1}", Strings.IdOutput, 2), gObj.NameString);
                    break;
                case 8:
                    outputTable.SetTableEntry(2, string.Format("{0} {1}", Strings.IdOutput, 3), gObj.NameString);
                    break;
                case 9:
                    outputTable.SetTableEntry(3, string.Format("{0} {1}", Strings.IdOutput, 4), gObj.NameString);
                    break;
            }
            DisableEventsFlag = false;
        }

        /// <summary>
        /// A row outside 0–3, or a sender that is neither table, leaves gObj null, so nothing is
        /// stored or sent.
        /// </summary>
        private void TableNameChanged(Control sender, int cellRowIndex, string newName)
        {
            if (DisableEventsFlag) return;
            var doc = (SolteToCfgDoc) Document;
            GlobalObjNameString gObj = null;

            if (sender == inputTable)
            {
                switch (cellRowIndex)
                {
                    case 0:
                        gObj = doc.GlobalObjects.GObjNameInput1;
                        break;
                    case 1:
                        gObj = doc.GlobalObjects.GObjNameInput2;
                        break;
                    case 2:
                        gObj = doc.GlobalObjects.GObjNameInput3;
                        break;
                    case 3:
                        gObj = doc.GlobalObjects.GObjNameInput4;
                        break;
                }
            }
            else if (sender == outputTable)
            {
                switch (cellRowIndex)
                {
                    case 0:
                        gObj = doc.GlobalObjects.GObjNameOutput1;
                        break;
                    case 1:
                        gObj = doc.GlobalObjects.GObjNameOutput2;
                        break;
                    case 2:
                        gObj = doc.GlobalObjects.GObjNameOutput3;
                        break;
                    case 3:
                        gObj = doc.GlobalObjects.GObjNameOutput4;
                        break;
                }
            }

            // The name is stored first, so the observers and the transmit call both see the new
            // text.
            if (gObj != null)
            {
                gObj.NameString = newName;
                doc.IsModified = true;
                DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);
                // Sends only this one name object to the device. The false argument is passed
                // through unchanged.
                TransmitGlobalObject(gObj, false);
            }
        }

        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src,
                                                                    BaseGlobalObject gObj, Object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
            // A notification whose source object is this control is skipped, so the table that
            // raised the edit is not rewritten with the same text.
            if (notificationSrcObject == this) return;

            // Only name-string objects change these tables. Other global objects pass through to
            // the base handler alone.
            if (gObj is GlobalObjNameString)
            {
                ApplyUpdate(false, gObj as GlobalObjNameString);
            }
        }

        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj,
                                                                    object notificationSrcObject)
        {
            // Preset changes are handled only by the base class, because no preset value is shown
            // in this control.
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
        }

        #region Methods

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, before the
        /// base class disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label2 = new Label();
            inputTable = new NamesTable();
            outputTable = new NamesTable();
            label3 = new Label();
            ((System.ComponentModel.ISupportInitialize) (errorProvider)).BeginInit();
            SuspendLayout();
            // 
            // label2
            // 
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte) (0)));
            label2.ForeColor = Color.WhiteSmoke;
            staticControlExtender.SetLocalisationId(label2, "");
            label2.Location = new Point(47, 30);
            label2.Name = "label2";
            label2.Size = new Size(300, 35);
            label2.TabIndex = 77;
            label2.Text = "IdInputChannelNames";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // inputTable
            // 
            inputTable.Location = new Point(47, 68);
            inputTable.Name = "inputTable";
            inputTable.Size = new Size(300, 100);
            inputTable.TabIndex = 86;
            // 
            // outputTable
            // 
            outputTable.Location = new Point(47, 228);
            outputTable.Name = "outputTable";
            outputTable.Size = new Size(300, 100);
            outputTable.TabIndex = 88;
            // 
            // label3
            // 
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte) (0)));
            label3.ForeColor = Color.WhiteSmoke;
            staticControlExtender.SetLocalisationId(label3, "");
            label3.Location = new Point(47, 190);
            label3.Name = "label3";
            label3.Size = new Size(300, 35);
            label3.TabIndex = 90;
            label3.Text = "IdOutputChannelNames";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // NamesControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Resources.Processor_Input_BG;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(label3);
            Controls.Add(outputTable);
            Controls.Add(inputTable);
            Controls.Add(label2);
            Name = "NamesControl";
            Size = new Size(394, 385);
            ((System.ComponentModel.ISupportInitialize) (errorProvider)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
