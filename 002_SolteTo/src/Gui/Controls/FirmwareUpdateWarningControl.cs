/*
 * Shows a warning text with an image and two buttons, and hands the user's choice to the base
 * class: Proceed passes DialogResult.OK and Cancel passes DialogResult.Cancel to OnCloseParent.
 */
#region Using directives

using SolteTo.Device.Config;
using SolteTo.Framework.Controls;
using SolteTo.Framework.Localisation;
using SolteTo.Framework.Config;
using SolteTo.Framework;
using SolteTo.Gui.Localisation;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

#endregion

namespace SolteTo.Gui.Controls
{
    public partial class FirmwareUpdateWarningControl : BaseContentControl
    {
        //*****************************************************************************
        #region Constructors and disposal methods
        //*****************************************************************************
        public FirmwareUpdateWarningControl()
        {
            InitializeComponent();
        }
        //*****************************************************************************
        #endregion
        //*****************************************************************************
        #region Public virtual methods of base class
        //*****************************************************************************
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();
            // The handlers are attached in OnInitialUpdate rather than in the constructor, so the
            // buttons respond only after the base class's initial update has run.
            btnProceed.Click += (object sender, EventArgs ea) => 
            {
                OnCloseParent(DialogResult.OK);
            };
            btnCancel.Click += (object sender, EventArgs ea) =>
            {
                OnCloseParent(DialogResult.Cancel);
            };
        }
        //*****************************************************************************
        #endregion
        //*****************************************************************************        
    }
}
