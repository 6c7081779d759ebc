/*
 * Loads an asset bundle embedded in this assembly, keeps its generator prefab and inventory items
 * in static fields for the Harmony patches, then applies every patch in the assembly. Start loads
 * the assets before patching, so Main.items is set before any patched method can read it.
 */
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using System.IO;
using UnityEngine;
using System.Linq;

namespace Ultra_Muck
{
    [BepInPlugin(GUID, MODNAME, VERSION)]
    public class Main : BaseUnityPlugin
    {
        public const string MODNAME = "Ultra_Muck";
        public const string AUTHOR = "FenraVia";
        public const string GUID = "FenraVia_Ultra_Muck";
        public const string VERSION = "0.0.0.1";

        internal readonly ManualLogSource log;
        internal readonly Harmony harmony;
        internal readonly Assembly assembly;
        public readonly string modFolder;

        public static GameObject unobtainiumGenerator;
        /// <summary>
        /// Filled in Start with every InventoryItem in the bundle and appended to the game's item
        /// list by the InitAllItems prefix.
        /// </summary>
        public static InventoryItem[] items;
        public static GameObject[] generators;

        public Main()
        {
            log = Logger;
            harmony = new Harmony(GUID);
            assembly = Assembly.GetExecutingAssembly();
            modFolder = Path.GetDirectoryName(assembly.Location);
        }

        public void Start()
        {
            AssetBundle bundle = GetAssetBundleFromResource("unobtainium");
            unobtainiumGenerator = bundle.LoadAsset<GameObject>("Assets/Prefabs/Unobtainium_Generator.prefab");
            items = bundle.LoadAllAssets<InventoryItem>();
            harmony.PatchAll(assembly);
        }

        public static AssetBundle GetAssetBundleFromResource(string fileName)
        {
            var execAssembly = Assembly.GetExecutingAssembly();
            // Single throws unless exactly one embedded resource name ends with the given file
            // name, so a missing or duplicate bundle stops loading here.
            var resourceName = execAssembly.GetManifestResourceNames().Single(str => str.EndsWith(fileName));
            Debug.Log("Resource Name: " + resourceName);
            var stream = execAssembly.GetManifestResourceStream(resourceName);
            return AssetBundle.LoadFromStream(stream);
        }
    }
}
