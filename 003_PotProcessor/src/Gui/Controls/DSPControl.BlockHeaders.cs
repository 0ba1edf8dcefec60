/*
 * Builds the preview pop-ups for the DSP block headers and block buttons, and copies channel names
 * from the configuration document into the link labels. A header mouse-down renders one shared
 * preview control once per channel: it runs the channel's click handler, refreshes the control,
 * snapshots it to a bitmap and closes it, then shows all eight bitmaps with channel-name captions.
 * A hover on a single block button runs that block's click handler against a chosen preview
 * control and shows the control live instead of a bitmap. Every preview path sets _tempCtrlStore
 * before calling the click handler and keeps _tempClickBlock raised for as long as those handlers
 * run. OnUpdate refreshes the base control first, then feeds each name object and live-preset
 * object to ApplyUpdate, which sets the matching label while DisableEventsFlag is raised.
 */
using System;
using System.Collections.Generic;
using AlriVex.Controls;
using System.Drawing;
using System.Windows.Forms;
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Gui.Localisation;
using PotProcessor.Device;
using SolteTo.Device.GlobalObj;
using SolteTo.Gui.Controls;

namespace PotProcessor.Gui.Controls
{
    public partial class DSPControl
    {
        /// <summary>
        /// Builds the eight-channel preview for the output filter blocks, one bitmap per channel in
        /// channel order 1 to 8. Each pass leaves the shared preview control set up for one
        /// channel, so the picture must be captured before the next pass changes it.
        /// </summary>
        private void OnHdrFiltersMouseDown(object sender, EventArgs e)
        {
            var imgs = new List<Bitmap>();
            Cursor = Cursors.WaitCursor;
            // Raised before any click handler runs and lowered only after the eighth render, so
            // every OnFiltersClicked call in the loop sees it set.
            _tempClickBlock = true;

            // The loop reuses this one control for all eight channels because nothing inside the
            // loop reassigns _tempCtrlStore.
            _tempCtrlStore = ControlRenderSet.FilterRender7Control;

            int i;
            DspButtonControl temp;

            // The switch maps loop index 0 to 7 onto btnFilter1 to btnFilter8, so image index n
            // belongs to channel n+1 and lines up with caption index n below.
            for (i = 0; i < 8; i++)
            {
                temp = null;
                switch (i)
                {
                    case 0: temp = btnFilter1; break;
                    case 1: temp = btnFilter2; break;
                    case 2: temp = btnFilter3; break;
                    case 3: temp = btnFilter4; break;
                    case 4: temp = btnFilter5; break;
                    case 5: temp = btnFilter6; break;
                    case 6: temp = btnFilter7; break;
                    case 7: temp = btnFilter8; break;
                }

                // The channel's button is passed as the sender, so the handler acts exactly as if
                // that button had been clicked while the flag is raised.
                OnFiltersClicked(temp, e);

                // OnInitialUpdate runs before OnUpdate on every pass, so each channel's picture
                // comes from a control that was set up afresh and then refreshed.
                _tempCtrlStore.OnInitialUpdate();
                _tempCtrlStore.OnUpdate();

                // Create bitmap of the control and add to imgs
                var img = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
                // The bitmap takes the control's Width and Height after the refresh, so a control
                // that refreshes to a new size produces a snapshot of matching size. The Bitmap
                // constructor throws if either size is zero.
                _tempCtrlStore.DrawToBitmap(img, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
                // Closed only after the snapshot is taken, because the bitmap already holds the
                // picture; the next pass sets the control up again.
                _tempCtrlStore.OnClose(null);
                imgs.Add(img);
            }

            _tempClickBlock = false;

            // Captions must follow the same order as imgs: caption n names output channel n+1,
            // matching the button used for image n.
            var captions = new List<String>();
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan1.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan2.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan3.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan4.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan5.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan6.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan7.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan8.NameString);
            // The pop-up gets the header as its sender together with the eight snapshots and eight
            // captions.
            ShowMultiPreviewBox(sender, imgs, captions);
        }

