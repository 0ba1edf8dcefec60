/*
 * Shows eight zone trim sliders, each with a label carrying the zone's name, and keeps them in
 * step with a config document in one of two modes chosen at construction. OnInitialUpdate sets the
 * header text and slider ranges and hooks each slider to OnTrimLevelChanged, and OnUpdate then
 * pushes all eight names and the current mode's eight levels into the controls. A user slider move
 * writes the matching level object in the document, marks the document modified, notifies
 * observers and transmits the object. Notifications from elsewhere come back through
 * OnConfigObserverGlobalObjectChanged into the two ApplyUpdate overloads, which raise
 * DisableEventsFlag so their own slider writes are not echoed back.
 */
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Gui.Sync;

using System;
using System.Windows.Forms;

using Localise = PotProcessor.Gui.Localisation;
using SolteTo.Device.GlobalObj;
using SolteTo.Gui.Observer;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// Derives from BaseCommsControl, which supplies Document, DisableEventsFlag, the observer hook
    /// and TransmitGlobalObject used below.
    /// </summary>
    public class OverrideTrimControl : BaseCommsControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelHeader;
        private AlriVex.Controls.SliderEditControl sliderTrim1;
        private System.Windows.Forms.Label labelTrim1;
        private System.Windows.Forms.Label labelTrim2;
        private AlriVex.Controls.SliderEditControl sliderTrim2;
        private System.Windows.Forms.Label labelTrim3;
        private AlriVex.Controls.SliderEditControl sliderTrim3;
        private System.Windows.Forms.Label labelTrim4;
        private AlriVex.Controls.SliderEditControl sliderTrim4;
        private System.Windows.Forms.Label labelTrim8;
        private AlriVex.Controls.SliderEditControl sliderTrim8;
        private System.Windows.Forms.Label labelTrim7;
        private AlriVex.Controls.SliderEditControl sliderTrim7;
        private System.Windows.Forms.Label labelTrim6;
        private AlriVex.Controls.SliderEditControl sliderTrim6;
        private System.Windows.Forms.Label labelTrim5;
        private AlriVex.Controls.SliderEditControl sliderTrim5;

        /// <summary>
        /// True selects the override trim objects and header, and false selects the tones trim
        /// objects; it is only assigned in the constructor, and OnInitialUpdate, OnUpdate,
        /// OnTrimLevelChanged and the observer handler all branch on it.
        /// </summary>
        bool _isOverrideTrim = true;
        public OverrideTrimControl( bool isOverrideTrim )
        {
            InitializeComponent();
            _isOverrideTrim = isOverrideTrim;
        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            if( _isOverrideTrim )
            {
                labelHeader.Text = Localise.Strings.IdZoneTrimsForOverrideInput;
            }
            else
            {
                labelHeader.Text = Localise.Strings.IdZoneTrimsForGlobalTones;
            }

            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;

            // Each slider gets the range -60 to 12 with value 0, the same as the designer values.
            // Value is set before ValueChanged is hooked, so this reset reaches no handler added
            // here and writes nothing to the document.
            sliderTrim1.MaxValue = 12;
            sliderTrim1.MinValue = -60;
            sliderTrim1.Value = 0;
            sliderTrim1.SliderRounding = 1;
            sliderTrim1.ValueChanged += OnTrimLevelChanged;

            sliderTrim2.MaxValue = 12;
            sliderTrim2.MinValue = -60;
            sliderTrim2.Value = 0;
            sliderTrim2.SliderRounding = 1;
            sliderTrim2.ValueChanged += OnTrimLevelChanged;

            sliderTrim3.MaxValue = 12;
            sliderTrim3.MinValue = -60;
            sliderTrim3.Value = 0;
            sliderTrim3.SliderRounding = 1;
            sliderTrim3.ValueChanged += OnTrimLevelChanged;

            sliderTrim4.MaxValue = 12;
            sliderTrim4.MinValue = -60;
            sliderTrim4.Value = 0;
            sliderTrim4.SliderRounding = 1;
            sliderTrim4.ValueChanged += OnTrimLevelChanged;

            sliderTrim5.MaxValue = 12;
            sliderTrim5.MinValue = -60;
            sliderTrim5.Value = 0;
            sliderTrim5.SliderRounding = 1;
            sliderTrim5.ValueChanged += OnTrimLevelChanged;

            sliderTrim6.MaxValue = 12;
            sliderTrim6.MinValue = -60;
            sliderTrim6.Value = 0;
            sliderTrim6.SliderRounding = 1;
            sliderTrim6.ValueChanged += OnTrimLevelChanged;

            sliderTrim7.MaxValue = 12;
            sliderTrim7.MinValue = -60;
            sliderTrim7.Value = 0;
            sliderTrim7.SliderRounding = 1;
            sliderTrim7.ValueChanged += OnTrimLevelChanged;

            sliderTrim8.MaxValue = 12;
            sliderTrim8.MinValue = -60;
            sliderTrim8.Value = 0;
            sliderTrim8.SliderRounding = 1;
            sliderTrim8.ValueChanged += OnTrimLevelChanged;
        }

        /// <summary>
        /// Full refresh: forceUpdate true makes every slider take the document level even while its
        /// editor has focus. Names are applied in both modes, but only the level objects of the
        /// current mode are applied.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;

            ApplyUpdate( true, doc.GlobalObjects.GObjNameOutputZ1 );
            ApplyUpdate( true, doc.GlobalObjects.GObjNameOutputZ2 );
            ApplyUpdate( true, doc.GlobalObjects.GObjNameOutputZ3 );
            ApplyUpdate( true, doc.GlobalObjects.GObjNameOutputZ4 );
            ApplyUpdate( true, doc.GlobalObjects.GObjNameOutputZ5 );
            ApplyUpdate( true, doc.GlobalObjects.GObjNameOutputZ6 );
            ApplyUpdate( true, doc.GlobalObjects.GObjNameOutputZ7 );
            ApplyUpdate( true, doc.GlobalObjects.GObjNameOutputZ8 );

            if( _isOverrideTrim )
            {
                ApplyUpdate( true, doc.GlobalObjects.GObjOverrideTrimZ1 );
                ApplyUpdate( true, doc.GlobalObjects.GObjOverrideTrimZ2 );
                ApplyUpdate( true, doc.GlobalObjects.GObjOverrideTrimZ3 );
                ApplyUpdate( true, doc.GlobalObjects.GObjOverrideTrimZ4 );
                ApplyUpdate( true, doc.GlobalObjects.GObjOverrideTrimZ5 );
                ApplyUpdate( true, doc.GlobalObjects.GObjOverrideTrimZ6 );
                ApplyUpdate( true, doc.GlobalObjects.GObjOverrideTrimZ7 );
                ApplyUpdate( true, doc.GlobalObjects.GObjOverrideTrimZ8 );
            }
            else
            {
                ApplyUpdate( true, doc.GlobalObjects.GObjTonesTrimZ1 );
                ApplyUpdate( true, doc.GlobalObjects.GObjTonesTrimZ2 );
                ApplyUpdate( true, doc.GlobalObjects.GObjTonesTrimZ3 );
                ApplyUpdate( true, doc.GlobalObjects.GObjTonesTrimZ4 );
                ApplyUpdate( true, doc.GlobalObjects.GObjTonesTrimZ5 );
                ApplyUpdate( true, doc.GlobalObjects.GObjTonesTrimZ6 );
                ApplyUpdate( true, doc.GlobalObjects.GObjTonesTrimZ7 );
                ApplyUpdate( true, doc.GlobalObjects.GObjTonesTrimZ8 );
            }
        }

        /// <summary>
        /// Puts a zone name into a label chosen by object number, 16 going to labelTrim1 up to 23
        /// going to labelTrim8; any other number leaves every label unchanged.
        /// </summary>
        private void ApplyUpdate( bool forceUpdate, GlobalObjNameString gObj )
        {
            DisableEventsFlag = true;

            switch( gObj.GlobalObjectNumber )
            {
                case 16: labelTrim1.Text = $"{Localise.Strings.IdZoneTrim}: {gObj.NameString}"; break;
                case 17: labelTrim2.Text = $"{Localise.Strings.IdZoneTrim}: {gObj.NameString}"; break;
                case 18: labelTrim3.Text = $"{Localise.Strings.IdZoneTrim}: {gObj.NameString}"; break;
                case 19: labelTrim4.Text = $"{Localise.Strings.IdZoneTrim}: {gObj.NameString}"; break;
                case 20: labelTrim5.Text = $"{Localise.Strings.IdZoneTrim}: {gObj.NameString}"; break;
                case 21: labelTrim6.Text = $"{Localise.Strings.IdZoneTrim}: {gObj.NameString}"; break;
                case 22: labelTrim7.Text = $"{Localise.Strings.IdZoneTrim}: {gObj.NameString}"; break;
                case 23: labelTrim8.Text = $"{Localise.Strings.IdZoneTrim}: {gObj.NameString}"; break;
            }

            DisableEventsFlag = false;
        }

        /// <summary>
        /// Copies a level into a slider. Two object numbers share each slider, 110 or 118 going to
        /// sliderTrim1 up to 117 or 125 going to sliderTrim8, so one switch serves both modes; for
        /// example 112 or 120 lands on sliderTrim3, and a number outside these ranges changes
        /// nothing.
        /// </summary>
        private void ApplyUpdate( bool forceUpdate, GlobalObjLevelValue gObj )
        {
            // Setting a slider's Value can raise ValueChanged, and with this flag up
            // OnTrimLevelChanged returns at once, so a document-driven change is not written back
            // or transmitted. The flag is set to false afterwards rather than restored to its
            // earlier value.
            DisableEventsFlag = true;

            switch( gObj.GlobalObjectNumber )
            {
                case 110:
                case 118:
                    // With forceUpdate false, a slider whose editor has focus keeps its value, so
                    // an incoming change does not overwrite what the user is typing.
                    if( forceUpdate || !sliderTrim1.EditorHasFocus )
                    {
                        sliderTrim1.Value = gObj.Level;
                    }
                    break;
                case 111:
                case 119:
                    if( forceUpdate || !sliderTrim2.EditorHasFocus )
                    {
                        sliderTrim2.Value = gObj.Level;
                    }
                    break;
                case 112:
                case 120:
                    if( forceUpdate || !sliderTrim3.EditorHasFocus )
                    {
                        sliderTrim3.Value = gObj.Level;
                    }
                    break;
                case 113:
                case 121:
                    if( forceUpdate || !sliderTrim4.EditorHasFocus )
                    {
                        sliderTrim4.Value = gObj.Level;
                    }
                    break;
                case 114:
                case 122:
                    if( forceUpdate || !sliderTrim5.EditorHasFocus )
                    {
                        sliderTrim5.Value = gObj.Level;
                    }
                    break;
                case 115:
                case 123:
                    if( forceUpdate || !sliderTrim6.EditorHasFocus )
                    {
                        sliderTrim6.Value = gObj.Level;
                    }
                    break;
                case 116:
                case 124:
                    if( forceUpdate || !sliderTrim7.EditorHasFocus )
                    {
                        sliderTrim7.Value = gObj.Level;
                    }
                    break;
                case 117:
                case 125:
                    if( forceUpdate || !sliderTrim8.EditorHasFocus )
                    {
                        sliderTrim8.Value = gObj.Level;
                    }
                    break;
            }

            DisableEventsFlag = false;
        }

        /// <summary>
        /// Shared by all eight sliders. It maps the sender's Tag, set in the designer to the
        /// strings "1" to "8", to that zone's level object for the current mode, so a move of
        /// sliderTrim3 edits the zone 3 object.
        /// </summary>
        private void OnTrimLevelChanged( object sender, AlriVex.Controls.ValueChangedEventArgs e )
        {
            // Set only while ApplyUpdate is writing sliders, so this skips changes that came from
            // the document rather than the user.
            if( DisableEventsFlag ) return;

            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)Document;

            int tagIndex = Convert.ToInt32( ( sender as Control ).Tag );
            GlobalObjLevelValue obj = null;

            if( _isOverrideTrim )
            {
                switch( tagIndex )
                {
                    // A Tag outside 1 to 8 leaves before anything is written, so obj is never used
                    // while still null.
                    default: return;
                    case 1: obj = doc.GlobalObjects.GObjOverrideTrimZ1; break;
                    case 2: obj = doc.GlobalObjects.GObjOverrideTrimZ2; break;
                    case 3: obj = doc.GlobalObjects.GObjOverrideTrimZ3; break;
                    case 4: obj = doc.GlobalObjects.GObjOverrideTrimZ4; break;
                    case 5: obj = doc.GlobalObjects.GObjOverrideTrimZ5; break;
                    case 6: obj = doc.GlobalObjects.GObjOverrideTrimZ6; break;
                    case 7: obj = doc.GlobalObjects.GObjOverrideTrimZ7; break;
                    case 8: obj = doc.GlobalObjects.GObjOverrideTrimZ8; break;
                }
            }
            else
            {
                switch( tagIndex )
                {
                    default: return;
                    case 1: obj = doc.GlobalObjects.GObjTonesTrimZ1; break;
                    case 2: obj = doc.GlobalObjects.GObjTonesTrimZ2; break;
                    case 3: obj = doc.GlobalObjects.GObjTonesTrimZ3; break;
                    case 4: obj = doc.GlobalObjects.GObjTonesTrimZ4; break;
                    case 5: obj = doc.GlobalObjects.GObjTonesTrimZ5; break;
                    case 6: obj = doc.GlobalObjects.GObjTonesTrimZ6; break;
                    case 7: obj = doc.GlobalObjects.GObjTonesTrimZ7; break;
                    case 8: obj = doc.GlobalObjects.GObjTonesTrimZ8; break;
                }
            }

            // The new level is read from the sending slider rather than from the event arguments.
            obj.Level = ( sender as AlriVex.Controls.SliderEditControl ).Value;

            // The document is marked modified first, then other observers are told with source
            // User, and only then does TransmitGlobalObject send the object.
            doc.IsModified = true;

            DoNotifyGlobalObjectChange( ConfigObserver.NotifySource.User, obj );
            TransmitGlobalObject( obj, true );
        }

        /// <summary>
        /// Handles changes reported for global objects. Names 16 to 23 are taken in either mode,
        /// while levels are taken only from 118 to 125 in override mode or 110 to 117 otherwise, so
        /// this control ignores the other mode's trims. For example, in tones mode object 112
        /// passes the check and reaches sliderTrim3 unless its editor has focus.
        /// </summary>
        protected override void OnConfigObserverGlobalObjectChanged( ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject )
        {
            base.OnConfigObserverGlobalObjectChanged( src, gObj, notificationSrcObject );

            if( notificationSrcObject == this ) return; // Don't update if we're the notification source

            if( gObj.GlobalObjectNumber >= 16 &&
                gObj.GlobalObjectNumber <= 23 )
            {
                ApplyUpdate( false, gObj as GlobalObjNameString );
            }

            if( _isOverrideTrim )
            {
                if( gObj.GlobalObjectNumber >= 118 &&
                    gObj.GlobalObjectNumber <= 125 )
                {
                    ApplyUpdate( false, gObj as GlobalObjLevelValue );
                }
            }
            else
            {
                if( gObj.GlobalObjectNumber >= 110 &&
                    gObj.GlobalObjectNumber <= 117 )
                {
                    ApplyUpdate( false, gObj as GlobalObjLevelValue );
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class finish, which
        /// in WinForms also disposes the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Designer

        /// <summary>
        /// Builds the header, eight labels and eight sliders in two columns, zones 1 to 4 on the
        /// left and 5 to 8 on the right, with dB units. Each slider's Tag carries its zone number,
        /// which OnTrimLevelChanged reads, and the label texts placed here are replaced by
        /// OnInitialUpdate and OnUpdate.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelHeader = new System.Windows.Forms.Label();
            this.sliderTrim1 = new AlriVex.Controls.SliderEditControl();
            this.labelTrim1 = new System.Windows.Forms.Label();
            this.labelTrim2 = new System.Windows.Forms.Label();
            this.sliderTrim2 = new AlriVex.Controls.SliderEditControl();
            this.labelTrim3 = new System.Windows.Forms.Label();
            this.sliderTrim3 = new AlriVex.Controls.SliderEditControl();
            this.labelTrim4 = new System.Windows.Forms.Label();
            this.sliderTrim4 = new AlriVex.Controls.SliderEditControl();
            this.labelTrim8 = new System.Windows.Forms.Label();
            this.sliderTrim8 = new AlriVex.Controls.SliderEditControl();
            this.labelTrim7 = new System.Windows.Forms.Label();
            this.sliderTrim7 = new AlriVex.Controls.SliderEditControl();
            this.labelTrim6 = new System.Windows.Forms.Label();
            this.sliderTrim6 = new AlriVex.Controls.SliderEditControl();
            this.labelTrim5 = new System.Windows.Forms.Label();
            this.sliderTrim5 = new AlriVex.Controls.SliderEditControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ignorePacketControl
            // 
            this._ignorePacketControl.Location = new System.Drawing.Point(864, 4);
            this._ignorePacketControl.Margin = new System.Windows.Forms.Padding(5);
            // 
            // labelHeader
            // 
            this.labelHeader.AutoEllipsis = true;
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHeader, "");
            this.labelHeader.Location = new System.Drawing.Point(67, 49);
            this.labelHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(400, 37);
            this.labelHeader.TabIndex = 110;
            this.labelHeader.Text = "IdOverrideVolumeTrims";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sliderTrim1
            // 
            this.sliderTrim1.BackColor = System.Drawing.Color.Transparent;
            this.sliderTrim1.EditWidth = 80;
            this.sliderTrim1.IsLogScale = false;
            this.sliderTrim1.Location = new System.Drawing.Point(55, 132);
            this.sliderTrim1.Margin = new System.Windows.Forms.Padding(5);
            this.sliderTrim1.MaxValue = 12D;
            this.sliderTrim1.MinValue = -60D;
            this.sliderTrim1.Name = "sliderTrim1";
            this.sliderTrim1.Size = new System.Drawing.Size(333, 47);
            this.sliderTrim1.SliderRounding = 1;
            this.sliderTrim1.SnapIncrement = 3D;
            this.sliderTrim1.TabIndex = 161;
            this.sliderTrim1.Tag = "1";
            this.sliderTrim1.Units = "dB";
            this.sliderTrim1.UseSnapIncrement = false;
            this.sliderTrim1.Value = 0D;
            // 
            // labelTrim1
            // 
            this.labelTrim1.AutoEllipsis = true;
            this.labelTrim1.BackColor = System.Drawing.Color.Transparent;
            this.labelTrim1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrim1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelTrim1, "");
            this.labelTrim1.Location = new System.Drawing.Point(67, 99);
            this.labelTrim1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTrim1.Name = "labelTrim1";
            this.labelTrim1.Size = new System.Drawing.Size(321, 37);
            this.labelTrim1.TabIndex = 162;
            this.labelTrim1.Tag = "5";
            this.labelTrim1.Text = "IdZone1Trim";
            this.labelTrim1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTrim2
            // 
            this.labelTrim2.AutoEllipsis = true;
            this.labelTrim2.BackColor = System.Drawing.Color.Transparent;
            this.labelTrim2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrim2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelTrim2, "");
            this.labelTrim2.Location = new System.Drawing.Point(67, 189);
            this.labelTrim2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTrim2.Name = "labelTrim2";
            this.labelTrim2.Size = new System.Drawing.Size(321, 37);
            this.labelTrim2.TabIndex = 164;
            this.labelTrim2.Tag = "5";
            this.labelTrim2.Text = "IdZone2Trim";
            this.labelTrim2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sliderTrim2
            // 
            this.sliderTrim2.BackColor = System.Drawing.Color.Transparent;
            this.sliderTrim2.EditWidth = 80;
            this.sliderTrim2.IsLogScale = false;
            this.sliderTrim2.Location = new System.Drawing.Point(55, 222);
            this.sliderTrim2.Margin = new System.Windows.Forms.Padding(5);
            this.sliderTrim2.MaxValue = 12D;
            this.sliderTrim2.MinValue = -60D;
            this.sliderTrim2.Name = "sliderTrim2";
            this.sliderTrim2.Size = new System.Drawing.Size(333, 47);
            this.sliderTrim2.SliderRounding = 1;
            this.sliderTrim2.SnapIncrement = 3D;
            this.sliderTrim2.TabIndex = 163;
            this.sliderTrim2.Tag = "2";
            this.sliderTrim2.Units = "dB";
            this.sliderTrim2.UseSnapIncrement = false;
            this.sliderTrim2.Value = 0D;
            // 
            // labelTrim3
            // 
            this.labelTrim3.AutoEllipsis = true;
            this.labelTrim3.BackColor = System.Drawing.Color.Transparent;
            this.labelTrim3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrim3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelTrim3, "");
            this.labelTrim3.Location = new System.Drawing.Point(67, 279);
            this.labelTrim3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTrim3.Name = "labelTrim3";
            this.labelTrim3.Size = new System.Drawing.Size(321, 37);
            this.labelTrim3.TabIndex = 166;
            this.labelTrim3.Tag = "5";
            this.labelTrim3.Text = "IdZone3Trim";
            this.labelTrim3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sliderTrim3
            // 
            this.sliderTrim3.BackColor = System.Drawing.Color.Transparent;
            this.sliderTrim3.EditWidth = 80;
            this.sliderTrim3.IsLogScale = false;
            this.sliderTrim3.Location = new System.Drawing.Point(55, 312);
            this.sliderTrim3.Margin = new System.Windows.Forms.Padding(5);
            this.sliderTrim3.MaxValue = 12D;
            this.sliderTrim3.MinValue = -60D;
            this.sliderTrim3.Name = "sliderTrim3";
            this.sliderTrim3.Size = new System.Drawing.Size(333, 47);
            this.sliderTrim3.SliderRounding = 1;
            this.sliderTrim3.SnapIncrement = 3D;
            this.sliderTrim3.TabIndex = 165;
            this.sliderTrim3.Tag = "3";
            this.sliderTrim3.Units = "dB";
            this.sliderTrim3.UseSnapIncrement = false;
            this.sliderTrim3.Value = 0D;
            // 
            // labelTrim4
            // 
            this.labelTrim4.AutoEllipsis = true;
            this.labelTrim4.BackColor = System.Drawing.Color.Transparent;
            this.labelTrim4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrim4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelTrim4, "");
            this.labelTrim4.Location = new System.Drawing.Point(67, 369);
            this.labelTrim4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTrim4.Name = "labelTrim4";
            this.labelTrim4.Size = new System.Drawing.Size(321, 37);
            this.labelTrim4.TabIndex = 168;
            this.labelTrim4.Tag = "5";
            this.labelTrim4.Text = "IdZone4Trim";
            this.labelTrim4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sliderTrim4
            // 
            this.sliderTrim4.BackColor = System.Drawing.Color.Transparent;
            this.sliderTrim4.EditWidth = 80;
            this.sliderTrim4.IsLogScale = false;
            this.sliderTrim4.Location = new System.Drawing.Point(55, 402);
            this.sliderTrim4.Margin = new System.Windows.Forms.Padding(5);
            this.sliderTrim4.MaxValue = 12D;
            this.sliderTrim4.MinValue = -60D;
            this.sliderTrim4.Name = "sliderTrim4";
            this.sliderTrim4.Size = new System.Drawing.Size(333, 47);
            this.sliderTrim4.SliderRounding = 1;
            this.sliderTrim4.SnapIncrement = 3D;
            this.sliderTrim4.TabIndex = 167;
            this.sliderTrim4.Tag = "4";
            this.sliderTrim4.Units = "dB";
            this.sliderTrim4.UseSnapIncrement = false;
            this.sliderTrim4.Value = 0D;
            // 
            // labelTrim8
            // 
            this.labelTrim8.AutoEllipsis = true;
            this.labelTrim8.BackColor = System.Drawing.Color.Transparent;
            this.labelTrim8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrim8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelTrim8, "");
            this.labelTrim8.Location = new System.Drawing.Point(497, 369);
            this.labelTrim8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTrim8.Name = "labelTrim8";
            this.labelTrim8.Size = new System.Drawing.Size(321, 37);
            this.labelTrim8.TabIndex = 176;
            this.labelTrim8.Tag = "5";
            this.labelTrim8.Text = "IdZone8Trim";
            this.labelTrim8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sliderTrim8
            // 
            this.sliderTrim8.BackColor = System.Drawing.Color.Transparent;
            this.sliderTrim8.EditWidth = 80;
            this.sliderTrim8.IsLogScale = false;
            this.sliderTrim8.Location = new System.Drawing.Point(485, 402);
            this.sliderTrim8.Margin = new System.Windows.Forms.Padding(5);
            this.sliderTrim8.MaxValue = 12D;
            this.sliderTrim8.MinValue = -60D;
            this.sliderTrim8.Name = "sliderTrim8";
            this.sliderTrim8.Size = new System.Drawing.Size(333, 47);
            this.sliderTrim8.SliderRounding = 1;
            this.sliderTrim8.SnapIncrement = 3D;
            this.sliderTrim8.TabIndex = 175;
            this.sliderTrim8.Tag = "8";
            this.sliderTrim8.Units = "dB";
            this.sliderTrim8.UseSnapIncrement = false;
            this.sliderTrim8.Value = 0D;
            // 
            // labelTrim7
            // 
            this.labelTrim7.AutoEllipsis = true;
            this.labelTrim7.BackColor = System.Drawing.Color.Transparent;
            this.labelTrim7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrim7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelTrim7, "");
            this.labelTrim7.Location = new System.Drawing.Point(497, 279);
            this.labelTrim7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTrim7.Name = "labelTrim7";
            this.labelTrim7.Size = new System.Drawing.Size(321, 37);
            this.labelTrim7.TabIndex = 174;
            this.labelTrim7.Tag = "5";
            this.labelTrim7.Text = "IdZone7Trim";
            this.labelTrim7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sliderTrim7
            // 
            this.sliderTrim7.BackColor = System.Drawing.Color.Transparent;
            this.sliderTrim7.EditWidth = 80;
            this.sliderTrim7.IsLogScale = false;
            this.sliderTrim7.Location = new System.Drawing.Point(485, 312);
            this.sliderTrim7.Margin = new System.Windows.Forms.Padding(5);
            this.sliderTrim7.MaxValue = 12D;
            this.sliderTrim7.MinValue = -60D;
            this.sliderTrim7.Name = "sliderTrim7";
            this.sliderTrim7.Size = new System.Drawing.Size(333, 47);
            this.sliderTrim7.SliderRounding = 1;
            this.sliderTrim7.SnapIncrement = 3D;
            this.sliderTrim7.TabIndex = 173;
            this.sliderTrim7.Tag = "7";
            this.sliderTrim7.Units = "dB";
            this.sliderTrim7.UseSnapIncrement = false;
            this.sliderTrim7.Value = 0D;
            // 
            // labelTrim6
            // 
            this.labelTrim6.AutoEllipsis = true;
            this.labelTrim6.BackColor = System.Drawing.Color.Transparent;
            this.labelTrim6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrim6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelTrim6, "");
            this.labelTrim6.Location = new System.Drawing.Point(497, 189);
            this.labelTrim6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTrim6.Name = "labelTrim6";
            this.labelTrim6.Size = new System.Drawing.Size(321, 37);
            this.labelTrim6.TabIndex = 172;
            this.labelTrim6.Tag = "5";
            this.labelTrim6.Text = "IdZone6Trim";
            this.labelTrim6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sliderTrim6
            // 
            this.sliderTrim6.BackColor = System.Drawing.Color.Transparent;
            this.sliderTrim6.EditWidth = 80;
            this.sliderTrim6.IsLogScale = false;
            this.sliderTrim6.Location = new System.Drawing.Point(485, 222);
            this.sliderTrim6.Margin = new System.Windows.Forms.Padding(5);
            this.sliderTrim6.MaxValue = 12D;
            this.sliderTrim6.MinValue = -60D;
            this.sliderTrim6.Name = "sliderTrim6";
            this.sliderTrim6.Size = new System.Drawing.Size(333, 47);
            this.sliderTrim6.SliderRounding = 1;
            this.sliderTrim6.SnapIncrement = 3D;
            this.sliderTrim6.TabIndex = 171;
            this.sliderTrim6.Tag = "6";
            this.sliderTrim6.Units = "dB";
            this.sliderTrim6.UseSnapIncrement = false;
            this.sliderTrim6.Value = 0D;
            // 
            // labelTrim5
            // 
            this.labelTrim5.AutoEllipsis = true;
            this.labelTrim5.BackColor = System.Drawing.Color.Transparent;
            this.labelTrim5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrim5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelTrim5, "");
            this.labelTrim5.Location = new System.Drawing.Point(497, 99);
            this.labelTrim5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTrim5.Name = "labelTrim5";
            this.labelTrim5.Size = new System.Drawing.Size(321, 37);
            this.labelTrim5.TabIndex = 170;
            this.labelTrim5.Tag = "5";
            this.labelTrim5.Text = "IdZone5Trim";
            this.labelTrim5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sliderTrim5
            // 
            this.sliderTrim5.BackColor = System.Drawing.Color.Transparent;
            this.sliderTrim5.EditWidth = 80;
            this.sliderTrim5.IsLogScale = false;
            this.sliderTrim5.Location = new System.Drawing.Point(485, 132);
            this.sliderTrim5.Margin = new System.Windows.Forms.Padding(5);
            this.sliderTrim5.MaxValue = 12D;
            this.sliderTrim5.MinValue = -60D;
            this.sliderTrim5.Name = "sliderTrim5";
            this.sliderTrim5.Size = new System.Drawing.Size(333, 47);
            this.sliderTrim5.SliderRounding = 1;
            this.sliderTrim5.SnapIncrement = 3D;
            this.sliderTrim5.TabIndex = 169;
            this.sliderTrim5.Tag = "5";
            this.sliderTrim5.Units = "dB";
            this.sliderTrim5.UseSnapIncrement = false;
            this.sliderTrim5.Value = 0D;
            // 
            // OverrideTrimControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Output_Compressor_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.labelTrim8);
            this.Controls.Add(this.sliderTrim8);
            this.Controls.Add(this.labelTrim7);
            this.Controls.Add(this.sliderTrim7);
            this.Controls.Add(this.labelTrim6);
            this.Controls.Add(this.sliderTrim6);
            this.Controls.Add(this.labelTrim5);
            this.Controls.Add(this.sliderTrim5);
            this.Controls.Add(this.labelTrim4);
            this.Controls.Add(this.sliderTrim4);
            this.Controls.Add(this.labelTrim3);
            this.Controls.Add(this.sliderTrim3);
            this.Controls.Add(this.labelTrim2);
            this.Controls.Add(this.sliderTrim2);
            this.Controls.Add(this.labelTrim1);
            this.Controls.Add(this.sliderTrim1);
            this.Controls.Add(this.labelHeader);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "OverrideTrimControl";
            this.Size = new System.Drawing.Size(880, 500);
            this.Controls.SetChildIndex(this.labelHeader, 0);
            this.Controls.SetChildIndex(this.sliderTrim1, 0);
            this.Controls.SetChildIndex(this.labelTrim1, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            this.Controls.SetChildIndex(this.sliderTrim2, 0);
            this.Controls.SetChildIndex(this.labelTrim2, 0);
            this.Controls.SetChildIndex(this.sliderTrim3, 0);
            this.Controls.SetChildIndex(this.labelTrim3, 0);
            this.Controls.SetChildIndex(this.sliderTrim4, 0);
            this.Controls.SetChildIndex(this.labelTrim4, 0);
            this.Controls.SetChildIndex(this.sliderTrim5, 0);
            this.Controls.SetChildIndex(this.labelTrim5, 0);
            this.Controls.SetChildIndex(this.sliderTrim6, 0);
            this.Controls.SetChildIndex(this.labelTrim6, 0);
            this.Controls.SetChildIndex(this.sliderTrim7, 0);
            this.Controls.SetChildIndex(this.labelTrim7, 0);
            this.Controls.SetChildIndex(this.sliderTrim8, 0);
            this.Controls.SetChildIndex(this.labelTrim8, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
