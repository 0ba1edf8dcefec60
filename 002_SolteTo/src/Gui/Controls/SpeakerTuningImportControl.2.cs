/*
 * Lets the user pick a tunings file and a set of channels, then loads the file and hands it to
 * SpeakerTuningsProgressControl to apply. OnBrowse stores the chosen path in _filename.
 * OnInitialUpdate fills lstChannel from the document's global objects 6 to 9, and OnOk reads both
 * the path and the checked items. The file is first read as XML into the Device.Config
 * SpeakerTuningsAXF. If that throws, it is read with BinaryFormatter as the Protocol.Config type,
 * and each part is converted with GetNewVersion. The result is passed on only when it holds
 * exactly 2 advanced crossovers and 8 filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Dialogs;
using AlriVex.Controls;
using SolteTo.Device;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;
using SolteTo.Gui.SoftConfig;
using SolteTo.Gui.Util;
using SolteTo.Protocol.CommLayer;
using SolteTo.Protocol.Config;

using SpeakerTuningsAXF = SolteTo.Device.Config.SpeakerTuningsAXF;
using GenericPresetObjDspFilter = SolteTo.Protocol.PresetObj.PresetObjDspFilter;
using GenericPresetObjDspAdvCrossover = SolteTo.Protocol.PresetObj.PresetObjDspAdvCrossover;
using GenericSpeakerTuningsAXF = SolteTo.Protocol.Config.SpeakerTuningsAXF;
using SolteTo.Gui.Controls.Processor;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace SolteTo.Gui.Controls
{
	/// <summary>
	/// Button handlers are attached in OnInitialUpdate, not in the constructor, so the buttons do
	/// nothing before that call.
	/// </summary>
	public class SpeakerTuningImportControl : BaseCommsControl
	{
	    private IContainer components;
	    private ButtonControl btnOK;
	    private ButtonControl btnCancel;
	    private Label txtFile;
	    private Label lbFile;
	    private ButtonControl btnBrowse;
	    private Label lbChannel;
	    private CheckedListBox lstChannel;
	    /// <summary>
	    /// Full path of the chosen file; empty means nothing is chosen, and OnOk rejects that.
	    /// </summary>
	    private string _filename = string.Empty;

		public SpeakerTuningImportControl()
		{
            InitializeComponent();
		}

        public override void OnClose(CancelEventArgs e)
        {

            // Disposes the Font that InitializeComponent created for lstChannel; setting it to
            // null afterwards makes the list fall back to its parent's font instead of keeping a
            // disposed one.
            lstChannel.Font.Dispose();
            lstChannel.Font = null;

            base.OnClose(e);

        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();
            // Handlers are added here, so a second call would attach each one twice and run every
            // click twice.
            btnBrowse.Click += this.OnBrowse;
            txtFile.Text = Strings.IdNoFileSelected;
            _filename = string.Empty; ;

            btnOK.Click += this.OnOk;
            btnCancel.Click += this.OnCancel;

            SolteToCfgDoc doc = (SolteToCfgDoc)Document;
            // SpeakerTuningsProgressControl switches on these same four numbers, so any other
            // number added here would get no preset-number mapping there.
            List<ushort> objectNos = new List<ushort>()
                                         {
                                             (ushort)6, (ushort)7,
                                             (ushort)8, (ushort)9
                                         };
            GlobalObjNameString objName;
            foreach (ushort objNo in objectNos)
            {
                // The cast throws if the document returns another type for one of these numbers.
                // The name object itself is stored, and the progress control later casts checked
                // items back to read GlobalObjectNumber.
                objName = (GlobalObjNameString)doc.GlobalObjects.GetGlobalObject(objNo);
                lstChannel.Items.Add(objName);
            }


        }

        /// <summary>
        /// Validates the selection, loads the file, checks its shape and runs the import dialog;
        /// every failure shows a message and returns with this control still open.
        /// </summary>
        private void OnOk(object sender, EventArgs e)
        {
            // This also catches a path that was chosen but has since been removed.
            if (_filename == string.Empty || !File.Exists(_filename))
            {
                MessageBox.Show(Strings.IdPleaseSelectImportFile, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (lstChannel.CheckedItems == null || lstChannel.CheckedItems.Count == 0)
            {
                MessageBox.Show(Strings.IdPleaseSelectOutputChannels, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SpeakerTuningsAXF configObj = null;


            //try first new version speaker tunings axf docs
            Stream testStream = null;

              
            // The reader is declared outside the try so the catch can close it when
            // deserialization fails part way.
            XmlTextReader reader = null;
            bool didError = false;
            try
            {
                reader = new XmlTextReader(_filename);
                // With no resolver, the reader does not fetch external DTDs or entities that the
                // file refers to.
                reader.XmlResolver = null;
                XmlSerializer serializer = new XmlSerializer(typeof(SpeakerTuningsAXF));
                configObj = (SpeakerTuningsAXF)serializer.Deserialize(reader);
                reader.Close();
            }
            catch
            {
                if (reader != null)
                    reader.Close();
                // Any XML failure, including a file that is not XML at all, falls through to the
                // binary attempt below.
                didError = true;
            }

            if (didError)
            {
                try
                {
                    testStream = File.Open(_filename, FileMode.Open);
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    // The binder limits which types the stream may create. A disallowed type
                    // throws SerializationException, which lands in the catch below and is
                    // reported as a corrupt file.
                    bFormatter.Binder = new TuningsFileBinder();
                    GenericSpeakerTuningsAXF configObjGen = (GenericSpeakerTuningsAXF)bFormatter.Deserialize(testStream);
                    testStream.Close();
                    // Each Protocol.Config part is converted with GetNewVersion into the
                    // Device.Config type the progress control works on. A null list or part throws
                    // here and is also reported as corrupt.
                    configObj = new SpeakerTuningsAXF();
                    List<PresetObjDspFilter> filter = new List<PresetObjDspFilter>();
                    foreach (GenericPresetObjDspFilter filt in configObjGen.DspFilters)
                    {
                        filter.Add(filt.GetNewVersion());
                    }
                    configObj.DspFilters = filter;
                    List<PresetObjDspAdvCrossover> filter2 = new List<PresetObjDspAdvCrossover>();
                    foreach (GenericPresetObjDspAdvCrossover filt2 in configObjGen.DspAdvCrossovers)
                    {
                        filter2.Add(filt2.GetNewVersion());
                    }
                    configObj.DspAdvCrossovers = filter2;
                    configObj.DspBassEnhance = configObjGen.DspBassEnhance.GetNewVersion();
                    configObj.DspBypassFilters = configObjGen.DspBypassFilters.GetNewVersion();
                    configObj.DspBypassCrossovers = configObjGen.DspBypassCrossovers.GetNewVersion();
                }
                catch
                {
                    // Closes the file if it was opened before the failure, so the handle is not
                    // held while the message box is up.
                    if (testStream != null)
                        testStream.Close();
                    MessageBox.Show(Strings.IdFailedToImportCorruptFile, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Without an object, nothing further happens and no message is shown.
            if (configObj != null)
            {
                bool success = true;

                try
                {
                    // The progress control indexes DspAdvCrossovers[0..1] and DspFilters[0..7]
                    // directly, so these exact counts are required. For example, a file with 2
                    // crossovers and 7 filters is rejected, and a null list throws and counts as a
                    // failed check.
                    if (configObj.DspAdvCrossovers.Count != 2 || configObj.DspFilters.Count != 8 )
                        success = false;
                }
                catch 
                {
                    success = false;
                }

                if (!success)
                {
                    MessageBox.Show(Strings.IdFileHasUnexpectedNumberOfObjects, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else
                {
                    // The progress control receives the same CheckedListBox and reads its checked
                    // items itself while applying.
                    SpeakerTuningsProgressControl tuningsProgCntrl = new SpeakerTuningsProgressControl(configObj, lstChannel);
                    BaseContentDialog dlg = new BaseContentDialog(tuningsProgCntrl, null, Strings.IdImportProgress, false, BaseContentDialog.OnCloseAction.DontCallOnSave,true);
                    // Only an OK result closes this control. An Abort from a failed import leaves
                    // it open, so the user can pick another file or other channels.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        MessageBox.Show(Strings.IdSuccessfullyImportedSettings, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        OnCloseParent(DialogResult.OK);
                    }
                }


            }

        }

        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new AlriVex.Controls.ButtonControl();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.txtFile = new System.Windows.Forms.Label();
            this.lbFile = new System.Windows.Forms.Label();
            this.btnBrowse = new AlriVex.Controls.ButtonControl();
            this.lbChannel = new System.Windows.Forms.Label();
            this.lstChannel = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.OFF;
            this.btnOK.ButtonLedState = false;
            this.btnOK.ButtonText = "IdOK";
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.IsHoverEnabled = true;
            this.btnOK.Location = new System.Drawing.Point(81, 296);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowLockImageWhenDisabled = false;
            this.btnOK.Size = new System.Drawing.Size(110, 40);
            this.btnOK.TabIndex = 5;
            this.btnOK.UseSmallHoverHighlight = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.OFF;
            this.btnCancel.ButtonLedState = false;
            this.btnCancel.ButtonText = "IdCancel";
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(197, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowLockImageWhenDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.UseSmallHoverHighlight = false;
            // 
            // txtFile
            // 
            this.txtFile.AutoEllipsis = true;
            this.txtFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.txtFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFile.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.txtFile, "");
            this.txtFile.Location = new System.Drawing.Point(39, 62);
            this.txtFile.Name = "txtFile";
            this.txtFile.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.txtFile.Size = new System.Drawing.Size(260, 20);
            this.txtFile.TabIndex = 7;
            this.txtFile.Text = "label1";
            // 
            // lbFile
            // 
            this.lbFile.BackColor = System.Drawing.Color.Transparent;
            this.lbFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFile.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.lbFile, "");
            this.lbFile.Location = new System.Drawing.Point(34, 30);
            this.lbFile.Name = "lbFile";
            this.lbFile.Size = new System.Drawing.Size(318, 20);
            this.lbFile.TabIndex = 0;
            this.lbFile.Text = "IdImportOutputChannelDSPFromFile";
            this.lbFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowse.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.OFF;
            this.btnBrowse.ButtonLedState = false;
            this.btnBrowse.ButtonText = "...";
            this.btnBrowse.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.IsHoverEnabled = true;
            this.btnBrowse.Location = new System.Drawing.Point(306, 52);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.ShowLockImageWhenDisabled = false;
            this.btnBrowse.Size = new System.Drawing.Size(57, 41);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.UseSmallHoverHighlight = false;
            // 
            // lbChannel
            // 
            this.lbChannel.BackColor = System.Drawing.Color.Transparent;
            this.lbChannel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.lbChannel, "");
            this.lbChannel.Location = new System.Drawing.Point(34, 99);
            this.lbChannel.Name = "lbChannel";
            this.lbChannel.Size = new System.Drawing.Size(318, 15);
            this.lbChannel.TabIndex = 3;
            this.lbChannel.Text = "IdApplyOutputChannelDSPToChannels";
            this.lbChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstChannel
            // 
            this.lstChannel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lstChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstChannel.CheckOnClick = true;
            this.lstChannel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstChannel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.lstChannel.FormattingEnabled = true;
            this.lstChannel.Location = new System.Drawing.Point(39, 128);
            this.lstChannel.Name = "lstChannel";
            this.lstChannel.Size = new System.Drawing.Size(313, 162);
            this.lstChannel.TabIndex = 4;
            // 
            // SpeakerTuningImportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Input_Compressor_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lstChannel);
            this.Controls.Add(this.lbChannel);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.lbFile);
            this.Name = "SpeakerTuningImportControl";
            this.Size = new System.Drawing.Size(388, 361);
            this.Controls.SetChildIndex(this.lbFile, 0);
            this.Controls.SetChildIndex(this.txtFile, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            this.Controls.SetChildIndex(this.lbChannel, 0);
            this.Controls.SetChildIndex(this.lstChannel, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        private void OnBrowse(object sender, EventArgs e)
        {
            // The localized folder name from Strings is appended under the user's Documents
            // folder.
            string startPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            startPath += Path.DirectorySeparatorChar;

            startPath += Strings.IdTuningsFolderName;

            // A failure to create the folder is ignored, and the file dialog still opens.
            if (!Directory.Exists(startPath))
            {
                try
                {
                    Directory.CreateDirectory(startPath);
                }
                catch
                {
                    
                }
            }


            // Only .axfa files are offered, and CheckPathExists and ValidateNames let the dialog
            // reject bad paths before it returns.
            OpenFileDialog ofdImportFilterConfigDialog = new OpenFileDialog
            {
                CheckPathExists = true,
                ValidateNames = true,
                FileName = string.Empty,
                InitialDirectory = startPath,
                Filter = "Amplifier Output EQ Files|*.axfa",
                DefaultExt = ".axfa",
                Title = Strings.IdImportOutputChannelDSP
            };

            if (ofdImportFilterConfigDialog.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = Path.GetFileName(ofdImportFilterConfigDialog.FileName);
                _filename = ofdImportFilterConfigDialog.FileName;
            }
            else
            {
                // Cancelling also clears an earlier choice, so OnOk then reports that no file is
                // selected.
                txtFile.Text = Strings.IdNoFileSelected;
                _filename = string.Empty; 
            }

        }

        /// <summary>
        /// Closes the host with Cancel without touching the document.
        /// </summary>
        private void OnCancel(object sender, EventArgs e)
        {
            OnCloseParent(DialogResult.Cancel);
        }

        /// <summary>
        /// Restricts BinaryFormatter to types from the assembly that holds the Protocol.Config
        /// SpeakerTuningsAXF, plus primitives, enums, string, decimal, DateTime, and lists and
        /// arrays of these.
        /// </summary>
        private sealed class TuningsFileBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The name is resolved without throwing; an unknown or disallowed type becomes a
                // SerializationException that stops deserialization.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsPermitted(type))
                    throw new SerializationException("Unexpected type in tunings file: " + typeName);
                return type;
            }

            /// <summary>
            /// Checks a type recursively. List&lt;PresetObjDspFilter&gt; from that assembly passes,
            /// because List&lt;&gt; is allowed and its argument is in the assembly.
            /// Dictionary&lt;string,int&gt; fails, because its generic definition is neither
            /// List&lt;&gt; nor from the assembly. int[] passes through the array branch as a
            /// primitive.
            /// </summary>
            private static bool IsPermitted(Type type)
            {
                if (type.IsArray)
                    return IsPermitted(type.GetElementType());
                if (type.IsGenericType)
                {
                    Type def = type.GetGenericTypeDefinition();
                    // Generic definitions declared in the tunings assembly are accepted too, as
                    // long as every type argument passes.
                    if (def != typeof(List<>) && def.Assembly != typeof(GenericSpeakerTuningsAXF).Assembly)
                        return false;
                    foreach (Type arg in type.GetGenericArguments())
                        if (!IsPermitted(arg))
                            return false;
                    return true;
                }
                // Enums from any assembly are accepted here, not only those declared in the
                // tunings assembly.
                return type.Assembly == typeof(GenericSpeakerTuningsAXF).Assembly || type.IsPrimitive || type.IsEnum
                    || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
            }
        }
	}
}
