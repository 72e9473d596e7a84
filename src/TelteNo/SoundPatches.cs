using HarmonyLib;
using Jotunn;
using UnityEngine;

namespace TelteNo {
    /// <summary>
    /// Holds a Harmony patch class; the outer class has no logic of its own beyond an empty
    /// constructor.
    /// </summary>
    class SoundPatches {
        public SoundPatches()  {}

        // Patching the base AudioSource object to have the right mixer, since some objects dynamically make them at run time
        [HarmonyPatch(typeof(ZNetScene), "Awake")]
        static class ZNetSceneAwakePatch {
            /// <summary>
            /// Runs after ZNetScene.Awake, so the scene's prefab table is filled and GetPrefab can
            /// resolve the door sound by name.
            /// </summary>
            static void Postfix(ZNetScene __instance)  {
                GameObject pyramidDoorSoundPrefab = __instance.GetPrefab("sfx_pyramid_door");

                // Any failure here, such as a missing prefab, no AudioSource under it, or AudioMan
                // not yet created, is caught and only logged, so scene startup carries on with the
                // sound on its default output.
                try {
                    pyramidDoorSoundPrefab.GetComponentInChildren<AudioSource>().outputAudioMixerGroup = AudioMan.instance.m_ambientMixer;
                } catch {
                    Jotunn.Logger.LogError("Error with ZNetSceneAwakePatch!");
                }
            }
        }
    }
}
