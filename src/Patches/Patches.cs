/*
 * Before GenerateAllResources.Awake runs, copies that instance's spawners into the shared
 * Main.generators array, allocating a new array only when the current one is missing or too short.
 */
using HarmonyLib;
using UnityEngine;

namespace Ultra_Muck.Patches
{
    [HarmonyPatch]
    class Patches
    {
        [HarmonyPatch(typeof(GenerateAllResources), "Awake")]
        private static class resourcePatch
        {
            [HarmonyPrefix]
            public static void Awake(GenerateAllResources __instance)
            {
                if (Main.generators == null || Main.generators.Length < __instance.spawners.Length)
                {
                    Main.generators = new GameObject[__instance.spawners.Length];
                }
                // Later passes overwrite the inner loop's writes, so slot k ends up holding
                // spawners[k]: three spawners give spawners 0, 1, 2 in order.
                for(int i = 0; i < __instance.spawners.Length; i++)
                {
                    for(int j = __instance.spawners.Length-2; j >= i; j--)
                    {
                        Main.generators[j+1] = __instance.spawners[j];
                    }
                    Main.generators[i] = __instance.spawners[i];
                }
            }
        }
    }
}
