/*
 * Lets the user pick a tuning file and a set of output channels, loads the file into a
 * SpeakerTuningsAXF, and hands it with the channel list to a progress control shown in a modal
 * dialog. OnInitialUpdate wires the buttons and fills the checked list from the document's global
 * objects named by ChannelIds, so ChannelIds must be set before it runs; FileFilter, FileExt,
 * ExpectedFilterCount and NewProgressControl are read only when a button is clicked. The Browse
 * handler stores the chosen path in _selFileName, which btnOK_Click reads. Loading tries XML first
 * and, on any exception, falls back to a BinaryFormatter limited by LegacyTuningBinder, converting
 * the result object by object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using AlriVex.Controls;
using SolteTo.Gui.Localisation;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Framework.Controls;

namespace SolteTo.Gui.Controls
{
	public class SpeakerTuningImportControl : BaseCommsControl
	{
		private IContainer components;
		private ButtonControl btnCancel;
		private ButtonControl btnOK;
		private Label txtFile;
		private Label lbFile;
        private ButtonControl btnBrowse;
		private Label lbChannel;
        private CheckedListBox lstChannel;

        /// <summary>
        /// Full path of the chosen file, or empty when there is none; OnInitialUpdate and a
        /// cancelled Browse both reset it, and btnOK_Click treats empty as no selection.
        /// </summary>
        private string _selFileName = string.Empty;

        // The processor's import sets its own: .axfm files, zone outputs 60 to 67, 7 filters, its progress control.
        public string FileFilter { get; set; } = "Amplifier Output EQ Files|*.axfa";
        /// <summary>
        /// Given to the open dialog as DefaultExt, so a typed name without an extension gets this
        /// one added.
        /// </summary>
        public string FileExt { get; set; } = ".axfa";
        /// <summary>
        /// Global object ids listed as channels, in this order; each must resolve to a
        /// GlobalObjNameString for the cast in OnInitialUpdate, and the default progress control
        /// assigns preset numbers only for ids 6 to 9.
        /// </summary>
        public ushort[] ChannelIds { get; set; } = new ushort[] { 6, 7, 8, 9 };
        /// <summary>
        /// 2 * 2 * 2 = 8; btnOK_Click rejects a file whose filter count differs, and the default
        /// progress control writes DspFilters[0] to [7].
        /// </summary>
        public int ExpectedFilterCount { get; set; } = 2 * 2 * 2;
        /// <summary>
        /// Builds the content of the progress dialog; it gets the list control itself, not a copy
        /// of the checked items, and reads the checked items when it runs.
        /// </summary>
        public Func<SpeakerTuningsAXF, CheckedListBox, BaseContentControl> NewProgressControl { get; set; } = (axf, lst) => new SpeakerTuningsProgressControl(axf, lst);

		public SpeakerTuningImportControl()
		{
            InitializeComponent();
		}

        public override void OnClose(CancelEventArgs e)
        {
            // The list's font is disposed and its reference cleared before the base close runs.
            lstChannel.Font.Dispose();
            lstChannel.Font = null;
            base.OnClose(e);
        }

		public override void OnInitialUpdate()
		{
            base.OnInitialUpdate();

            // The dialog opens in a tunings folder under the user's Personal folder, created first
            // if absent; a failed creation is ignored and the dialog still opens. Cancelling
            // clears any earlier selection instead of keeping it.
            btnBrowse.Click += (sender, e) =>
            {
                string folderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                folderName += System.IO.Path.DirectorySeparatorChar;
                folderName += Strings.IdTuningsFolderName;
                if ( !Directory.Exists(folderName) )
                {
                    try
                    {
                        Directory.CreateDirectory(folderName);
                    }
                    catch
                    {}   
                }
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.ValidateNames = true;
                openFileDialog1.FileName = string.Empty;
                openFileDialog1.InitialDirectory = folderName;
                openFileDialog1.Filter = FileFilter;
                openFileDialog1.DefaultExt = FileExt;
                openFileDialog1.Title = Strings.IdImportOutputChannelDSP;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    txtFile.Text = Path.GetFileName(openFileDialog1.FileName);
                    _selFileName = openFileDialog1.FileName;
                }
                else
                {
                    txtFile.Text = Strings.IdNoFileSelected;
                    _selFileName = string.Empty;
                }
            };

			// Start with no file so OK refuses until Browse succeeds.
			txtFile.Text = Strings.IdNoFileSelected;
			_selFileName = string.Empty;

            btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Click += (sender, e) =>
			{
				this.OnCloseParent(DialogResult.Cancel);
			};

            // Document must be an IDspConfigDocument; with the default ids the list shows objects
            // 6, 7, 8, 9 from top to bottom.
            IDspConfigDocument doc = (IDspConfigDocument)Document;
            List<ushort> gotList = new List<ushort>(ChannelIds);
            foreach (ushort gObjId in gotList)
            {
                GlobalObjNameString gon = (GlobalObjNameString)doc.GlobalObjects.GetGlobalObject(gObjId);
                lstChannel.Items.Add(gon);
            }
		}

        void btnOK_Click(object sender, EventArgs e)
        {
            // File.Exists is checked again because the file can be moved or deleted after it was
            // browsed.
            if (_selFileName == string.Empty || !File.Exists(_selFileName))
            {
                MessageBox.Show(Strings.IdPleaseSelectImportFile, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (lstChannel.CheckedItems == null || lstChannel.CheckedItems.Count == 0)
            {
                MessageBox.Show(Strings.IdPleaseSelectOutputChannels, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            SpeakerTuningsAXF axf = null;

            // Try the XML serializer first
            Stream fileStream = null;
            XmlTextReader reader = null;
            bool tryBinaryDeserializer = false;

            try
            {
                reader = new XmlTextReader(_selFileName);
                // With no resolver the reader does not load external DTDs or entities while
                // parsing.
                reader.XmlResolver = null;
                XmlSerializer serializer = new XmlSerializer(typeof(SpeakerTuningsAXF));
                axf = (SpeakerTuningsAXF)serializer.Deserialize(reader);
                reader.Close();
            }
            catch
            {
                // Any failure, including a file that is not XML at all, closes the reader and
                // moves on to the binary attempt rather than reporting an error.
                if (reader != null)
                {
                    reader.Close();
                }

                tryBinaryDeserializer = true;
            }

            if (tryBinaryDeserializer)
            {
                // maybe its an old version of the file saved in binary format and was saved
                // by an older build of PAS
                try
                {
                    fileStream = File.Open(_selFileName, FileMode.Open);
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    // A type the binder refuses throws from Deserialize and lands in the catch
                    // below, shown as a corrupt file like any other failure.
                    binaryFormatter.Binder = new LegacyTuningBinder();
                    Protocol.Config.SpeakerTuningsAXF protocolAXF = 
                        (Protocol.Config.SpeakerTuningsAXF)binaryFormatter.Deserialize(fileStream);
                    fileStream.Close();

                    // copy from protocol -> device
                    axf = new SpeakerTuningsAXF();
                    List<PresetObjDspFilter> filters = new List<PresetObjDspFilter>();
                    foreach (Protocol.PresetObj.PresetObjDspFilter pFilter in protocolAXF.DspFilters)
                    {
                        filters.Add(pFilter.GetNewVersion());
                    }
                    axf.DspFilters = filters;

                    List<PresetObjDspAdvCrossover> xovers = new List<PresetObjDspAdvCrossover>();
                    foreach (Protocol.PresetObj.PresetObjDspAdvCrossover pXover in protocolAXF.DspAdvCrossovers)
                    {
                        xovers.Add(pXover.GetNewVersion());
                    }
                    axf.DspAdvCrossovers = xovers;

                    axf.DspBassEnhance = protocolAXF.DspBassEnhance.GetNewVersion();
                    axf.DspBypassFilters = protocolAXF.DspBypassFilters.GetNewVersion();
                    axf.DspBypassCrossovers = protocolAXF.DspBypassCrossovers.GetNewVersion();
                }
                catch
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }

                    MessageBox.Show(Strings.IdFailedToImportCorruptFile, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (null != axf)
            {                
                bool showCorruptWarning = true;
                try
                {
                    // Exactly two crossovers and ExpectedFilterCount filters are required, two and
                    // eight by default; a null list throws and counts the same as a wrong count.
                    if (axf.DspAdvCrossovers.Count == 2 && axf.DspFilters.Count == ExpectedFilterCount)
                    {
                        showCorruptWarning = false;
                    }
                }
                catch
                {
                    showCorruptWarning = true;
                }

                if (showCorruptWarning)
                {
                    MessageBox.Show(Strings.IdFileHasUnexpectedNumberOfObjects, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // do the import
                    BaseContentControl pc = NewProgressControl(axf, lstChannel);

                    // The dialog is modal; only an OK result shows success and closes this
                    // control, any other result leaves it open so the user can try again.
                    SolteTo.Framework.Dialogs.BaseContentDialog dlg = new SolteTo.Framework.Dialogs.BaseContentDialog(pc,
					    null, SolteTo.Gui.Localisation.Strings.IdImportProgress, false, SolteTo.Framework.Dialogs.BaseContentDialog.OnCloseAction.DontCallOnSave, true);
        			
				    if (dlg.ShowDialog() == DialogResult.OK)
				    {
                        MessageBox.Show(Strings.IdSuccessfullyImportedSettings, Strings.IdApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.OnCloseParent(DialogResult.OK);
                    }
                }
            }
        }

        // Only resolves the types that make up a legacy tuning file
        private sealed class LegacyTuningBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the name exactly as written in the stream; an unknown or refused type
                // throws SerializationException carrying the type name, which aborts Deserialize.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException(typeName);
                }
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                // Arrays are judged by their element type, generics by their definition and then
                // each argument recursively. A generic is refused only if it is neither List<> nor
                // from the protocol assembly: List<string> passes, while a Dictionary<string, int>
                // from the core library is refused. Otherwise primitives, enums, string, decimal
                // and any protocol-assembly type pass.
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    if (type.GetGenericTypeDefinition() != typeof(List<>) &&
                        type.Assembly != typeof(Protocol.Config.SpeakerTuningsAXF).Assembly)
                    {
                        return false;
                    }
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) ||
                    type.Assembly == typeof(Protocol.Config.SpeakerTuningsAXF).Assembly;
            }
        }

		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer layout only; the handlers and the list contents are added later in
		/// OnInitialUpdate.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.btnOK = new AlriVex.Controls.ButtonControl();
            this.txtFile = new System.Windows.Forms.Label();
            this.lbFile = new System.Windows.Forms.Label();
            this.btnBrowse = new AlriVex.Controls.ButtonControl();
            this.lbChannel = new System.Windows.Forms.Label();
            this.lstChannel = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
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
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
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
            this.btnBrowse.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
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
		#endregion
	}
}
