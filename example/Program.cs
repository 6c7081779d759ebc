// Plays the hosts' part: BepInEx creates the mod, Unity starts it, Muck runs the patched methods.
using System;
using UnityEngine;
using Ultra_Muck;

// Start runs first so Main's statics are set before the lines below read them.
new Main().Start();
Console.WriteLine("Generator: " + Main.unobtainiumGenerator.name);

var manager = new ItemManager { allScriptableItems = new[] { new InventoryItem { name = "Wood" }, new InventoryItem { name = "Rock", id = 1 } } };
manager.InitAllItems();
foreach (var item in manager.allScriptableItems) Console.WriteLine("Item " + item.id + ": " + item.name);

// Main.generators is printed after Awake, so it lists the three spawners given here.
new GenerateAllResources { spawners = new[] { new GameObject { name = "Trees" }, new GameObject { name = "Rocks" }, new GameObject { name = "Ores" } } }.Awake();
foreach (var spawner in Main.generators) Console.WriteLine("Spawner: " + spawner.name);

new UseInventory().Update();
