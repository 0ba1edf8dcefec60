/*
 * Provides an editor for a pair of crossover preset objects, one at a time, together with the
 * parent form title taken from a name global object. Two LED buttons pick the channel: with HPF
 * lit the first object is edited, and with LPF lit the second. UpdateCrossover copies an object
 * into the bypass button, frequency slider, type combo and filter graph, with DisableEventsFlag
 * raised so those writes are not treated as user edits. OnBypassClicked goes the other way: it
 * writes the controls back into the selected object, marks the document modified, notifies
 * observers and transmits the object. Observer callbacks feed outside changes into the same update
 * path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;
using AlriVex.Controls;
using SolteTo.Device;

namespace SolteTo.Gui.Controls
{
  public class CrossoverControl : BaseCommsControl
  {
    public CrossoverControl() : base() 
    {
      InitializeComponent();
    }

    public CrossoverControl(UInt16 gObjIdName, UInt16 pObjIdCrossover1, UInt16 pObjIdCrossover2) : this()
    {
      this.fGObjIdName = gObjIdName;
      this.fPObjIdCrossover1 = pObjIdCrossover1;
      this.fPObjIdCrossover2 = pObjIdCrossover2;
      
    }

    /// <summary>
    /// Defaults used by the parameterless constructor; the three-argument constructor overwrites
    /// them.
    /// </summary>
    private UInt16 fGObjIdName = 6;
    private UInt16 fPObjIdCrossover1 = 3;
    private UInt16 fPObjIdCrossover2 = 4;

    /// <summary>
    /// Returns 1 while the HPF LED is lit and 2 in any other state, including when neither button
    /// is lit.
    /// </summary>
    private int CurrentChannel()
    {
      if (btnHpf.ButtonLedState == true)
        return 1;
      else
        return 2;
     }

    /// <summary>
    /// Matches items by their display text against the name of the given type; if no item matches,
    /// the combo keeps its current selection.
    /// </summary>
    private void SetFilterOrder(PresetObjDspAdvCrossover.AdvCrossoverFilterType r)
    {
      foreach (Object anObject in comboType.Items)
      {
        if (anObject.ToString() == FilterNameHelper.ConvertAdvCrossoverTypeToString(r))
        {
          comboType.SelectedItem = anObject;
          break;
        }
      }

    }
    #region IFormData Membres

    /// <summary>
    /// The combo, the slider and the bypass button all go to OnBypassClicked, so a change to any of
    /// them writes the whole state of the selected channel back to its object. HPF starts lit, so
    /// channel 1 is shown first.
    /// </summary>
    public override void OnInitialUpdate()
    {
      base.OnInitialUpdate();
      btnHpf.ButtonLedState = true;
      btnLpf.ButtonLedState = false;
      filterGraph.FilterCount = 2;

      
      comboType.Items.Clear();
      comboType.Items.AddRange(FilterNameHelper.GetUsedAdvCrossoverTypes());
      comboType.SelectedIndexChanged += OnBypassClicked;
      btnHpf.Click += OnSelectedChannelClicked;
      btnLpf.Click += OnSelectedChannelClicked;
      btnBypass.Click += OnBypassClicked;
      sliderFreq.ValueChanged += OnBypassClicked;
    }

    public override void OnUpdate()
    {
      base.OnUpdate();

      SolteToCfgDoc dataDoc = (SolteToCfgDoc)Document;

      UpdateGlobalObjectName(true, (GlobalObjNameString)dataDoc.GlobalObjects.GetGlobalObject(fGObjIdName));

      // Both objects are passed, but UpdateCrossover only shows the one that belongs to the
      // selected channel.
      UpdateCrossover(true, (PresetObjDspAdvCrossover)dataDoc.LivePreset.GetPresetObject(fPObjIdCrossover1));
      UpdateCrossover(true, (PresetObjDspAdvCrossover)dataDoc.LivePreset.GetPresetObject(fPObjIdCrossover2));
    }
   
    private void UpdateGlobalObjectName(bool force, GlobalObjNameString gObj)
    {
      if (gObj.GlobalObjectNumber != fGObjIdName)
        return;

      DisableEventsFlag = true;  // avoid GUI update loops

      ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, gObj.NameString);

      DisableEventsFlag = false;
    }

    /// <summary>
    /// A true force comes from refreshes this control starts. A false force comes from observer
    /// notifications, and then a slider the user is typing in or an open combo list keeps what the
    /// user has there.
    /// </summary>
    private void UpdateCrossover(bool force, PresetObjDspAdvCrossover crossOver)
    {
      if (crossOver.PresetObjectNumber == fPObjIdCrossover1 && CurrentChannel() == 1)
      {
       
        DisableEventsFlag = true;  // avoid GUI update loops

        
        btnBypass.ButtonLedState = crossOver.Bypass;
        if (force || !sliderFreq.EditorHasFocus) sliderFreq.Value = crossOver.Frequency;

        if (force || !comboType.DroppedDown)
          SetFilterOrder(crossOver.AdvCrossoverType);

        filterGraph.UpdateGraph(crossOver, 0, false);
        DisableEventsFlag = false;
      }

      if (crossOver.PresetObjectNumber == fPObjIdCrossover2 && CurrentChannel() == 2)
      {

        DisableEventsFlag = true;  // avoid GUI update loops


        btnBypass.ButtonLedState = crossOver.Bypass;
        if (force || !sliderFreq.EditorHasFocus) sliderFreq.Value = crossOver.Frequency;

        if (force || !comboType.DroppedDown)
          SetFilterOrder(crossOver.AdvCrossoverType);

        filterGraph.UpdateGraph(crossOver, 1, false);
        DisableEventsFlag = false;
      }
    }

    private void OnSelectedChannelClicked(object sender, EventArgs e)
    {
     
      // Clicking a button that is already lit changes no LED, but the selected channel's object is
      // still reloaded below.
      if (sender == btnHpf)
      {
        if (!btnHpf.ButtonLedState)
        {
          btnHpf.ButtonLedState = true;
          btnLpf.ButtonLedState = false;
        }
      }
      else if (sender == btnLpf)
      {
        if (!btnLpf.ButtonLedState)
        {
          btnHpf.ButtonLedState = false;
          btnLpf.ButtonLedState = true; 
        }
      }

      SolteToCfgDoc dataDoc = (SolteToCfgDoc)Document;
      PresetObjDspAdvCrossover pObj = null;
      if (CurrentChannel() == 1)
      {
        pObj = (PresetObjDspAdvCrossover)dataDoc.LivePreset.GetPresetObject(fPObjIdCrossover1);
        // Forced, so the shown values switch to the chosen channel even while the slider editor
        // has focus.
        UpdateCrossover(true, pObj);
      }
      else
      {
        pObj = (PresetObjDspAdvCrossover)dataDoc.LivePreset.GetPresetObject(fPObjIdCrossover2);
        UpdateCrossover(true, pObj);
      }

      return;
    }

    /// <summary>
    /// Held true for the length of one write, so that control changes raised during the write do
    /// not start a second one.
    /// </summary>
    private bool mBypassEventSentFlag = false; // to prevent re-entrant changes
    private void OnBypassClicked(object sender, EventArgs e)
    {
      // avoid acting on false events created by codefired events
      if (DisableEventsFlag)
        return;

      if (mBypassEventSentFlag)
        return;

      mBypassEventSentFlag = true;


      if (sender == btnBypass)
      {
        // The LED is flipped first, and the flipped state is what gets stored in Bypass below.
        btnBypass.ButtonLedState = !btnBypass.ButtonLedState;
      }

      int index;  // index of array

      SolteToCfgDoc dataDoc = (SolteToCfgDoc)Document;
      PresetObjDspAdvCrossover pObj = null;
      // Channel 1 is stored as high pass and drawn as curve 0, and channel 2 as low pass on curve
      // 1. For example, moving the slider to 2000 with LPF lit sets the second object to 2000 Hz
      // low pass and redraws curve 1.
      if (CurrentChannel() == 1)
      {
        pObj = (PresetObjDspAdvCrossover)dataDoc.LivePreset.GetPresetObject(fPObjIdCrossover1);
        pObj.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
        index = 0;
      }
      else
      {
        pObj = (PresetObjDspAdvCrossover)dataDoc.LivePreset.GetPresetObject(fPObjIdCrossover2);
        pObj.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.LowPass;
        index = 1;
      }

    
      pObj.Frequency = sliderFreq.Value;
      pObj.Bypass = btnBypass.ButtonLedState;
      // With no item selected in comboType, the object's current type is kept.
      if (comboType.SelectedItem != null)
        pObj.AdvCrossoverType = FilterNameHelper.ConvertAdvCrossoverStringToType(comboType.SelectedItem.ToString());

      filterGraph.UpdateGraph(pObj, index, false);

      // Only after the object and graph are updated is the document flagged, observers told of a
      // user change and the object sent on.
      dataDoc.IsModified = true;
      DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
      TransmitPresetObject(pObj, true);

      mBypassEventSentFlag = false;  // reset
    }

    #endregion

    protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj,
      object notificationSrcObject)
    {
      base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

      if (notificationSrcObject == this)  // avoid processing twice
        return;

      if (gObj.GlobalObjectNumber == fGObjIdName)
      {
        this.UpdateGlobalObjectName(false, gObj as GlobalObjNameString);
      }
    }

    protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj,
      object notificationSrcObject)
    {
      base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

      if (notificationSrcObject == this)  // avoid processing twice
        return;

      // Either crossover object may arrive here; UpdateCrossover ignores the one that is not on
      // the selected channel.
      if (pObj.PresetObjectNumber == fPObjIdCrossover1 || (pObj.PresetObjectNumber == fPObjIdCrossover2))
      {
        this.UpdateCrossover(false, pObj as PresetObjDspAdvCrossover);
      }
    }

    #region Windows Form Code

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

		/// <summary>
		/// Builds the child controls. The frequency slider uses a log scale from 20 to 20000 Hz and
		/// starts at 1000.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossoverControl));
            this.label1 = new System.Windows.Forms.Label();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.btnBypass = new AlriVex.Controls.ButtonControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.filterGraph = new SolteTo.Gui.Controls.FilterGraph();
            this.sliderFreq = new AlriVex.Controls.SliderEditControl();
            this.btnHpf = new AlriVex.Controls.ButtonControl();
            this.btnLpf = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(60, 35);
            this.label1.Name = "label6";
            this.label1.Size = new System.Drawing.Size(81, 15);
            this.label1.TabIndex = 65;
            this.label1.Text = "IdFilterSelect";
            // 
            // comboType
            // 
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboType.FormattingEnabled = true;
            this.comboType.Location = new System.Drawing.Point(54, 350);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(171, 23);
            this.comboType.TabIndex = 68;
            // 
            // btnBypass
            // 
            this.btnBypass.BackColor = System.Drawing.Color.Transparent;
            this.btnBypass.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.RedLed;
            this.btnBypass.ButtonLedState = false;
            this.btnBypass.ButtonText = "IdBypass";
            this.btnBypass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBypass.IsHoverEnabled = true;
            this.btnBypass.Location = new System.Drawing.Point(45, 390);
            this.btnBypass.Margin = new System.Windows.Forms.Padding(4);
            this.btnBypass.Name = "btnBypass";
            this.btnBypass.Size = new System.Drawing.Size(137, 40);
            this.btnBypass.TabIndex = 71;
            this.btnBypass.UseSmallHoverHighlight = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label3, "");
            this.label3.Location = new System.Drawing.Point(54, 327);
            this.label3.Name = "label1";
            this.label3.Size = new System.Drawing.Size(71, 15);
            this.label3.TabIndex = 72;
            this.label3.Text = "IdFilterType";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label4, "");
            this.label4.Location = new System.Drawing.Point(250, 327);
            this.label4.Name = "label2";
            this.label4.Size = new System.Drawing.Size(76, 15);
            this.label4.TabIndex = 73;
            this.label4.Text = "IdFrequency";
            // 
            // filterGraph
            // 
            this.filterGraph.BackColor = System.Drawing.Color.Transparent;
            this.filterGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("filterGraph.BackgroundImage")));
            this.filterGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.filterGraph.FilterCount = 0;
            this.filterGraph.Location = new System.Drawing.Point(15, 80);
            this.filterGraph.Name = "filterGraph";
            this.filterGraph.Size = new System.Drawing.Size(535, 243);
            this.filterGraph.TabIndex = 75;
            // 
            // sliderFreq
            // 
            this.sliderFreq.BackColor = System.Drawing.Color.Transparent;
            this.sliderFreq.EditWidth = 100;
            this.sliderFreq.IsLogScale = true;
            this.sliderFreq.Location = new System.Drawing.Point(242, 340);
            this.sliderFreq.MaxValue = 20000D;
            this.sliderFreq.MinValue = 20D;
            this.sliderFreq.Name = "sliderFreq";
            this.sliderFreq.Size = new System.Drawing.Size(270, 34);
            this.sliderFreq.SliderRounding = 1;
            this.sliderFreq.SnapIncrement = 3D;
            this.sliderFreq.TabIndex = 87;
            this.sliderFreq.Units = "Hz";
            this.sliderFreq.UseSnapIncrement = false;
            this.sliderFreq.Value = 1000D;
            // 
            // btnHpf
            // 
            this.btnHpf.BackColor = System.Drawing.Color.Transparent;
            this.btnHpf.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.GreenLed;
            this.btnHpf.ButtonLedState = false;
            this.btnHpf.ButtonText = "IdHpf";
            this.btnHpf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHpf.IsHoverEnabled = true;
            this.btnHpf.Location = new System.Drawing.Point(53, 54);
            this.btnHpf.Margin = new System.Windows.Forms.Padding(4);
            this.btnHpf.Name = "btnHpf";
            this.btnHpf.Size = new System.Drawing.Size(160, 40);
            this.btnHpf.TabIndex = 88;
            this.btnHpf.UseSmallHoverHighlight = false;
            // 
            // btnLpf
            // 
            this.btnLpf.BackColor = System.Drawing.Color.Transparent;
            this.btnLpf.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.GreenLed;
            this.btnLpf.ButtonLedState = false;
            this.btnLpf.ButtonText = "IdLpf";
            this.btnLpf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLpf.IsHoverEnabled = true;
            this.btnLpf.Location = new System.Drawing.Point(221, 54);
            this.btnLpf.Margin = new System.Windows.Forms.Padding(4);
            this.btnLpf.Name = "btnLpf";
            this.btnLpf.Size = new System.Drawing.Size(160, 40);
            this.btnLpf.TabIndex = 89;
            this.btnLpf.UseSmallHoverHighlight = false;
            // 
            // CrossoverControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_crossover_window_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnLpf);
            this.Controls.Add(this.btnHpf);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.sliderFreq);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnBypass);
            this.Controls.Add(this.comboType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.filterGraph);
            this.Name = "CrossoverControl";
            this.Size = new System.Drawing.Size(563, 468);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

	  }



		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

	
	private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboType;
    private AlriVex.Controls.ButtonControl btnBypass;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private FilterGraph filterGraph;
    private SliderEditControl sliderFreq;
    private ButtonControl btnHpf;
    private ButtonControl btnLpf;

  }
}
