using UnityEngine;

/// <summary>
/// Example script showing how to equip items on the specified character.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		// Add an InvEquipment class on this character if it doesn't exist yet.
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment inv = GetComponent<InvEquipment>();
			if (inv == null) inv = gameObject.AddComponent<InvEquipment>();

			// Add selected items
			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem bi = InvDatabase.FindByID(id);

				if (bi != null)
				{
					InvGameItem item = new InvGameItem(id, bi);
					// Random.Range excludes its int upper bound, so _LastDoNotUse is never picked.
					item.quality = (InvGameItem.Quality)Random.Range(0, (int)(InvGameItem.Quality._LastDoNotUse));
					item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
					inv.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		// Removes only this component, even when itemIDs is empty. The InvEquipment stays on the
		// object.
		Destroy(this);
	}
}
