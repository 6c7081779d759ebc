/*
 * Appends the bundle's inventory items to the game's item list when ItemManager.InitAllItems runs,
 * giving them ids that continue after the existing items.
 */
using HarmonyLib;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Ultra_Muck.Patches
{
    [HarmonyPatch]
    class PatchInItems
    {
        private static string heldItem = "";

        [ HarmonyPatch(typeof(ItemManager), "InitAllItems") ]
        private static void Prefix(ItemManager __instance)
        {
            InventoryItem[] items = Main.items;
            int itemCount = __instance.allScriptableItems.Length;
            for(int i = 0; i < items.Length; i++)
            {
                if (items[i])
                {
                    // Each id equals the item's index in the combined array: with 10 existing
                    // items, bundle items 0 and 1 get ids 10 and 11.
                    items[i].id = i + itemCount;
                }
            }
            __instance.allScriptableItems = __instance.allScriptableItems.Concat(items).ToArray();
        }

        [HarmonyPatch(typeof(UseInventory), "Update")]
        private static void Prefix(ref InventoryItem ___currentItem)
        {

        }
    }
}
