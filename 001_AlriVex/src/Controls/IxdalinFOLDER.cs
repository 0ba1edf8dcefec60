using System;
using System.Collections;

namespace AlriVex.Controls
{
	/// <summary>
	/// Represents a button that appears in a FolderButtonControl's collection of buttons.
	/// </summary>
	public class FoldingButton
	{
		/// <summary>
		/// Instantiates a Generic folder button.
		/// </summary>
		public FoldingButton()
		{
		}

		/// <summary>
		/// Instantiates a generic folder button.
		/// </summary>
		/// <param name="commandText">Text displayed at runtime.</param>
		/// <param name="commandSummaryText">Text displayed at design time.</param>
		public FoldingButton( string commandText, string commandSummaryText )
		{
			_commandText = commandText;
			_commandSummaryText = commandSummaryText;
		}

		#region Public Member Variables.

		/// <summary>
		/// The text to be displayed with this button.
		/// </summary>
		protected string _commandText = "Command Text";

		/// <summary>
		/// The text to be displayed with this button at design time.
		/// </summary>
		protected string _commandSummaryText = "CT";

		/// <summary>
		/// This value is set by the control's button collection classes.
		/// </summary>
		protected int _index = -1;

		/// <summary>
		/// Sets the enabled state of this button.
		/// </summary>
		protected bool _enabled = true;

		#endregion

		#region Properties.

		/// <summary>
		/// Read/write text to be displayed at runtime.
		/// </summary>
		public string CommandText
		{
			get { return _commandText; }
			set { _commandText = value; }
		}

		/// <summary>
		/// Read/write text to be displayed at design time.
		/// </summary>
		public string CommandSummaryText
		{
			get { return _commandSummaryText; }
			set { _commandSummaryText = value; }
		}

		/// <summary>
		/// Sets the enabled state of this button.
		/// </summary>
		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}
		/// <summary>
		/// This value is set by the control's button collection classes.
		/// </summary>
		public int Index
		{
			// -1 until the button is added to a collection.
			get { return _index; }
			// Internal set, so only code in this assembly, such as the collection, assigns it.
			internal set { _index = value; }
		}
		#endregion
	}

	/// <summary>
	/// Implements a strongly typed collection of FolderButtonControl button objects.
	/// </summary>
	public class FoldingButtonCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Adds an existing button to the collection.
		/// </summary>
		/// <param name="button">The button to add to the collection.</param>
        public void Add(FoldingButton button)
		{
			// Set the button index property when added to the collection.
			int index = this.List.Add( button );
			// Index records the position at the time of adding. Remove and the indexer setter
			// never renumber it, so IndexOf gives the current position.
			button.Index = index;
		}

		/// <summary>
		/// Creates and adds a new button to the folder control collection.
		/// </summary>
		/// <param name="commandText">Text displayed at runtime.</param>
		/// <param name="summaryCommandText">Text displayed at design time.</param>
		/// <returns>A reference to the new button.</returns>
		public FoldingButton Add( string commandText, string summaryCommandText )
		{
			// Create the button.
			FoldingButton item = new FoldingButton( commandText, summaryCommandText );
			
			// Store the index for later use.
			int index = this.List.Add( item );
			// Same numbering as Add(FoldingButton). The first button added to an empty collection
			// gets 0.
			item.Index = index;

			return item;
		}

		/// <summary.Removes the a button from the folder control.
		/// <param name="button">The button to remove.</param>
		public void Remove(FoldingButton button)
		{
			// The list throws ArgumentException when the button is not in the collection, and
			// ArgumentNullException for null.
			List.Remove(button);
		}

		/// <summary.Gets whether a folder button exists in the collection.
		/// <param name="button">The button to find.</param>
		public bool Contains(FoldingButton button)
		{
			return(List.Contains(button));
		}

		/// <summary.Finds the index of a folder object within the collection.
		/// <param name="button">The button to find.</param>
		public int IndexOf(FoldingButton button)
		{
			// Returns -1 when the button is not in the collection.
			return List.IndexOf(button);
		}

		/// <summary.Copies the collection items to an array.
		/// <param name="array">The target folder button colletion array.</param>
		/// <param name="index">The index at which to start copying the array.</param>
		public void CopyTo(FoldingButton[] array, int index)
		{
			List.CopyTo(array, index);
		}

		#region Indexer.
		/// <summary>
		/// Accesses the items in the FolderButtonControl button collection.
		/// </summary>
		public FoldingButton this[int index]
		{
			get { return ((FoldingButton) List[index]); }
			// Replacing an item leaves the new button's Index as it was, -1 if it was never added.
			set { List[index] = value; }
		}
		#endregion

	}
}
