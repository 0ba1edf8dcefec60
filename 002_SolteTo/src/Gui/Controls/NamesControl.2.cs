/*
 * Shows and edits the names of four inputs and four outputs, each held as a name global object in
 * the configuration document. OnInitialUpdate builds two four-row tables and routes both tables'
 * NameChanged events to one handler. OnUpdate and observer notifications copy document names into
 * the rows through UpdateNames, which raises DisableEventsFlag so that filling rows is not taken
 * as a user edit. When the user edits a row, InputOutput_NameChanged finds the matching name
 * object, stores the text, marks the document modified, notifies observers and transmits the
 * object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SolteTo.Device;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;

namespace SolteTo.Gui.Controls
{
  public class NamesControl : BaseCommsControl
  {
    #region Construction
    public NamesControl()
    {
      InitializeComponent();
    }
    #endregion

    #region Overrided methods
    public override void OnInitialUpdate( )
    {
      base.OnInitialUpdate( );
      // Each table's height is set to the value ConstructTable returns for four rows, labelled
      // with the localised input or output text.
      inputTable.Height  = inputTable.ConstructTable ( 4, Strings.IdInput  );
      outputTable.Height = outputTable.ConstructTable( 4, Strings.IdOutput );
      // Both tables share one handler, which tells them apart by the sender argument.
      inputTable.NameChanged  += InputOutput_NameChanged;
      outputTable.NameChanged += InputOutput_NameChanged;
    }

    /// <summary>
    /// Refreshes all eight rows from the document, one name object per row.
    /// </summary>
    public override void OnUpdate( )
    {
      base.OnUpdate( );
      // Document must be a SolteToCfgDoc, or the cast throws.
      SolteToCfgDoc doc = (SolteToCfgDoc) Document;
      // Update input and output names
      UpdateNames ( true, doc.GlobalObjects.GObjNameInput1  );
      UpdateNames ( true, doc.GlobalObjects.GObjNameInput2  );
      UpdateNames ( true, doc.GlobalObjects.GObjNameInput3  );
      UpdateNames ( true, doc.GlobalObjects.GObjNameInput4  );
      UpdateNames ( true, doc.GlobalObjects.GObjNameOutput1 );
      UpdateNames ( true, doc.GlobalObjects.GObjNameOutput2 );
      UpdateNames ( true, doc.GlobalObjects.GObjNameOutput3 );
      UpdateNames ( true, doc.GlobalObjects.GObjNameOutput4 );
    }

    /// <summary>
    /// Rows are chosen by GlobalObjectNumber: 2–5 fill input rows 0–3 and 6–9 fill output rows 0–3.
    /// For example, number 7 sets output row 1 with the label "&lt;IdOutput&gt; 2" and the object's
    /// name text. Any other number changes no row.
    /// </summary>
    private void UpdateNames(bool gObject, GlobalObjNameString newNames)
    {
      // While this is true, InputOutput_NameChanged returns at once, so names copied in from the
      // document are not written back, marked modified or transmitted again.
      DisableEventsFlag = true;
      switch ( newNames.GlobalObjectNumber )
      {
        case 2:
          inputTable.SetTableEntry ( 0, String.Format( "{0} {1}", Strings.IdInput, 1 ), newNames.NameString );
          break;
        case 3:
          inputTable.SetTableEntry ( 1, String.Format( "{0} {1}", Strings.IdInput, 2 ), newNames.NameString );
          break;
        case 4:
          inputTable.SetTableEntry ( 2, String.Format( "{0} {1}", Strings.IdInput, 3 ), newNames.NameString );
          break;
        case 5:
          inputTable.SetTableEntry ( 3, String.Format( "{0} {1}", Strings.IdInput, 4 ), newNames.NameString );
          break;
        case 6:
          outputTable.SetTableEntry ( 0, String.Format( "{0} {1}", Strings.IdOutput, 1 ), newNames.NameString );
          break;
        case 7:
          outputTable.SetTableEntry ( 1, String.Format( "{0} {1}", Strings.IdOutput, 2 ), newNames.NameString );
          break;
        case 8:
          outputTable.SetTableEntry ( 2, String.Format( "{0} {1}", Strings.IdOutput, 3 ), newNames.NameString );
          break;
        case 9:
          outputTable.SetTableEntry ( 3, String.Format( "{0} {1}", Strings.IdOutput, 4 ), newNames.NameString );
          break;
      }
      DisableEventsFlag = false;
    }

    /// <summary>
    /// Maps the sending table and row index to the matching name object. A row index outside 0–3 or
    /// an unknown sender leaves gObject null, and the edit is dropped.
    /// </summary>
    private void InputOutput_NameChanged(Control sender, int index, string name)
    {
      if ( DisableEventsFlag ) return;
      SolteToCfgDoc doc = (SolteToCfgDoc) Document;
      GlobalObjNameString gObject = null;
      if ( sender == inputTable )
      {
        switch ( index )
        {
          case 0:
            gObject = doc.GlobalObjects.GObjNameInput1;
            break;
          case 1:
            gObject = doc.GlobalObjects.GObjNameInput2;
            break;
          case 2:
            gObject = doc.GlobalObjects.GObjNameInput3;
            break;
          case 3:
            gObject = doc.GlobalObjects.GObjNameInput4;
            break;
        }
      }
      else if ( sender == outputTable )
      {
        switch ( index )
        {
          case 0:
            gObject = doc.GlobalObjects.GObjNameOutput1;
            break;
          case 1:
            gObject = doc.GlobalObjects.GObjNameOutput2;
            break;
          case 2:
            gObject = doc.GlobalObjects.GObjNameOutput3;
            break;
          case 3:
            gObject = doc.GlobalObjects.GObjNameOutput4;
            break;
        }
      }
      if ( gObject != null )
      {
        // The name is stored before observers are notified and the object is transmitted, so both
        // see the new text.
        gObject.NameString = name;
        doc.IsModified = true;
        DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObject);
        TransmitGlobalObject ( gObject, false );
      }
    }
    #endregion

    #region Overwritten virtual methods
    /// <summary>
    /// Notifications whose source object is this control are skipped, because the edited row
    /// already shows that name.
    /// </summary>
    protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
    {
      base.OnConfigObserverGlobalObjectChanged ( src, gObj, notificationSrcObject );
      if ( notificationSrcObject == this ) return;
      // Only name objects refresh the tables; UpdateNames ignores name objects whose number is
      // outside 2–9.
      if(gObj is GlobalObjNameString)
        UpdateNames( false, gObj as GlobalObjNameString );
    }
    protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, SolteTo.Device.PresetObj.BasePresetObject pObj, object notificationSrcObject)
    {
      base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
    }
    #endregion

    #region Dispose and autogenerated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // components may be null, so it is disposed only when set and only on an explicit dispose.
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.NamesInputLabel = new System.Windows.Forms.Label();
      this.inputTable      = new SolteTo.Gui.Controls.NamesTable();
      this.outputTable     = new SolteTo.Gui.Controls.NamesTable();
      this.NamesOutputLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // NamesInputLabel
      // 
      this.NamesInputLabel.BackColor = System.Drawing.Color.Transparent;
      this.NamesInputLabel.Font      = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.NamesInputLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.NamesInputLabel, "IdInputChannelNames");
      this.NamesInputLabel.Location  = new System.Drawing.Point(47, 30);
      this.NamesInputLabel.Name      = "label2";
      this.NamesInputLabel.Size      = new System.Drawing.Size(300, 35);
      this.NamesInputLabel.TabIndex  = 77;
      this.NamesInputLabel.Text      = "IdInputChannelNames";
      this.NamesInputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // inputTable
      // 
      this.inputTable.Location = new System.Drawing.Point(47, 68);
      this.inputTable.Name     = "inputTable";
      this.inputTable.Size     = new System.Drawing.Size(300, 100);
      this.inputTable.TabIndex = 86;
      // 
      // outputTable
      // 
      this.outputTable.Location = new System.Drawing.Point(47, 228);
      this.outputTable.Name     = "outputTable";
      this.outputTable.Size     = new System.Drawing.Size(300, 100);
      this.outputTable.TabIndex = 88;
      // 
      // NamesOutputLabel
      // 
      this.NamesOutputLabel.BackColor = System.Drawing.Color.Transparent;
      this.NamesOutputLabel.Font      = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.NamesOutputLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.NamesOutputLabel, "IdOutputChannelNames");
      this.NamesOutputLabel.Location  = new System.Drawing.Point(47, 190);
      this.NamesOutputLabel.Name      = "label3";
      this.NamesOutputLabel.Size      = new System.Drawing.Size(300, 35);
      this.NamesOutputLabel.TabIndex  = 90;
      this.NamesOutputLabel.Text      = "IdOutputChannelNames";
      this.NamesOutputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // NamesControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage     = global::SolteTo.Properties.Resources.Processor_Input_BG;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.Controls.Add(this.NamesOutputLabel);
      this.Controls.Add(this.outputTable);
      this.Controls.Add(this.inputTable);
      this.Controls.Add(this.NamesInputLabel);
      this.Name = "NamesControl";
      this.Size = new System.Drawing.Size(394, 385);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label NamesInputLabel;
    private NamesTable inputTable;
    private NamesTable outputTable;
    private System.Windows.Forms.Label NamesOutputLabel;
    #endregion
  }
}
