using SolteTo.Framework.Commands;
using SolteTo.Framework.Localisation;
using System.Windows.Forms;

/// <summary>
/// The control is passed as object, so each implementer must cast it to the type it expects.
/// </summary>
internal interface ILocalisable
{
    /// <summary>Applies localised strings to the given control.</summary>
    void Localise(LocalisationProvider provider, object control);
}

/// <summary>
/// Lets a source hold an IAction that it can run through Execute.
/// </summary>
internal interface ICommandSource
{
    IAction Command { get; set; }
}
