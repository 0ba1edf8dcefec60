/*
 * Hosts the DSP block buttons, input and output meters, zone-routing combo boxes and header
 * labels, and holds the state used for hover previews and button dragging. The constructor builds
 * the designer layout through InitializeComponent. On close, OnClose first releases the fonts of
 * the combo boxes, link labels and header labels through DoCleanup. It then hides the preview box,
 * detaches and disposes the hover timer, and tears down both hover forms. Only after that does it
 * hand over to the base class, so the base close handling runs last.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AlriVex.Controls;
using PotProcessor.Gui.Commands;
using SolteTo.Gui.Controls;
using SolteTo.Framework.Controls;

namespace PotProcessor.Gui.Controls
{
	public partial class DSPControl : BaseCommsControl
	{
		#region Constants
		private const int QUICKVIEW_DELAY_COUNT = 5;
		/// <summary>
		/// This sits in the Constants region but is an instance field. It copies
		/// ViewCommandConst.UseModalDialogs once, when each control is constructed, so a later
		/// change to that source does not reach an existing control.
		/// </summary>
		private bool useModalDialogs = ViewCommandConst.UseModalDialogs;
		#endregion

		#region Fields
		private SolteTo.AppTasks.DeviceStatus _knownStatus;
		private int _qvDelayCount;
		/// <summary>
		/// This stays null until a timer is created. OnClose checks for null before it unhooks the
		/// Tick handler and disposes the timer.
		/// </summary>
		private Timer _hoverTimer;
		private bool _hoverTimerStarted;
		private Control _hoverControl;
		private bool _tempClickBlock;
		/// <summary>
		/// Either hover form may be null. OnClose tears down only the ones that exist.
		/// </summary>
		private Form _hoverForm;
		private MultiPreviewForm _hoverFormSummary;
		private PictureBox _pb;
		private BaseConfigControl _tempCtrlStore;
		private int _dragState;
		private int _dragStartX;
		private int _dragStartY;
		private List<DragDropHelper> _ddHelperList;
		#endregion

		#region Designer Fields
		private System.ComponentModel.IContainer components;
		private DspButtonControl btnInputML1;
		private DspButtonControl btnDrcML1;
		private DspButtonControl btnFiltersML1;
		private DspButtonControl btnCrossover1;
		private DspButtonControl btnFilter1;
		private DspButtonControl btnDelay1;
		private DspButtonControl btnDrc1;
		private DspButtonControl btnOutput1;
		private DspButtonControl btnOutput2;
		private DspButtonControl btnDrc2;
		private DspButtonControl btnDelay2;
		private DspButtonControl btnFilter2;
		private DspButtonControl btnCrossover2;
		private DspButtonControl btnFiltersML2;
		private DspButtonControl btnInputML2;
		private DspButtonControl btnDrcML2;
		private DspButtonControl btnOutput3;
		private DspButtonControl btnDrc3;
		private DspButtonControl btnDelay3;
		private DspButtonControl btnFilter3;
		private DspButtonControl btnCrossover3;
		private DspButtonControl btnFiltersML3;
		private DspButtonControl btnInputML3;
		private DspButtonControl btnDrcML3;
		private DspButtonControl btnOutput4;
		private DspButtonControl btnDrc4;
		private DspButtonControl btnDelay4;
		private DspButtonControl btnFilter4;
		private DspButtonControl btnCrossover4;
		private DspButtonControl btnFiltersML4;
		private DspButtonControl btnInputML4;
		private DspButtonControl btnDrcML4;
		private DspButtonControl btnOutput6;
		private DspButtonControl btnDrc6;
		private DspButtonControl btnDelay6;
		private DspButtonControl btnFilter6;
		private DspButtonControl btnCrossover6;
		private DspButtonControl btnFiltersBG1;
		private DspButtonControl btnInputBG1;
		private DspButtonControl btnDrcBG1;
		private DspButtonControl btnOutput7;
		private DspButtonControl btnDrc7;
		private DspButtonControl btnDelay7;
		private DspButtonControl btnFilter7;
		private DspButtonControl btnCrossover7;
		private DspButtonControl btnFiltersBG2;
		private DspButtonControl btnInputBG2;
		private DspButtonControl btnDrcBG2;
		private DspButtonControl btnOutput8;
		private DspButtonControl btnDrc8;
		private DspButtonControl btnDelay8;
		private DspButtonControl btnFilter8;
		private DspButtonControl btnCrossover8;
		private DspButtonControl btnFiltersBG3;
		private DspButtonControl btnInputBG3;
		private DspButtonControl btnDrcBG3;
		private Label labelHdrInput;
		private Label labelHdrInputDrc;
		private Label labelHdrInputFilters;
		private Label labelHdrCrossovers;
		private Label labelHdrFilters;
		private Label labelHdrDelay;
		private Label labelHdrDrc;
		private Label labelHdrOutput;
		private LinkLabel linkLabelML1;
		private LinkLabel linkLabelML2;
		private LinkLabel linkLabelML3;
		private LinkLabel linkLabelML4;
		private LinkLabel linkLabelBG1;
		private LinkLabel linkLabelBG2;
		private LinkLabel linkLabelBG3;
		private DspButtonControl btnOutput5;
		private DspButtonControl btnDrc5;
		private DspButtonControl btnDelay5;
		private DspButtonControl btnFilter5;
		private DspButtonControl btnCrossover5;
		private Panel panel9;
		private Label label9;
		private DspButtonControl btnInputCS1;
		private DspButtonControl btnDrcCS1;
		private DspButtonControl btnFiltersCS1;
		private Label labelHdrInputName;
		private LinkLabel linkLabelOut1;
		private LinkLabel linkLabelOut2;
		private LinkLabel linkLabelOut3;
		private LinkLabel linkLabelOut4;
		private LinkLabel linkLabelOut5;
		private LinkLabel linkLabelOut6;
		private LinkLabel linkLabelOut7;
		private LinkLabel linkLabelOut8;
		private Label labelHdrOutputName;
		private ComboBox comboRoute1;
		private Label labelHdrZoneAssign;
		private ComboBox comboRoute2;
		private ComboBox comboRoute3;
		private ComboBox comboRoute4;
		private ComboBox comboRoute5;
		private ComboBox comboRoute6;
		private ComboBox comboRoute7;
		private ComboBox comboRoute8;
		private MiniMeterControl meterOutput1;
		private MiniMeterControl meterOutput2;
		private MiniMeterControl meterOutput3;
		private MiniMeterControl meterOutput4;
		private MiniMeterControl meterOutput5;
		private MiniMeterControl meterOutput6;
		private MiniMeterControl meterOutput7;
		private MiniMeterControl meterOutput8;
		private MiniMeterControl meterInputML1;
		private MiniMeterControl meterInputML2;
		private MiniMeterControl meterInputML3;
		private MiniMeterControl meterInputML4;
		private MiniMeterControl meterInputBG1;
		private MiniMeterControl meterInputBG2;
		private MiniMeterControl meterInputBG3;
		private MiniMeterControl meterInputCS1;
		#endregion

		#region Ctor
		public DSPControl()
		{
			// This creates every designer field declared above. DoCleanup dereferences their Font
			// properties, so this call has to have run before OnClose.
			InitializeComponent();
		}
		#endregion
		#region Dtor
		/// <summary>
		/// Releases the fonts of the eight route combo boxes, the fifteen link labels and the
		/// eleven header labels. Each control gets the same two-step pattern. Other controls, such
		/// as the buttons, meters and label9, keep their fonts.
		/// </summary>
		private void DoCleanup()
		{
			// Dispose has to come before the null assignment. Once Font is set to null, the getter
			// returns the font inherited from the parent. Disposing after that would release the
			// parent's font instead of this control's own.
			comboRoute1.Font.Dispose();
			// Setting the font to null leaves the control with no reference to the disposed font.
			// Any later read of Font falls back to the ambient font instead of a released one.
			comboRoute1.Font = null;
			comboRoute2.Font.Dispose();
			comboRoute2.Font = null;
			comboRoute3.Font.Dispose();
			comboRoute3.Font = null;
			comboRoute4.Font.Dispose();
			comboRoute4.Font = null;
			comboRoute5.Font.Dispose();
			comboRoute5.Font = null;
			comboRoute6.Font.Dispose();
			comboRoute6.Font = null;
			comboRoute7.Font.Dispose();
			comboRoute7.Font = null;
			comboRoute8.Font.Dispose();
			comboRoute8.Font = null;
			linkLabelML1.Font.Dispose();
			linkLabelML1.Font = null;
			linkLabelML2.Font.Dispose();
			linkLabelML2.Font = null;
			linkLabelML3.Font.Dispose();
			linkLabelML3.Font = null;
			linkLabelML4.Font.Dispose();
			linkLabelML4.Font = null;
			linkLabelBG1.Font.Dispose();
			linkLabelBG1.Font = null;
			linkLabelBG2.Font.Dispose();
			linkLabelBG2.Font = null;
			linkLabelBG3.Font.Dispose();
			linkLabelBG3.Font = null;
			linkLabelOut1.Font.Dispose();
			linkLabelOut1.Font = null;
			linkLabelOut2.Font.Dispose();
			linkLabelOut2.Font = null;
			linkLabelOut3.Font.Dispose();
			linkLabelOut3.Font = null;
			linkLabelOut4.Font.Dispose();
			linkLabelOut4.Font = null;
			linkLabelOut5.Font.Dispose();
			linkLabelOut5.Font = null;
			linkLabelOut6.Font.Dispose();
			linkLabelOut6.Font = null;
			linkLabelOut7.Font.Dispose();
			linkLabelOut7.Font = null;
			linkLabelOut8.Font.Dispose();
			linkLabelOut8.Font = null;
			labelHdrInputName.Font.Dispose();
			labelHdrInputName.Font = null;
			labelHdrInput.Font.Dispose();
			labelHdrInput.Font = null;
			labelHdrInputFilters.Font.Dispose();
			labelHdrInputFilters.Font = null;
			labelHdrInputDrc.Font.Dispose();
			labelHdrInputDrc.Font = null;
			labelHdrZoneAssign.Font.Dispose();
			labelHdrZoneAssign.Font = null;
			labelHdrCrossovers.Font.Dispose();
			labelHdrCrossovers.Font = null;
			labelHdrFilters.Font.Dispose();
			labelHdrFilters.Font = null;
			labelHdrDelay.Font.Dispose();
			labelHdrDelay.Font = null;
			labelHdrDrc.Font.Dispose();
			labelHdrDrc.Font = null;
			labelHdrOutput.Font.Dispose();
			labelHdrOutput.Font = null;
			labelHdrOutputName.Font.Dispose();
			labelHdrOutputName.Font = null;
		}
		public override void OnClose(System.ComponentModel.CancelEventArgs e)
		{
			// Fonts are released before anything else in the teardown. Every combo box and label
			// named in DoCleanup must still exist at this point, or the Font dereference throws.
			DoCleanup();
			HidePreviewBox();
			if(_hoverTimer != null)
			{
				// Detaching the handler first drops the timer's delegate reference back to this
				// control. It also means no further tick reaches OnHoverTimerLeaveDetectTick once
				// teardown has begun.
				_hoverTimer.Tick -= OnHoverTimerLeaveDetectTick;
				_hoverTimer.Dispose();
			}

			if(_hoverForm != null)
			{
				// Clearing the child collection before Dispose detaches the hosted controls. A
				// disposed form disposes the children it still holds, so without this they would
				// be disposed along with the form.
				_hoverForm.Controls.Clear();
				_hoverForm.Close();
				_hoverForm.Dispose();
			}

			if(_hoverFormSummary != null)
			{
				// The summary form gets the same clear, close and dispose sequence, so its hosted
				// controls are detached before it is disposed.
				_hoverFormSummary.Controls.Clear();
				_hoverFormSummary.Close();
				_hoverFormSummary.Dispose();
			}

			// The base close handling runs after all local resources are released and receives the
			// same CancelEventArgs. Nothing in this override reads or changes e.Cancel, so a
			// cancel set by the base happens after the teardown above has already taken place.
			base.OnClose(e);
		}
		#endregion
		#region Inner Classes
		/// <summary>
		/// Drag state of a DSP block button: MouseDown from the press until the drag starts or the
		/// button is released.
		/// </summary>
		private enum DragState
		{
			None,
			MouseDown
		}
		#endregion
	}
}
