/*
 * Casts the given object to a WinForms Control, so anything else throws InvalidCastException,
 * replaces its Text with provider.Localise of that text, then hands every direct child to the
 * ILocalisable that provider.a returns for that child.
 */
using System.Windows.Forms;
using SolteTo.Framework.Localisation;

internal class ControlLocaliser : ILocalisable
{
    #region Public memebrs

    public void Localise(LocalisationProvider provider, object control)
    {
        Control ctrl = (Control)control;

        // localise text            
        ctrl.Text = provider.Localise(ctrl.Text);

        // localise child controls, each with its own localiser
        for (int i = 0; i < ctrl.Controls.Count; i++)
        {
            ILocalisable localiser = provider.a(ctrl.Controls[i]);
            localiser.Localise(provider, ctrl.Controls[i]);                
        }
    }
    #endregion
}
