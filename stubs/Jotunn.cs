// Small working replacement of the Jotunn modding library, written from GalroTra's calls: only the members it,
// the example and the tests use. Prefabs come from the engine stand-in's loaded objects.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Jotunn.Configs;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn
{
    public class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }

    public static class Logger
    {
        public static void LogError(object data)
        {
            System.Console.WriteLine("[Error] " + data);
        }
    }
}

namespace Jotunn.Extensions
{
    // No member of this namespace is called; this placeholder keeps its using line compiling.
    internal static class Placeholder
    {
    }
}

namespace Jotunn.Utils
{
    public enum CompatibilityLevel
    {
        EveryoneMustHaveMod
    }

    public enum VersionStrictness
    {
        Major
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class NetworkCompatibilityAttribute : System.Attribute
    {
        public NetworkCompatibilityAttribute(CompatibilityLevel enforceModOnClients, VersionStrictness enforceSameVersion)
        {
        }
    }

    public static class AssetUtils
    {
        // Loads the bundle from the assembly's manifest resource whose name ends with bundleName.
        public static AssetBundle LoadAssetBundleFromResources(string bundleName, Assembly resourceAssembly)
        {
            string resourceName = resourceAssembly.GetManifestResourceNames().SingleOrDefault(n => n.EndsWith(bundleName));
            if (resourceName == null)
            {
                throw new FileNotFoundException("No resource ending with " + bundleName + " in " + resourceAssembly.GetName().Name);
            }
            using (Stream stream = resourceAssembly.GetManifestResourceStream(resourceName))
            {
                return AssetBundle.LoadFromStream(stream);
            }
        }
    }
}

namespace Jotunn.Configs
{
    public class PieceConfig
    {
        public string CraftingStation { get; set; }
        public string PieceTable { get; set; }
        public string Category { get; set; }
        public RequirementConfig[] Requirements { get; set; } = new RequirementConfig[0];
    }

    public class RequirementConfig
    {
        public string Item { get; set; }
        public int Amount { get; set; }
        public bool Recover { get; set; }
    }
}

namespace Jotunn.Entities
{
    public class CustomPiece
    {
        // The prefab itself, not a copy, so changes made to it after this piece is built still apply.
        public GameObject PiecePrefab { get; }
        public PieceConfig PieceConfig { get; }

        public CustomPiece(GameObject piecePrefab, bool fixReference, PieceConfig pieceConfig)
        {
            PiecePrefab = piecePrefab;
            PieceConfig = pieceConfig;
        }
    }
}

namespace Jotunn.Managers
{
    public static class PrefabManager
    {
        public static event System.Action OnVanillaPrefabsAvailable;

        // The host calls this once the game's prefabs exist.
        public static void InvokeOnVanillaPrefabsAvailable()
        {
            OnVanillaPrefabsAvailable?.Invoke();
        }

        public static class Cache
        {
            // The newest loaded object of that type and name, or null.
            public static T GetPrefab<T>(string name) where T : Object
            {
                return Object.Find<T>(name);
            }
        }
    }

    public class PieceManager
    {
        public static PieceManager Instance { get; } = new PieceManager();

        private readonly List<CustomPiece> pieces = new List<CustomPiece>();

        // The pieces kept so far, in the order they were added.
        public IReadOnlyList<CustomPiece> Pieces => pieces;

        // Keeps a piece unless it has no prefab, no Piece on it, or a name already added.
        public bool AddPiece(CustomPiece customPiece)
        {
            GameObject prefab = customPiece.PiecePrefab;
            string refusal = prefab == null ? "it has no prefab"
                : prefab.GetComponent<Piece>() == null ? prefab.name + " has no Piece component"
                : pieces.Any(p => p.PiecePrefab.name == prefab.name) ? prefab.name + " is already added"
                : null;
            if (refusal != null)
            {
                Logger.LogError("Piece not added: " + refusal);
                return false;
            }
            pieces.Add(customPiece);
            return true;
        }
    }
}
