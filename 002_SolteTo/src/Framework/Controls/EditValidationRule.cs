/*
 * Enumerates the two edit validation choices: no check, or a value that may not be NULL.
 */
using System.Windows.Forms;

namespace SolteTo.Framework.Controls
{
    public enum EditValidationRule
    {
        None,
        NonNull
    }
}
