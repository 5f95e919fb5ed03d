using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Example script showing how you can easily equip a random item when the trigger button gets pressed.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	/// <summary>
	/// NGUI sends OnClick when this object's collider is clicked or tapped.
	/// </summary>
	void OnClick()
	{
		// Only continue if we have an attached inventory
		if (equipment == null) return;

		// Draws only from the first database in InvDatabase.list.
		List<InvBaseItem> list = InvDatabase.list[0].items;
		if (list.Count == 0) return;

		// Number of item quality types
		int quality = (int)InvGameItem.Quality._LastDoNotUse;

		// Pick a random item
		int index = UnityEngine.Random.Range(0, list.Count);
		InvBaseItem bi = list[index];
		
		// Create a new item
		InvGameItem item = new InvGameItem(index, bi);

		// Set a random quality
		item.quality = (InvGameItem.Quality)UnityEngine.Random.Range(0, quality);

		// Calculate item level
		item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);

		// Equip this item
		equipment.Equip(item);
	}
}
