// Stand-in for Muck, the game: its classes that this mod patches, with plain bodies.
using UnityEngine;

public class InventoryItem : Object
{
    public int id;
}

public class ItemManager : MonoBehaviour
{
    public InventoryItem[] allScriptableItems;

    public void InitAllItems() { }
}

public class GenerateAllResources : MonoBehaviour
{
    public GameObject[] spawners;

    public void Awake() { }
}

public class UseInventory : MonoBehaviour
{
    public InventoryItem currentItem;

    public void Update() { }
}
