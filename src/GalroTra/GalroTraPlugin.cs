using BepInEx;
using HarmonyLib;
using Jotunn;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Extensions;
using Jotunn.Managers;
using Jotunn.Utils;
using System;
using System.Reflection;
using UnityEngine;

namespace GalroTra
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Major)]
    public class GalroTraPlugin : BaseUnityPlugin
    {
        // Name of your project
        public const string PluginName = "GalroTra";

        // The mod version
        public const string PluginVersion = "1.0.1";

        // This is the main declaration of our plugin.
        // BepInEx looks for this attribute (in addition to inheriting from BaseUnityPlugin)
        // when loading plugins and uses it to populate the PluginInfo properties.
        // All 3 are required to identify your plugin, so make sure you set them!  
        public const string PluginAuthor = "CyvaNix";

        // PluginGUID should follow the reverse domain name pattern
        public const string PluginGUID = "CyvaNix.GalroTra";

        // Since our Plugin itself is a Unity Behaviour we can do all the Unity stuff
        // like Awake() or Update() and Coroutines
        // Here we use Awake() to run our code once the Plugin is loaded:

        public static AssetBundle magicBundle;

        void Awake()
        {
            Game.isModded = true;

            LoadBundle();

            new Harmony(PluginGUID).PatchAll(Assembly.GetExecutingAssembly());

            // Pieces are added only after the base game prefabs exist, since they are built on top
            // of them; the bundle itself can be read earlier.
            PrefabManager.OnVanillaPrefabsAvailable += LoadGalroTra;
        }

        private void LoadBundle()
        {
            try
            {
                magicBundle = AssetUtils.LoadAssetBundleFromResources("galrotra", Assembly.GetExecutingAssembly());
            }
            catch (Exception ex)
            {
                // A failed load is only logged, so the game keeps starting without these pieces.
                Jotunn.Logger.LogError("Exception caught while loading bundle: " + ex.Message);
            }
        }

        private void LoadGalroTra()
        {
            try
            {
                // AddAsia.LoadPieces reads from magicBundle, which stays null if the bundle failed
                // to load above.
                AddAsia.LoadPieces();
            }
            catch (Exception ex)
            {
                Jotunn.Logger.LogError("Exception caught while loading Asia Pieces: " + ex.Message);
            }
            finally
            {
                // Unsubscribing in finally makes the piece load run only once, even if it throws,
                // so a later firing of the event cannot add the same pieces again.
                PrefabManager.OnVanillaPrefabsAvailable -= LoadGalroTra;
            }
        }
    }
}
