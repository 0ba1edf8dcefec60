using System;

/// <summary>
/// The lookup half of ChangeSuppressor: finds the entry of a config object by kind and id.
/// </summary>
static partial class ChangeSuppressor
{
	/// <summary>
	/// Returns the entry held for the object (same kind and id), or null.
	/// </summary>
	static SuppressionEntry GetMatchingItem(object obj)
	{
		SuppressionEntry key = CreateMatchingLockoutItem(obj);

		if (key == null)
		{
			return null;
		}

		foreach (SuppressionEntry item in lockoutList)
		{
			if (item.Kind == key.Kind && item.Id == key.Id)
			{
				return item;
			}
		}

		return null;
	}

	public partial class SuppressionEntry
	{
		public SuppressionKind Kind;
	}
}
