/*
 * Registers 23 building pieces for the hammer piece table with Jotunn, each made from a prefab
 * loaded out of GalroTraPlugin.magicBundle. LoadPieces first runs SetupGamePrefabs, which fills
 * the static EffectList and ItemDrop fields from vanilla prefabs found by name in Jotunn's prefab
 * cache. It then calls one Add method per piece. Each Add method loads its prefab, wraps it in a
 * CustomPiece with a crafting station and recipe, and puts one of the shared placement sounds on
 * the prefab's Piece component. Door pieces also get the shared open and close sounds, and each
 * piece is then handed to PieceManager. Because the static fields are shared state that the Add
 * methods read, the setup step has to come first.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;
using Jotunn;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;

namespace GalroTra
{
    /// <summary>
    /// Registers every custom building piece with Jotunn, using prefabs from
    /// GalroTraPlugin.magicBundle and sound effects built from vanilla prefabs.
    /// </summary>
    public class AddAsia
    {
        /// <summary>
        /// Wood sound sets, each an EffectList around one vanilla sound prefab. They are null until
        /// SetupGamePrefabs runs. buildWood is the placement sound for 18 of the 23 pieces,
        /// including every house and every door.
        /// </summary>
        public static EffectList buildWood;
        public static EffectList breakWood;
        public static EffectList hitWood;

        /// <summary>
        /// Stone sound sets. breakStone and hitStone wrap the same rock-hit prefab in two separate
        /// EffectList objects. buildStone is the placement sound for the three wall pieces and the
        /// lion statue.
        /// </summary>
        public static EffectList buildStone;
        public static EffectList breakStone;
        public static EffectList hitStone;

        /// <summary>
        /// Metal sound sets. breakMetal and hitMetal both wrap the metal-blocked prefab. buildMetal
        /// is placed only on the dragon statue.
        /// </summary>
        public static EffectList buildMetal;
        public static EffectList breakMetal;
        public static EffectList hitMetal;

        /// <summary>
        /// A two-entry list holding a visual effect and a sound for adding fuel, so both come from
        /// a single EffectList.
        /// </summary>
        public static EffectList addFuel;

        /// <summary>
        /// Door sounds shared by all five door pieces. Every door method assigns these same
        /// instances, so an edit to either list reaches every door at once.
        /// </summary>
        public static EffectList doorOpen;
        public static EffectList doorClose;

        /// <summary>
        /// ItemDrop components of the vanilla Wood and Resin items, taken from their cached prefabs
        /// in SetupGamePrefabs.
        /// </summary>
        public static ItemDrop fuelWood;
        public static ItemDrop fuelResin;

        /// <summary>
        /// Entry point for registration. SetupGamePrefabs must run before any Add method, because
        /// those methods assign the static effect fields onto prefabs at the moment they are
        /// called. Run in the other order, they would store null effects. Each call to LoadPieces
        /// builds and registers all 23 pieces again, so it is meant to run once.
        /// </summary>
        public static void LoadPieces()
        {
            // Setup Effects
            SetupGamePrefabs();

            // House Models
            AddAsiaHouse01();
            AddAsiaHouse02();
            AddAsiaHouse03();

            // Doors
            AddAsiaHouse01DoorDouble();
            AddAsiaHouse01Door();
            AddAsiaHouse02DoorDouble();
            AddAsiaHouse03DoorDouble();
            AddAsiaHouse03Door();

            // Utility
            AddAsiaShrine();

            // Walls
            AddAsiaWall();
            AddAsiaWallArch();
            AddAsiaWallCorner();

            // Statues
            AddDragonStatue();
            AddLionStatue();

            // Props
            AddOniMask();
            AddOniMask02();

            // Lighting
            AddLantern();
            AddLantern02();

            // Weapons
            AddSamuraiSword();
            AddSupportWeapons();

            // Extra Props
            AddAsianBell();
            AddAsianPartition();
            AddBambooPlants();
        }

        /// <summary>
        /// Finds vanilla prefabs in Jotunn's prefab cache by exact name and wraps each in an
        /// EffectList. Only references to the cached prefabs are stored, so the named prefabs have
        /// to be in the cache when this runs, and the names must match the game's spelling exactly.
        /// </summary>
        public static void SetupGamePrefabs() {
            GameObject sfxBuildHammerWood = PrefabManager.Cache.GetPrefab<GameObject>("sfx_build_hammer_wood");
            GameObject sfxWoodBreak = PrefabManager.Cache.GetPrefab<GameObject>("sfx_wood_break");
            GameObject sfxWoodHit = PrefabManager.Cache.GetPrefab<GameObject>("sfx_wood_hit");

            GameObject sfxBuildHammerStone = PrefabManager.Cache.GetPrefab<GameObject>("sfx_build_hammer_stone");
            // sfx_rock_hit serves as both the break and the hit sound for stone, since no separate
            // stone-break prefab is looked up.
            GameObject sfxRockHit = PrefabManager.Cache.GetPrefab<GameObject>("sfx_rock_hit");

            GameObject sfxBuildHammerMetal = PrefabManager.Cache.GetPrefab<GameObject>("sfx_build_hammer_metal");
            // sfx_metal_blocked likewise serves as both the break and the hit sound for metal.
            GameObject sfxMetalBlocked = PrefabManager.Cache.GetPrefab<GameObject>("sfx_metal_blocked");

            // The fuel effect pairs a visual prefab with a sound prefab; both end up in the single
            // addFuel list below.
            GameObject vfxEffectsAddFuel = PrefabManager.Cache.GetPrefab<GameObject>("vfx_walltorch_addFuel");
            GameObject sfxEffectsAddFuel = PrefabManager.Cache.GetPrefab<GameObject>("sfx_FireAddFuel");

            GameObject sfxDoorOpen = PrefabManager.Cache.GetPrefab<GameObject>("sfx_door_open");
            GameObject sfxDoorClose = PrefabManager.Cache.GetPrefab<GameObject>("sfx_door_close");
            
            // Each EffectList gets its own new one-element EffectData array. Lists that point at
            // the same prefab are still distinct objects.
            buildWood = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = sfxBuildHammerWood }
                }
            };

            breakWood = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = sfxWoodBreak }
                }
            };

            hitWood = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = sfxWoodHit }
                }
            };

            buildStone = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = sfxBuildHammerStone }
                }
            };

            breakStone = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = sfxRockHit }
                }
            };

            // Same prefab as breakStone, but a separate list, so changing one of the two lists
            // leaves the other alone.
            hitStone = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = sfxRockHit }
                }
            };

            buildMetal = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = sfxBuildHammerMetal }
                }
            };

            breakMetal = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = sfxMetalBlocked }
                }
            };

            // Same prefab as breakMetal in a separate list, mirroring the stone pair above.
            hitMetal = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = sfxMetalBlocked }
                }
            };

            doorOpen = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = sfxDoorOpen }
                }
            };
            
            doorClose = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = sfxDoorClose }
                }
            };

            // Both entries sit in one list, so playing addFuel produces the torch visual and the
            // fire sound together rather than needing two lists.
            addFuel = new EffectList()
            {
                m_effectPrefabs = new EffectList.EffectData[]
                {
                    new EffectList.EffectData { m_prefab = vfxEffectsAddFuel },
                    new EffectList.EffectData { m_prefab = sfxEffectsAddFuel }
                }
            };

            // GetComponent runs directly on the cache result. If the Wood or Resin lookup yields
            // null, this throws NullReferenceException and leaves that field and any later one
            // unassigned. The effect lists above are already set by that point.
            fuelWood = PrefabManager.Cache.GetPrefab<GameObject>("Wood").GetComponent<ItemDrop>();
            fuelResin = PrefabManager.Cache.GetPrefab<GameObject>("Resin").GetComponent<ItemDrop>();
        }

        /// <summary>
        /// Double door for house 01, costing 20 Wood at the workbench, twice the 10 of the single
        /// door. Besides the placement sound, it wires the shared open and close sounds onto the
        /// prefab's Door component.
        /// </summary>
        public static void AddAsiaHouse01DoorDouble()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_house_01_door_double = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_house_01_door_double");

            // The false argument turns off Jotunn's reference fixing, so the prefab is used as
            // loaded from the bundle. Recover = true marks the Wood as recoverable when the piece
            // is dismantled.
            CustomPiece customPiece = new CustomPiece(MMPrefab_house_01_door_double, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Wood", Amount = 20, Recover = true }
                }
            });

            // The placement sound goes on the loaded prefab's Piece component, not on the
            // CustomPiece. It is the same buildWood instance that every wood piece receives.
            MMPrefab_house_01_door_double.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Open/Close sound effects
            Door door = MMPrefab_house_01_door_double.GetComponent<Door>();
            // The prefab must already carry a Door component. Otherwise GetComponent yields null,
            // this line throws NullReferenceException, and AddPiece below is never reached, so the
            // door is not registered.
            door.m_openEffects = AddAsia.doorOpen;
            door.m_closeEffects = AddAsia.doorClose;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }

        /// <summary>
        /// Single door for house 01 at 10 Wood, wired exactly like the double door: placement
        /// sound, then open and close sounds on the Door component.
        /// </summary>
        public static void AddAsiaHouse01Door()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_house_01_door = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_house_01_door");

            CustomPiece customPiece = new CustomPiece(MMPrefab_house_01_door, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Wood", Amount = 10, Recover = true }
                }
            });

            MMPrefab_house_01_door.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Open/Close sound effects
            Door door = MMPrefab_house_01_door.GetComponent<Door>();
            door.m_openEffects = AddAsia.doorOpen;
            door.m_closeEffects = AddAsia.doorClose;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        
        /// <summary>
        /// House 02 gets only a double door. Houses 01 and 03 each get both a single and a double
        /// door, for five door pieces in all.
        /// </summary>
        public static void AddAsiaHouse02DoorDouble()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_house_02_door_double = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_house_02_door_double");

            CustomPiece customPiece = new CustomPiece(MMPrefab_house_02_door_double, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Wood", Amount = 20, Recover = true }
                }
            });

            MMPrefab_house_02_door_double.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Open/Close sound effects
            Door door = MMPrefab_house_02_door_double.GetComponent<Door>();
            door.m_openEffects = AddAsia.doorOpen;
            door.m_closeEffects = AddAsia.doorClose;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        
        /// <summary>
        /// Double door for house 03, same 20 Wood cost and the same sound wiring as the other
        /// double doors.
        /// </summary>
        public static void AddAsiaHouse03DoorDouble()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_house_03_door_double = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_house_03_door_double");

            CustomPiece customPiece = new CustomPiece(MMPrefab_house_03_door_double, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Wood", Amount = 20, Recover = true }
                }
            });

            MMPrefab_house_03_door_double.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Open/Close sound effects
            Door door = MMPrefab_house_03_door_double.GetComponent<Door>();
            door.m_openEffects = AddAsia.doorOpen;
            door.m_closeEffects = AddAsia.doorClose;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        
        /// <summary>
        /// Single door for house 03, matching the house 01 single door at 10 Wood.
        /// </summary>
        public static void AddAsiaHouse03Door()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_house_03_door = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_house_03_door");

            CustomPiece customPiece = new CustomPiece(MMPrefab_house_03_door, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Wood", Amount = 10, Recover = true }
                }
            });

            MMPrefab_house_03_door.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Open/Close sound effects
            Door door = MMPrefab_house_03_door.GetComponent<Door>();
            door.m_openEffects = AddAsia.doorOpen;
            door.m_closeEffects = AddAsia.doorClose;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        
        /// <summary>
        /// The largest recipes in the class: 1000 Wood and 120 Flint, shared with house 03. House
        /// 02 costs 600 Wood and 90 Flint, so the three houses cost 2600 Wood and 330 Flint
        /// together.
        /// </summary>
        public static void AddAsiaHouse01()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_asia_house_01 = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_asia_house_01");

            CustomPiece customPiece = new CustomPiece(MMPrefab_asia_house_01, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Wood", Amount = 1000, Recover = true },
                    new RequirementConfig { Item = "Flint", Amount = 120, Recover = true }
                }
            });

            // Unlike the door methods, the house methods touch only the Piece component and assign
            // no door sounds.
            MMPrefab_asia_house_01.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        /// <summary>
        /// Smallest of the three houses by cost, at 600 Wood and 90 Flint against 1000 and 120 for
        /// the other two.
        /// </summary>
        public static void AddAsiaHouse02()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_asia_house_02 = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_asia_house_02");

            CustomPiece customPiece = new CustomPiece(MMPrefab_asia_house_02, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Wood", Amount = 600, Recover = true },
                    new RequirementConfig { Item = "Flint", Amount = 90, Recover = true }
                }
            });

            MMPrefab_asia_house_02.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        /// <summary>
        /// Same recipe as house 01. Only the bundle asset name differs.
        /// </summary>
        public static void AddAsiaHouse03()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_asia_house_03 = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_asia_house_03");

            CustomPiece customPiece = new CustomPiece(MMPrefab_asia_house_03, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Wood", Amount = 1000, Recover = true },
                    new RequirementConfig { Item = "Flint", Amount = 120, Recover = true }
                }
            });

            MMPrefab_asia_house_03.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        
        /// <summary>
        /// One of three four-material recipes here, alongside the two lanterns: 100 Wood, 50
        /// FineWood, 50 Stone and 30 Flint at the workbench. It still gets the wood placement
        /// sound, not the stone one.
        /// </summary>
        public static void AddAsiaShrine()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_asia_shrine = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_shrine");

            CustomPiece customPiece = new CustomPiece(MMPrefab_asia_shrine, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Wood", Amount = 100, Recover = true },
                    new RequirementConfig { Item = "FineWood", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Stone", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Flint", Amount = 30, Recover = true }
                }
            });

            MMPrefab_asia_shrine.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        /// <summary>
        /// The three wall pieces are the only ones that name piece_stonecutter as their station.
        /// Together with the lion statue, they are the only ones given buildStone.
        /// </summary>
        public static void AddAsiaWall()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_japanese_wall = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_japanese_wall");

            CustomPiece customPiece = new CustomPiece(MMPrefab_japanese_wall, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Flint", Amount = 30, Recover = true }
                }
            });

            MMPrefab_japanese_wall.GetComponent<Piece>().m_placeEffect = AddAsia.buildStone;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        /// <summary>
        /// The arch costs the same as the straight wall: 50 Stone and 30 Flint at the stonecutter.
        /// </summary>
        public static void AddAsiaWallArch()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_japanese_wall_arch = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_japanese_wall_arch");

            CustomPiece customPiece = new CustomPiece(MMPrefab_japanese_wall_arch, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Flint", Amount = 30, Recover = true }
                }
            });

            MMPrefab_japanese_wall_arch.GetComponent<Piece>().m_placeEffect = AddAsia.buildStone;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        /// <summary>
        /// The corner costs half of a straight wall or an arch: 25 Stone and 15 Flint, against 50
        /// and 30.
        /// </summary>
        public static void AddAsiaWallCorner()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_japanese_wall_corner = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_japanese_wall_corner");

            CustomPiece customPiece = new CustomPiece(MMPrefab_japanese_wall_corner, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 25, Recover = true },
                    new RequirementConfig { Item = "Flint", Amount = 15, Recover = true }
                }
            });

            MMPrefab_japanese_wall_corner.GetComponent<Piece>().m_placeEffect = AddAsia.buildStone;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }

        /// <summary>
        /// Forge piece paid only in Bronze, 60 of it. It is the single piece that gets buildMetal
        /// as its placement sound.
        /// </summary>
        public static void AddDragonStatue()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_dragon_statue = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_dragon_statue");

            CustomPiece customPiece = new CustomPiece(MMPrefab_dragon_statue, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Bronze", Amount = 60, Recover = true }
                }
            });

            MMPrefab_dragon_statue.GetComponent<Piece>().m_placeEffect = AddAsia.buildMetal;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        /// <summary>
        /// Built at the forge from 20 Stone and 20 Bronze, yet given buildStone rather than
        /// buildMetal, so its placement sounds like the walls.
        /// </summary>
        public static void AddLionStatue()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_lion_statue = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_lion_statue");

            CustomPiece customPiece = new CustomPiece(MMPrefab_lion_statue, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 20, Recover = true }
                }
            });

            MMPrefab_lion_statue.GetComponent<Piece>().m_placeEffect = AddAsia.buildStone;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        
        /// <summary>
        /// First of two masks with an identical recipe, 25 FineWood at the workbench.
        /// </summary>
        public static void AddOniMask()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_oni_mask = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_oni_mask");

            CustomPiece customPiece = new CustomPiece(MMPrefab_oni_mask, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "FineWood", Amount = 25, Recover = true }
                }
            });

            MMPrefab_oni_mask.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        /// <summary>
        /// Identical to AddOniMask except for the bundle asset name "mm_oni_mask_02".
        /// </summary>
        public static void AddOniMask02()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_oni_mask_02 = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_oni_mask_02");

            CustomPiece customPiece = new CustomPiece(MMPrefab_oni_mask_02, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "FineWood", Amount = 25, Recover = true }
                }
            });

            MMPrefab_oni_mask_02.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        
        /// <summary>
        /// Same four-item recipe as AddLantern02, 5 each of FineWood, Coal, Resin and Honey. This
        /// config names no CraftingStation, so the station setting is whatever PieceConfig leaves
        /// by default.
        /// </summary>
        public static void AddLantern()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_lantern = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_lantern");

            CustomPiece customPiece = new CustomPiece(MMPrefab_lantern, false, new PieceConfig
            {
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "FineWood", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Coal", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Resin", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Honey", Amount = 5, Recover = true }
                }
            });

            MMPrefab_lantern.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        /// <summary>
        /// Workbench version of the lantern recipe. Apart from the asset name, the CraftingStation
        /// entry is the only difference from AddLantern.
        /// </summary>
        public static void AddLantern02()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_lantern_02 = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_lantern_02");

            CustomPiece customPiece = new CustomPiece(MMPrefab_lantern_02, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "FineWood", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Coal", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Resin", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Honey", Amount = 5, Recover = true }
                }
            });

            MMPrefab_lantern_02.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        
        /// <summary>
        /// Forge piece costing 20 FineWood, 5 Iron and 20 Coins. AddSupportWeapons below uses the
        /// same three items at 50, 15 and 50.
        /// </summary>
        public static void AddSamuraiSword()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_samurai_sword_holder = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_samurai_sword_holder");

            CustomPiece customPiece = new CustomPiece(MMPrefab_samurai_sword_holder, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "FineWood", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 20, Recover = true }
                }
            });

            // Wood placement sound, even though the recipe includes Iron and the station is the
            // forge.
            MMPrefab_samurai_sword_holder.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        /// <summary>
        /// Larger counterpart of the sword holder: 50 FineWood, 15 Iron and 50 Coins at the forge.
        /// </summary>
        public static void AddSupportWeapons()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_support_weapons = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_support_weapons");

            CustomPiece customPiece = new CustomPiece(MMPrefab_support_weapons, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "FineWood", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 15, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 50, Recover = true }
                }
            });

            MMPrefab_support_weapons.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        
        /// <summary>
        /// Forge piece costing 50 FineWood and 50 Iron, given the wood placement sound like most
        /// pieces here.
        /// </summary>
        public static void AddAsianBell()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_asian_bell = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_asian_bell");

            CustomPiece customPiece = new CustomPiece(MMPrefab_asian_bell, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "FineWood", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 50, Recover = true }
                }
            });

            MMPrefab_asian_bell.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        /// <summary>
        /// Workbench piece costing 50 FineWood and 50 Coins.
        /// </summary>
        public static void AddAsianPartition()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_asian_partition = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_asian_partition");

            CustomPiece customPiece = new CustomPiece(MMPrefab_asian_partition, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "FineWood", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 50, Recover = true }
                }
            });

            MMPrefab_asian_partition.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
        /// <summary>
        /// The last piece LoadPieces registers. It costs 25 Wood at the workbench and follows the
        /// same load, wrap, set-sound, register sequence as the others.
        /// </summary>
        public static void AddBambooPlants()
        {
            // Create and add a custom piece (item and recipe will be generated automatically)
            GameObject MMPrefab_bamboo_plants = GalroTraPlugin.magicBundle.LoadAsset<GameObject>("mm_bamboo_plants");

            CustomPiece customPiece = new CustomPiece(MMPrefab_bamboo_plants, false, new PieceConfig
            {
                CraftingStation = "piece_workbench",
                PieceTable = "_HammerPieceTable",
                Category = "GalroTra",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "Wood", Amount = 25, Recover = true }
                }
            });

            MMPrefab_bamboo_plants.GetComponent<Piece>().m_placeEffect = AddAsia.buildWood;

            // Register Custom Stuff
            PieceManager.Instance.AddPiece(customPiece);
        }
    }
}
