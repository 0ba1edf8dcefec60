/*
 * A toolbar button that carries an IAction in its Command property; the designer neither shows nor
 * serializes it, and the stored value, null included, is returned unchanged.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PotProcessor.Framework.Diagnostics;
using PotProcessor.Framework.Commands;

namespace PotProcessor.Framework.Controls
{
	/// <summary>
	/// Customisable UI control component implementation
	/// </summary>
	public class BaseToolstripButton : ToolStripButton, IActionHolder 
	{
		private IAction command;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IAction Command
		{
			get { 
                return command; 
            }

			set { 
                command = value; 
            }		    
		}	
		
	}

}
