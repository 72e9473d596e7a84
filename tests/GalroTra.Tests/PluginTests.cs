using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GalroTra;
using Jotunn.Managers;
using UnityEngine;
using Xunit;

// The stand-ins hold static state (loaded objects, the event, the piece list), so no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalroTra.Tests
{
    // Each test builds its own game objects; the stand-ins find the newest of a name, so older tests' objects stay out of the way.
    public class PluginTests : IDisposable
    {
        /// <summary>
        /// Collects everything one test writes to the console; an empty log means nothing, not even
        /// an error, was written.
        /// </summary>
        private readonly StringWriter log = new StringWriter();
        /// <summary>
        /// The console in use before this test, captured when the fields are set so Dispose can
        /// restore it.
        /// </summary>
        private readonly TextWriter console = Console.Out;

        public PluginTests()
        {
            Console.SetOut(log);
        }

        public void Dispose()
        {
            Console.SetOut(console);
        }

        private static Delegate[] PieceLoadHandlers()
        {
            // A field-like event is backed by a private static field of the same name, holding the
            // combined delegate.
            FieldInfo field = typeof(PrefabManager).GetField(nameof(PrefabManager.OnVanillaPrefabsAvailable), BindingFlags.Static | BindingFlags.NonPublic);
            // The field is null with no subscribers, giving an empty array; only handlers whose
            // method is LoadGalroTra count, so other subscribers are ignored.
            return ((Delegate)field.GetValue(null))?.GetInvocationList().Where(d => d.Method.Name == "LoadGalroTra").ToArray() ?? new Delegate[0];
        }

        private static Jotunn.Entities.CustomPiece Kept(string name)
        {
            // Single throws when no kept piece, or more than one, has that name, so a test fails
            // on either.
            return PieceManager.Instance.Pieces.Single(p => p.PiecePrefab.name == name);
        }

        [Fact]
        public void Start_MarksGameModdedLoadsBundleAndHooksPieceLoad()
        {
            Game.isModded = false;

            GalroTraPlugin plugin = GameHost.AddPlugin();

            Assert.True(Game.isModded);
            GameObject door = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_house_01_door");
            Assert.NotNull(door.GetComponent<Piece>());
            Assert.NotNull(door.GetComponent<Door>());
            // The handler's target must be this plug-in instance, not one added by an earlier
            // test.
            Assert.Contains(PieceLoadHandlers(), d => d.Target == plugin);
            Assert.Equal("", log.ToString());
        }

        [Fact]
        public void PrefabsAvailable_RegistersThe23PiecesOnceWithRecipesAndSounds()
        {
            GameHost.CreateGamePrefabs();
            GameHost.AddPlugin();

            PrefabManager.InvokeOnVanillaPrefabsAvailable();

            Assert.Equal(23, PieceManager.Instance.Pieces.Count);
            Assert.All(PieceManager.Instance.Pieces, p => Assert.Equal(("_HammerPieceTable", "GalroTra"), (p.PieceConfig.PieceTable, p.PieceConfig.Category)));
            Assert.Equal("piece_workbench Wood x1000, Flint x120", Recipe("mm_asia_house_01"));
            Assert.Equal("piece_stonecutter Stone x25, Flint x15", Recipe("mm_japanese_wall_corner"));
            Assert.Equal("piece_workbench Wood x100, FineWood x50, Stone x50, Flint x30", Recipe("mm_shrine"));
            // The leading space shows the lantern has no crafting station: a null station joins as
            // an empty string before the space.
            Assert.Equal(" FineWood x5, Coal x5, Resin x5, Honey x5", Recipe("mm_lantern"));

            Assert.Equal("sfx_build_hammer_wood", GameHost.Sound(Kept("mm_asia_house_02").PiecePrefab.GetComponent<Piece>().m_placeEffect));
            Assert.Equal("sfx_build_hammer_stone", GameHost.Sound(Kept("mm_japanese_wall").PiecePrefab.GetComponent<Piece>().m_placeEffect));
            Assert.Equal("sfx_build_hammer_metal", GameHost.Sound(Kept("mm_dragon_statue").PiecePrefab.GetComponent<Piece>().m_placeEffect));
            Door door = Kept("mm_house_03_door").PiecePrefab.GetComponent<Door>();
            Assert.Equal("sfx_door_open", GameHost.Sound(door.m_openEffects));
            Assert.Equal("sfx_door_close", GameHost.Sound(door.m_closeEffects));

            // A second raise must keep the count at 23 and leave no LoadGalroTra handler
            // subscribed.
            PrefabManager.InvokeOnVanillaPrefabsAvailable();
            Assert.Equal(23, PieceManager.Instance.Pieces.Count);
            Assert.Empty(PieceLoadHandlers());
        }

        private static string Recipe(string name)
        {
            Jotunn.Configs.PieceConfig config = Kept(name).PieceConfig;
            return config.CraftingStation + " " + GameHost.Recipe(config);
        }

        [Fact]
        public void PrefabsAvailable_WhenPieceLoadThrows_LogsKeepsNothingAndUnsubscribes()
        {
            GameHost.CreateGamePrefabs();
            GameHost.AddPlugin();
            int kept = PieceManager.Instance.Pieces.Count;
            // Clearing the bundle after start makes the piece load fail when the event is raised.
            GalroTraPlugin.magicBundle = null;

            PrefabManager.InvokeOnVanillaPrefabsAvailable();

            Assert.Contains("Exception caught while loading Asia Pieces: ", log.ToString());
            Assert.Equal(kept, PieceManager.Instance.Pieces.Count);
            Assert.Empty(PieceLoadHandlers());
        }

        [Fact]
        public void SceneWake_RoutesPyramidDoorSoundToAmbientMixer()
        {
            GameHost.CreateGamePrefabs();
            GameHost.AddPlugin();

            // Adding the component runs its Awake, so the assertion sees the scene after its wake.
            ZNetScene scene = new GameObject("_ZNetScene").AddComponent<ZNetScene>();

            Assert.Same(AudioMan.instance.m_ambientMixer, scene.GetPrefab("sfx_pyramid_door").GetComponent<AudioSource>().outputAudioMixerGroup);
        }

        [Fact]
        public void SceneWake_WhenDoorSoundHasNoAudioSource_LogsAndStillWakes()
        {
            GameHost.AddPlugin();
            // This object has no AudioSource and is the newest of its name, so the scene's table
            // maps the name to it.
            GameObject door = new GameObject("sfx_pyramid_door");

            ZNetScene scene = new GameObject("_ZNetScene").AddComponent<ZNetScene>();

            Assert.Contains("Error with ZNetSceneAwakePatch!", log.ToString());
            Assert.Same(door, scene.GetPrefab("sfx_pyramid_door"));
        }
    }
}
