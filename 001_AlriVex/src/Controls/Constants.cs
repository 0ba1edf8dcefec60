using System.Windows.Forms;
using System.ComponentModel;

namespace AlriVex.Controls
{
    /// <summary>
    /// Constants used for the design of standard controls.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Group designation for all Ixdalin User controls.
        /// </summary>
        public const string DesignerCategory = "AlriVex";
    }
}
