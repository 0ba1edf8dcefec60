/*
 * A WinForms control that edits one call station's paging setup: which zones each of its eight
 * buttons selects, single or multiple selection, auto-clear after a call, and whether a page
 * timeout is on. The id constructor picks that station's name and config objects from the
 * document's global objects. OnUpdate pushes those objects and the eight output zone names into
 * the widgets through the two ApplyUpdate overloads. The toggle buttons only flip their LEDs, and
 * nothing reaches the config object until Commit copies the LED states and zone table into it. OK
 * and Cancel only set the parent form's result and close it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.PresetObj;
using PotProcessor.Gui.Sync;
using PotProcessor.Gui.Localisation;
using SolteTo.Device.GlobalObj;
using SolteTo.Gui.Observer;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Gui.Controls
{
	public class CallStationButtonControl : BaseCommsControl
	{
        /// <summary>
        /// Assigned only by the id constructor, and both ApplyUpdate overloads compare against
        /// them, so a control built with the parameterless constructor must not reach OnUpdate.
        /// </summary>
        private GlobalObjNameString _objCsName;
        private GlobalObjCallStationConfig _objCsConfig;

		public CallStationButtonControl()
		{
			InitializeComponent();
			// Replaces the designer's fixed 200-pixel height with the height the zone table
			// reports it needs.
			zoneSelectTable1.Height = zoneSelectTable1.OptimumHeight;
		}
        /// <summary>
        /// Chains to this() so the designer widgets exist before any config is bound. Ids 1 to 8
        /// select the matching name and config pair, and any other id throws.
        /// </summary>
        public CallStationButtonControl(int csId) : this()
        {
            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;

            switch (csId)
            {
                case 1:
                    this._objCsName = doc.GlobalObjects.GObjNameCs1;
                    this._objCsConfig = doc.GlobalObjects.GObjPagingConfigCs1;
                    break;
                case 2:
                    this._objCsName = doc.GlobalObjects.GObjNameCs2;
                    this._objCsConfig = doc.GlobalObjects.GObjPagingConfigCs2;
                    break;
                case 3:
                    this._objCsName = doc.GlobalObjects.GObjNameCs3;
                    this._objCsConfig = doc.GlobalObjects.GObjPagingConfigCs3;
                    break;
                case 4:
                    this._objCsName = doc.GlobalObjects.GObjNameCs4;
                    this._objCsConfig = doc.GlobalObjects.GObjPagingConfigCs4;
                    break;
                case 5:
                    this._objCsName = doc.GlobalObjects.GObjNameCs5;
                    this._objCsConfig = doc.GlobalObjects.GObjPagingConfigCs5;
                    break;
                case 6:
                    this._objCsName = doc.GlobalObjects.GObjNameCs6;
                    this._objCsConfig = doc.GlobalObjects.GObjPagingConfigCs6;
                    break;
                case 7:
                    this._objCsName = doc.GlobalObjects.GObjNameCs7;
                    this._objCsConfig = doc.GlobalObjects.GObjPagingConfigCs7;
                    break;
                case 8:
                    this._objCsName = doc.GlobalObjects.GObjNameCs8;
                    this._objCsConfig = doc.GlobalObjects.GObjPagingConfigCs8;
                    break;
                default:
                    throw new Exception("Invalid call station ID!");
            }
        }

		#region BaseCommsControl Methods
		public override void OnInitialUpdate()
		{
			base.OnInitialUpdate ();

			PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;

			// Handlers are attached here rather than in the designer code, so the buttons do
			// nothing until the base class calls OnInitialUpdate.
			btnOK.Click += new EventHandler(OnButtonOkClick);
			btnCancel.Click += new EventHandler(OnButtonCancelClick);
			btnSelectionMode.Click += new System.EventHandler(this.OnButtonSelectionModeClick);
            btnAutoClear.Click += new System.EventHandler(this.OnButtonAutoClearClick);
            btnTimeoutEnable.Click += new EventHandler(OnButtonTimeoutEnableClick);
		}
		
		public override void OnUpdate()
		{
			base.OnUpdate();
			PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;

			// Overload resolution picks ApplyUpdate by the static type of each argument: one
			// config object and nine name objects, this station's name plus output zones 1 to 8.
			ApplyUpdate(true, this._objCsName);
			ApplyUpdate(true, this._objCsConfig);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ1);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ2);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ3);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ4);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ5);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ6);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ7);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputZ8);
		}

		private void ApplyUpdate(bool forceUpdate, GlobalObjCallStationConfig gObj) 
		{
			// The flag is raised while widgets are written from the config and cleared again at
			// the end, whether or not the object matched.
			DisableEventsFlag = true;
			// Matching is by global object number, so config objects for other stations are
			// ignored.
			if (gObj.GlobalObjectNumber == this._objCsConfig.GlobalObjectNumber)
			{
				List<byte> lstButtonZoneMaps = new List<byte>();
				lstButtonZoneMaps.Add(gObj.ButtonZoneMap1);
				lstButtonZoneMaps.Add(gObj.ButtonZoneMap2);
				lstButtonZoneMaps.Add(gObj.ButtonZoneMap3);
				lstButtonZoneMaps.Add(gObj.ButtonZoneMap4);
				lstButtonZoneMaps.Add(gObj.ButtonZoneMap5);
				lstButtonZoneMaps.Add(gObj.ButtonZoneMap6);
				lstButtonZoneMaps.Add(gObj.ButtonZoneMap7);
				lstButtonZoneMaps.Add(gObj.ButtonZoneMap8);
				this.zoneSelectTable1.SetButtonZoneSelects(lstButtonZoneMaps);
				// The LED is lit only for single selection, and every other SelectionMode value
				// shows as unlit.
				this.btnSelectionMode.ButtonLedState = (this._objCsConfig.SelectionMode == GlobalObjCallStationConfig.CallStationSelectionId.CS_SINGLE_SELECTION);
                this.btnAutoClear.ButtonLedState = this._objCsConfig.AutoClearAfterCall;
                // Any nonzero timeout lights the LED. Commit writes 60 when the LED is lit, so a
                // stored value such as 30 becomes 60 after a commit.
                this.btnTimeoutEnable.ButtonLedState = (this._objCsConfig.PageTimeout != 0);
			}
			DisableEventsFlag = false;
		}
		
		private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj) 
		{
			DisableEventsFlag = true;
			if (gObj.GlobalObjectNumber == this._objCsName.GlobalObjectNumber)
			{
				this.label1.Text = String.Format("{0}: {1}", Strings.IdCallStationButtonSetup, gObj.NameString);
			}
			// Global object numbers 16 to 23 are taken as output zone names 1 to 8. For example,
			// object 18 gives 18 - 16 + 1 = 3. This test is independent of the station-name test
			// above, so one object can update both.
			if (gObj.GlobalObjectNumber >= 16 && gObj.GlobalObjectNumber <= (16+7))
			{
				this.zoneSelectTable1.SetZoneName(gObj.GlobalObjectNumber - 16 + 1, gObj.NameString);
			}
			DisableEventsFlag = false;
		}

		/// <summary>
		/// Writes the widget state into the object held in _objCsConfig and returns that same
		/// reference. Before this call, the clicks have changed only the LEDs.
		/// </summary>
		public GlobalObjCallStationConfig Commit()
		{
			if (this.btnSelectionMode.ButtonLedState)
			{
				this._objCsConfig.SelectionMode = GlobalObjCallStationConfig.CallStationSelectionId.CS_SINGLE_SELECTION;
			}
			else
			{
				this._objCsConfig.SelectionMode = GlobalObjCallStationConfig.CallStationSelectionId.CS_MULTIPLE_SELECTION;
			}
            if (this.btnAutoClear.ButtonLedState)
            {
                this._objCsConfig.AutoClearAfterCall = true;
            }
            else
            {
                this._objCsConfig.AutoClearAfterCall = false;
            }
            if (this.btnTimeoutEnable.ButtonLedState)
            {
                this._objCsConfig.PageTimeout = 60;
            }
            else
            {
                this._objCsConfig.PageTimeout = 0;
            }
			// Needs at least eight entries. Entries 0 to 7 become button maps 1 to 8, and a
			// shorter list throws ArgumentOutOfRangeException.
			List<byte> lstButtonZoneMaps = this.zoneSelectTable1.GetButtonZoneSelects();
			this._objCsConfig.ButtonZoneMap1 = lstButtonZoneMaps[0];
			this._objCsConfig.ButtonZoneMap2 = lstButtonZoneMaps[1];
			this._objCsConfig.ButtonZoneMap3 = lstButtonZoneMaps[2];
			this._objCsConfig.ButtonZoneMap4 = lstButtonZoneMaps[3];
			this._objCsConfig.ButtonZoneMap5 = lstButtonZoneMaps[4];
			this._objCsConfig.ButtonZoneMap6 = lstButtonZoneMaps[5];
			this._objCsConfig.ButtonZoneMap7 = lstButtonZoneMaps[6];
			this._objCsConfig.ButtonZoneMap8 = lstButtonZoneMaps[7];
			return this._objCsConfig;
		}

		/// <summary>
		/// Flips only the LED. PageTimeout is changed later, by Commit.
		/// </summary>
		private void OnButtonTimeoutEnableClick(object sender, EventArgs e)
        {
            this.btnTimeoutEnable.ButtonLedState = !this.btnTimeoutEnable.ButtonLedState;
        }

		private void OnButtonSelectionModeClick(object sender, System.EventArgs e)
		{
			this.btnSelectionMode.ButtonLedState = !this.btnSelectionMode.ButtonLedState;
		}
		private void OnButtonAutoClearClick(object sender, System.EventArgs e)
		{
			this.btnAutoClear.ButtonLedState = !this.btnAutoClear.ButtonLedState;
		}

		/// <summary>
		/// Cancel reports Abort rather than DialogResult.Cancel, so code reading the result must
		/// test for Abort.
		/// </summary>
		private void OnButtonCancelClick(object sender, EventArgs e)
		{
			this.ParentForm.DialogResult = DialogResult.Abort;
			this.ParentForm.Close ();
		}

		private void OnButtonOkClick (object sender, EventArgs e)
		{			
			this.ParentForm.DialogResult = DialogResult.OK;
			this.ParentForm.Close ();
		}

		/// <summary>
		/// Both observer overrides only forward to the base class.
		/// </summary>
		protected override void OnConfigObserverGlobalObjectChanged (ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
		{
			base.OnConfigObserverGlobalObjectChanged (src, gObj, notificationSrcObject);
		}
		protected override void OnConfigObserverPresetObjectChanged (ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
		{
			base.OnConfigObserverPresetObjectChanged (src, pObj, notificationSrcObject);  
		}
		#endregion

		#region Component Designer Generated Code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		private System.ComponentModel.IContainer components;

        private ZoneSelectTable zoneSelectTable1;
        private AlriVex.Controls.ButtonControl btnOK;
        private AlriVex.Controls.ButtonControl btnCancel;
        private Label label1;
        private AlriVex.Controls.ButtonControl btnSelectionMode;
        private Label label2;
        private AlriVex.Controls.ButtonControl btnAutoClear;
        private AlriVex.Controls.ButtonControl btnTimeoutEnable;
        
        /// <summary>
        /// Designer layout. Each SetChildIndex call moves its control to the front, so
        /// btnTimeoutEnable, the last one set, ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.zoneSelectTable1 = new PotProcessor.Gui.Controls.ZoneSelectTable();
            this.btnOK = new AlriVex.Controls.ButtonControl();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSelectionMode = new AlriVex.Controls.ButtonControl();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAutoClear = new AlriVex.Controls.ButtonControl();
            this.btnTimeoutEnable = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ignorePacketControl
            // 
            this._ignorePacketControl.Location = new System.Drawing.Point(25, 128);
            // 
            // zoneSelectTable1
            // 
            this.zoneSelectTable1.Location = new System.Drawing.Point(50, 128);
            this.zoneSelectTable1.Name = "zoneSelectTable1";
            this.zoneSelectTable1.Size = new System.Drawing.Size(730, 200);
            this.zoneSelectTable1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnOK.ButtonLedState = false;
            this.btnOK.ButtonText = "IdApply";
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.IsHoverEnabled = true;
            this.btnOK.Location = new System.Drawing.Point(650, 338);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowLockImageWhenDisabled = false;
            this.btnOK.Size = new System.Drawing.Size(140, 40);
            this.btnOK.TabIndex = 91;
            this.btnOK.UseSmallHoverHighlight = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnCancel.ButtonLedState = false;
            this.btnCancel.ButtonText = "IdCancel";
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(502, 338);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowLockImageWhenDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(140, 40);
            this.btnCancel.TabIndex = 93;
            this.btnCancel.UseSmallHoverHighlight = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(50, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 15);
            this.label1.TabIndex = 94;
            this.label1.Text = "IdCallStationButtonSetup";
            // 
            // btnSelectionMode
            // 
            this.btnSelectionMode.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectionMode.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
            this.btnSelectionMode.ButtonLedState = false;
            this.btnSelectionMode.ButtonText = "IdSingleSelectionMode";
            this.btnSelectionMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectionMode.IsHoverEnabled = true;
            this.btnSelectionMode.Location = new System.Drawing.Point(590, 35);
            this.btnSelectionMode.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectionMode.Name = "btnSelectionMode";
            this.btnSelectionMode.ShowLockImageWhenDisabled = false;
            this.btnSelectionMode.Size = new System.Drawing.Size(200, 40);
            this.btnSelectionMode.TabIndex = 95;
            this.btnSelectionMode.UseSmallHoverHighlight = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label2, "");
            this.label2.Location = new System.Drawing.Point(50, 351);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(203, 15);
            this.label2.TabIndex = 96;
            this.label2.Text = "IdChangesMadeAfterCloseOrApply";
            // 
            // btnAutoClear
            // 
            this.btnAutoClear.BackColor = System.Drawing.Color.Transparent;
            this.btnAutoClear.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
            this.btnAutoClear.ButtonLedState = false;
            this.btnAutoClear.ButtonText = "IdAutoClearAfterPage";
            this.btnAutoClear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoClear.IsHoverEnabled = true;
            this.btnAutoClear.Location = new System.Drawing.Point(382, 35);
            this.btnAutoClear.Margin = new System.Windows.Forms.Padding(4);
            this.btnAutoClear.Name = "btnAutoClear";
            this.btnAutoClear.ShowLockImageWhenDisabled = false;
            this.btnAutoClear.Size = new System.Drawing.Size(200, 40);
            this.btnAutoClear.TabIndex = 97;
            this.btnAutoClear.UseSmallHoverHighlight = true;
            // 
            // btnTimeoutEnable
            // 
            this.btnTimeoutEnable.BackColor = System.Drawing.Color.Transparent;
            this.btnTimeoutEnable.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
            this.btnTimeoutEnable.ButtonLedState = false;
            this.btnTimeoutEnable.ButtonText = "IdEnableCallTimeout";
            this.btnTimeoutEnable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimeoutEnable.IsHoverEnabled = true;
            this.btnTimeoutEnable.Location = new System.Drawing.Point(382, 77);
            this.btnTimeoutEnable.Margin = new System.Windows.Forms.Padding(4);
            this.btnTimeoutEnable.Name = "btnTimeoutEnable";
            this.btnTimeoutEnable.ShowLockImageWhenDisabled = false;
            this.btnTimeoutEnable.Size = new System.Drawing.Size(408, 40);
            this.btnTimeoutEnable.TabIndex = 169;
            this.btnTimeoutEnable.Tag = "1";
            this.btnTimeoutEnable.UseSmallHoverHighlight = true;
            // 
            // CallStationButtonControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Input_Compressor_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnTimeoutEnable);
            this.Controls.Add(this.btnAutoClear);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSelectionMode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.zoneSelectTable1);
            this.Name = "CallStationButtonControl";
            this.Size = new System.Drawing.Size(831, 415);
            this.Controls.SetChildIndex(this.zoneSelectTable1, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnSelectionMode, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnAutoClear, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            this.Controls.SetChildIndex(this.btnTimeoutEnable, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