        /// <summary>
        /// Hover preview for a single output filter button, shown as the live control rather than a
        /// bitmap.
        /// </summary>
        private void OnFiltersHover(object sender, EventArgs e)
        {
            // Chosen before the click handler runs, so the handler works with the seven-band
            // filter preview control that ShowPreviewBox then displays.
            _tempCtrlStore = ControlRenderSet.FilterRender7Control;
            _tempClickBlock = true;
            OnFiltersClicked(sender, e);
            _tempClickBlock = false;

            // Shows the control in whatever state the click handler left it in.
            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// Same render-and-snapshot sequence as the filter header, but for the eight output delay
        /// blocks on the delay preview control.
        /// </summary>
        private void OnHdrDelayMouseDown(object sender, EventArgs e)
        {
            var imgs = new List<Bitmap>();
            Cursor = Cursors.WaitCursor;
            _tempClickBlock = true;

            _tempCtrlStore = ControlRenderSet.DelayRenderControl;

            int i;
            DspButtonControl temp;

            for (i = 0; i < 8; i++)
            {
                temp = null;
                switch (i)
                {
                    case 0: temp = btnDelay1; break;
                    case 1: temp = btnDelay2; break;
                    case 2: temp = btnDelay3; break;
                    case 3: temp = btnDelay4; break;
                    case 4: temp = btnDelay5; break;
                    case 5: temp = btnDelay6; break;
                    case 6: temp = btnDelay7; break;
                    case 7: temp = btnDelay8; break;
                }

                // btnDelay1 to btnDelay8 are clicked in order, so image n is output channel n+1.
                OnDelayClicked(temp, e);

                _tempCtrlStore.OnInitialUpdate();
                _tempCtrlStore.OnUpdate();

                // Create bitmap of the control and add to imgs
                var img = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
                _tempCtrlStore.DrawToBitmap(img, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
                _tempCtrlStore.OnClose(null);
                imgs.Add(img);
            }

            // Lowered only after all eight delay handlers have run.
            _tempClickBlock = false;

            // Delay blocks are captioned with the output channel names, in the same order as the
            // buttons above.
            var captions = new List<String>();
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan1.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan2.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan3.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan4.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan5.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan6.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan7.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan8.NameString);
            ShowMultiPreviewBox(sender, imgs, captions);
        }

        /// <summary>
        /// Single delay block hover; the delay preview control is set before OnDelayClicked runs.
        /// </summary>
        private void OnDelayHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.DelayRenderControl;
            _tempClickBlock = true;
            OnDelayClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// Renders the eight output DRC blocks through one DRC preview control and shows them side
        /// by side.
        /// </summary>
        private void OnHdrDrcMouseDown(object sender, EventArgs e)
        {
            var imgs = new List<Bitmap>();
            Cursor = Cursors.WaitCursor;
            _tempClickBlock = true;

            // One control serves all eight channels; each pass's snapshot is taken before the next
            // handler call sets it up for another channel.
            _tempCtrlStore = ControlRenderSet.DrcRenderControl;

            int i;
            DspButtonControl temp;

            for (i = 0; i < 8; i++)
            {
                temp = null;
                switch (i)
                {
                    case 0: temp = btnDrc1; break;
                    case 1: temp = btnDrc2; break;
                    case 2: temp = btnDrc3; break;
                    case 3: temp = btnDrc4; break;
                    case 4: temp = btnDrc5; break;
                    case 5: temp = btnDrc6; break;
                    case 6: temp = btnDrc7; break;
                    case 7: temp = btnDrc8; break;
                }

                // btnDrc1 to btnDrc8 are clicked in index order, keeping images and output-channel
                // captions aligned.
                OnDrcClicked(temp, e);

                _tempCtrlStore.OnInitialUpdate();
                _tempCtrlStore.OnUpdate();

                // Create bitmap of the control and add to imgs
                var img = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
                _tempCtrlStore.DrawToBitmap(img, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
                _tempCtrlStore.OnClose(null);
                imgs.Add(img);
            }

            _tempClickBlock = false;

            var captions = new List<String>();
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan1.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan2.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan3.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan4.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan5.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan6.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan7.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan8.NameString);
            ShowMultiPreviewBox(sender, imgs, captions);
        }

        /// <summary>
        /// Hover preview for one output DRC button on the same DRC preview control the header path
        /// uses.
        /// </summary>
        private void OnDrcHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.DrcRenderControl;
            _tempClickBlock = true;
            OnDrcClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// Renders the eight output blocks of the output channels and captions them with the output
        /// channel names.
        /// </summary>
        private void OnHdrOutputMouseDown(object sender, EventArgs e)
        {
            var imgs = new List<Bitmap>();
            Cursor = Cursors.WaitCursor;
            _tempClickBlock = true;

            _tempCtrlStore = ControlRenderSet.OutputRenderControl;

            int i;
            DspButtonControl temp;

            for (i = 0; i < 8; i++)
            {
                temp = null;
                switch (i)
                {
                    case 0: temp = btnOutput1; break;
                    case 1: temp = btnOutput2; break;
                    case 2: temp = btnOutput3; break;
                    case 3: temp = btnOutput4; break;
                    case 4: temp = btnOutput5; break;
                    case 5: temp = btnOutput6; break;
                    case 6: temp = btnOutput7; break;
                    case 7: temp = btnOutput8; break;
                }

                // Button n+1 is passed as the sender, so image n shows output channel n+1.
                OnOutputClicked(temp, e);

                _tempCtrlStore.OnInitialUpdate();
                _tempCtrlStore.OnUpdate();

                // Create bitmap of the control and add to imgs
                var img = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
                _tempCtrlStore.DrawToBitmap(img, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
                _tempCtrlStore.OnClose(null);
                imgs.Add(img);
            }

            _tempClickBlock = false;

            var captions = new List<String>();
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan1.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan2.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan3.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan4.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan5.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan6.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan7.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameOutputChan8.NameString);
            ShowMultiPreviewBox(sender, imgs, captions);
        }

        /// <summary>
        /// Single output block hover on the output preview control.
        /// </summary>
        private void OnOutputHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.OutputRenderControl;
            _tempClickBlock = true;
            OnOutputClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// Input preview: four mic/line inputs, three BGM inputs and one call-station input, eight
        /// images in all. Unlike the output headers, the click handler changes by channel type and
        /// the preview control changes partway through.
        /// </summary>
        private void OnHdrInputMouseDown(object sender, EventArgs e)
        {
            var imgs = new List<Bitmap>();
            Cursor = Cursors.WaitCursor;
            _tempClickBlock = true;

            // Used for indexes 0 to 3 only; at index 4 the loop switches to the BGM preview
            // control.
            _tempCtrlStore = ControlRenderSet.MicLineInputRenderControl;

            int i;
            DspButtonControl temp;

            for (i = 0; i < 8; i++)
            {
                temp = null;
                // The switch happens before the click handler at index 4, so OnBgmInputClicked
                // never sees the mic/line control; nothing changes it back, so indexes 5 to 7 also
                // use the BGM control.
                if (i == 4)
                {
                    _tempCtrlStore = ControlRenderSet.BgmInputRenderControl;
                }

                switch (i)
                {
                    // Input Control for Mic1 through BGMIc3, the call station is different to the others
                    case 0: temp = btnInputML1; OnMicLineInputClicked(temp, e); break;
                    case 1: temp = btnInputML2; OnMicLineInputClicked(temp, e); break;
                    case 2: temp = btnInputML3; OnMicLineInputClicked(temp, e); break;
                    case 3: temp = btnInputML4; OnMicLineInputClicked(temp, e); break;
                    case 4: temp = btnInputBG1; OnBgmInputClicked(temp, e); break;
                    case 5: temp = btnInputBG2; OnBgmInputClicked(temp, e); break;
                    case 6: temp = btnInputBG3; OnBgmInputClicked(temp, e); break;
                    // The call-station input uses its own click handler but no new preview
                    // control, so it renders on the BGM control, the same one OnCsInputHover uses.
                    case 7: temp = btnInputCS1; OnCsInputClicked(temp, e); break;
                }

                _tempCtrlStore.OnInitialUpdate();
                _tempCtrlStore.OnUpdate();

                // Create bitmap of the control and add to imgs
                var img = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
                _tempCtrlStore.DrawToBitmap(img, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
                _tempCtrlStore.OnClose(null);
                imgs.Add(img);
            }

            _tempClickBlock = false;

            var captions = new List<String>();
            // Captions 0 to 6 are the configured mic/line and BGM input names, in button order.
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl1.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl2.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl3.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl4.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputBg1.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputBg2.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputBg3.NameString);
            // The call station has no name object among these captions, so a fixed localized
            // string is used instead.
            captions.Add(Strings.IdCallStations);
            ShowMultiPreviewBox(sender, imgs, captions);
        }

        /// <summary>
        /// Hover for a single mic/line input; matches the control used for indexes 0 to 3 of the
        /// header loop.
        /// </summary>
        private void OnMicLineInputHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.MicLineInputRenderControl;
            _tempClickBlock = true;
            OnMicLineInputClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// Hover for a single BGM input on the BGM preview control.
        /// </summary>
        private void OnBgmInputHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.BgmInputRenderControl;
            _tempClickBlock = true;
            OnBgmInputClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// The call-station hover also uses the BGM input preview control, the same as index 7 of
        /// the input header loop.
        /// </summary>
        private void OnCsInputHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.BgmInputRenderControl;
            _tempClickBlock = true;
            OnCsInputClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// Renders the DRC/gate blocks of all eight inputs. All eight share the DRC gate preview
        /// control, and only the click handler changes by channel type.
        /// </summary>
        private void OnHdrInputDrcMouseDown(object sender, EventArgs e)
        {
            var imgs = new List<Bitmap>();
            Cursor = Cursors.WaitCursor;
            _tempClickBlock = true;

            // Unlike the input and input filter headers, no index changes this control, so
            // mic/line, BGM and call-station DRCs all render on it.
            _tempCtrlStore = ControlRenderSet.DrcGateRenderControl;

            int i;
            DspButtonControl temp;

            for (i = 0; i < 8; i++)
            {
                temp = null;

                switch (i)
                {
                    // Input Control for Mic1 through BGMIc3, the call station is different to the others
                    case 0: temp = btnDrcML1; OnMicLineDrcClicked(temp, e); break;
                    case 1: temp = btnDrcML2; OnMicLineDrcClicked(temp, e); break;
                    case 2: temp = btnDrcML3; OnMicLineDrcClicked(temp, e); break;
                    case 3: temp = btnDrcML4; OnMicLineDrcClicked(temp, e); break;
                    case 4: temp = btnDrcBG1; OnBgmDrcClicked(temp, e); break;
                    case 5: temp = btnDrcBG2; OnBgmDrcClicked(temp, e); break;
                    case 6: temp = btnDrcBG3; OnBgmDrcClicked(temp, e); break;
                    case 7: temp = btnDrcCS1; OnCsDrcClicked(temp, e); break;
                }

                _tempCtrlStore.OnInitialUpdate();
                _tempCtrlStore.OnUpdate();

                // Create bitmap of the control and add to imgs
                var img = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
                _tempCtrlStore.DrawToBitmap(img, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
                _tempCtrlStore.OnClose(null);
                imgs.Add(img);
            }

            _tempClickBlock = false;

            var captions = new List<String>();
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl1.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl2.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl3.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl4.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputBg1.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputBg2.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputBg3.NameString);
            // The last caption is the fixed call-station string, keeping eight captions for eight
            // images.
            captions.Add(Strings.IdCallStations);
            ShowMultiPreviewBox(sender, imgs, captions);
        }

        /// <summary>
        /// Mic/line DRC hover; uses the same control as the header loop.
        /// </summary>
        private void OnMicLineDrcHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.DrcGateRenderControl;
            _tempClickBlock = true;
            OnMicLineDrcClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// BGM DRC hover on the shared DRC gate preview control.
        /// </summary>
        private void OnBgmDrcHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.DrcGateRenderControl;
            _tempClickBlock = true;
            OnBgmDrcClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// Call-station DRC hover, again on the DRC gate preview control.
        /// </summary>
        private void OnCsDrcHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.DrcGateRenderControl;
            _tempClickBlock = true;
            OnCsDrcClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// Renders the input filter blocks, where the preview control depends on channel type:
        /// mic/line inputs use the five-band control, BGM inputs the three-band one and the call
        /// station the two-band one.
        /// </summary>
        private void OnHdrInputFiltersMouseDown(object sender, EventArgs e)
        {
            var imgs = new List<Bitmap>();
            Cursor = Cursors.WaitCursor;
            _tempClickBlock = true;

            _tempCtrlStore = ControlRenderSet.FilterRender5Control; // Should always be FilterRender5Control on first itteration through

            int i;
            DspButtonControl temp;

            for (i = 0; i < 8; i++)
            {
                temp = null;
                // The control changes before the click handler at the first index of each group:
                // indexes 0 to 3 use FilterRender5Control, 4 to 6 FilterRender3Control and 7
                // FilterRender2Control.
                if (i == 4)
                {
                    _tempCtrlStore = ControlRenderSet.FilterRender3Control;
                }
                else if(i == 7)
                {
                    // Only index 7, the call station, reaches this branch.
                    _tempCtrlStore = ControlRenderSet.FilterRender2Control;
                }

                switch (i)
                {
                    // Input Control for Mic1 through BGMIc3, the call station is different to the others
                    case 0: temp = btnFiltersML1; OnMicLineFiltersClicked(temp, e); break;
                    case 1: temp = btnFiltersML2; OnMicLineFiltersClicked(temp, e); break;
                    case 2: temp = btnFiltersML3; OnMicLineFiltersClicked(temp, e); break;
                    case 3: temp = btnFiltersML4; OnMicLineFiltersClicked(temp, e); break;
                    case 4: temp = btnFiltersBG1; OnBgmFiltersClicked(temp, e); break;
                    case 5: temp = btnFiltersBG2; OnBgmFiltersClicked(temp, e); break;
                    case 6: temp = btnFiltersBG3; OnBgmFiltersClicked(temp, e); break;
                    case 7: temp = btnFiltersCS1; OnCsFiltersClicked(temp, e); break;
                }

                _tempCtrlStore.OnInitialUpdate();
                _tempCtrlStore.OnUpdate();

                // Create bitmap of the control and add to imgs
                var img = new Bitmap(_tempCtrlStore.Width, _tempCtrlStore.Height);
                _tempCtrlStore.DrawToBitmap(img, new Rectangle(0, 0, _tempCtrlStore.Width, _tempCtrlStore.Height));
                _tempCtrlStore.OnClose(null);
                imgs.Add(img);
            }

            _tempClickBlock = false;

            var captions = new List<String>();
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl1.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl2.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl3.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputMl4.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputBg1.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputBg2.NameString);
            captions.Add(((PotProcessorCfgDoc)configDocument).GlobalObjects.GObjNameInputBg3.NameString);
            // Eighth caption is the fixed call-station string, as in the other input headers.
            captions.Add(Strings.IdCallStations);
            ShowMultiPreviewBox(sender, imgs, captions);
        }

