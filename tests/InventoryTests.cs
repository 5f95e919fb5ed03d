/*
 * Checks the inventory components against one or more InvDatabase objects: EquipItems and
 * EquipRandomItem look item IDs up in a database and equip items on an InvEquipment, and
 * UIEquipmentSlot trades its slot's item with the static UIItemSlot.heldItem on a click. Every
 * base item here has the level range 3 to 4, so a made item's level can be checked against it.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class InventoryTests : SceneTest {

  static InvBaseItem Item(int id, string name, InvBaseItem.Slot slot) {
    return new InvBaseItem { id = id, name = name, slot = slot, minItemLevel = 3, maxItemLevel = 4 };
  }

  static InvDatabase Database(params InvBaseItem[] items) {
    InvDatabase database = Make("Database").AddComponent<InvDatabase>();
    database.items.AddRange(items);
    return database;
  }

  [Fact]
  public void EquipItemsEquipsTheListedIdsAndRemovesItself() {
    Database(Item(1, "Sword", InvBaseItem.Slot.Weapon), Item(2, "Helmet", InvBaseItem.Slot.Head));
    GameObject character = Make("Character");
    character.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 99 };
    // After one frame IDs 1 and 2 are equipped in their slots with a level from 3 to 4, ID 99 is
    // logged as a warning and skipped, and EquipItems removes itself from the character.
    Host.Frame();

    InvEquipment equipment = character.GetComponent<InvEquipment>();
    Assert.Equal("Sword", equipment.GetItem(InvBaseItem.Slot.Weapon).name);
    Assert.InRange(equipment.GetItem(InvBaseItem.Slot.Weapon).itemLevel, 3, 4);
    Assert.Equal("Helmet", equipment.GetItem(InvBaseItem.Slot.Head).name);
    Assert.Contains("Warning: Can't resolve the item ID of 99", Debug.logged);
    Assert.True(character.GetComponent<EquipItems>() == null);
  }

  [Fact]
  public void EquipRandomItemEquipsAnItemOfTheFirstDatabaseOnAClick() {
    Database(Item(1, "Shield", InvBaseItem.Slot.Shield));
    Database(Item(2, "Sword", InvBaseItem.Slot.Weapon));
    GameObject button = Make("Button");
    EquipRandomItem random = button.AddComponent<EquipRandomItem>();
    // With no equipment set the click does nothing and logs nothing.
    button.SendMessage("OnClick");
    Assert.Empty(Debug.logged);

    random.equipment = Make("Character").AddComponent<InvEquipment>();
    // The item comes only from the first database made: the shield is equipped and nothing from
    // the second fills the weapon slot.
    button.SendMessage("OnClick");
    Assert.Equal("Shield", random.equipment.GetItem(InvBaseItem.Slot.Shield).name);
    Assert.Null(random.equipment.GetItem(InvBaseItem.Slot.Weapon));
  }

  [Fact]
  public void AnEquipmentSlotShowsItsItemAndSwapsOnlyItemsThatFit() {
    InvEquipment equipment = Make("Character").AddComponent<InvEquipment>();
    equipment.Equip(new InvGameItem(1, Item(1, "Sword", InvBaseItem.Slot.Weapon)));
    GameObject slotObject = Make("WeaponSlot");
    UIEquipmentSlot slot = slotObject.AddComponent<UIEquipmentSlot>();
    slot.equipment = equipment;
    slot.slot = InvBaseItem.Slot.Weapon;
    slot.label = Scenes.Text("SlotLabel");
    Host.Frame();
    Assert.Equal("Sword", slot.label.text);

    InvGameItem shield = new InvGameItem(2, Item(2, "Shield", InvBaseItem.Slot.Shield));
    UIItemSlot.heldItem = shield;
    // A shield held over the weapon slot is refused and stays in hand; an axe fits, so the sword
    // comes back to the hand and the label shows the axe from the next frame.
    slotObject.SendMessage("OnClick");
    Assert.Same(shield, UIItemSlot.heldItem);

    UIItemSlot.heldItem = new InvGameItem(3, Item(3, "Axe", InvBaseItem.Slot.Weapon));
    slotObject.SendMessage("OnClick");
    Assert.Equal("Sword", UIItemSlot.heldItem.name);
    Host.Frame();
    Assert.Equal("Axe", slot.label.text);
  }
}
