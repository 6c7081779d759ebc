/*
 * Runs Main.Start once in the static constructor, then checks the loaded generator and items, that
 * the patched InitAllItems appends Main.items with ids equal to their positions, that Awake stores
 * the spawners in Main.generators, and that Update carries a prefix owned by Main.GUID. Tests that
 * change these shared statics set or restore them themselves.
 */
using System;
using System.Linq;
using HarmonyLib;
using UnityEngine;
using Ultra_Muck;
using Xunit;

// One class: the plug-in starts once, and the tests that share Main's statics run one at a time.
public class MainTests
{
    static MainTests() => new Main().Start();

    [Fact]
    public void StartKeepsTheGeneratorAndItems()
    {
        Assert.Equal("Assets/Prefabs/Unobtainium_Generator.prefab", Main.unobtainiumGenerator.name);
        Assert.Equal(new[] { "Assets/Items/Unobtainium.asset", "Assets/Items/Unobtainium Bar.asset" }, Main.items.Select(i => i.name));
        Assert.Throws<InvalidOperationException>(() => Main.GetAssetBundleFromResource("missing"));
    }

    [Fact]
    public void InitAllItemsAppendsTheModsItems()
    {
        var manager = new ItemManager { allScriptableItems = new[] { new InventoryItem(), new InventoryItem { id = 1 } } };
        manager.InitAllItems();
        Assert.Equal(Main.items, manager.allScriptableItems.Skip(2));
        // Ids are expected to match array positions: 0 and 1 for the existing items, 2 and 3 for
        // the mod's two.
        Assert.Equal(new[] { 0, 1, 2, 3 }, manager.allScriptableItems.Select(i => i.id));
    }

    [Fact]
    public void NullModItemGetsNoIdButIsAppended()
    {
        var kept = Main.items;
        var item = new InventoryItem();
        Main.items = new[] { null, item };
        var manager = new ItemManager { allScriptableItems = new InventoryItem[1] };
        // Main.items is restored in finally so later tests still see the loaded items even if the
        // patch throws.
        try { manager.InitAllItems(); } finally { Main.items = kept; }
        Assert.Equal(new[] { null, null, item }, manager.allScriptableItems);
        // The item lands at index 2, after one existing slot and the null entry, so it gets id 2.
        Assert.Equal(2, item.id);
    }

    [Fact]
    public void AwakeRecordsTheSpawners()
    {
        Main.generators = null;
        Assert.Equal(Awake(3), Main.generators);
    }

    [Fact]
    public void GeneratorsAreKeptWhenLongEnoughAndMadeAnewWhenShorter()
    {
        // Three slots hold two spawners, so that array is expected to stay; four need a new one.
        var made = Main.generators = new GameObject[3];
        Awake(2);
        Assert.Same(made, Main.generators);
        Awake(4);
        Assert.NotSame(made, Main.generators);
    }

    [Fact]
    public void UpdateHookIsAppliedAndRuns()
    {
        Assert.Contains(Main.GUID, Harmony.GetPatchInfo(typeof(UseInventory).GetMethod("Update")).Prefixes.Select(p => p.owner));
        new UseInventory().Update();
    }

    static GameObject[] Awake(int count)
    {
        var spawners = Enumerable.Range(0, count).Select(_ => new GameObject()).ToArray();
        new GenerateAllResources { spawners = spawners }.Awake();
        return spawners;
    }
}