        /// <summary>
        /// Single mic/line filter hover; uses the same five-band control as indexes 0 to 3 of the
        /// header loop.
        /// </summary>
        private void OnMicLineFiltersHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.FilterRender5Control;
            _tempClickBlock = true;
            OnMicLineFiltersClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// Single BGM filter hover on the three-band control, matching indexes 4 to 6 of the header
        /// loop.
        /// </summary>
        private void OnBgmFiltersHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.FilterRender3Control;
            _tempClickBlock = true;
            OnBgmFiltersClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// Call-station filter hover on the two-band control, matching index 7 of the header loop.
        /// </summary>
        private void OnCsFiltersHover(object sender, EventArgs e)
        {
            _tempCtrlStore = ControlRenderSet.FilterRender2Control;
            _tempClickBlock = true;
            OnCsFiltersClicked(sender, e);
            _tempClickBlock = false;

            ShowPreviewBox(sender, _tempCtrlStore);
        }

        /// <summary>
        /// Refreshes the view from the document: the base refresh runs first, then the seven input
        /// names, then the eight output names, then every object in the live preset.
        /// </summary>
        public override void OnUpdate()
        {
            // The base refresh runs before the labels are written, so these label texts are
            // applied after it.
            base.OnUpdate();

            // Document is cast to the concrete config type, so any other document type throws
            // InvalidCastException here.
            var doc = (PotProcessorCfgDoc)Document;

            #region "Update GlobalObjects"
            // Every name is applied with forceUpdate set to true.
            ApplyUpdate(true, doc.GlobalObjects.GObjNameInputMl1);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameInputMl2);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameInputMl3);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameInputMl4);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameInputBg1);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameInputBg2);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameInputBg3);

            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputChan1);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputChan2);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputChan3);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputChan4);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputChan5);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputChan6);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputChan7);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutputChan8);
            #endregion
            #region "Update Presets"
            // Every object returned by the live preset goes through ApplyUpdate with the force
            // flag set, in the order GetAllPresetObjects returns them.
            foreach (var obj in doc.LivePreset.GetAllPresetObjects())
            {
                ApplyUpdate(true, obj);
            }
            #endregion
        }

        /// <summary>
        /// Copies a name object's text onto the link label that matches its GlobalObjectNumber;
        /// seven input and eight output ids each have their own label.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            // DisableEventsFlag is raised while the label text changes, and lowered again once the
            // switch ends.
            DisableEventsFlag = true;
            // An id with no matching case falls through without changing any label, so only the
            // fifteen listed name objects update labels here.
            switch (gObj.GlobalObjectNumber)
            {
                case GlobalObjectIds.GObjNameInputMl1:
                    linkLabelML1.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameInputMl2:
                    linkLabelML2.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameInputMl3:
                    linkLabelML3.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameInputMl4:
                    linkLabelML4.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameInputBg1:
                    linkLabelBG1.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameInputBg2:
                    linkLabelBG2.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameInputBg3:
                    linkLabelBG3.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameOutputChan1:
                    linkLabelOut1.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameOutputChan2:
                    linkLabelOut2.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameOutputChan3:
                    linkLabelOut3.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameOutputChan4:
                    linkLabelOut4.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameOutputChan5:
                    linkLabelOut5.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameOutputChan6:
                    linkLabelOut6.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameOutputChan7:
                    linkLabelOut7.Text = gObj.NameString;
                    break;
                case GlobalObjectIds.GObjNameOutputChan8:
                    linkLabelOut8.Text = gObj.NameString;
                    break;
            }
            // Lowered unconditionally, so the flag is false after every call, whatever it was on
            // entry.
            DisableEventsFlag = false;
        }
    }
}
