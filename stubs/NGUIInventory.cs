// Replacement for NGUI's inventory example classes, written from the callers of the NGUI example scripts
// (EquipItems, EquipRandomItem, UIEquipmentSlot): not NGUI's own code.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem {
  public enum Slot { None, Weapon, Shield, Body, Head }

  public int id;
  public string name;
  public Slot slot;
  public int minItemLevel = 1;
  public int maxItemLevel = 50;
}

public class InvGameItem {
  public enum Quality { Poor, Common, Fine, Rare, _LastDoNotUse }

  public int id;
  public InvBaseItem baseItem;
  public Quality quality = Quality.Common;
  public int itemLevel = 1;

  public InvGameItem(int id, InvBaseItem baseItem) {
    this.id = id;
    this.baseItem = baseItem;
  }

  public string name { get { return baseItem.name; } }
}

/// <summary>What a character wears: one item a slot.</summary>
public class InvEquipment : MonoBehaviour {
  readonly Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

  /// <summary>Puts the item into its base item's slot and gives back the one it displaced.</summary>
  public InvGameItem Equip(InvGameItem item) {
    return Replace(item.baseItem.slot, item);
  }

  /// <summary>Swaps in an item that fits the slot, or null, and gives back the one it displaced; an item that
  /// doesn't fit is handed back.</summary>
  public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item) {
    if (slot == InvBaseItem.Slot.None || (item != null && item.baseItem.slot != slot)) return item;
    InvGameItem previous = GetItem(slot);
    items[slot] = item;
    return previous;
  }

  public InvGameItem GetItem(InvBaseItem.Slot slot) {
    InvGameItem item;
    return items.TryGetValue(slot, out item) ? item : null;
  }
}

/// <summary>A list of base items.</summary>
public class InvDatabase : MonoBehaviour {
  public List<InvBaseItem> items = new List<InvBaseItem>();

  /// <summary>Every database of the scene.</summary>
  public static InvDatabase[] list { get { return FindObjectsOfType<InvDatabase>(); } }

  public static InvBaseItem FindByID(int id) {
    foreach (InvDatabase database in list) {
      foreach (InvBaseItem item in database.items) {
        if (item.id == id) return item;
      }
    }
    return null;
  }
}

public static class NGUITools {
  /// <summary>A whole number from min to max, both included.</summary>
  public static int RandomRange(int min, int max) {
    return UnityEngine.Random.Range(min, max + 1);
  }
}

/// <summary>A slot that shows an item; a click swaps the item held on the cursor with the slot's.</summary>
public abstract class UIItemSlot : MonoBehaviour {
  public static InvGameItem heldItem;
  public TextMesh label;

  protected abstract InvGameItem observedItem { get; }
  protected abstract InvGameItem Replace(InvGameItem item);

  void OnClick () {
    heldItem = Replace(heldItem);
  }

  void Update () {
    InvGameItem item = observedItem;
    label.text = item != null ? item.name : "";
  }
}
