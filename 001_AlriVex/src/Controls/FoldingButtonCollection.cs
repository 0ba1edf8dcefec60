namespace AlriVex.Controls
{
   /// <summary>
   /// Collection for folding buttons.
   /// </summary>
   public class FoldingButtonCollection : System.Collections.CollectionBase
   {
      #region IndexerProperty

      /// <summary>
      /// Indexer property to access the FoldingButtons.
      /// </summary>
      public FoldingButton this[int index]
      {
         get
         {
            // Out-of-range indexes throw ArgumentOutOfRangeException from CollectionBase.
            return ((FoldingButton)List[index]);
         }
         set
         {
            // Replacing an item here does not set its Index.
            List[index] = value;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Add new item to the collection.
      /// </summary>
      /// <param name="button">Item to be added.</param>
      public void Add(FoldingButton button)
      {
         // List.Add returns the new position, which is recorded on the button. Remove and the
         // indexer setter never update Index, so it holds the position at the time of adding.
         int index = List.Add(button);
         button.Index = index;
      }

      /// <summary>
      /// Add an item to the collection. Creates the item.
      /// </summary>
      /// <param name="commandText">Command text.</param>
      /// <param name="summaryCommandText">Short Command text.</param>
      /// <returns>Item that was added.</returns>
      public FoldingButton Add(string commandText, string summaryCommandText)
      {
         // The created button is both stored and returned, so the caller can configure it after
         // adding.
         FoldingButton button = new FoldingButton(commandText, summaryCommandText);

         int index = List.Add(button);
         button.Index = index;

         return button;
      }

      /// <summary>
      /// Remove an item in the collection.
      /// </summary>
      /// <param name="button">Item to be removed.</param>
      public void Remove(FoldingButton button)
      {
         List.Remove(button);
      }

      /// <summary>
      /// Check if the specified item is in this collection.
      /// </summary>
      /// <param name="button">Item to check for.</param>
      /// <returns>True if the instance exists, otherwise false.</returns>
      public bool Contains(FoldingButton button)
      {
         return List.Contains(button);
      }

      /// <summary>
      /// Get the index of the specified item in this group.
      /// </summary>
      /// <param name="button">Item to find.</param>
      /// <returns>Index of the item or -1 if it is not part of this collection.</returns>
      public int IndexOf(FoldingButton button)
      {
         return List.IndexOf(button);
      }

      /// <summary>
      /// Copies the elements of the ICollection to an Array, starting at a particular Array index.
      /// </summary>
      /// <param name="array">The one-dimensional Array that is the destination of the elements copied from the collection. The Array must have zero-based indexing.</param>
      /// <param name="index">The zero-based index in array at which copying begins.</param>
      public void CopyTo(FoldingButton[] array, int index)
      {
         List.CopyTo(array, index);
      }

      #endregion
   }
}
