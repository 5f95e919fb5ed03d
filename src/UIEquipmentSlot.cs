using UnityEngine;

/// <summary>
/// Implementation of an equippable item slot. An example of how it's meant to be used would be something
/// along the lines of (pseudocode):
/// void OnItemSlot (GameObject go)
/// {
/// 	UIEquipmentSlot slot = go.GetComponent<UIEquipmentSlot>();
/// 	UpdateTooltip(slot.equipment.GetItem(slot.slot), slot);
/// }
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// The item currently held in this equipment slot.
	/// </summary>

	protected override InvGameItem observedItem
	{
		get
		{
			// Without equipment, the slot reports empty.
			return (equipment != null) ? equipment.GetItem(slot) : null;
		}
	}

	/// <summary>
	/// Equipment items can only accept items of appropriate slots.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without equipment, the offered item is returned as is and nothing is swapped in.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
