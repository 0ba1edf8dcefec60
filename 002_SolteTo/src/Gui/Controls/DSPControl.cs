/*
 * Lays out a grid of DSP stage buttons with four channel rows and six stage columns (input mix,
 * crossovers, filters, delay, dynamics, output), plus input and output name links, and keeps each
 * button's lit state in step with the live preset. OnUpdate pushes every output/input name and
 * every preset object through the two ApplyUpdate overloads, and config-observer notifications
 * feed single objects through the same path. A click opens a ViewDspDialog for that channel's
 * stage. A hover or a header mouse-down instead sets _tempClickBlock, lets the same click handler
 * rebind a shared render control, and draws it into bitmaps for a quick-view form; a 100 ms timer
 * hides that form once the cursor leaves the button. Dragging one button onto another of the same
 * stage copies preset objects between channels and transmits them. OnInitialUpdate must run before
 * any hover, drag or close handling, because it creates the timer, the preview forms and the drag
 * table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SolteTo.Gui;
using SolteTo.Gui.Commands;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Windows;
using SolteTo.Device;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Properties;
using AlriVex.Controls;

using PresetObjects = SolteTo.Device.PresetObj.BasePresetObject.PresetObjects;
using SigMonReadbackIndex = SolteTo.Device.Net.NetPacketSmon.SigMonReadbackIndex;

namespace SolteTo.Gui.Controls
{
	/// <summary>
	/// Builds on BaseCommsControl, whose Document, DisableEventsFlag, DoNotifyPresetObjectChange
	/// and TransmitPresetObject members are used throughout; the designer fields and
	/// InitializeComponent at the end of the class supply the buttons and labels the handlers refer
	/// to.
	/// </summary>
	public class DSPControl : BaseCommsControl
	{
		/// <summary>
		/// Read once when the control is constructed and passed unchanged to every ViewDspDialog
		/// the click handlers create, so changing the constant later has no effect on an existing
		/// control.
		/// </summary>
		private bool useModalDialogs = ViewCommandConst.UseModalDialogs;

		/// <summary>
		/// Ticks left before the single preview form is shown. ShowPreviewBox sets it to
		/// QUICKVIEW_DELAY_COUNT, the timer counts it down, and HidePreviewBox resets it to 0;
		/// while it is 0 the timer only checks whether the cursor has left the button.
		/// </summary>
		private int _qvDelayCount;
		/// <summary>
		/// With the 100 ms timer interval set in OnInitialUpdate, 5 ticks give roughly half a
		/// second between a hover and the single preview appearing.
		/// </summary>
		private const int QUICKVIEW_DELAY_COUNT = 5;
		/// <summary>
		/// Pixels kept free between a preview form and the right or bottom edge of the screen
		/// working area when the placement code decides whether the form fits.
		/// </summary>
		private const int SCREEN_MARGIN = 10;

		#region Quick View

		/// <summary>
		/// Created in OnInitialUpdate and shared by both preview forms; its tick handler drives the
		/// show delay and the leave detection, and OnClose unhooks and disposes it.
		/// </summary>
		private System.Windows.Forms.Timer _hoverTimer;
		/// <summary>
		/// True from the moment a preview is scheduled or shown until HidePreviewBox runs; the tick
		/// handler does nothing while it is false, so stray ticks after a hide are harmless.
		/// </summary>
		private bool _hoverTimerStarted;
		/// <summary>
		/// The button that opened the current preview; its Bounds are tested against the cursor in
		/// this control's client coordinates to decide when to hide the preview.
		/// </summary>
		private System.Windows.Forms.Control _hoverControl;
		/// <summary>
		/// Switches the six click handlers into preview mode: while true they only rebind
		/// _tempCtrlStore to the sender's channel and return, instead of hiding previews and
		/// opening a dialog.
		/// </summary>
		private bool _tempClickBlock;
		/// <summary>
		/// Borderless-tool preview window holding _pb docked to fill it; used for the single-button
		/// hover preview.
		/// </summary>
		private System.Windows.Forms.Form _hoverForm;
		/// <summary>
		/// Four-picture preview used when a stage header is pressed; HidePreviewBox hides it and
		/// disposes its images.
		/// </summary>
		private MultiPreviewForm _hoverFormSummary;
		/// <summary>
		/// Picture box inside _hoverForm; its BackgroundImage is the rendered bitmap, disposed and
		/// cleared whenever the preview is hidden or replaced.
		/// </summary>
		private System.Windows.Forms.PictureBox _pb;
		/// <summary>
		/// The control currently being rendered for previews. Hover and header handlers load it
		/// from ControlRenderSet; if it is null the click handlers create a new one and store it
		/// here, otherwise they cast it to the stage's control type and rebind it.
		/// </summary>
		private BaseCommsControl _tempCtrlStore;

		#endregion

		#region DnD Fields

		/// <summary>
		/// 1 after a mouse-down on a drag-enabled button, 0 otherwise. OnDspBtnDragMouseMove starts
		/// a drag only while it is 1, and both the drag start and mouse-up reset it to 0.
		/// </summary>
		private int _dragState;
		/// <summary>
		/// Mouse-down position in the button's own coordinates, compared against later MouseMove
		/// positions to measure how far the pointer has travelled.
		/// </summary>
		private int _dragStartX;
		private int _dragStartY;

		#endregion

		#region DnD Classes

		/// <summary>
		/// Tags a drag payload with the stage it came from; OnDspBtnDragEnter and
		/// OnDspButtonEndDragDrop accept a drop only on a button whose helper carries the same
		/// value, so input mix data can only land on an input mix button.
		/// </summary>
		private enum DragDropContentId : int
		{
			Undefined = 0,
			InputMix = 1,
			Crossovers = 2,
			Filters = 3,
			Delay = 4,
			Drc = 5,
			Output = 6
		}

		/// <summary>
		/// Binds one DSP button to the preset objects that make up its stage, given either as a run
		/// of consecutive object numbers (BasePresetObjectId plus NumSeqObjects) or as an explicit
		/// id array. The drop handler copies objects pairwise by position, so two helpers with the
		/// same Content must describe their objects in matching order and count.
		/// </summary>
		private class DragDropHelper
		{
			public DspButtonControl Button;
			public DragDropContentId Content;
			public ushort BasePresetObjectId;
			public int NumSeqObjects;
			public ushort[] SpecificObjectIds;

			/// <summary>
			/// Empty helper: no button, Undefined content and no ids, so GetPresetObjects returns
			/// an empty list.
			/// </summary>
			public DragDropHelper()
			{
				this.Button = null;
				this.Content = DragDropContentId.Undefined;
				this.BasePresetObjectId = 0;
				this.NumSeqObjects = 0;
				this.SpecificObjectIds = null;
			}

			/// <summary>
			/// Sequential form: p is the first object number and n the count. For example p = 40
			/// and n = 5 describe objects 40, 41, 42, 43 and 44 of the live preset.
			/// </summary>
			public DragDropHelper(DspButtonControl b, DragDropContentId c, ushort p, int n)
			{
				this.Button = b;
				this.Content = c;
				this.BasePresetObjectId = p;
				this.NumSeqObjects = n;
				this.SpecificObjectIds = null;
			}

			/// <summary>
			/// Explicit form: NumSeqObjects is left at 0, which is what makes GetPresetObjects fall
			/// through to the array.
			/// </summary>
			public DragDropHelper(DspButtonControl b, DragDropContentId c, ushort[] p)
			{
				this.Button = b;
				this.Content = c;
				this.BasePresetObjectId = 0;
				this.NumSeqObjects = 0;
				this.SpecificObjectIds = p;
			}

			/// <summary>
			/// Resolves the helper's ids against config.LivePreset in listed order. A positive
			/// NumSeqObjects wins over the array; with neither set the result is an empty list. The
			/// order of the returned list is what the drop handler pairs source and target objects
			/// by.
			/// </summary>
			public List<BasePresetObject> GetPresetObjects(SolteToCfgDoc config)
			{
				List<BasePresetObject> bpolist = new List<BasePresetObject>();

				if (this.NumSeqObjects > 0)
				{
					// The base id plus i is computed in int and narrowed to ushort, so a run that
					// passed 65535 would wrap to low numbers.
					for (int i = 0; i < this.NumSeqObjects; i++)
						bpolist.Add(config.LivePreset.GetPresetObject((ushort)(this.BasePresetObjectId + i)));
				}
				else if (this.SpecificObjectIds != null)
				{
					// Array order is kept, so for crossovers the bypass flag object lands last,
					// after both crossover objects.
					for (int i = 0; i < this.SpecificObjectIds.Length; i++)
						bpolist.Add(config.LivePreset.GetPresetObject(this.SpecificObjectIds[i]));
				}

				return bpolist;
			}
		}

		/// <summary>
		/// Payload handed to DoDragDrop. Sender lets drop targets reject the button the drag began
		/// on, Data holds the List&lt;BasePresetObject&gt; from the source helper, and
		/// DataContentId is checked against each target's Content.
		/// </summary>
		private class ActiveDragDropData
		{
			public System.Windows.Forms.Control Sender;
			public object Data;
			public DragDropContentId DataContentId;

			public ActiveDragDropData() { }
		}

		/// <summary>
		/// Filled by AttachDragHandlers with one helper per DSP button (24 in all); StartDragDrop,
		/// OnDspBtnDragEnter and OnDspButtonEndDragDrop find the sender's entry by comparing button
		/// references in a linear scan.
		/// </summary>
		private List<DragDropHelper> _ddHelperList;

		#endregion

		#region *** Event Handlers ***

		#region Quick View

		/// <summary>
		/// Runs every 100 ms while a preview is pending or shown. While _qvDelayCount is above zero
		/// each tick decrements it; on the tick that reaches zero it checks that the cursor is
		/// still over the button and then swaps the summary form for the single preview. Once the
		/// count is zero, every later tick only checks whether the cursor has left the button and
		/// hides everything if it has. The summary preview never sets a count, so it goes straight
		/// to leave checking.
		/// </summary>
		private void OnHoverTimerLeaveDetectTick(object sender, EventArgs e)
		{
			// Ticks can still arrive after the control has been disposed; touching _hoverControl
			// then would act on released controls.
			if (this.IsDisposed)
				return;

			if (_hoverTimerStarted)
			{
				if (_qvDelayCount > 0)
				{
					_qvDelayCount--;
					if (_qvDelayCount == 0)
					{
						// Cursor.Position is in screen coordinates; converting to this control's
						// client space puts it in the same space as the button's Bounds, since the
						// buttons are direct children of this control.
						Point p = this.PointToClient(Cursor.Position);
						bool leave = false;

						if (!_hoverControl.Bounds.Contains(p))
							leave = true;

						if (leave)
						{
							// The cursor moved off the button during the delay, so the preview is
							// dropped without ever being shown.
							HidePreviewBox();
							return;
						}

						// Only one preview window is visible at a time: the summary form is hidden
						// before the single form appears.
						_hoverFormSummary.Hide();
						_hoverForm.Show();
					}
				}
				else
				{
					// Leave check once the preview is visible; for example a button at Bounds
					// (154,63,71,71) keeps the preview while the cursor is anywhere from x 154 to
					// 224 and y 63 to 133.
					Point p = this.PointToClient(Cursor.Position);
					bool leave = false;

					if (!_hoverControl.Bounds.Contains(p))
					{
						leave = true;
					}

					if (leave)
					{
						HidePreviewBox();
					}
				}
			}
		}

		/// <summary>
		/// Resets every piece of preview state: clears the countdown, stops the timer, hides both
		/// forms and disposes every bitmap they hold. It is called before a dialog opens, before a
		/// summary preview, on cursor leave and on close, and it needs the forms and timer created
		/// in OnInitialUpdate to exist.
		/// </summary>
		private void HidePreviewBox()
		{
			_qvDelayCount = 0;
			_hoverTimer.Stop();
			_hoverTimerStarted = false;
			_hoverForm.Hide();
			// Disposing the old bitmap before clearing the property frees its GDI memory now
			// rather than waiting for finalisation.
			if (_pb.BackgroundImage != null)
			{
				_pb.BackgroundImage.Dispose();
				_pb.BackgroundImage = null;
			}

			_hoverFormSummary.Hide();

			// The summary form exposes four picture boxes, indices 0 to 3, one per channel row.
			for (int i = 0; i < 4; i++)
			{
				PictureBox pb = _hoverFormSummary.GetPictureBox(i);
				if (pb.BackgroundImage != null)
				{
					pb.BackgroundImage.Dispose();
					pb.BackgroundImage = null;
				}
			}
		}

		/// <summary>
		/// Renders the already-rebound _tempCtrlStore into a bitmap, sizes and positions _hoverForm
		/// beside the sender button, and starts the timer with a countdown. The form is not shown
		/// here; the tick handler shows it after the delay if the cursor is still on the button.
		/// </summary>
		private void ShowPreviewBox(object sender, BaseCommsControl ctrl)
		{
			// Nothing was bound by the hover handler, so there is nothing to render.
			if (_tempCtrlStore == null)
				return;

			// render the thing into a bitmap so we can use it
			_tempCtrlStore.OnInitialUpdate();
			_tempCtrlStore.OnUpdate();
			// The bitmap is the render control's full size; the form later shows it scaled down.
			Bitmap renderme = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);

			try
			{
				// DrawToBitmap paints the control offscreen; OnClose pairs with the
				// OnInitialUpdate call above. If painting throws, any current preview is hidden
				// and nothing new is scheduled.
				_tempCtrlStore.DrawToBitmap(renderme, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
				_tempCtrlStore.OnClose(null);
			}
			catch
			{
				HidePreviewBox();
				return;
			}
			try
			{
				// Replaces the previous render, disposing it first so repeated hovers do not pile
				// up bitmaps.
				if (_pb.BackgroundImage != null)
				{
					_pb.BackgroundImage.Dispose();
					_pb.BackgroundImage = null;
				}
				_pb.BackgroundImageLayout = ImageLayout.Stretch;
				_pb.BackgroundImage = renderme;

				// set form size
				float aspect = (float)renderme.Height / (float)renderme.Width;
				// The form is the render scaled by 1/1.4 with its aspect kept. For a 700 x 420
				// render, aspect is 0.6, width 500 and height 300.
				int NewWidth = (int)(renderme.Width / 1.4f);
				int NewHeight = (int)(NewWidth * aspect);
				_hoverForm.ClientSize = new Size(NewWidth, NewHeight);

				Control btn = sender as Control;

				// form location - try to put it to the right of the button. fallback to left if no space.
				// also move so that it is displayed fully on screen
				_hoverForm.StartPosition = FormStartPosition.Manual;
				Rectangle scr = Screen.GetWorkingArea(_hoverForm);

				// The button's top-right corner converted from this control's client space to
				// screen space; this is the anchor for the form.
				Point client = PointToScreen(new Point(btn.Right, btn.Top));

				int formX;
				// Place right of the button when the space to the working area's right edge, less
				// the margin, exceeds the form width; otherwise place it so its right edge meets
				// the button's left edge. With scr.Right 1920, anchor X 1500, form width 500: 1920
				// - 1500 - 10 = 410 is not above 500, so X = 1500 - 71 - 500 = 929.
				if (scr.Right - client.X - SCREEN_MARGIN > _hoverForm.Width)
					formX = client.X;
				else
					formX = client.X - btn.Width - _hoverForm.Width;

				int formY;
				// Align the form's top with the button when it fits below; otherwise pull it up so
				// its bottom sits SCREEN_MARGIN above the working area's bottom. With scr.Bottom
				// 1040, anchor Y 900, height 300: 1040 - 900 - 10 = 130 is too small, so Y = 1040
				// - 10 - 300 = 730.
				if (scr.Bottom - client.Y - SCREEN_MARGIN > _hoverForm.Height)
					formY = client.Y;
				else
					formY = scr.Bottom - SCREEN_MARGIN - _hoverForm.Height;

				_hoverForm.Location = new Point(formX, formY);

				// Arms the show delay; the tick handler reveals the form when this reaches zero.
				_qvDelayCount = QUICKVIEW_DELAY_COUNT;

				_hoverControl = btn;
				_hoverTimerStarted = true;
				// From here the tick handler owns the preview: it counts down, shows the form, and
				// hides it on leave.
				_hoverTimer.Start();
			}
			catch { }
		}

		/// <summary>
		/// Fills up to four picture boxes of the summary form with the given bitmaps, sizes and
		/// positions the form next to the sender, and shows it at once. Previous previews are
		/// hidden first, which also resets _qvDelayCount to zero, so the timer only does leave
		/// detection for this form. The bitmaps become the picture boxes' images and are disposed
		/// by the next HidePreviewBox.
		/// </summary>
		private void ShowMultiPreviewBox(object sender, List<Bitmap> renderList, List<string> labelList)
		{
			if (renderList == null)
				return;

			HidePreviewBox();

			// The cursor is put back to Cursors.Default at the end, not to whatever it was before;
			// the header handlers have already switched it to the wait cursor.
			Cursor savedCursor = Cursors.Default;
			this.Cursor = Cursors.WaitCursor;

			int i = 0;
			foreach (Bitmap renderme in renderList)
			{
				PictureBox pb = _hoverFormSummary.GetPictureBox(i);
				if (pb.BackgroundImage != null)
				{
					pb.BackgroundImage.Dispose();
					pb.BackgroundImage = null;
				}

				// aspect-correct the width
				float aspect = (float)renderme.Width / (float)renderme.Height;
				pb.Width = (int)(pb.Height * aspect);

				pb.BackgroundImage = renderme;

				// layout
				if (i == 2 || i == 3)
				{
					PictureBox pb1 = _hoverFormSummary.GetPictureBox(i - 2);
					pb.Left = pb1.Right + 20;
				}

				// Labels are indexed by the same position as the bitmaps, so labelList needs at
				// least as many entries as renderList.
				if (labelList != null)
				{
					Label l = _hoverFormSummary.GetLabel(i);
					l.Width = pb.Width;
					l.Left = pb.Left;
					l.Text = labelList[i];
				}

				i++;
			}

			try
			{
				// set form size respectively
				Control btn = sender as Control;
				_hoverFormSummary.StartPosition = FormStartPosition.Manual;

				PictureBox firstPb = _hoverFormSummary.GetPictureBox(0);
				PictureBox midPb = _hoverFormSummary.GetPictureBox(1);
				PictureBox lastPb = _hoverFormSummary.GetPictureBox(2);

				// Width is the left margin on both sides, plus a 20 pixel gap, plus the widths of
				// boxes 0 and 2; height is box 1's bottom plus 15. With Left 10 and both widths
				// 250: 20 + 20 + 500 = 540.
				_hoverFormSummary.ClientSize = new Size(
					(firstPb.Left * 2) + 20 + (firstPb.Width) + (lastPb.Width),
					midPb.Bottom + 15);

				// form location - try to put it to the right of the button. fallback to left if no space.
				// also move so that it is displayed fully on screen
				Rectangle scr = Screen.GetWorkingArea(_hoverFormSummary);
				// Same placement rule as the single preview: right of the button if it fits within
				// the margin, otherwise left of it, and pulled up if it would run off the bottom.
				Point client = PointToScreen(new Point(btn.Right, btn.Top));

				int formX;
				if (scr.Right - client.X - SCREEN_MARGIN > _hoverFormSummary.Width)
					formX = client.X;
				else
					formX = client.X - btn.Width - _hoverFormSummary.Width;

				int formY;
				if (scr.Bottom - client.Y - SCREEN_MARGIN > _hoverFormSummary.Height)
					formY = client.Y;
				else
					formY = scr.Bottom - SCREEN_MARGIN - _hoverFormSummary.Height;

				_hoverFormSummary.Location = new Point(formX, formY);

				// Shown immediately, unlike the single preview, because a header press is a
				// deliberate action rather than a hover.
				_hoverFormSummary.Show();

				_hoverControl = btn;
				_hoverTimerStarted = true;
				_hoverTimer.Start();

				// The cursor is restored on both the success and failure paths so a layout error
				// does not leave the wait cursor showing.
				this.Cursor = savedCursor;
			}
			catch
			{
				this.Cursor = savedCursor;
			}
		}

		#endregion

		#region InputMix

		/// <summary>
		/// Pressing the input mix header renders all four channels' input mix stage into bitmaps
		/// and shows them together. For each channel the click handler runs in preview mode to
		/// rebind the shared render control, which is then updated, drawn and closed. The bitmaps
		/// are labelled with the four output names and handed to ShowMultiPreviewBox.
		/// </summary>
		private void OnHdrInputMixMouseDown(object sender, EventArgs e)
		{
			List<Bitmap> renderList = new List<Bitmap>();
			this.Cursor = Cursors.WaitCursor;

			_tempClickBlock = true;
			// Loading the render set's control first makes the click handler rebind it rather than
			// create a new InputMixControl.
			_tempCtrlStore = ControlRenderSet.InputMixRenderControl;

			for (int i = 0; i < 4; i++)
			{
				DspButtonControl dspbtn = null;

				switch (i)
				{
					case 0: dspbtn = btnInputMix1; break;
					case 1: dspbtn = btnInputMix2; break;
					case 2: dspbtn = btnInputMix3; break;
					case 3: dspbtn = btnInputMix4; break;
				}

				// With _tempClickBlock set, this call only rebinds _tempCtrlStore to the channel
				// in the button's Tag; no dialog opens.
				OnInputMixClicked(dspbtn, e);
				_tempCtrlStore.OnInitialUpdate();
				_tempCtrlStore.OnUpdate();
				Bitmap renderme = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
				_tempCtrlStore.DrawToBitmap(renderme, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
				_tempCtrlStore.OnClose(null);
				renderList.Add(renderme);
			}

			// Cleared before any real click can arrive; left set, every button click would only
			// rebind the preview control.
			_tempClickBlock = false;

			List<string> labelList = new List<string>();
			// Rows are output channels, so each bitmap is captioned with the matching output name,
			// index 0 for channel 1 through index 3 for channel 4.
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput1.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput2.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput3.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput4.NameString);

			ShowMultiPreviewBox(sender, renderList, labelList);
		}

		/// <summary>
		/// Hovering an input mix button rebinds the shared render control to that button's channel
		/// and schedules the delayed single preview.
		/// </summary>
		private void OnInputMixHover(object sender, EventArgs e)
		{
			_tempCtrlStore = ControlRenderSet.InputMixRenderControl;

			// change details of docked control to what we want to show
			_tempClickBlock = true;
			// Runs the click handler in preview mode so that the sender's Tag picks the channel;
			// _tempCtrlStore must be set beforehand so it is rebound rather than replaced.
			OnInputMixClicked(sender, e);
			_tempClickBlock = false;

			// The flag is already clear again, so the render and any later real click behave
			// normally.
			ShowPreviewBox(sender, _tempCtrlStore);
		}

		#endregion

		#region Crossovers

		/// <summary>
		/// Crossover header press: the same four-channel render loop as the input mix header, using
		/// the crossover render control and the crossover click handler to rebind it to each row.
		/// </summary>
		private void OnHdrCrossoversMouseDown(object sender, EventArgs e)
		{
			List<Bitmap> renderList = new List<Bitmap>();
			this.Cursor = Cursors.WaitCursor;

			_tempClickBlock = true;
			// OnCrossoversClicked casts this to CrossoverControl2 when rebinding, so the render
			// set must supply that type.
			_tempCtrlStore = ControlRenderSet.CrossoverRenderControl;

			for (int i = 0; i < 4; i++)
			{
				DspButtonControl dspbtn = null;

				switch (i)
				{
					case 0: dspbtn = btnCrossover1; break;
					case 1: dspbtn = btnCrossover2; break;
					case 2: dspbtn = btnCrossover3; break;
					case 3: dspbtn = btnCrossover4; break;
				}

				OnCrossoversClicked(dspbtn, e);
				_tempCtrlStore.OnInitialUpdate();
				_tempCtrlStore.OnUpdate();
				Bitmap renderme = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
				_tempCtrlStore.DrawToBitmap(renderme, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
				_tempCtrlStore.OnClose(null);
				renderList.Add(renderme);
			}

			// Reset before showing the summary so later clicks on crossover buttons open the
			// editor again.
			_tempClickBlock = false;

			List<string> labelList = new List<string>();
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput1.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput2.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput3.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput4.NameString);

			ShowMultiPreviewBox(sender, renderList, labelList);
		}

		/// <summary>
		/// Crossover button hover: rebinds the crossover render control to the hovered channel and
		/// schedules the single preview.
		/// </summary>
		private void OnCrossoversHover(object sender, EventArgs e)
		{
			_tempCtrlStore = ControlRenderSet.CrossoverRenderControl;

			// change details of docked control to what we want to show
			_tempClickBlock = true;
			OnCrossoversClicked(sender, e);
			_tempClickBlock = false;

			ShowPreviewBox(sender, _tempCtrlStore);
		}

		#endregion

		#region Filters

		/// <summary>
		/// Filter header press: renders the eight-band filter view of each of the four channels and
		/// shows them side by side with output-name captions.
		/// </summary>
		private void OnHdrFiltersMouseDown(object sender, EventArgs e)
		{
			List<Bitmap> renderList = new List<Bitmap>();
			this.Cursor = Cursors.WaitCursor;

			_tempClickBlock = true;
			// OnFiltersClicked rebinds this as a FilterControl with eight filter ids, matching the
			// eight-band render control taken here.
			_tempCtrlStore = ControlRenderSet.FilterRender8Control;
			
			for (int i = 0; i < 4; i++)
			{
				DspButtonControl dspbtn = null;

				switch (i)
				{
					case 0: dspbtn = btnFilter1; break;
					case 1: dspbtn = btnFilter2; break;
					case 2: dspbtn = btnFilter3; break;
					case 3: dspbtn = btnFilter4; break;
				}

				OnFiltersClicked(dspbtn, e);
				_tempCtrlStore.OnInitialUpdate();
				_tempCtrlStore.OnUpdate();
				Bitmap renderme = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
				_tempCtrlStore.DrawToBitmap(renderme, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
				_tempCtrlStore.OnClose(null);
				renderList.Add(renderme);
			}

			_tempClickBlock = false;

			List<string> labelList = new List<string>();
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput1.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput2.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput3.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput4.NameString);

			ShowMultiPreviewBox(sender, renderList, labelList);
		}

		/// <summary>
		/// Filter button hover: rebinds the eight-band filter render control to the hovered
		/// channel, then schedules the preview.
		/// </summary>
		private void OnFiltersHover(object sender, EventArgs e)
		{
			_tempCtrlStore = ControlRenderSet.FilterRender8Control;

			// change details of docked control to what we want to show
			_tempClickBlock = true;
			OnFiltersClicked(sender, e);
			_tempClickBlock = false;

			ShowPreviewBox(sender, _tempCtrlStore);
		}

		#endregion

		#region Delay

		/// <summary>
		/// Delay header press: renders the delay view of all four channels through the shared delay
		/// render control.
		/// </summary>
		private void OnHdrDelayMouseDown(object sender, EventArgs e)
		{
			List<Bitmap> renderList = new List<Bitmap>();
			this.Cursor = Cursors.WaitCursor;

			_tempClickBlock = true;
			// Rebound in OnDelayClicked as an OutputDelayControl with the channel's name and delay
			// object.
			_tempCtrlStore = ControlRenderSet.DelayRenderControl;

			for (int i = 0; i < 4; i++)
			{
				DspButtonControl dspbtn = null;

				switch (i)
				{
					case 0: dspbtn = btnDelay1; break;
					case 1: dspbtn = btnDelay2; break;
					case 2: dspbtn = btnDelay3; break;
					case 3: dspbtn = btnDelay4; break;
				}

				OnDelayClicked(dspbtn, e);
				_tempCtrlStore.OnInitialUpdate();
				_tempCtrlStore.OnUpdate();
				Bitmap renderme = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
				_tempCtrlStore.DrawToBitmap(renderme, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
				_tempCtrlStore.OnClose(null);
				renderList.Add(renderme);
			}

			_tempClickBlock = false;

			List<string> labelList = new List<string>();
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput1.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput2.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput3.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput4.NameString);

			ShowMultiPreviewBox(sender, renderList, labelList);
		}

		/// <summary>
		/// Delay button hover: rebinds the delay render control to the hovered channel, then
		/// schedules the preview.
		/// </summary>
		private void OnDelayHover(object sender, EventArgs e)
		{
			_tempCtrlStore = ControlRenderSet.DelayRenderControl;

			// change details of docked control to what we want to show
			_tempClickBlock = true;
			OnDelayClicked(sender, e);
			_tempClickBlock = false;

			ShowPreviewBox(sender, _tempCtrlStore);
		}

		#endregion

		#region Drc

		/// <summary>
		/// Dynamics header press: renders the dynamics view of all four channels and shows them as
		/// one summary.
		/// </summary>
		private void OnHdrDrcMouseDown(object sender, EventArgs e)
		{
			List<Bitmap> renderList = new List<Bitmap>();
			this.Cursor = Cursors.WaitCursor;

			_tempClickBlock = true;
			// OnDrcClicked casts this to CompressorNoMetersControl in preview mode, while a real
			// click opens a CompressorControl instead.
			_tempCtrlStore = ControlRenderSet.DrcRenderControl;

			for (int i = 0; i < 4; i++)
			{
				DspButtonControl dspbtn = null;

				switch (i)
				{
					case 0: dspbtn = btnDrc1; break;
					case 1: dspbtn = btnDrc2; break;
					case 2: dspbtn = btnDrc3; break;
					case 3: dspbtn = btnDrc4; break;
				}

				OnDrcClicked(dspbtn, e);
				_tempCtrlStore.OnInitialUpdate();
				_tempCtrlStore.OnUpdate();
				Bitmap renderme = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
				_tempCtrlStore.DrawToBitmap(renderme, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
				_tempCtrlStore.OnClose(null);
				renderList.Add(renderme);
			}

			_tempClickBlock = false;

			List<string> labelList = new List<string>();
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput1.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput2.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput3.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput4.NameString);

			ShowMultiPreviewBox(sender, renderList, labelList);
		}

		/// <summary>
		/// Dynamics button hover: rebinds the dynamics render control to the hovered channel, then
		/// schedules the preview.
		/// </summary>
		private void OnDrcHover(object sender, EventArgs e)
		{
			_tempCtrlStore = ControlRenderSet.DrcRenderControl;

			// change details of docked control to what we want to show
			_tempClickBlock = true;
			OnDrcClicked(sender, e);
			_tempClickBlock = false;

			ShowPreviewBox(sender, _tempCtrlStore);
		}

		#endregion

		#region Output

		/// <summary>
		/// Output header press: renders the output stage (name, invert and volume objects) of all
		/// four channels into a summary preview.
		/// </summary>
		private void OnHdrOutputMouseDown(object sender, EventArgs e)
		{
			List<Bitmap> renderList = new List<Bitmap>();
			this.Cursor = Cursors.WaitCursor;

			_tempClickBlock = true;
			// Rebound in OnOutputClicked as an OutputControl with name, invert and volume object
			// ids.
			_tempCtrlStore = ControlRenderSet.OutputRenderControl;

			for (int i = 0; i < 4; i++)
			{
				DspButtonControl dspbtn = null;

				switch (i)
				{
					case 0: dspbtn = btnOutput1; break;
					case 1: dspbtn = btnOutput2; break;
					case 2: dspbtn = btnOutput3; break;
					case 3: dspbtn = btnOutput4; break;
				}

				OnOutputClicked(dspbtn, e);
				_tempCtrlStore.OnInitialUpdate();
				_tempCtrlStore.OnUpdate();
				Bitmap renderme = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
				_tempCtrlStore.DrawToBitmap(renderme, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
				_tempCtrlStore.OnClose(null);
				renderList.Add(renderme);
			}

			_tempClickBlock = false;

			List<string> labelList = new List<string>();
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput1.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput2.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput3.NameString);
			labelList.Add((this.configDocument as SolteToCfgDoc).GlobalObjects.GObjNameOutput4.NameString);

			ShowMultiPreviewBox(sender, renderList, labelList);
		}

		/// <summary>
		/// Output button hover: rebinds the output render control to the hovered channel and
		/// schedules the single preview.
		/// </summary>
		private void OnOutputHover(object sender, EventArgs e)
		{
			_tempCtrlStore = ControlRenderSet.OutputRenderControl;

			// change details of docked control to what we want to show
			_tempClickBlock = true;
			OnOutputClicked(sender, e);
			_tempClickBlock = false;

			ShowPreviewBox(sender, _tempCtrlStore);
		}

		#endregion

		#endregion

		/// <summary>
		/// Only builds the designer layout; the preview machinery, drag table and event
		/// subscriptions are created later by OnInitialUpdate.
		/// </summary>
		public DSPControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the font of each of the sixteen header and name labels and clears the property,
		/// as part of closing the control.
		/// </summary>
		private void DoCleanup()
		{
			// if we dont free these fonts, the next control allocated in their space thinks
			// a font of that size already exists and copies what its been told the size is
			// rather than what it actually is!
			this.linkLabelOutput1.Font.Dispose();
			// Assigning null makes the label fall back to its parent's font, so it keeps a usable
			// font after the explicit one is disposed.
			this.linkLabelOutput1.Font = null;

			this.linkLabelOutput2.Font.Dispose();
			this.linkLabelOutput2.Font = null;

			this.linkLabelOutput3.Font.Dispose();
			this.linkLabelOutput3.Font = null;

			this.linkLabelOutput4.Font.Dispose();
			this.linkLabelOutput4.Font = null;

			this.linkLabelInput1.Font.Dispose();
			this.linkLabelInput1.Font = null;

			this.linkLabelInput2.Font.Dispose();
			this.linkLabelInput2.Font = null;

			this.linkLabelInput3.Font.Dispose();
			this.linkLabelInput3.Font = null;

			this.linkLabelInput4.Font.Dispose();
			this.linkLabelInput4.Font = null;

			this.labelHdrInputName.Font.Dispose();
			this.labelHdrInputName.Font = null;

			this.labelHdrInputMix.Font.Dispose();
			this.labelHdrInputMix.Font = null;

			this.labelHdrCrossovers.Font.Dispose();
			this.labelHdrCrossovers.Font = null;

			this.labelHdrFilters.Font.Dispose();
			this.labelHdrFilters.Font = null;

			this.labelHdrDelay.Font.Dispose();
			this.labelHdrDelay.Font = null;

			this.labelHdrDrc.Font.Dispose();
			this.labelHdrDrc.Font = null;

			this.labelHdrOutput.Font.Dispose();
			this.labelHdrOutput.Font = null;

			this.labelHdrOutputName.Font.Dispose();
			this.labelHdrOutputName.Font = null;
		}

		/// <summary>
		/// Tears down in order: label fonts, then any visible preview (which needs the forms and
		/// timer still alive), then the timer with its Tick handler unhooked, then both preview
		/// forms, and finally the base class. HidePreviewBox runs before the null checks, so this
		/// expects OnInitialUpdate to have created the preview objects.
		/// </summary>
		public override void OnClose(System.ComponentModel.CancelEventArgs e)
		{
			DoCleanup();

			HidePreviewBox();

			if (_hoverTimer != null)
			{
				// Unhooking before disposal stops a queued tick from reaching this control.
				_hoverTimer.Tick -= new EventHandler(OnHoverTimerLeaveDetectTick);
				_hoverTimer.Dispose();
			}

			if (_hoverForm != null)
			{
				// Detaching the child controls before Close and Dispose separates _pb and the
				// summary's picture boxes from the forms being destroyed.
				_hoverForm.Controls.Clear();
				_hoverForm.Close();
				_hoverForm.Dispose();
			}

			if (_hoverFormSummary != null)
			{
				_hoverFormSummary.Controls.Clear();
				_hoverFormSummary.Close();
				_hoverFormSummary.Dispose();
			}

			base.OnClose(e);
		}

		/// <summary>
		/// Base initialisation runs first, then this builds the quick-view timer and forms, the
		/// drag table, and every click, hover and header subscription. Subscriptions use +=, so
		/// each call adds another set of handlers.
		/// </summary>
		public override void OnInitialUpdate()
		{
			base.OnInitialUpdate();

			#region Quick View set up in OnInitialUpdate

			_hoverTimer = new Timer();
			// A 100 ms tick together with QUICKVIEW_DELAY_COUNT sets the hover delay and how
			// quickly a leave is noticed.
			_hoverTimer.Interval = 100;
			_hoverTimer.Tick += new EventHandler(OnHoverTimerLeaveDetectTick);
			_hoverTimerStarted = false;

			_hoverControl = null;
			_tempClickBlock = false;
			_tempCtrlStore = null;

			// single

			_hoverForm = new Form();
			// A tool window without a control box, so the preview cannot be closed or minimised by
			// the user; it is hidden only by the timer or HidePreviewBox.
			_hoverForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			_hoverForm.Text = Strings.IdQuickview;
			_hoverForm.ControlBox = false;

			_pb = new PictureBox();
			_pb.BorderStyle = BorderStyle.FixedSingle;
			_pb.Dock = DockStyle.Fill;
			// _pb fills the form, so sizing the form's client area in ShowPreviewBox also sizes
			// the picture.
			_hoverForm.Controls.Add(_pb);

			_hoverForm.Visible = false;

			// Kept out of the taskbar so the transient preview does not appear as a separate
			// application window.
			_hoverForm.ShowInTaskbar = false;

			// summary

			_hoverFormSummary = new MultiPreviewForm();
			_hoverFormSummary.Text = Strings.IdMultiQuickview;
			_hoverFormSummary.Visible = false;

			#endregion

			#region Drag&Drop

			// Drag handlers go on before the click handlers, so each DSP button ends up with
			// MouseDown/MouseMove/MouseUp for dragging alongside Click and MouseHover.
			AttachDragHandlers();

			#endregion

			#region Click event

			#region Input Names

			// All four input links share one handler, and both link handlers open the same
			// channel-names command, so which link was clicked does not change what opens.
			linkLabelInput1.LinkClicked += new LinkLabelLinkClickedEventHandler(OnInputNameClicked);
			linkLabelInput2.LinkClicked += new LinkLabelLinkClickedEventHandler(OnInputNameClicked);
			linkLabelInput3.LinkClicked += new LinkLabelLinkClickedEventHandler(OnInputNameClicked);
			linkLabelInput4.LinkClicked += new LinkLabelLinkClickedEventHandler(OnInputNameClicked);
			linkLabelOutput1.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);
			linkLabelOutput2.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);
			linkLabelOutput3.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);
			linkLabelOutput4.LinkClicked += new LinkLabelLinkClickedEventHandler(OnOutputNameClicked);

			#endregion

			#region Header Summary View

			// Headers react on MouseDown rather than Click, so the summary appears as soon as the
			// button is pressed.
			labelHdrInputMix.MouseDown += new MouseEventHandler(OnHdrInputMixMouseDown);
			labelHdrCrossovers.MouseDown += new MouseEventHandler(OnHdrCrossoversMouseDown);
			labelHdrFilters.MouseDown += new MouseEventHandler(OnHdrFiltersMouseDown);
			labelHdrDelay.MouseDown += new MouseEventHandler(OnHdrDelayMouseDown);
			labelHdrDrc.MouseDown += new MouseEventHandler(OnHdrDrcMouseDown);
			labelHdrOutput.MouseDown += new MouseEventHandler(OnHdrOutputMouseDown);

			#endregion

			#region Input Mix

			// Each stage button gets Click for the editor and MouseHover for the preview; the
			// designer's Tag of "1" to "4" tells the shared handlers which channel row was used.
			btnInputMix1.Click += new EventHandler(OnInputMixClicked);
			btnInputMix1.MouseHover += new EventHandler(OnInputMixHover);			
			btnInputMix2.Click += new EventHandler(OnInputMixClicked);
			btnInputMix2.MouseHover += new EventHandler(OnInputMixHover);
			btnInputMix3.Click += new EventHandler(OnInputMixClicked);
			btnInputMix3.MouseHover += new EventHandler(OnInputMixHover);
			btnInputMix4.Click += new EventHandler(OnInputMixClicked);		
			btnInputMix4.MouseHover += new EventHandler(OnInputMixHover);

			#endregion

			#region Crossovers

			btnCrossover1.Click += new EventHandler(OnCrossoversClicked);
			btnCrossover1.MouseHover += new EventHandler(OnCrossoversHover);
			btnCrossover2.Click += new EventHandler(OnCrossoversClicked);
			btnCrossover2.MouseHover += new EventHandler(OnCrossoversHover);
			btnCrossover3.Click += new EventHandler(OnCrossoversClicked);
			btnCrossover3.MouseHover += new EventHandler(OnCrossoversHover);
			btnCrossover4.Click += new EventHandler(OnCrossoversClicked);
			btnCrossover4.MouseHover += new EventHandler(OnCrossoversHover);

			#endregion

			#region Filters

			btnFilter1.Click += new EventHandler(OnFiltersClicked);
			btnFilter1.MouseHover += new EventHandler(OnFiltersHover);
			btnFilter2.Click += new EventHandler(OnFiltersClicked);
			btnFilter2.MouseHover += new EventHandler(OnFiltersHover);
			btnFilter3.Click += new EventHandler(OnFiltersClicked);
			btnFilter3.MouseHover += new EventHandler(OnFiltersHover);
			btnFilter4.Click += new EventHandler(OnFiltersClicked);
			btnFilter4.MouseHover += new EventHandler(OnFiltersHover);

			#endregion

			#region Delay

			btnDelay1.Click += new EventHandler(OnDelayClicked);
			btnDelay1.MouseHover += new EventHandler(OnDelayHover);
			btnDelay2.Click += new EventHandler(OnDelayClicked);
			btnDelay2.MouseHover += new EventHandler(OnDelayHover);
			btnDelay3.Click += new EventHandler(OnDelayClicked);
			btnDelay3.MouseHover += new EventHandler(OnDelayHover);
			btnDelay4.Click += new EventHandler(OnDelayClicked);
			btnDelay4.MouseHover += new EventHandler(OnDelayHover);

			#endregion

			#region Drc

			btnDrc1.Click += new EventHandler(OnDrcClicked);
			btnDrc1.MouseHover += new EventHandler(OnDrcHover);
			btnDrc2.Click += new EventHandler(OnDrcClicked);
			btnDrc2.MouseHover += new EventHandler(OnDrcHover);
			btnDrc3.Click += new EventHandler(OnDrcClicked);
			btnDrc3.MouseHover += new EventHandler(OnDrcHover);
			btnDrc4.Click += new EventHandler(OnDrcClicked);
			btnDrc4.MouseHover += new EventHandler(OnDrcHover);

			#endregion

			#region Output

			btnOutput1.Click += new EventHandler(OnOutputClicked);
			btnOutput1.MouseHover += new EventHandler(OnOutputHover);
			btnOutput2.Click += new EventHandler(OnOutputClicked);
			btnOutput2.MouseHover += new EventHandler(OnOutputHover);
			btnOutput3.Click += new EventHandler(OnOutputClicked);
			btnOutput3.MouseHover += new EventHandler(OnOutputHover);
			btnOutput4.Click += new EventHandler(OnOutputClicked);
			btnOutput4.MouseHover += new EventHandler(OnOutputHover);

			#endregion

			#endregion
		}

		/// <summary>
		/// Full refresh from the document: the eight input and output names first, then every
		/// preset object in the live preset, each routed through ApplyUpdate, which ignores objects
		/// that do not affect this view.
		/// </summary>
		public override void OnUpdate()
		{
			base.OnUpdate();

			// A direct cast, so a Document that is not a SolteToCfgDoc throws InvalidCastException
			// here.
			SolteToCfgDoc doc = (SolteToCfgDoc)Document;

			// gobjects
			ApplyUpdate(true, doc.GlobalObjects.GObjNameInput1);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameInput2);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameInput3);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameInput4);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutput1);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutput2);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutput3);
			ApplyUpdate(true, doc.GlobalObjects.GObjNameOutput4);

			// pobjects
			foreach (BasePresetObject pobj in doc.LivePreset.GetAllPresetObjects())
			{
				ApplyUpdate(true, pobj);
			}
		}

		/// <summary>
		/// Copies one name string into the matching input or output link label, chosen by the
		/// global object number; any other number leaves the labels unchanged.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
		{
			DisableEventsFlag = true;  // turn off control events

			switch (gObj.GlobalObjectNumber)
			{
				case (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_INPUT1:
					linkLabelInput1.Text = gObj.NameString;
					break;
				case (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_INPUT2:
					linkLabelInput2.Text = gObj.NameString;
					break;
				case (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_INPUT3:
					linkLabelInput3.Text = gObj.NameString;
					break;
				case (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_INPUT4:
					linkLabelInput4.Text = gObj.NameString;
					break;
				case (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1:
					linkLabelOutput1.Text = gObj.NameString;
					break;
				case (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2:
					linkLabelOutput2.Text = gObj.NameString;
					break;
				case (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3:
					linkLabelOutput3.Text = gObj.NameString;
					break;
				case (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4:
					linkLabelOutput4.Text = gObj.NameString;
					break;
			}

			DisableEventsFlag = false;  // turn on control events
		}


		/// <summary>
		/// Maps one changed preset object to the button it affects, first by type and then by
		/// object number. Each case recomputes the button from the document's current objects
		/// rather than from pObj alone, so a change to any member of a group yields the same
		/// result. PresetObjDspBoolean is tested in both the crossover and the filter blocks; only
		/// its number decides which case, if any, it hits.
		/// </summary>
		private void ApplyUpdate(bool forceUpdate, BasePresetObject pObj)
		{
			DisableEventsFlag = true;  // turn off control events

			SolteToCfgDoc doc = (SolteToCfgDoc)Document;

			if (pObj is PresetObjDspVolumeLut)
			{
				switch ((PresetObjects)pObj.PresetObjectNumber)
				{
					case PresetObjects.POBJ_AMPCH1_CB_MIXINPUT1:
					case PresetObjects.POBJ_AMPCH1_CB_MIXINPUT2:
					case PresetObjects.POBJ_AMPCH1_CB_MIXINPUT3:
					case PresetObjects.POBJ_AMPCH1_CB_MIXINPUT4:
					case PresetObjects.POBJ_AMPCH1_CB_MIXOVERRIDE:
						// The input mix button is lit when any of the four input feeds or the
						// override is unmuted. For example, with everything muted except input 3,
						// the button shows selected.
						btnInputMix1.IsSelected = (
							!doc.LivePreset.PObjAmpCh1CbMixInput1.Muted
							|| !doc.LivePreset.PObjAmpCh1CbMixInput2.Muted
							|| !doc.LivePreset.PObjAmpCh1CbMixInput3.Muted
							|| !doc.LivePreset.PObjAmpCh1CbMixInput4.Muted
							|| !doc.LivePreset.PObjAmpCh1CbMixOverride.Muted);
						break;

					case PresetObjects.POBJ_AMPCH2_CB_MIXINPUT1:
					case PresetObjects.POBJ_AMPCH2_CB_MIXINPUT2:
					case PresetObjects.POBJ_AMPCH2_CB_MIXINPUT3:
					case PresetObjects.POBJ_AMPCH2_CB_MIXINPUT4:
					case PresetObjects.POBJ_AMPCH2_CB_MIXOVERRIDE:
						btnInputMix2.IsSelected = (
							!doc.LivePreset.PObjAmpCh2CbMixInput1.Muted
							|| !doc.LivePreset.PObjAmpCh2CbMixInput2.Muted
							|| !doc.LivePreset.PObjAmpCh2CbMixInput3.Muted
							|| !doc.LivePreset.PObjAmpCh2CbMixInput4.Muted
							|| !doc.LivePreset.PObjAmpCh2CbMixOverride.Muted);
						break;

					case PresetObjects.POBJ_AMPCH3_CB_MIXINPUT1:
					case PresetObjects.POBJ_AMPCH3_CB_MIXINPUT2:
					case PresetObjects.POBJ_AMPCH3_CB_MIXINPUT3:
					case PresetObjects.POBJ_AMPCH3_CB_MIXINPUT4:
					case PresetObjects.POBJ_AMPCH3_CB_MIXOVERRIDE:
						btnInputMix3.IsSelected = (
							!doc.LivePreset.PObjAmpCh3CbMixInput1.Muted
							|| !doc.LivePreset.PObjAmpCh3CbMixInput2.Muted
							|| !doc.LivePreset.PObjAmpCh3CbMixInput3.Muted
							|| !doc.LivePreset.PObjAmpCh3CbMixInput4.Muted
							|| !doc.LivePreset.PObjAmpCh3CbMixOverride.Muted);
						break;

					case PresetObjects.POBJ_AMPCH4_CB_MIXINPUT1:
					case PresetObjects.POBJ_AMPCH4_CB_MIXINPUT2:
					case PresetObjects.POBJ_AMPCH4_CB_MIXINPUT3:
					case PresetObjects.POBJ_AMPCH4_CB_MIXINPUT4:
					case PresetObjects.POBJ_AMPCH4_CB_MIXOVERRIDE:
						btnInputMix4.IsSelected = (
							!doc.LivePreset.PObjAmpCh4CbMixInput1.Muted
							|| !doc.LivePreset.PObjAmpCh4CbMixInput2.Muted
							|| !doc.LivePreset.PObjAmpCh4CbMixInput3.Muted
							|| !doc.LivePreset.PObjAmpCh4CbMixInput4.Muted
							|| !doc.LivePreset.PObjAmpCh4CbMixOverride.Muted);
						break;
				}
			}

			if (pObj is PresetObjDspDynamics)
			{
				switch ((PresetObjects)pObj.PresetObjectNumber)
				{
					case PresetObjects.POBJ_AMPCH1_DSP_DYNAMICS:
						// The dynamics button mirrors the enabled flag of that channel's dynamics
						// object.
						btnDrc1.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
						break;

					case PresetObjects.POBJ_AMPCH2_DSP_DYNAMICS:
						btnDrc2.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
						break;

					case PresetObjects.POBJ_AMPCH3_DSP_DYNAMICS:
						btnDrc3.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
						break;

					case PresetObjects.POBJ_AMPCH4_DSP_DYNAMICS:
						btnDrc4.IsSelected = ((PresetObjDspDynamics)pObj).DynamicsEnabled;
						break;
				}
			}

			if (pObj is PresetObjDspDelay)
			{
				switch ((PresetObjects)pObj.PresetObjectNumber)
				{
					case PresetObjects.POBJ_AMPCH1_DSP_DELAY:
						// The delay button is lit whenever the delay is not bypassed.
						btnDelay1.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
						break;

					case PresetObjects.POBJ_AMPCH2_DSP_DELAY:
						btnDelay2.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
						break;

					case PresetObjects.POBJ_AMPCH3_DSP_DELAY:
						btnDelay3.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
						break;

					case PresetObjects.POBJ_AMPCH4_DSP_DELAY:
						btnDelay4.IsSelected = !((PresetObjDspDelay)pObj).Bypass;
						break;
				}
			}

			if (pObj is PresetObjDspVolume)
			{
				switch ((PresetObjects)pObj.PresetObjectNumber)
				{
					case PresetObjects.POBJ_AMPCH1_DSP_VOLUME:
						// The output button is lit whenever the channel volume is not muted.
						btnOutput1.IsSelected = !((PresetObjDspVolume)pObj).Muted;
						break;

					case PresetObjects.POBJ_AMPCH2_DSP_VOLUME:
						btnOutput2.IsSelected = !((PresetObjDspVolume)pObj).Muted;
						break;

					case PresetObjects.POBJ_AMPCH3_DSP_VOLUME:
						btnOutput3.IsSelected = !((PresetObjDspVolume)pObj).Muted;
						break;

					case PresetObjects.POBJ_AMPCH4_DSP_VOLUME:
						btnOutput4.IsSelected = !((PresetObjDspVolume)pObj).Muted;
						break;
				}
			}

			if (pObj is PresetObjDspAdvCrossover || pObj is PresetObjDspBoolean)
			{
				switch ((PresetObjects)pObj.PresetObjectNumber)
				{
					case PresetObjects.POBJ_AMPCH1_DSP_BYPASS_CROSSOVERS:
					case PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER1:
					case PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER2:
						// The crossover bypass flag overrides both crossovers: when set, the
						// button is off. Otherwise it is lit if either crossover is active; with
						// crossover 1 bypassed and crossover 2 active, the button is selected.
						if (doc.LivePreset.PObjAmpCh1DspBypassCrossovers.Flag)
						{
							btnCrossover1.IsSelected = false;
						}
						else
						{
							PresetObjDspAdvCrossover ch1XO1 = doc.LivePreset.PObjAmpCh1DspCrossover1;
							PresetObjDspAdvCrossover ch1XO2 = doc.LivePreset.PObjAmpCh1DspCrossover2;
							btnCrossover1.IsSelected = !ch1XO1.Bypass || !ch1XO2.Bypass;
						}
						break;

					case PresetObjects.POBJ_AMPCH2_DSP_BYPASS_CROSSOVERS:
					case PresetObjects.POBJ_AMPCH2_DSP_CROSSOVER1:
					case PresetObjects.POBJ_AMPCH2_DSP_CROSSOVER2:
						// Channel 2 crossovers follow the same override-then-either rule.
						if (doc.LivePreset.PObjAmpCh2DspBypassCrossovers.Flag)
						{
							btnCrossover2.IsSelected = false;
						}
						else
						{
							PresetObjDspAdvCrossover ch2XO1 = doc.LivePreset.PObjAmpCh2DspCrossover1;
							PresetObjDspAdvCrossover ch2XO2 = doc.LivePreset.PObjAmpCh2DspCrossover2;
							btnCrossover2.IsSelected = !ch2XO1.Bypass || !ch2XO2.Bypass;
						}
						break;

					case PresetObjects.POBJ_AMPCH3_DSP_BYPASS_CROSSOVERS:
					case PresetObjects.POBJ_AMPCH3_DSP_CROSSOVER1:
					case PresetObjects.POBJ_AMPCH3_DSP_CROSSOVER2:
						// Channel 3 crossovers, same rule as channel 1.
						if (doc.LivePreset.PObjAmpCh3DspBypassCrossovers.Flag)
						{
							btnCrossover3.IsSelected = false;
						}
						else
						{
							PresetObjDspAdvCrossover ch3XO1 = doc.LivePreset.PObjAmpCh3DspCrossover1;
							PresetObjDspAdvCrossover ch3XO2 = doc.LivePreset.PObjAmpCh3DspCrossover2;
							btnCrossover3.IsSelected = !ch3XO1.Bypass || !ch3XO2.Bypass;
						}
						break;

					case PresetObjects.POBJ_AMPCH4_DSP_BYPASS_CROSSOVERS:
					case PresetObjects.POBJ_AMPCH4_DSP_CROSSOVER1:
					case PresetObjects.POBJ_AMPCH4_DSP_CROSSOVER2:
						// Channel 4 crossovers, same rule as channel 1.
						if (doc.LivePreset.PObjAmpCh4DspBypassCrossovers.Flag)
						{
							btnCrossover4.IsSelected = false;
						}
						else
						{
							PresetObjDspAdvCrossover ch4XO1 = doc.LivePreset.PObjAmpCh4DspCrossover1;
							PresetObjDspAdvCrossover ch4XO2 = doc.LivePreset.PObjAmpCh4DspCrossover2;
							btnCrossover4.IsSelected = !ch4XO1.Bypass || !ch4XO2.Bypass;
						}
						break;
				}
			}

			if (pObj is PresetObjDspFilter || pObj is PresetObjDspBoolean || pObj is PresetObjDspBassEnhance)
			{
				switch ((PresetObjects)pObj.PresetObjectNumber)
				{
					case PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE:
					case PresetObjects.POBJ_AMPCH1_DSP_BYPASS_FILTERS:
					case PresetObjects.POBJ_AMPCH1_DSP_FILTER1:
					case PresetObjects.POBJ_AMPCH1_DSP_FILTER2:
					case PresetObjects.POBJ_AMPCH1_DSP_FILTER3:
					case PresetObjects.POBJ_AMPCH1_DSP_FILTER4:
					case PresetObjects.POBJ_AMPCH1_DSP_FILTER5:
					case PresetObjects.POBJ_AMPCH1_DSP_FILTER6:
					case PresetObjects.POBJ_AMPCH1_DSP_FILTER7:
					case PresetObjects.POBJ_AMPCH1_DSP_FILTER8:
						// Precedence for the filter button: bass enhance enabled lights it even
						// when filters are bypassed; otherwise the bypass-filters flag turns it
						// off; otherwise it is lit if any of the eight filters is active. With
						// bass enhance off, no bypass and only filter 6 active, the button is
						// selected.
						if (doc.LivePreset.PObjAmpCh1DspBassEnhance.Enabled)
						{
							btnFilter1.IsSelected = true;
						}
						else
						if (doc.LivePreset.PObjAmpCh1DspBypassFilters.Flag)
						{
							btnFilter1.IsSelected = false;
						}
						else
						{
							btnFilter1.IsSelected =
								!doc.LivePreset.PObjAmpCh1DspFilter1.Bypass
								|| !doc.LivePreset.PObjAmpCh1DspFilter2.Bypass
								|| !doc.LivePreset.PObjAmpCh1DspFilter3.Bypass
								|| !doc.LivePreset.PObjAmpCh1DspFilter4.Bypass
								|| !doc.LivePreset.PObjAmpCh1DspFilter5.Bypass
								|| !doc.LivePreset.PObjAmpCh1DspFilter6.Bypass
								|| !doc.LivePreset.PObjAmpCh1DspFilter7.Bypass
								|| !doc.LivePreset.PObjAmpCh1DspFilter8.Bypass;
						}
						break;

					case PresetObjects.POBJ_AMPCH2_DSP_BASSENHANCE:
					case PresetObjects.POBJ_AMPCH2_DSP_BYPASS_FILTERS:
					case PresetObjects.POBJ_AMPCH2_DSP_FILTER1:
					case PresetObjects.POBJ_AMPCH2_DSP_FILTER2:
					case PresetObjects.POBJ_AMPCH2_DSP_FILTER3:
					case PresetObjects.POBJ_AMPCH2_DSP_FILTER4:
					case PresetObjects.POBJ_AMPCH2_DSP_FILTER5:
					case PresetObjects.POBJ_AMPCH2_DSP_FILTER6:
					case PresetObjects.POBJ_AMPCH2_DSP_FILTER7:
					case PresetObjects.POBJ_AMPCH2_DSP_FILTER8:
						// Channel 2 filters use the same bass-enhance, bypass, any-filter
						// precedence.
						if (doc.LivePreset.PObjAmpCh2DspBassEnhance.Enabled)
						{
							btnFilter2.IsSelected = true;
						}
						else
						if (doc.LivePreset.PObjAmpCh2DspBypassFilters.Flag)
						{
							btnFilter2.IsSelected = false;
						}
						else
						{
							btnFilter2.IsSelected =
								!doc.LivePreset.PObjAmpCh2DspFilter1.Bypass
								|| !doc.LivePreset.PObjAmpCh2DspFilter2.Bypass
								|| !doc.LivePreset.PObjAmpCh2DspFilter3.Bypass
								|| !doc.LivePreset.PObjAmpCh2DspFilter4.Bypass
								|| !doc.LivePreset.PObjAmpCh2DspFilter5.Bypass
								|| !doc.LivePreset.PObjAmpCh2DspFilter6.Bypass
								|| !doc.LivePreset.PObjAmpCh2DspFilter7.Bypass
								|| !doc.LivePreset.PObjAmpCh2DspFilter8.Bypass;
						}
						break;

					case PresetObjects.POBJ_AMPCH3_DSP_BASSENHANCE:
					case PresetObjects.POBJ_AMPCH3_DSP_BYPASS_FILTERS:
					case PresetObjects.POBJ_AMPCH3_DSP_FILTER1:
					case PresetObjects.POBJ_AMPCH3_DSP_FILTER2:
					case PresetObjects.POBJ_AMPCH3_DSP_FILTER3:
					case PresetObjects.POBJ_AMPCH3_DSP_FILTER4:
					case PresetObjects.POBJ_AMPCH3_DSP_FILTER5:
					case PresetObjects.POBJ_AMPCH3_DSP_FILTER6:
					case PresetObjects.POBJ_AMPCH3_DSP_FILTER7:
					case PresetObjects.POBJ_AMPCH3_DSP_FILTER8:
						// Channel 3 filters, same precedence as channel 1.
						if (doc.LivePreset.PObjAmpCh3DspBassEnhance.Enabled)
						{
							btnFilter3.IsSelected = true;
						}
						else
						if (doc.LivePreset.PObjAmpCh3DspBypassFilters.Flag)
						{
							btnFilter3.IsSelected = false;
						}
						else
						{
							btnFilter3.IsSelected =
								!doc.LivePreset.PObjAmpCh3DspFilter1.Bypass
								|| !doc.LivePreset.PObjAmpCh3DspFilter2.Bypass
								|| !doc.LivePreset.PObjAmpCh3DspFilter3.Bypass
								|| !doc.LivePreset.PObjAmpCh3DspFilter4.Bypass
								|| !doc.LivePreset.PObjAmpCh3DspFilter5.Bypass
								|| !doc.LivePreset.PObjAmpCh3DspFilter6.Bypass
								|| !doc.LivePreset.PObjAmpCh3DspFilter7.Bypass
								|| !doc.LivePreset.PObjAmpCh3DspFilter8.Bypass;
						}
						break;

					case PresetObjects.POBJ_AMPCH4_DSP_BASSENHANCE:
					case PresetObjects.POBJ_AMPCH4_DSP_BYPASS_FILTERS:
					case PresetObjects.POBJ_AMPCH4_DSP_FILTER1:
					case PresetObjects.POBJ_AMPCH4_DSP_FILTER2:
					case PresetObjects.POBJ_AMPCH4_DSP_FILTER3:
					case PresetObjects.POBJ_AMPCH4_DSP_FILTER4:
					case PresetObjects.POBJ_AMPCH4_DSP_FILTER5:
					case PresetObjects.POBJ_AMPCH4_DSP_FILTER6:
					case PresetObjects.POBJ_AMPCH4_DSP_FILTER7:
					case PresetObjects.POBJ_AMPCH4_DSP_FILTER8:
						// Channel 4 filters, same precedence as channel 1.
						if (doc.LivePreset.PObjAmpCh4DspBassEnhance.Enabled)
						{
							btnFilter4.IsSelected = true;
						}
						else
						if (doc.LivePreset.PObjAmpCh4DspBypassFilters.Flag)
						{
							btnFilter4.IsSelected = false;
						}
						else
						{
							btnFilter4.IsSelected =
								!doc.LivePreset.PObjAmpCh4DspFilter1.Bypass
								|| !doc.LivePreset.PObjAmpCh4DspFilter2.Bypass
								|| !doc.LivePreset.PObjAmpCh4DspFilter3.Bypass
								|| !doc.LivePreset.PObjAmpCh4DspFilter4.Bypass
								|| !doc.LivePreset.PObjAmpCh4DspFilter5.Bypass
								|| !doc.LivePreset.PObjAmpCh4DspFilter6.Bypass
								|| !doc.LivePreset.PObjAmpCh4DspFilter7.Bypass
								|| !doc.LivePreset.PObjAmpCh4DspFilter8.Bypass;
						}
						break;
				}
			}

			DisableEventsFlag = false;  // turn on control events
		}

		/// <summary>
		/// Opens the channel names view; the clicked link is not examined.
		/// </summary>
		private void OnInputNameClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ViewChannelNames nc = new ViewChannelNames();
			nc.Execute();
		}

		/// <summary>
		/// Same command as the input links, so output and input names are edited in the same place.
		/// </summary>
		private void OnOutputNameClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ViewChannelNames nc = new ViewChannelNames();
			nc.Execute();
		}

		/// <summary>
		/// The sender's Tag ("1" to "4") picks the channel; any other value returns without doing
		/// anything. In preview mode the handler only rebinds or creates the InputMixControl held
		/// in _tempCtrlStore. Otherwise it hides any preview and opens a ViewDspDialog with a new
		/// control for that channel and a window id per channel.
		/// </summary>
		private void OnInputMixClicked(object sender, EventArgs e)
		{
			// The sender must be a Control with a numeric Tag; a null sender or a non-numeric Tag
			// throws here before either branch runs.
			int id = Convert.ToInt32((sender as Control).Tag);

			if (_tempClickBlock)
			{
				ushort objStart = 0;
				ushort obj0Id = 0, obj1Id = 0, obj2Id = 0, obj3Id = 0,
						objPinkId = 0, objMuteId = 0;

				switch (id)
				{
					// Argument order used by both the constructor and ChangeControlObjects: output
					// name object, the four input feeds, then override, then pink noise.
					case 1: objStart = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1;
						obj0Id = (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT1;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT2;
						obj2Id = (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT3;
						obj3Id = (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT4;
						objPinkId = (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXPINKNOISE;
						objMuteId = (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXOVERRIDE;
						break;
					case 2: objStart = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2;
						obj0Id = (ushort)PresetObjects.POBJ_AMPCH2_CB_MIXINPUT1;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH2_CB_MIXINPUT2;
						obj2Id = (ushort)PresetObjects.POBJ_AMPCH2_CB_MIXINPUT3;
						obj3Id = (ushort)PresetObjects.POBJ_AMPCH2_CB_MIXINPUT4;
						objPinkId = (ushort)PresetObjects.POBJ_AMPCH2_CB_MIXPINKNOISE;
						objMuteId = (ushort)PresetObjects.POBJ_AMPCH2_CB_MIXOVERRIDE;
						break;
					case 3: objStart = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3;
						obj0Id = (ushort)PresetObjects.POBJ_AMPCH3_CB_MIXINPUT1;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH3_CB_MIXINPUT2;
						obj2Id = (ushort)PresetObjects.POBJ_AMPCH3_CB_MIXINPUT3;
						obj3Id = (ushort)PresetObjects.POBJ_AMPCH3_CB_MIXINPUT4;
						objPinkId = (ushort)PresetObjects.POBJ_AMPCH3_CB_MIXPINKNOISE;
						objMuteId = (ushort)PresetObjects.POBJ_AMPCH3_CB_MIXOVERRIDE;
						break;
					case 4: objStart = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4;
						obj0Id = (ushort)PresetObjects.POBJ_AMPCH4_CB_MIXINPUT1;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH4_CB_MIXINPUT2;
						obj2Id = (ushort)PresetObjects.POBJ_AMPCH4_CB_MIXINPUT3;
						obj3Id = (ushort)PresetObjects.POBJ_AMPCH4_CB_MIXINPUT4;
						objPinkId = (ushort)PresetObjects.POBJ_AMPCH4_CB_MIXPINKNOISE;
						objMuteId = (ushort)PresetObjects.POBJ_AMPCH4_CB_MIXOVERRIDE;
						break;
					default:
						return;
				}

				// First preview without a render control supplied: create one and keep it so later
				// previews rebind it instead.
				if (_tempCtrlStore == null)
				{
					InputMixControl ctrl = null;
					ctrl = new InputMixControl(objStart, obj0Id, obj1Id, obj2Id, obj3Id, objMuteId, objPinkId);
					_tempCtrlStore = ctrl;
				}
				else
				{
					((InputMixControl)_tempCtrlStore).ChangeControlObjects(objStart, obj0Id, obj1Id, obj2Id, obj3Id, objMuteId, objPinkId);
				}

			}
			else
			{

			// A real click first removes any preview so it does not float over the dialog being
			// opened.
			HidePreviewBox();

			InputMixControl ctrl = null;
			WindowManager.WindowIdType ctrlId;

			switch (id)
			{
				case 1:
					ctrl = new InputMixControl((ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1), (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT1, 
						(ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT2, (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT3,
						(ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT4, (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXOVERRIDE, (ushort)PresetObjects.POBJ_AMPCH1_CB_MIXPINKNOISE);
					ctrlId = WindowManager.WindowIdType.Output1_InputMix;
					break;
				case 2:
					ctrl = new InputMixControl((ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2), (ushort)PresetObjects.POBJ_AMPCH2_CB_MIXINPUT1, 
						(ushort)PresetObjects.POBJ_AMPCH2_CB_MIXINPUT2, (ushort)PresetObjects.POBJ_AMPCH2_CB_MIXINPUT3,
						(ushort)PresetObjects.POBJ_AMPCH2_CB_MIXINPUT4, (ushort)PresetObjects.POBJ_AMPCH2_CB_MIXOVERRIDE, (ushort)PresetObjects.POBJ_AMPCH2_CB_MIXPINKNOISE);
					ctrlId = WindowManager.WindowIdType.Output2_InputMix;
					break;
				case 3:
					ctrl = new InputMixControl((ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3), (ushort)PresetObjects.POBJ_AMPCH3_CB_MIXINPUT1, 
						(ushort)PresetObjects.POBJ_AMPCH3_CB_MIXINPUT2, (ushort)PresetObjects.POBJ_AMPCH3_CB_MIXINPUT3,
						(ushort)PresetObjects.POBJ_AMPCH3_CB_MIXINPUT4, (ushort)PresetObjects.POBJ_AMPCH3_CB_MIXOVERRIDE, (ushort)PresetObjects.POBJ_AMPCH3_CB_MIXPINKNOISE);
					ctrlId = WindowManager.WindowIdType.Output3_InputMix;
					break;
				case 4:
					ctrl = new InputMixControl((ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4), (ushort)PresetObjects.POBJ_AMPCH4_CB_MIXINPUT1, 
						(ushort)PresetObjects.POBJ_AMPCH4_CB_MIXINPUT2, (ushort)PresetObjects.POBJ_AMPCH4_CB_MIXINPUT3,
						(ushort)PresetObjects.POBJ_AMPCH4_CB_MIXINPUT4, (ushort)PresetObjects.POBJ_AMPCH4_CB_MIXOVERRIDE, (ushort)PresetObjects.POBJ_AMPCH4_CB_MIXPINKNOISE);
					ctrlId = WindowManager.WindowIdType.Output4_InputMix;
					break;
				default:
					return;
			}

			// The dialog receives the modal setting, the per-channel window id, the freshly built
			// control and the title string id; Execute shows it.
			ViewDspDialog viewer = new ViewDspDialog(
				this.useModalDialogs,
				ctrlId, ctrl, Strings.IdInputMixControl);
			viewer.Execute();

			}
		}

		/// <summary>
		/// Channel from the Tag as for input mix. In preview mode it rebinds or creates a
		/// CrossoverControl2 with the channel's name object, crossover bypass flag and the two
		/// crossover ids; otherwise it hides previews and opens a dialog for the same objects.
		/// </summary>
		private void OnCrossoversClicked(object sender, EventArgs e)
		{
			int id = Convert.ToInt32((sender as Control).Tag);

			List<ushort> ids = new List<ushort>();

			if (_tempClickBlock)
			{
				ushort obj0Id = 0, objFlagsId = 0;
				switch (id)
				{
					case 1:
						ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER1);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER2);
						obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1;
						objFlagsId = (ushort)PresetObjects.POBJ_AMPCH1_DSP_BYPASS_CROSSOVERS;
						break;
					case 2:
						ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_CROSSOVER1);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_CROSSOVER2);
						obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2;
						objFlagsId = (ushort)PresetObjects.POBJ_AMPCH2_DSP_BYPASS_CROSSOVERS;
						break;
					case 3:
						ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_CROSSOVER1);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_CROSSOVER2);
						obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3;
						objFlagsId = (ushort)PresetObjects.POBJ_AMPCH3_DSP_BYPASS_CROSSOVERS;
						break;
					case 4:
						ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_CROSSOVER1);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_CROSSOVER2);
						obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4;
						objFlagsId = (ushort)PresetObjects.POBJ_AMPCH4_DSP_BYPASS_CROSSOVERS;
						break;
					default:
						return;
				}

				if (_tempCtrlStore == null)
				{
					CrossoverControl2 ctrl = null;
					// The trailing 2 is the number of crossover ids in the list.
					ctrl = new CrossoverControl2(obj0Id, objFlagsId, ids, 2);
					_tempCtrlStore = ctrl;
				}
				else
				{
					((CrossoverControl2)_tempCtrlStore).ChangeControlObjects(obj0Id, objFlagsId, ids, 2);
				}

			}
			else
			{

			HidePreviewBox();

			CrossoverControl2 ctrl = null;
			WindowManager.WindowIdType ctrlId;

			switch (id)
			{
				case 1:
					// A fresh list per case, so the control receives only the chosen channel's two
					// crossovers.
					ids = new List<ushort>();
					ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER1);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER2);
					ctrl = new CrossoverControl2(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1),
						(ushort)PresetObjects.POBJ_AMPCH1_DSP_BYPASS_CROSSOVERS,
						ids, 2);
					ctrlId = WindowManager.WindowIdType.Output1_Crossover;
					break;
				case 2:
					ids = new List<ushort>();
					ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_CROSSOVER1);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_CROSSOVER2);
					ctrl = new CrossoverControl2(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2),
						(ushort)PresetObjects.POBJ_AMPCH2_DSP_BYPASS_CROSSOVERS,
						ids, 2);
					ctrlId = WindowManager.WindowIdType.Output2_Crossover;
					break;
				case 3:
					ids = new List<ushort>();
					ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_CROSSOVER1);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_CROSSOVER2);
					ctrl = new CrossoverControl2(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3),
						(ushort)PresetObjects.POBJ_AMPCH3_DSP_BYPASS_CROSSOVERS,
						ids, 2);
					ctrlId = WindowManager.WindowIdType.Output3_Crossover;
					break;
				case 4:
					ids = new List<ushort>();
					ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_CROSSOVER1);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_CROSSOVER2);
					ctrl = new CrossoverControl2(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4),
						(ushort)PresetObjects.POBJ_AMPCH4_DSP_BYPASS_CROSSOVERS,
						ids, 2);
					ctrlId = WindowManager.WindowIdType.Output4_Crossover;
					break;
				default:
					return;
			}

			ViewDspDialog viewer = new ViewDspDialog(
				this.useModalDialogs,
				ctrlId, ctrl, Strings.IdCrossoverControl);

			viewer.Execute();
		}
		}

		/// <summary>
		/// Channel from the Tag. Both paths build a FilterControl from the channel's name object,
		/// bypass-filters flag, bass enhance object and its eight filter ids, either by rebinding
		/// the preview control or by opening a dialog.
		/// </summary>
		private void OnFiltersClicked(object sender, EventArgs e)
		{
			int id = Convert.ToInt32((sender as Control).Tag);

			List<ushort> ids = new List<ushort>();

			if (_tempClickBlock)
			{
				ushort obj0Id = 0, obj1Id = 0, objFlagsId = 0;
				switch (id)
				{	
					case 1: ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER1);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER2);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER3);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER4);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER5);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER6);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER7);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER8);
						obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE;
						objFlagsId = (ushort)PresetObjects.POBJ_AMPCH1_DSP_BYPASS_FILTERS;
						break;
					case 2: ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER1);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER2);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER3);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER4);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER5);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER6);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER7);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER8);
						obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH2_DSP_BASSENHANCE;
						objFlagsId = (ushort)PresetObjects.POBJ_AMPCH2_DSP_BYPASS_FILTERS;
						break;
					case 3: ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER1);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER2);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER3);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER4);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER5);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER6);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER7);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER8);
						obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH3_DSP_BASSENHANCE;
						objFlagsId = (ushort)PresetObjects.POBJ_AMPCH3_DSP_BYPASS_FILTERS;
						break;
					case 4: ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER1);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER2);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER3);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER4);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER5);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER6);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER7);
						ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER8);
						obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH4_DSP_BASSENHANCE;
						objFlagsId = (ushort)PresetObjects.POBJ_AMPCH4_DSP_BYPASS_FILTERS;
						break;
					default:
						return;
				}

				if (_tempCtrlStore == null)
				{
					FilterControl ctrl = null;
					// Argument order is name, bypass flag, bass enhance, filter ids, count; the
					// count of 8 matches the eight ids added above.
					ctrl = new FilterControl (obj0Id, objFlagsId, obj1Id, ids, 8);
					_tempCtrlStore = ctrl;
				}
				else
				{
					((FilterControl)_tempCtrlStore).ChangeControlObjects(obj0Id, objFlagsId, obj1Id, ids, 8);
				}

			}
			else
			{

			HidePreviewBox();

			FilterControl ctrl = null;
			WindowManager.WindowIdType ctrlId;

			switch (id)
			{
				// A fresh list per case; the dialog control gets eight filter ids in filter 1 to 8
				// order.
				case 1: ids = new List<ushort>();
					ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER1);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER2);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER3);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER4);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER5);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER6);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER7);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER8);
					ctrl = new FilterControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1),
						(ushort)PresetObjects.POBJ_AMPCH1_DSP_BYPASS_FILTERS,
						(ushort)PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE,
						ids, 8);
					ctrlId = WindowManager.WindowIdType.Output1_Filter;
					break;
				case 2: ids = new List<ushort>();
					ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER1);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER2);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER3);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER4);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER5);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER6);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER7);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER8);
					ctrl = new FilterControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2),
						(ushort)PresetObjects.POBJ_AMPCH2_DSP_BYPASS_FILTERS,
						(ushort)PresetObjects.POBJ_AMPCH2_DSP_BASSENHANCE,
						ids, 8);
					ctrlId = WindowManager.WindowIdType.Output2_Filter;
					break;
				case 3: ids = new List<ushort>();
					ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER1);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER2);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER3);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER4);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER5);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER6);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER7);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER8);
					ctrl = new FilterControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3),
						(ushort)PresetObjects.POBJ_AMPCH3_DSP_BYPASS_FILTERS,
						(ushort)PresetObjects.POBJ_AMPCH3_DSP_BASSENHANCE,
						ids, 8);
					ctrlId = WindowManager.WindowIdType.Output3_Filter;
					break;
				case 4: ids = new List<ushort>();
					ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER1);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER2);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER3);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER4);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER5);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER6);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER7);
					ids.Add((ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER8);
					ctrl = new FilterControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4),
						(ushort)PresetObjects.POBJ_AMPCH4_DSP_BYPASS_FILTERS,
						(ushort)PresetObjects.POBJ_AMPCH4_DSP_BASSENHANCE,
						ids, 8);
					ctrlId = WindowManager.WindowIdType.Output4_Filter;
					break;
				default:
					return;
			}

			ViewDspDialog viewer = new ViewDspDialog(
				this.useModalDialogs,
				ctrlId, ctrl, Strings.IdFilterControl);
			viewer.Execute();

			}
		}

		/// <summary>
		/// Channel from the Tag. Preview mode rebinds or creates an OutputDelayControl from the
		/// channel's name and delay objects; otherwise a dialog opens for the same pair.
		/// </summary>
		private void OnDelayClicked(object sender, EventArgs e)
		{
			int id = Convert.ToInt32((sender as Control).Tag);


			if (_tempClickBlock)
			{
				ushort obj0Id = 0, obj1Id = 0;
				switch (id)
				{
					case 1: obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH1_DSP_DELAY;
						break;
					case 2: obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH2_DSP_DELAY;
						break;
					case 3: obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH3_DSP_DELAY;
						break;
					case 4: obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH4_DSP_DELAY;
						break;
					default:
						return;
				}

				if (_tempCtrlStore == null)
				{
					OutputDelayControl ctrl = null;
					ctrl = new OutputDelayControl(obj0Id, obj1Id );
					// The preview-specific drawing order is applied only when this handler creates
					// the control; a control supplied through _tempCtrlStore is rebound without
					// this call.
					ctrl.ReverseDrawingOrderForPreview();
					_tempCtrlStore = ctrl;
				}
				else
				{
					((OutputDelayControl)_tempCtrlStore).ChangeControlObjects(obj0Id, obj1Id); 
				}

			}
			else
			{

			HidePreviewBox();

			OutputDelayControl ctrl = null;
			WindowManager.WindowIdType ctrlId;

			switch (id)
			{
				case 1: ctrl = new OutputDelayControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1),
						(ushort)PresetObjects.POBJ_AMPCH1_DSP_DELAY);
					ctrlId = WindowManager.WindowIdType.Output1_Delay;
					break;
				case 2: ctrl = new OutputDelayControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2),
						(ushort)PresetObjects.POBJ_AMPCH2_DSP_DELAY);
					ctrlId = WindowManager.WindowIdType.Output2_Delay;
					break;
				case 3: ctrl = new OutputDelayControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3),
						(ushort)PresetObjects.POBJ_AMPCH3_DSP_DELAY);
					ctrlId = WindowManager.WindowIdType.Output3_Delay;
					break;
				case 4: ctrl = new OutputDelayControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4),
						(ushort)PresetObjects.POBJ_AMPCH4_DSP_DELAY);
					ctrlId = WindowManager.WindowIdType.Output4_Delay;
					break;
				default:
					return;
			}

			ViewDspDialog viewer = new ViewDspDialog(
				this.useModalDialogs,
				ctrlId, ctrl, Strings.IdDelayControl);
			viewer.Execute();
		}
		}
		
		/// <summary>
		/// Channel from the Tag. Preview mode rebinds or creates a CompressorNoMetersControl; a
		/// real click opens a CompressorControl with the channel's name object, dynamics object and
		/// pre-dynamics signal-monitor index.
		/// </summary>
		private void OnDrcClicked(object sender, EventArgs e)
		{
			int id = Convert.ToInt32((sender as Control).Tag);

			if (_tempClickBlock)
			{
				ushort obj0Id = 0, obj1Id = 0;
				// The signal-monitor index is passed only when a preview control is constructed;
				// the rebind call takes just the name and dynamics ids.
				SigMonReadbackIndex obj2Id;
				switch (id)
				{
					case 1: obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH1_DSP_DYNAMICS;
						obj2Id = SigMonReadbackIndex.DSP_MON_PREDYN_CH1;
						break;
					case 2: obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH2_DSP_DYNAMICS;
						obj2Id = SigMonReadbackIndex.DSP_MON_PREDYN_CH2;
						break;
					case 3: obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH3_DSP_DYNAMICS;
						obj2Id = SigMonReadbackIndex.DSP_MON_PREDYN_CH3;
						break;
					case 4: obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4;
						obj1Id = (ushort)PresetObjects.POBJ_AMPCH4_DSP_DYNAMICS;
						obj2Id = SigMonReadbackIndex.DSP_MON_PREDYN_CH4;
						break;
					default:
						return;
				}

				if (_tempCtrlStore == null)
				{
					CompressorNoMetersControl ctrl = null;
					ctrl = new CompressorNoMetersControl(obj0Id, obj1Id, obj2Id);
					ctrl.ReverseDrawingOrderForPreview();
					_tempCtrlStore = ctrl;
				}
				else
				{
					((CompressorNoMetersControl)_tempCtrlStore).ChangeControlObjects(obj0Id, obj1Id);
				}

			}
			else
			{

			HidePreviewBox();

			// The dialog uses the metered compressor view rather than the preview's meterless one.
			CompressorControl ctrl = null;
			WindowManager.WindowIdType ctrlId;

			switch (id)
			{
				case 1: ctrl = new CompressorControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1),
						(ushort)PresetObjects.POBJ_AMPCH1_DSP_DYNAMICS,
						SigMonReadbackIndex.DSP_MON_PREDYN_CH1);
					ctrlId = WindowManager.WindowIdType.Output1_Drc;
					break;
				case 2: ctrl = new CompressorControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2),
						(ushort)PresetObjects.POBJ_AMPCH2_DSP_DYNAMICS,
						SigMonReadbackIndex.DSP_MON_PREDYN_CH2);
					ctrlId = WindowManager.WindowIdType.Output2_Drc;
					break;
				case 3: ctrl = new CompressorControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3),
						(ushort)PresetObjects.POBJ_AMPCH3_DSP_DYNAMICS,
						SigMonReadbackIndex.DSP_MON_PREDYN_CH3);
					ctrlId = WindowManager.WindowIdType.Output3_Drc;
					break;
				case 4: ctrl = new CompressorControl(
						(ushort)(BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4),
						(ushort)PresetObjects.POBJ_AMPCH4_DSP_DYNAMICS,
						SigMonReadbackIndex.DSP_MON_PREDYN_CH4);
					ctrlId = WindowManager.WindowIdType.Output4_Drc;
					break;
				default:
					return;
			}

			ViewDspDialog viewer = new ViewDspDialog(
				this.useModalDialogs,
				ctrlId, ctrl, Strings.IdDynamicsControl);
			viewer.Execute();
		}
		}

		/// <summary>
		/// Channel from the Tag. Both paths use the channel's name, invert and volume objects in
		/// that order, either to rebind the preview OutputControl or to open a dialog.
		/// </summary>
		private void OnOutputClicked(object sender, EventArgs e)
		{
			int id = Convert.ToInt32((sender as Control).Tag);

			if (_tempClickBlock)
			{
				ushort obj0Id = 0, obj1Id = 0, obj2Id = 0;

				switch (id)
				{
					case 1:	obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1;
							obj1Id = (ushort)PresetObjects.POBJ_AMPCH1_DSP_INVERT;
							obj2Id = (ushort)PresetObjects.POBJ_AMPCH1_DSP_VOLUME;
							break;
					case 2:	obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2;
							obj1Id = (ushort)PresetObjects.POBJ_AMPCH2_DSP_INVERT;
							obj2Id = (ushort)PresetObjects.POBJ_AMPCH2_DSP_VOLUME;
							break;
					case 3:	obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3;
							obj1Id = (ushort)PresetObjects.POBJ_AMPCH3_DSP_INVERT;
							obj2Id = (ushort)PresetObjects.POBJ_AMPCH3_DSP_VOLUME;
							break;
					case 4:	obj0Id = (ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4;
							obj1Id = (ushort)PresetObjects.POBJ_AMPCH4_DSP_INVERT;
							obj2Id = (ushort)PresetObjects.POBJ_AMPCH4_DSP_VOLUME;
							break;
					default:
							return;
				}

				if (_tempCtrlStore == null)
				{
					OutputControl ctrl = null;
					ctrl = new OutputControl(obj0Id, obj1Id, obj2Id);
					_tempCtrlStore = ctrl;
				}
				else
				{
					((OutputControl)_tempCtrlStore).ChangeControlObjects(obj0Id, obj1Id, obj2Id);
				}
			}
			else
			{
				HidePreviewBox();

			OutputControl ctrl = null;
			WindowManager.WindowIdType ctrlId;

			switch (id)
			{
				case 1: ctrl = new OutputControl(
					(ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1,
					(ushort)PresetObjects.POBJ_AMPCH1_DSP_INVERT,
					(ushort)PresetObjects.POBJ_AMPCH1_DSP_VOLUME);
					ctrlId = WindowManager.WindowIdType.Output1_Output;
					break;
					
				case 2: ctrl = new OutputControl(
					(ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2,
					(ushort)PresetObjects.POBJ_AMPCH2_DSP_INVERT,
					(ushort)PresetObjects.POBJ_AMPCH2_DSP_VOLUME);
					ctrlId = WindowManager.WindowIdType.Output2_Output;
					break;
					
				case 3: ctrl = new OutputControl(
					(ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3,
					(ushort)PresetObjects.POBJ_AMPCH3_DSP_INVERT,
					(ushort)PresetObjects.POBJ_AMPCH3_DSP_VOLUME);
					ctrlId = WindowManager.WindowIdType.Output3_Output;
					break;
					
				case 4: ctrl = new OutputControl(
					(ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4,
					(ushort)PresetObjects.POBJ_AMPCH4_DSP_INVERT,
					(ushort)PresetObjects.POBJ_AMPCH4_DSP_VOLUME);
					ctrlId = WindowManager.WindowIdType.Output4_Output;
					break;

				default:
					return;
			}
			
			ViewDspDialog viewer = new ViewDspDialog(
				this.useModalDialogs,
				ctrlId, ctrl, Strings.IdOutputControl);
			viewer.Execute();
		}
		}

		/// <summary>
		/// Name changes raised by this control itself are ignored, so its own updates do not loop
		/// back; only name-string objects are passed on to ApplyUpdate.
		/// </summary>
		protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
		{
			base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
			if (notificationSrcObject == this)
				return;

			if (gObj is GlobalObjNameString)
			{
				ApplyUpdate(false, gObj as GlobalObjNameString);
			}
		}

		/// <summary>
		/// Same self-filter for preset objects; every other change goes to ApplyUpdate, which
		/// ignores objects outside this view.
		/// </summary>
		protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
		{
			base.OnConfigObserverPresetObjectChanged(src, pObj,	notificationSrcObject);
			if (notificationSrcObject == this)
				return;

			ApplyUpdate(false, pObj);
		}

		#region DnD - Private

		/// <summary>
		/// Builds the drag table: input mix as runs of five consecutive objects, delay and dynamics
		/// as single objects, and crossovers, filters and outputs as explicit id arrays. Each
		/// button in the table is then made a drop target and given the mouse and drag handlers.
		/// </summary>
		private void AttachDragHandlers()
		{
			_ddHelperList = new List<DragDropHelper>();

			// input mix

			_ddHelperList.Add(new DragDropHelper(btnInputMix1, DragDropContentId.InputMix,
				(ushort)PresetObjects.POBJ_AMPCH1_CB_MIXINPUT1, 5));
			// Each input mix helper covers five object numbers starting at that channel's first
			// mix input.
			_ddHelperList.Add(new DragDropHelper(btnInputMix2, DragDropContentId.InputMix,
				(ushort)PresetObjects.POBJ_AMPCH2_CB_MIXINPUT1, 5));
			_ddHelperList.Add(new DragDropHelper(btnInputMix3, DragDropContentId.InputMix,
				(ushort)PresetObjects.POBJ_AMPCH3_CB_MIXINPUT1, 5));
			_ddHelperList.Add(new DragDropHelper(btnInputMix4, DragDropContentId.InputMix,
				(ushort)PresetObjects.POBJ_AMPCH4_CB_MIXINPUT1, 5));

			// crossovers

			ushort[] objIdsOfInterestForCrossovers1 = {
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER1,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER2,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_BYPASS_CROSSOVERS};

			// Drops pair objects by position, so every crossover array lists crossover 1,
			// crossover 2, then the bypass flag in the same order.
			ushort[] objIdsOfInterestForCrossovers2 = {
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_CROSSOVER1,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_CROSSOVER2,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_BYPASS_CROSSOVERS};

			ushort[] objIdsOfInterestForCrossovers3 = {
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_CROSSOVER1,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_CROSSOVER2,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_BYPASS_CROSSOVERS};

			ushort[] objIdsOfInterestForCrossovers4 = {
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_CROSSOVER1,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_CROSSOVER2,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_BYPASS_CROSSOVERS};

			_ddHelperList.Add(new DragDropHelper(btnCrossover1, DragDropContentId.Crossovers, objIdsOfInterestForCrossovers1));
			_ddHelperList.Add(new DragDropHelper(btnCrossover2, DragDropContentId.Crossovers, objIdsOfInterestForCrossovers2));
			_ddHelperList.Add(new DragDropHelper(btnCrossover3, DragDropContentId.Crossovers, objIdsOfInterestForCrossovers3));
			_ddHelperList.Add(new DragDropHelper(btnCrossover4, DragDropContentId.Crossovers, objIdsOfInterestForCrossovers4));

			
			//filters

			ushort[] objIdsOfInterestForFilters1 = {
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER1,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER2,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER3,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER4,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER5,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER6,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER7,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_FILTER8,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_BYPASS_FILTERS,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE};

			// Ten filter entries per channel: eight filters, the bypass flag, then bass enhance,
			// in the same order for each channel.
			ushort[] objIdsOfInterestForFilters2 = {
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER1,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER2,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER3,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER4,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER5,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER6,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER7,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_FILTER8,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_BYPASS_FILTERS,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_BASSENHANCE};

			ushort[] objIdsOfInterestForFilters3 = {
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER1,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER2,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER3,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER4,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER5,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER6,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER7,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_FILTER8,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_BYPASS_FILTERS,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_BASSENHANCE};

			ushort[] objIdsOfInterestForFilters4 = {
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER1,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER2,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER3,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER4,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER5,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER6,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER7,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_FILTER8,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_BYPASS_FILTERS,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_BASSENHANCE};


			_ddHelperList.Add(new DragDropHelper(btnFilter1, DragDropContentId.Filters, objIdsOfInterestForFilters1));
			_ddHelperList.Add(new DragDropHelper(btnFilter2, DragDropContentId.Filters, objIdsOfInterestForFilters2));
			_ddHelperList.Add(new DragDropHelper(btnFilter3, DragDropContentId.Filters, objIdsOfInterestForFilters3));
			_ddHelperList.Add(new DragDropHelper(btnFilter4, DragDropContentId.Filters, objIdsOfInterestForFilters4));


			// delay

			_ddHelperList.Add(new DragDropHelper(btnDelay1, DragDropContentId.Delay,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_DELAY, 1));
			// Delay helpers carry one object each, so a drop copies exactly the delay object.
			_ddHelperList.Add(new DragDropHelper(btnDelay2, DragDropContentId.Delay,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_DELAY, 1));
			_ddHelperList.Add(new DragDropHelper(btnDelay3, DragDropContentId.Delay,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_DELAY, 1));
			_ddHelperList.Add(new DragDropHelper(btnDelay4, DragDropContentId.Delay,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_DELAY, 1));

			// drc

			_ddHelperList.Add(new DragDropHelper(btnDrc1, DragDropContentId.Drc,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_DYNAMICS, 1));
			// Dynamics helpers carry one object each.
			_ddHelperList.Add(new DragDropHelper(btnDrc2, DragDropContentId.Drc,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_DYNAMICS, 1));
			_ddHelperList.Add(new DragDropHelper(btnDrc3, DragDropContentId.Drc,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_DYNAMICS, 1));
			_ddHelperList.Add(new DragDropHelper(btnDrc4, DragDropContentId.Drc,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_DYNAMICS, 1));

			// output

			ushort[] objIdsOfInterestOutput1 = {
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_VOLUME,
				(ushort)PresetObjects.POBJ_AMPCH1_DSP_INVERT };

			// Output arrays list volume then invert, matching across channels.
			ushort[] objIdsOfInterestOutput2 = {
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_VOLUME,
				(ushort)PresetObjects.POBJ_AMPCH2_DSP_INVERT };

			ushort[] objIdsOfInterestOutput3 = {
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_VOLUME,
				(ushort)PresetObjects.POBJ_AMPCH3_DSP_INVERT };

			ushort[] objIdsOfInterestOutput4 = {
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_VOLUME,
				(ushort)PresetObjects.POBJ_AMPCH4_DSP_INVERT };

			_ddHelperList.Add(new DragDropHelper(btnOutput1, DragDropContentId.Output, objIdsOfInterestOutput1));
			_ddHelperList.Add(new DragDropHelper(btnOutput2, DragDropContentId.Output, objIdsOfInterestOutput2));
			_ddHelperList.Add(new DragDropHelper(btnOutput3, DragDropContentId.Output, objIdsOfInterestOutput3));
			_ddHelperList.Add(new DragDropHelper(btnOutput4, DragDropContentId.Output, objIdsOfInterestOutput4));


			// Every button in the table becomes a drop target with enter, leave and drop handlers,
			// plus the mouse handlers that decide when a drag starts.
			foreach (DragDropHelper ddHelper in _ddHelperList)
			{
				ddHelper.Button.AllowDrop = true;
				ddHelper.Button.DragEnter += new System.Windows.Forms.DragEventHandler(OnDspBtnDragEnter);
				ddHelper.Button.DragLeave += new System.EventHandler(OnDspBtnDragLeave);
				ddHelper.Button.MouseDown += new MouseEventHandler(OnDspBtnDragMouseDown);
				ddHelper.Button.MouseMove += new MouseEventHandler(OnDspBtnDragMouseMove);
				ddHelper.Button.MouseUp += new MouseEventHandler(OnDspBtnDragMouseUp);

				ddHelper.Button.DragDrop += new System.Windows.Forms.DragEventHandler(OnDspButtonEndDragDrop);
			}
		}

		/// <summary>
		/// Arms a possible drag and records where the press happened, in the button's own
		/// coordinates.
		/// </summary>
		void OnDspBtnDragMouseDown(object sender, MouseEventArgs e)
		{
			_dragState = 1;
			_dragStartX = e.X;
			_dragStartY = e.Y;

		}

		void OnDspBtnDragMouseMove(object sender, MouseEventArgs e)
		{
			if (_dragState == 1)
			{
				int deltaX = Math.Abs(e.X - _dragStartX);
				int deltaY = Math.Abs(e.Y - _dragStartY);
				// The pointer must move more than 3 pixels on either axis; from (10,10) to (14,11)
				// deltaX is 4, so the drag starts. The state is cleared first so moves during the
				// drag do not try to start another one.
				if ((deltaX > 3) || (deltaY > 3))
				{
					_dragState = 0;

					StartDragDrop(sender as System.Windows.Forms.Control); 

				}
			}
		}

		void OnDspBtnDragMouseUp(object sender, MouseEventArgs e)
		{

			// A release without enough movement disarms the drag, so a later move without a press
			// does not start one.
			if (_dragState != 0)
			{
				_dragState = 0;
			}
		}

		void OnDspBtnDragLeave(object sender, EventArgs e)
		{
			// Lets the button clear any drag highlight when a drag leaves it.
			if (sender is DspButtonControl)
			{
				DspButtonControl btn = sender as DspButtonControl;
				btn.DragDropExitedControl();
			}
		}

		/// <summary>
		/// Looks up the sender's helper, resolves its preset objects from the live preset and wraps
		/// them with the stage id and sender in a payload, then starts a copy drag. A sender
		/// missing from the table gives a payload with null Data and Undefined content, which no
		/// target accepts because no helper carries Undefined.
		/// </summary>
		private void StartDragDrop(System.Windows.Forms.Control sender)
		{
			SolteToCfgDoc doc = this.Document as SolteToCfgDoc;

			// build the thing we're dragging - the correct set of BasePresetObjects

			ActiveDragDropData dragDropData = new ActiveDragDropData();
			for (int i = 0; i < _ddHelperList.Count; i++)
			{
				if (sender == _ddHelperList[i].Button)
				{
					dragDropData.Data = _ddHelperList[i].GetPresetObjects(doc);
					dragDropData.DataContentId = _ddHelperList[i].Content;
					dragDropData.Sender = sender; // we need this to ignore the start crtl
					break;
				}
			}

			// begin the drag-drop operation

			sender.DoDragDrop(dragDropData, System.Windows.Forms.DragDropEffects.Copy);
		}

		/// <summary>
		/// Sets Copy only when the payload can be read, did not come from this same button, and
		/// carries the same stage id as the target's helper; every other case gets None. Dragging
		/// delay 1 onto delay 3 shows Copy, onto dynamics 3 shows None.
		/// </summary>
		void OnDspBtnDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			ActiveDragDropData data;
			try
			{
				// GetData is wrapped because the payload may come from elsewhere; on an exception
				// the handler returns without touching Effect.
				data = (ActiveDragDropData)e.Data.GetData(typeof(ActiveDragDropData));
			}
			catch
			{
				return;
			}

			if (data == null)
			{
				e.Effect = System.Windows.Forms.DragDropEffects.None;
				return;
			}

			// can't paste in yourself
			if (data.Sender == sender)
			{
				e.Effect = System.Windows.Forms.DragDropEffects.None;
				return;
			}

			// does the data belong in the button we're being dragged over
			for (int i = 0; i < _ddHelperList.Count; i++)
			{
				if (sender == _ddHelperList[i].Button)
				{
					if (data.DataContentId == _ddHelperList[i].Content)						
						e.Effect = System.Windows.Forms.DragDropEffects.Copy;
					else
						e.Effect = System.Windows.Forms.DragDropEffects.None;
					return;
				}
			}

			e.Effect = System.Windows.Forms.DragDropEffects.None;
		}

		/// <summary>
		/// Copies the dragged objects onto the target's objects pairwise by position. Each
		/// successful copy refreshes the target button, marks the document modified, notifies
		/// observers with a User source and transmits the object; objects that refuse the copy are
		/// skipped without a message.
		/// </summary>
		void OnDspButtonEndDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			ActiveDragDropData data;
			try
			{
				// A payload that cannot be read aborts the drop.
				data = (ActiveDragDropData)e.Data.GetData(typeof(ActiveDragDropData));
			}
			catch
			{
				return;
			}

			// can't paste in yourself
			if (data.Sender == sender)
			{
				// Dropping onto the button the drag began on does nothing.
				return;
			}

			// what is our active dnd origin
			for (int i = 0; i < _ddHelperList.Count; i++)
			{
				if (sender == _ddHelperList[i].Button)
				{
					// The stage check repeats the one in DragEnter, so mismatched data is ignored
					// even if the effect was forced elsewhere.
					if (data.DataContentId == _ddHelperList[i].Content)
					{
						// which DSP window Id
						SolteToCfgDoc doc = this.Document as SolteToCfgDoc;

						// find source data (objrcs we've dragged)
						List<BasePresetObject> bpoSource = new List<BasePresetObject>();
						List<BasePresetObject> bpoTarget = new List<BasePresetObject>();
						// The source list is copied into a new list before use, so the payload's
						// own list is not modified here.
						bpoSource.AddRange(data.Data as List<BasePresetObject>);

						// get target objects
						bpoTarget = _ddHelperList[i].GetPresetObjects(doc);

						// substitute target objects with source data
						for (int m = 0; m < bpoSource.Count; m++)
						{
							// Target is indexed by the source position. Helpers with the same
							// Content have the same number of ids (5, 3, 10, 1, 1 or 2 per stage),
							// so the two lists line up.
							bool res = bpoTarget[m].AttemptToCopy(bpoSource[m]);

							if (res)
							{
								// update screen
								this.ApplyUpdate(true, bpoTarget[m]);

								// inform 
								doc.IsModified = true;
								this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, bpoTarget[m]);
								// Transmission follows the local notification, one object at a
								// time, in the list's order.
								this.TransmitPresetObject(bpoTarget[m], false);
							}
						}

					}

					// bail no matter whether we've copied anything or not
					return;
				}
			}
		}


		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Designer component container; Dispose releases it. The preview forms and timer are not
		/// in it and are released in OnClose instead.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DspButtonControl btnInputMix1;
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
		private DspButtonControl btnInputMix2;
		private DspButtonControl btnOutput3;
		private DspButtonControl btnDrc3;
		private DspButtonControl btnDelay3;
		private DspButtonControl btnFilter3;
		private DspButtonControl btnCrossover3;
		private DspButtonControl btnInputMix3;
		private DspButtonControl btnOutput4;
		private DspButtonControl btnDrc4;
		private DspButtonControl btnDelay4;
		private DspButtonControl btnFilter4;
		private DspButtonControl btnCrossover4;
		private DspButtonControl btnInputMix4;
		private System.Windows.Forms.Label labelHdrInputMix;
		private System.Windows.Forms.Label labelHdrCrossovers;
		private System.Windows.Forms.Label labelHdrFilters;
		private System.Windows.Forms.Label labelHdrDelay;
		private System.Windows.Forms.Label labelHdrDrc;
		private System.Windows.Forms.Label labelHdrOutput;
		private System.Windows.Forms.LinkLabel linkLabelInput1;
		private System.Windows.Forms.LinkLabel linkLabelInput2;
		private System.Windows.Forms.LinkLabel linkLabelInput3;
		private System.Windows.Forms.LinkLabel linkLabelInput4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label labelHdrInputName;
		private System.Windows.Forms.LinkLabel linkLabelOutput1;
		private System.Windows.Forms.LinkLabel linkLabelOutput2;
		private System.Windows.Forms.LinkLabel linkLabelOutput3;
		private System.Windows.Forms.LinkLabel linkLabelOutput4;
		private System.Windows.Forms.Label labelHdrOutputName;

		/// <summary>
		/// Releases the designer container and then the base control; the preview objects are
		/// handled by OnClose, not here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The 71 x 71 buttons sit 69 pixels apart in columns starting at x 154
		/// and 71 pixels apart in rows starting at y 63, and each button and name link has a Tag of
		/// "1" to "4" giving its channel row, which every click handler reads. Header label texts
		/// are string ids passed through the localisation extender.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnInputMix1 = new AlriVex.Controls.DspButtonControl();
			this.btnCrossover1 = new AlriVex.Controls.DspButtonControl();
			this.btnFilter1 = new AlriVex.Controls.DspButtonControl();
			this.btnDelay1 = new AlriVex.Controls.DspButtonControl();
			this.btnDrc1 = new AlriVex.Controls.DspButtonControl();
			this.btnOutput1 = new AlriVex.Controls.DspButtonControl();
			this.btnOutput2 = new AlriVex.Controls.DspButtonControl();
			this.btnDrc2 = new AlriVex.Controls.DspButtonControl();
			this.btnDelay2 = new AlriVex.Controls.DspButtonControl();
			this.btnFilter2 = new AlriVex.Controls.DspButtonControl();
			this.btnCrossover2 = new AlriVex.Controls.DspButtonControl();
			this.btnInputMix2 = new AlriVex.Controls.DspButtonControl();
			this.btnOutput3 = new AlriVex.Controls.DspButtonControl();
			this.btnDrc3 = new AlriVex.Controls.DspButtonControl();
			this.btnDelay3 = new AlriVex.Controls.DspButtonControl();
			this.btnFilter3 = new AlriVex.Controls.DspButtonControl();
			this.btnCrossover3 = new AlriVex.Controls.DspButtonControl();
			this.btnInputMix3 = new AlriVex.Controls.DspButtonControl();
			this.btnOutput4 = new AlriVex.Controls.DspButtonControl();
			this.btnDrc4 = new AlriVex.Controls.DspButtonControl();
			this.btnDelay4 = new AlriVex.Controls.DspButtonControl();
			this.btnFilter4 = new AlriVex.Controls.DspButtonControl();
			this.btnCrossover4 = new AlriVex.Controls.DspButtonControl();
			this.btnInputMix4 = new AlriVex.Controls.DspButtonControl();
			this.labelHdrInputMix = new System.Windows.Forms.Label();
			this.labelHdrCrossovers = new System.Windows.Forms.Label();
			this.labelHdrFilters = new System.Windows.Forms.Label();
			this.labelHdrDelay = new System.Windows.Forms.Label();
			this.labelHdrDrc = new System.Windows.Forms.Label();
			this.labelHdrOutput = new System.Windows.Forms.Label();
			this.linkLabelInput1 = new System.Windows.Forms.LinkLabel();
			this.linkLabelInput2 = new System.Windows.Forms.LinkLabel();
			this.linkLabelInput3 = new System.Windows.Forms.LinkLabel();
			this.linkLabelInput4 = new System.Windows.Forms.LinkLabel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.labelHdrInputName = new System.Windows.Forms.Label();
			this.linkLabelOutput1 = new System.Windows.Forms.LinkLabel();
			this.linkLabelOutput2 = new System.Windows.Forms.LinkLabel();
			this.linkLabelOutput3 = new System.Windows.Forms.LinkLabel();
			this.linkLabelOutput4 = new System.Windows.Forms.LinkLabel();
			this.labelHdrOutputName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _ignorePacketControl
			// 
			this._ignorePacketControl.Location = new System.Drawing.Point(88, 134);
			// 
			// btnInputMix1
			// 
			this.btnInputMix1.BackColor = System.Drawing.Color.Transparent;
			this.btnInputMix1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.InputMix;
			this.btnInputMix1.IsHoverEnabled = true;
			this.btnInputMix1.IsSelected = false;
			this.btnInputMix1.Location = new System.Drawing.Point(154, 63);
			this.btnInputMix1.Name = "btnInputMix1";
			this.btnInputMix1.Size = new System.Drawing.Size(71, 71);
			this.btnInputMix1.TabIndex = 2;
			this.btnInputMix1.Tag = "1";
			// 
			// btnCrossover1
			// 
			this.btnCrossover1.BackColor = System.Drawing.Color.Transparent;
			this.btnCrossover1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Crossover;
			this.btnCrossover1.IsHoverEnabled = true;
			this.btnCrossover1.IsSelected = false;
			this.btnCrossover1.Location = new System.Drawing.Point(223, 63);
			this.btnCrossover1.Name = "btnCrossover1";
			this.btnCrossover1.Size = new System.Drawing.Size(71, 71);
			this.btnCrossover1.TabIndex = 5;
			this.btnCrossover1.Tag = "1";
			// 
			// btnFilter1
			// 
			this.btnFilter1.BackColor = System.Drawing.Color.Transparent;
			this.btnFilter1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Filter;
			this.btnFilter1.IsHoverEnabled = true;
			this.btnFilter1.IsSelected = false;
			this.btnFilter1.Location = new System.Drawing.Point(292, 63);
			this.btnFilter1.Name = "btnFilter1";
			this.btnFilter1.Size = new System.Drawing.Size(71, 71);
			this.btnFilter1.TabIndex = 6;
			this.btnFilter1.Tag = "1";
			// 
			// btnDelay1
			// 
			this.btnDelay1.BackColor = System.Drawing.Color.Transparent;
			this.btnDelay1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Delay;
			this.btnDelay1.IsHoverEnabled = true;
			this.btnDelay1.IsSelected = false;
			this.btnDelay1.Location = new System.Drawing.Point(361, 63);
			this.btnDelay1.Name = "btnDelay1";
			this.btnDelay1.Size = new System.Drawing.Size(71, 71);
			this.btnDelay1.TabIndex = 7;
			this.btnDelay1.Tag = "1";
			// 
			// btnDrc1
			// 
			this.btnDrc1.BackColor = System.Drawing.Color.Transparent;
			this.btnDrc1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Dynamics;
			this.btnDrc1.IsHoverEnabled = true;
			this.btnDrc1.IsSelected = false;
			this.btnDrc1.Location = new System.Drawing.Point(430, 63);
			this.btnDrc1.Name = "btnDrc1";
			this.btnDrc1.Size = new System.Drawing.Size(71, 71);
			this.btnDrc1.TabIndex = 8;
			this.btnDrc1.Tag = "1";
			// 
			// btnOutput1
			// 
			this.btnOutput1.BackColor = System.Drawing.Color.Transparent;
			this.btnOutput1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Output;
			this.btnOutput1.IsHoverEnabled = true;
			this.btnOutput1.IsSelected = false;
			this.btnOutput1.Location = new System.Drawing.Point(499, 63);
			this.btnOutput1.Name = "btnOutput1";
			this.btnOutput1.Size = new System.Drawing.Size(71, 71);
			this.btnOutput1.TabIndex = 9;
			this.btnOutput1.Tag = "1";
			// 
			// btnOutput2
			// 
			this.btnOutput2.BackColor = System.Drawing.Color.Transparent;
			this.btnOutput2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Output;
			this.btnOutput2.IsHoverEnabled = true;
			this.btnOutput2.IsSelected = false;
			this.btnOutput2.Location = new System.Drawing.Point(499, 134);
			this.btnOutput2.Name = "btnOutput2";
			this.btnOutput2.Size = new System.Drawing.Size(71, 71);
			this.btnOutput2.TabIndex = 18;
			this.btnOutput2.Tag = "2";
			// 
			// btnDrc2
			// 
			this.btnDrc2.BackColor = System.Drawing.Color.Transparent;
			this.btnDrc2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Dynamics;
			this.btnDrc2.IsHoverEnabled = true;
			this.btnDrc2.IsSelected = false;
			this.btnDrc2.Location = new System.Drawing.Point(430, 134);
			this.btnDrc2.Name = "btnDrc2";
			this.btnDrc2.Size = new System.Drawing.Size(71, 71);
			this.btnDrc2.TabIndex = 17;
			this.btnDrc2.Tag = "2";
			// 
			// btnDelay2
			// 
			this.btnDelay2.BackColor = System.Drawing.Color.Transparent;
			this.btnDelay2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Delay;
			this.btnDelay2.IsHoverEnabled = true;
			this.btnDelay2.IsSelected = false;
			this.btnDelay2.Location = new System.Drawing.Point(361, 134);
			this.btnDelay2.Name = "btnDelay2";
			this.btnDelay2.Size = new System.Drawing.Size(71, 71);
			this.btnDelay2.TabIndex = 16;
			this.btnDelay2.Tag = "2";
			// 
			// btnFilter2
			// 
			this.btnFilter2.BackColor = System.Drawing.Color.Transparent;
			this.btnFilter2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Filter;
			this.btnFilter2.IsHoverEnabled = true;
			this.btnFilter2.IsSelected = false;
			this.btnFilter2.Location = new System.Drawing.Point(292, 134);
			this.btnFilter2.Name = "btnFilter2";
			this.btnFilter2.Size = new System.Drawing.Size(71, 71);
			this.btnFilter2.TabIndex = 15;
			this.btnFilter2.Tag = "2";
			// 
			// btnCrossover2
			// 
			this.btnCrossover2.BackColor = System.Drawing.Color.Transparent;
			this.btnCrossover2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Crossover;
			this.btnCrossover2.IsHoverEnabled = true;
			this.btnCrossover2.IsSelected = false;
			this.btnCrossover2.Location = new System.Drawing.Point(223, 134);
			this.btnCrossover2.Name = "btnCrossover2";
			this.btnCrossover2.Size = new System.Drawing.Size(71, 71);
			this.btnCrossover2.TabIndex = 14;
			this.btnCrossover2.Tag = "2";
			// 
			// btnInputMix2
			// 
			this.btnInputMix2.BackColor = System.Drawing.Color.Transparent;
			this.btnInputMix2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.InputMix;
			this.btnInputMix2.IsHoverEnabled = true;
			this.btnInputMix2.IsSelected = false;
			this.btnInputMix2.Location = new System.Drawing.Point(154, 134);
			this.btnInputMix2.Name = "btnInputMix2";
			this.btnInputMix2.Size = new System.Drawing.Size(71, 71);
			this.btnInputMix2.TabIndex = 11;
			this.btnInputMix2.Tag = "2";
			// 
			// btnOutput3
			// 
			this.btnOutput3.BackColor = System.Drawing.Color.Transparent;
			this.btnOutput3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Output;
			this.btnOutput3.IsHoverEnabled = true;
			this.btnOutput3.IsSelected = false;
			this.btnOutput3.Location = new System.Drawing.Point(499, 205);
			this.btnOutput3.Name = "btnOutput3";
			this.btnOutput3.Size = new System.Drawing.Size(71, 71);
			this.btnOutput3.TabIndex = 27;
			this.btnOutput3.Tag = "3";
			// 
			// btnDrc3
			// 
			this.btnDrc3.BackColor = System.Drawing.Color.Transparent;
			this.btnDrc3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Dynamics;
			this.btnDrc3.IsHoverEnabled = true;
			this.btnDrc3.IsSelected = false;
			this.btnDrc3.Location = new System.Drawing.Point(430, 205);
			this.btnDrc3.Name = "btnDrc3";
			this.btnDrc3.Size = new System.Drawing.Size(71, 71);
			this.btnDrc3.TabIndex = 26;
			this.btnDrc3.Tag = "3";
			// 
			// btnDelay3
			// 
			this.btnDelay3.BackColor = System.Drawing.Color.Transparent;
			this.btnDelay3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Delay;
			this.btnDelay3.IsHoverEnabled = true;
			this.btnDelay3.IsSelected = false;
			this.btnDelay3.Location = new System.Drawing.Point(361, 205);
			this.btnDelay3.Name = "btnDelay3";
			this.btnDelay3.Size = new System.Drawing.Size(71, 71);
			this.btnDelay3.TabIndex = 25;
			this.btnDelay3.Tag = "3";
			// 
			// btnFilter3
			// 
			this.btnFilter3.BackColor = System.Drawing.Color.Transparent;
			this.btnFilter3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Filter;
			this.btnFilter3.IsHoverEnabled = true;
			this.btnFilter3.IsSelected = false;
			this.btnFilter3.Location = new System.Drawing.Point(292, 205);
			this.btnFilter3.Name = "btnFilter3";
			this.btnFilter3.Size = new System.Drawing.Size(71, 71);
			this.btnFilter3.TabIndex = 24;
			this.btnFilter3.Tag = "3";
			// 
			// btnCrossover3
			// 
			this.btnCrossover3.BackColor = System.Drawing.Color.Transparent;
			this.btnCrossover3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Crossover;
			this.btnCrossover3.IsHoverEnabled = true;
			this.btnCrossover3.IsSelected = false;
			this.btnCrossover3.Location = new System.Drawing.Point(223, 205);
			this.btnCrossover3.Name = "btnCrossover3";
			this.btnCrossover3.Size = new System.Drawing.Size(71, 71);
			this.btnCrossover3.TabIndex = 23;
			this.btnCrossover3.Tag = "3";
			// 
			// btnInputMix3
			// 
			this.btnInputMix3.BackColor = System.Drawing.Color.Transparent;
			this.btnInputMix3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.InputMix;
			this.btnInputMix3.IsHoverEnabled = true;
			this.btnInputMix3.IsSelected = false;
			this.btnInputMix3.Location = new System.Drawing.Point(154, 205);
			this.btnInputMix3.Name = "btnInputMix3";
			this.btnInputMix3.Size = new System.Drawing.Size(71, 71);
			this.btnInputMix3.TabIndex = 20;
			this.btnInputMix3.Tag = "3";
			// 
			// btnOutput4
			// 
			this.btnOutput4.BackColor = System.Drawing.Color.Transparent;
			this.btnOutput4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Output;
			this.btnOutput4.IsHoverEnabled = true;
			this.btnOutput4.IsSelected = false;
			this.btnOutput4.Location = new System.Drawing.Point(499, 276);
			this.btnOutput4.Name = "btnOutput4";
			this.btnOutput4.Size = new System.Drawing.Size(71, 71);
			this.btnOutput4.TabIndex = 36;
			this.btnOutput4.Tag = "4";
			// 
			// btnDrc4
			// 
			this.btnDrc4.BackColor = System.Drawing.Color.Transparent;
			this.btnDrc4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Dynamics;
			this.btnDrc4.IsHoverEnabled = true;
			this.btnDrc4.IsSelected = false;
			this.btnDrc4.Location = new System.Drawing.Point(430, 276);
			this.btnDrc4.Name = "btnDrc4";
			this.btnDrc4.Size = new System.Drawing.Size(71, 71);
			this.btnDrc4.TabIndex = 35;
			this.btnDrc4.Tag = "4";
			// 
			// btnDelay4
			// 
			this.btnDelay4.BackColor = System.Drawing.Color.Transparent;
			this.btnDelay4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Delay;
			this.btnDelay4.IsHoverEnabled = true;
			this.btnDelay4.IsSelected = false;
			this.btnDelay4.Location = new System.Drawing.Point(361, 276);
			this.btnDelay4.Name = "btnDelay4";
			this.btnDelay4.Size = new System.Drawing.Size(71, 71);
			this.btnDelay4.TabIndex = 34;
			this.btnDelay4.Tag = "4";
			// 
			// btnFilter4
			// 
			this.btnFilter4.BackColor = System.Drawing.Color.Transparent;
			this.btnFilter4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Filter;
			this.btnFilter4.IsHoverEnabled = true;
			this.btnFilter4.IsSelected = false;
			this.btnFilter4.Location = new System.Drawing.Point(292, 276);
			this.btnFilter4.Name = "btnFilter4";
			this.btnFilter4.Size = new System.Drawing.Size(71, 71);
			this.btnFilter4.TabIndex = 33;
			this.btnFilter4.Tag = "4";
			// 
			// btnCrossover4
			// 
			this.btnCrossover4.BackColor = System.Drawing.Color.Transparent;
			this.btnCrossover4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Crossover;
			this.btnCrossover4.IsHoverEnabled = true;
			this.btnCrossover4.IsSelected = false;
			this.btnCrossover4.Location = new System.Drawing.Point(223, 276);
			this.btnCrossover4.Name = "btnCrossover4";
			this.btnCrossover4.Size = new System.Drawing.Size(71, 71);
			this.btnCrossover4.TabIndex = 32;
			this.btnCrossover4.Tag = "4";
			// 
			// btnInputMix4
			// 
			this.btnInputMix4.BackColor = System.Drawing.Color.Transparent;
			this.btnInputMix4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.InputMix;
			this.btnInputMix4.IsHoverEnabled = true;
			this.btnInputMix4.IsSelected = false;
			this.btnInputMix4.Location = new System.Drawing.Point(154, 276);
			this.btnInputMix4.Name = "btnInputMix4";
			this.btnInputMix4.Size = new System.Drawing.Size(71, 71);
			this.btnInputMix4.TabIndex = 29;
			this.btnInputMix4.Tag = "4";
			// 
			// labelHdrInputMix
			// 
			this.labelHdrInputMix.AutoEllipsis = true;
			this.labelHdrInputMix.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrInputMix.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrInputMix.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrInputMix, "");
			this.labelHdrInputMix.Location = new System.Drawing.Point(155, 35);
			this.labelHdrInputMix.Name = "labelHdrInputMix";
			this.labelHdrInputMix.Size = new System.Drawing.Size(68, 25);
			this.labelHdrInputMix.TabIndex = 64;
			this.labelHdrInputMix.Text = "IdDspMix";
			this.labelHdrInputMix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelHdrCrossovers
			// 
			this.labelHdrCrossovers.AutoEllipsis = true;
			this.labelHdrCrossovers.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrCrossovers.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrCrossovers.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrCrossovers, "");
			this.labelHdrCrossovers.Location = new System.Drawing.Point(224, 35);
			this.labelHdrCrossovers.Name = "labelHdrCrossovers";
			this.labelHdrCrossovers.Size = new System.Drawing.Size(68, 25);
			this.labelHdrCrossovers.TabIndex = 67;
			this.labelHdrCrossovers.Text = "IdDspXOver";
			this.labelHdrCrossovers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelHdrFilters
			// 
			this.labelHdrFilters.AutoEllipsis = true;
			this.labelHdrFilters.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrFilters.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrFilters.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrFilters, "");
			this.labelHdrFilters.Location = new System.Drawing.Point(293, 35);
			this.labelHdrFilters.Name = "labelHdrFilters";
			this.labelHdrFilters.Size = new System.Drawing.Size(68, 25);
			this.labelHdrFilters.TabIndex = 68;
			this.labelHdrFilters.Text = "IdDspEq";
			this.labelHdrFilters.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelHdrDelay
			// 
			this.labelHdrDelay.AutoEllipsis = true;
			this.labelHdrDelay.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrDelay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrDelay.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrDelay, "");
			this.labelHdrDelay.Location = new System.Drawing.Point(362, 35);
			this.labelHdrDelay.Name = "labelHdrDelay";
			this.labelHdrDelay.Size = new System.Drawing.Size(68, 25);
			this.labelHdrDelay.TabIndex = 69;
			this.labelHdrDelay.Text = "IdDspDelay";
			this.labelHdrDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelHdrDrc
			// 
			this.labelHdrDrc.AutoEllipsis = true;
			this.labelHdrDrc.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrDrc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrDrc.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrDrc, "");
			this.labelHdrDrc.Location = new System.Drawing.Point(431, 35);
			this.labelHdrDrc.Name = "labelHdrDrc";
			this.labelHdrDrc.Size = new System.Drawing.Size(68, 25);
			this.labelHdrDrc.TabIndex = 70;
			this.labelHdrDrc.Text = "IdDspDrc";
			this.labelHdrDrc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelHdrOutput
			// 
			this.labelHdrOutput.AutoEllipsis = true;
			this.labelHdrOutput.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrOutput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrOutput.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrOutput, "");
			this.labelHdrOutput.Location = new System.Drawing.Point(500, 35);
			this.labelHdrOutput.Name = "labelHdrOutput";
			this.labelHdrOutput.Size = new System.Drawing.Size(68, 25);
			this.labelHdrOutput.TabIndex = 71;
			this.labelHdrOutput.Text = "IdDspOutput";
			this.labelHdrOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// linkLabelInput1
			// 
			this.linkLabelInput1.ActiveLinkColor = System.Drawing.Color.Silver;
			this.linkLabelInput1.AutoEllipsis = true;
			this.linkLabelInput1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.linkLabelInput1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.linkLabelInput1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabelInput1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.linkLabelInput1.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.linkLabelInput1, "");
			this.linkLabelInput1.Location = new System.Drawing.Point(46, 74);
			this.linkLabelInput1.Name = "linkLabelInput1";
			this.linkLabelInput1.Size = new System.Drawing.Size(100, 50);
			this.linkLabelInput1.TabIndex = 72;
			this.linkLabelInput1.TabStop = true;
			this.linkLabelInput1.Tag = "1";
			this.linkLabelInput1.Text = "Input 1";
			this.linkLabelInput1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// linkLabelInput2
			// 
			this.linkLabelInput2.ActiveLinkColor = System.Drawing.Color.Silver;
			this.linkLabelInput2.AutoEllipsis = true;
			this.linkLabelInput2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.linkLabelInput2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.linkLabelInput2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabelInput2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.linkLabelInput2.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.linkLabelInput2, "");
			this.linkLabelInput2.Location = new System.Drawing.Point(46, 145);
			this.linkLabelInput2.Name = "linkLabelInput2";
			this.linkLabelInput2.Size = new System.Drawing.Size(100, 50);
			this.linkLabelInput2.TabIndex = 73;
			this.linkLabelInput2.TabStop = true;
			this.linkLabelInput2.Tag = "2";
			this.linkLabelInput2.Text = "Input 2";
			this.linkLabelInput2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// linkLabelInput3
			// 
			this.linkLabelInput3.ActiveLinkColor = System.Drawing.Color.Silver;
			this.linkLabelInput3.AutoEllipsis = true;
			this.linkLabelInput3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.linkLabelInput3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.linkLabelInput3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabelInput3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.linkLabelInput3.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.linkLabelInput3, "");
			this.linkLabelInput3.Location = new System.Drawing.Point(46, 216);
			this.linkLabelInput3.Name = "linkLabelInput3";
			this.linkLabelInput3.Size = new System.Drawing.Size(100, 50);
			this.linkLabelInput3.TabIndex = 74;
			this.linkLabelInput3.TabStop = true;
			this.linkLabelInput3.Tag = "3";
			this.linkLabelInput3.Text = "Input 3";
			this.linkLabelInput3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// linkLabelInput4
			// 
			this.linkLabelInput4.ActiveLinkColor = System.Drawing.Color.Silver;
			this.linkLabelInput4.AutoEllipsis = true;
			this.linkLabelInput4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.linkLabelInput4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.linkLabelInput4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabelInput4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.linkLabelInput4.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.linkLabelInput4, "");
			this.linkLabelInput4.Location = new System.Drawing.Point(46, 287);
			this.linkLabelInput4.Name = "linkLabelInput4";
			this.linkLabelInput4.Size = new System.Drawing.Size(100, 50);
			this.linkLabelInput4.TabIndex = 75;
			this.linkLabelInput4.TabStop = true;
			this.linkLabelInput4.Tag = "4";
			this.linkLabelInput4.Text = "Input 4";
			this.linkLabelInput4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.Transparent;
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Location = new System.Drawing.Point(157, 454);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(625, 1);
			this.panel5.TabIndex = 88;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.Transparent;
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Location = new System.Drawing.Point(157, 524);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(625, 1);
			this.panel6.TabIndex = 89;
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.Transparent;
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel7.Location = new System.Drawing.Point(157, 596);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(625, 1);
			this.panel7.TabIndex = 90;
			// 
			// labelHdrInputName
			// 
			this.labelHdrInputName.AutoEllipsis = true;
			this.labelHdrInputName.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrInputName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrInputName.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrInputName, "");
			this.labelHdrInputName.Location = new System.Drawing.Point(41, 35);
			this.labelHdrInputName.Name = "labelHdrInputName";
			this.labelHdrInputName.Size = new System.Drawing.Size(110, 25);
			this.labelHdrInputName.TabIndex = 91;
			this.labelHdrInputName.Text = "IdDspInputName";
			this.labelHdrInputName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// linkLabelOutput1
			// 
			this.linkLabelOutput1.ActiveLinkColor = System.Drawing.Color.Silver;
			this.linkLabelOutput1.AutoEllipsis = true;
			this.linkLabelOutput1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.linkLabelOutput1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.linkLabelOutput1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabelOutput1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.linkLabelOutput1.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.linkLabelOutput1, "");
			this.linkLabelOutput1.Location = new System.Drawing.Point(578, 74);
			this.linkLabelOutput1.Name = "linkLabelOutput1";
			this.linkLabelOutput1.Size = new System.Drawing.Size(100, 50);
			this.linkLabelOutput1.TabIndex = 92;
			this.linkLabelOutput1.TabStop = true;
			this.linkLabelOutput1.Tag = "1";
			this.linkLabelOutput1.Text = "IdOutput1";
			this.linkLabelOutput1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// linkLabelOutput2
			// 
			this.linkLabelOutput2.ActiveLinkColor = System.Drawing.Color.Silver;
			this.linkLabelOutput2.AutoEllipsis = true;
			this.linkLabelOutput2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.linkLabelOutput2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.linkLabelOutput2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabelOutput2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.linkLabelOutput2.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.linkLabelOutput2, "");
			this.linkLabelOutput2.Location = new System.Drawing.Point(578, 145);
			this.linkLabelOutput2.Name = "linkLabelOutput2";
			this.linkLabelOutput2.Size = new System.Drawing.Size(100, 50);
			this.linkLabelOutput2.TabIndex = 93;
			this.linkLabelOutput2.TabStop = true;
			this.linkLabelOutput2.Tag = "2";
			this.linkLabelOutput2.Text = "IdOutput2";
			this.linkLabelOutput2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// linkLabelOutput3
			// 
			this.linkLabelOutput3.ActiveLinkColor = System.Drawing.Color.Silver;
			this.linkLabelOutput3.AutoEllipsis = true;
			this.linkLabelOutput3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.linkLabelOutput3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.linkLabelOutput3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabelOutput3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.linkLabelOutput3.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.linkLabelOutput3, "");
			this.linkLabelOutput3.Location = new System.Drawing.Point(578, 216);
			this.linkLabelOutput3.Name = "linkLabelOutput3";
			this.linkLabelOutput3.Size = new System.Drawing.Size(100, 50);
			this.linkLabelOutput3.TabIndex = 94;
			this.linkLabelOutput3.TabStop = true;
			this.linkLabelOutput3.Tag = "3";
			this.linkLabelOutput3.Text = "IdOutput3";
			this.linkLabelOutput3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// linkLabelOutput4
			// 
			this.linkLabelOutput4.ActiveLinkColor = System.Drawing.Color.Silver;
			this.linkLabelOutput4.AutoEllipsis = true;
			this.linkLabelOutput4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
			this.linkLabelOutput4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.linkLabelOutput4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.linkLabelOutput4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.linkLabelOutput4.LinkColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.linkLabelOutput4, "");
			this.linkLabelOutput4.Location = new System.Drawing.Point(578, 287);
			this.linkLabelOutput4.Name = "linkLabelOutput4";
			this.linkLabelOutput4.Size = new System.Drawing.Size(100, 50);
			this.linkLabelOutput4.TabIndex = 95;
			this.linkLabelOutput4.TabStop = true;
			this.linkLabelOutput4.Tag = "4";
			this.linkLabelOutput4.Text = "IdOutput4";
			this.linkLabelOutput4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelHdrOutputName
			// 
			this.labelHdrOutputName.AutoEllipsis = true;
			this.labelHdrOutputName.BackColor = System.Drawing.Color.Transparent;
			this.labelHdrOutputName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHdrOutputName.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelHdrOutputName, "");
			this.labelHdrOutputName.Location = new System.Drawing.Point(572, 35);
			this.labelHdrOutputName.Name = "labelHdrOutputName";
			this.labelHdrOutputName.Size = new System.Drawing.Size(110, 25);
			this.labelHdrOutputName.TabIndex = 96;
			this.labelHdrOutputName.Text = "IdDspOutputName";
			this.labelHdrOutputName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DSPControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::SolteTo.Properties.Resources.ImgAmpDspNew;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.labelHdrOutputName);
			this.Controls.Add(this.linkLabelOutput4);
			this.Controls.Add(this.linkLabelOutput3);
			this.Controls.Add(this.linkLabelOutput2);
			this.Controls.Add(this.linkLabelOutput1);
			this.Controls.Add(this.labelHdrInputName);
			this.Controls.Add(this.btnInputMix2);
			this.Controls.Add(this.linkLabelInput4);
			this.Controls.Add(this.linkLabelInput3);
			this.Controls.Add(this.linkLabelInput2);
			this.Controls.Add(this.linkLabelInput1);
			this.Controls.Add(this.labelHdrOutput);
			this.Controls.Add(this.labelHdrDrc);
			this.Controls.Add(this.labelHdrDelay);
			this.Controls.Add(this.labelHdrFilters);
			this.Controls.Add(this.labelHdrCrossovers);
			this.Controls.Add(this.labelHdrInputMix);
			this.Controls.Add(this.btnOutput4);
			this.Controls.Add(this.btnDrc4);
			this.Controls.Add(this.btnDelay4);
			this.Controls.Add(this.btnFilter4);
			this.Controls.Add(this.btnCrossover4);
			this.Controls.Add(this.btnInputMix4);
			this.Controls.Add(this.btnOutput3);
			this.Controls.Add(this.btnDrc3);
			this.Controls.Add(this.btnDelay3);
			this.Controls.Add(this.btnFilter3);
			this.Controls.Add(this.btnCrossover3);
			this.Controls.Add(this.btnInputMix3);
			this.Controls.Add(this.btnOutput2);
			this.Controls.Add(this.btnDrc2);
			this.Controls.Add(this.btnDelay2);
			this.Controls.Add(this.btnFilter2);
			this.Controls.Add(this.btnCrossover2);
			this.Controls.Add(this.btnOutput1);
			this.Controls.Add(this.btnDrc1);
			this.Controls.Add(this.btnDelay1);
			this.Controls.Add(this.btnFilter1);
			this.Controls.Add(this.btnCrossover1);
			this.Controls.Add(this.btnInputMix1);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.panel7);
			this.Name = "DSPControl";
			this.Size = new System.Drawing.Size(725, 378);
			this.Controls.SetChildIndex(this.panel7, 0);
			this.Controls.SetChildIndex(this.panel6, 0);
			this.Controls.SetChildIndex(this.panel5, 0);
			this.Controls.SetChildIndex(this.btnInputMix1, 0);
			this.Controls.SetChildIndex(this.btnCrossover1, 0);
			this.Controls.SetChildIndex(this.btnFilter1, 0);
			this.Controls.SetChildIndex(this.btnDelay1, 0);
			this.Controls.SetChildIndex(this.btnDrc1, 0);
			this.Controls.SetChildIndex(this.btnOutput1, 0);
			this.Controls.SetChildIndex(this.btnCrossover2, 0);
			this.Controls.SetChildIndex(this.btnFilter2, 0);
			this.Controls.SetChildIndex(this.btnDelay2, 0);
			this.Controls.SetChildIndex(this.btnDrc2, 0);
			this.Controls.SetChildIndex(this.btnOutput2, 0);
			this.Controls.SetChildIndex(this.btnInputMix3, 0);
			this.Controls.SetChildIndex(this.btnCrossover3, 0);
			this.Controls.SetChildIndex(this.btnFilter3, 0);
			this.Controls.SetChildIndex(this.btnDelay3, 0);
			this.Controls.SetChildIndex(this.btnDrc3, 0);
			this.Controls.SetChildIndex(this.btnOutput3, 0);
			this.Controls.SetChildIndex(this.btnInputMix4, 0);
			this.Controls.SetChildIndex(this.btnCrossover4, 0);
			this.Controls.SetChildIndex(this.btnFilter4, 0);
			this.Controls.SetChildIndex(this.btnDelay4, 0);
			this.Controls.SetChildIndex(this.btnDrc4, 0);
			this.Controls.SetChildIndex(this.btnOutput4, 0);
			this.Controls.SetChildIndex(this.labelHdrInputMix, 0);
			this.Controls.SetChildIndex(this.labelHdrCrossovers, 0);
			this.Controls.SetChildIndex(this.labelHdrFilters, 0);
			this.Controls.SetChildIndex(this.labelHdrDelay, 0);
			this.Controls.SetChildIndex(this.labelHdrDrc, 0);
			this.Controls.SetChildIndex(this.labelHdrOutput, 0);
			this.Controls.SetChildIndex(this.linkLabelInput1, 0);
			this.Controls.SetChildIndex(this.linkLabelInput2, 0);
			this.Controls.SetChildIndex(this.linkLabelInput3, 0);
			this.Controls.SetChildIndex(this.linkLabelInput4, 0);
			this.Controls.SetChildIndex(this.btnInputMix2, 0);
			this.Controls.SetChildIndex(this.labelHdrInputName, 0);
			this.Controls.SetChildIndex(this.linkLabelOutput1, 0);
			this.Controls.SetChildIndex(this.linkLabelOutput2, 0);
			this.Controls.SetChildIndex(this.linkLabelOutput3, 0);
			this.Controls.SetChildIndex(this.linkLabelOutput4, 0);
			this.Controls.SetChildIndex(this.labelHdrOutputName, 0);
			this.Controls.SetChildIndex(this._ignorePacketControl, 0);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
