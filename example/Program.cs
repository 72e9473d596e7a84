// The example host: as the game and the loader, it starts GalroTra and prints what the game then holds.
using System;
using System.Linq;
using GalroTra;
using Jotunn.Managers;
using UnityEngine;
using UnityEngine.Audio;

GameHost.CreateGamePrefabs();
GameHost.AddPlugin();
Console.WriteLine("Game modded: " + Game.isModded);
Console.WriteLine("Bundle loaded: " + (GalroTraPlugin.magicBundle != null));

PrefabManager.InvokeOnVanillaPrefabsAvailable();
ZNetScene scene = new GameObject("_ZNetScene").AddComponent<ZNetScene>();

foreach (var piece in PieceManager.Instance.Pieces)
{
    var config = piece.PieceConfig;
    Console.WriteLine($"{piece.PiecePrefab.name}: station {config.CraftingStation ?? "none"}, table {config.PieceTable}, category {config.Category}, recipe {GameHost.Recipe(config)}");
    Console.WriteLine("  place sound: " + GameHost.Sound(piece.PiecePrefab.GetComponent<Piece>().m_placeEffect));
    Door door = piece.PiecePrefab.GetComponent<Door>();
    if (door != null)
    {
        Console.WriteLine($"  open sound: {GameHost.Sound(door.m_openEffects)}, close sound: {GameHost.Sound(door.m_closeEffects)}");
    }
}
Console.WriteLine("sfx_pyramid_door mixer: " + scene.GetPrefab("sfx_pyramid_door").GetComponent<AudioSource>().outputAudioMixerGroup?.name);

// The host's part, shared with the tests.
public static class GameHost
{
    // As the game: the prefabs that GalroTra looks up, and the audio manager.
    public static void CreateGamePrefabs()
    {
        foreach (string name in new[] { "sfx_build_hammer_wood", "sfx_wood_break", "sfx_wood_hit", "sfx_build_hammer_stone", "sfx_rock_hit",
            "sfx_build_hammer_metal", "sfx_metal_blocked", "vfx_walltorch_addFuel", "sfx_FireAddFuel", "sfx_door_open", "sfx_door_close" })
        {
            new GameObject(name);
        }
        new GameObject("Wood").AddComponent<ItemDrop>();
        new GameObject("Resin").AddComponent<ItemDrop>();
        new GameObject("sfx_pyramid_door").AddComponent<AudioSource>();
        new GameObject("_AudioMan").AddComponent<AudioMan>().m_ambientMixer = new AudioMixerGroup { name = "AmbientMixer" };
    }

    // As the loader: the plug-in added to a game object, whose Awake the engine calls.
    public static GalroTraPlugin AddPlugin()
    {
        return new GameObject("BepInEx_Manager").AddComponent<GalroTraPlugin>();
    }

    public static string Recipe(Jotunn.Configs.PieceConfig config)
    {
        return string.Join(", ", config.Requirements.Select(r => r.Item + " x" + r.Amount));
    }

    public static string Sound(EffectList effects)
    {
        return string.Join(", ", effects.m_effectPrefabs.Select(e => e.m_prefab?.name));
    }
}
