using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace SolteTo.Framework.Localisation
{
    /// <summary/>
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes")]
    internal interface IControlLocaliser
    {
        /// <exclude/>
        [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        void Localise(LocalisationProvider provider, object control);
    }
}    // end of namespace SolteTo.Framework.Localisation
