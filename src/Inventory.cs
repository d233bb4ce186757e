using UnityEngine;
using UnityEngine.UI;

//Simple resource inventory
public class Inventory : MonoBehaviour
{
    public InventoryItem[] items;//Item types list
    [SerializeField] private Text itemListOut;//Simple out

    private void Start()
    {
        GameController.instance.playerInventory = this;//Overriding instance
        updateOutList();
    }

    private void Update()
    {
        
    }

    //Consume some item and return if it possible
    public void consumeItem(item consumedItem, int amount, out bool succes)
    {
        succes = false;
        //Search item
        foreach(InventoryItem item in items)
        {
            // Every entry matching the item that has enough stock is charged, so duplicate entries
            // for the same item would each be consumed.
            if(item.data == consumedItem && item.amount >= amount)
            {
                item.amount -= amount;
                updateOutList();
                succes = true;
            }
        }
    }

    //Add an item of selected type
    public void addItem(item itemAdded, int amount)
    {
        foreach (InventoryItem item in items)
        {
            if (item.data == itemAdded)
            {
                item.amount += amount;
                updateOutList();
            }
        }
    }

    //Now its private because its not overriding
    private void updateOutList()
    {
        // The whole list is rebuilt on every change.
        itemListOut.text = string.Empty;//Text preparing for overriding
        foreach (InventoryItem item in items)
        {
            itemToList(item);
        }
    }

    //Add an item to a current out list
    private void itemToList(InventoryItem i)
    {
        // Each line starts with a newline, so the text begins with an empty line.
        itemListOut.text += "\n"+ Assets.SimpleLocalization.LocalizationManager.Localize(i.data.name) + ": " + i.amount;
    }
}

//Inventory entry: item type and its amount
[System.Serializable]
public class InventoryItem
{
    public int amount;
    public item data;//Material, item,or something
}
