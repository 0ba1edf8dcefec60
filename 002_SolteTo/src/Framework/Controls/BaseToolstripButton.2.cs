namespace SolteTo.Framework.Controls
{
	using System.Windows.Forms;
	using System.ComponentModel;

	using SolteTo.Framework.Commands;

	/// <summary>
	/// Toolstrip button with support for command framework.
	/// </summary>
	/// <remarks>
	/// Follows the <see href="http://en.wikipedia.org/wiki/Command_pattern">command pattern</see> to support
	/// managed menus and shortcut keys for all function calls which rely on interaction from the user.
	/// </remarks>
	public class BaseToolstripButton : ToolStripButton, ICommandSource
	{
		/// <summary>
		/// The associated action of the button if any.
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
				// The action is only stored here; nothing in this class reads its Enabled state.
				// Null detaches it.
				this.action = value;
			}
		}
	}
}
