using System.Windows.Forms;
using SolteTo.Framework.Controls;
using PotProcessor.Gui.Commands;
using PotProcessor.Gui.Localisation;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// Override and tones setup: opens the override trims and the global tone trims pages.
    /// </summary>
    public class OverrideSetupControl : BaseConfigControl
    {
        public OverrideSetupControl()
        {
            Button overrideTrims = new Button();
            overrideTrims.Text = Strings.IdOverrideTrims;
            overrideTrims.SetBounds(20, 20, 200, 30);
            overrideTrims.Click += (sender, e) => new ViewOverrideTrimsSetup().Execute();
            Controls.Add(overrideTrims);

            Button toneTrims = new Button();
            toneTrims.Text = Strings.IdGlobalToneTrims;
            toneTrims.SetBounds(20, 60, 200, 30);
            toneTrims.Click += (sender, e) => new ViewGlobalToneTrimsSetup().Execute();
            Controls.Add(toneTrims);

            Size = new System.Drawing.Size(240, 110);
        }
    }
}
