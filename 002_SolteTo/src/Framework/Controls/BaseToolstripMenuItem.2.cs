using System.Windows.Forms;
using System.ComponentModel;

using SolteTo.Framework.Commands;

namespace SolteTo.Framework.Controls
{
	/// <summary>
	/// A toolstrip menu item with support for commands.
	/// </summary>
	/// <see cref="SolteTo.Framework.Controls.BaseToolstripButton"/>
	/// <remarks>
	/// <see cref="BaseToolstripButton"/>
	/// </remarks>
	public class BaseToolstripMenuItem : ToolStripMenuItem, ICommandSource
	{
		/// <summary>
		/// The associated action of the menu item if any.
		/// </summary>
		private IAction action = null;

		/// <summary>
		/// Command to apply to this control.
		/// </summary>
		/// <remarks>
		/// This member is not visible to the designer and therefore can only be set at runtime.
		/// </remarks>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IAction Command
		{
			get
			{
				return this.action;
			}
			set
			{
				this.action = value;
			}
		}

		/// <summary>
		/// Determines if the menu is currently enabled.
		/// </summary>
		/// <remarks>
		/// When an IAction has been fixed, this retrieves its state for the option.
		/// </remarks>
		/// <returns>
		/// True if the menu or the associated action is enabled, else false.
		/// </returns>
		public override bool Enabled
		{
			get
			{
				// With an action attached, every read copies the action's state into base.Enabled.
				// A value given to the setter therefore lasts only until the next read.
				if (this.action != null)
				{
					base.Enabled = this.action.Enabled;
				}
				return base.Enabled;
			}
			set
			{
				// This only matters while no action is attached.
				base.Enabled = value;
			}
		}
	}
}
