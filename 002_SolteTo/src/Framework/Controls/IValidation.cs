using System.Windows.Forms;

namespace SolteTo.Framework.Controls
{
    /// <summary>
    /// A common check for input controls. Each reports its own result and marks itself on the
    /// ErrorProvider it is given.
    /// </summary>
    public interface IValidation
    {
        /// <summary>
        /// Performs validation on the contents of the control.
        /// Returns true if the contents are valid otherwise false.
        /// Invalid controls are annotated by the supplied errorProvider.
        /// </summary>
        /// <param name="errorProvider">Error Provider object.</param>
        /// <returns>Returns true if the contents of the control are valid otherwise false.</returns>
        bool ValidateControl(ErrorProvider errorProvider);
    }
}
