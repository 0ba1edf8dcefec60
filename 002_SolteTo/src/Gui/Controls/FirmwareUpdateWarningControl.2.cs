/*
 * Shows a warning with Proceed and Cancel buttons and closes its parent with DialogResult.OK or
 * DialogResult.Cancel depending on which button is clicked.
 */
using System;

using System.Windows.Forms;
using AlriVex.Controls;
using SolteTo.Framework.Controls;

namespace SolteTo.Gui.Controls
{
  public partial class FirmwareUpdateWarningControl : BaseContentControl
  {
    public FirmwareUpdateWarningControl()
    {
      InitializeComponent();
    }

    public override void OnInitialUpdate()
    {
      base.OnInitialUpdate();
      // The click handlers are attached here rather than in the constructor, so the buttons only
      // respond after OnInitialUpdate has run.
      btnProceed.Click += new EventHandler(button_Proceed_Clicked);
      btnCancel.Click += new EventHandler(button_Cancel_Clicked);
    }

    private void button_Proceed_Clicked(object sender, EventArgs e)
    {
      OnCloseParent(DialogResult.OK);
    }

    private void button_Cancel_Clicked(object sender, EventArgs e)
    {
      OnCloseParent(DialogResult.Cancel);
    }

    #region Dispose

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; 
    /// otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    #endregion
  }
}
