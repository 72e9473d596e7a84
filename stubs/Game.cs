// Plain stand-in for the game's classes that GalroTra uses; the game itself is not rebuilt.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;

public class Game : MonoBehaviour
{
    public static bool isModded;
}

public class ZNetScene : MonoBehaviour
{
    private readonly Dictionary<string, GameObject> m_namedPrefabs = new Dictionary<string, GameObject>();

    // Fills the scene's prefab table from the loaded prefabs; the newest of a name wins.
    private void Awake()
    {
        foreach (GameObject prefab in Object.Loaded<GameObject>())
        {
            m_namedPrefabs[prefab.name] = prefab;
        }
    }

    public GameObject GetPrefab(string name)
    {
        return m_namedPrefabs.TryGetValue(name, out GameObject prefab) ? prefab : null;
    }
}

public class AudioMan : MonoBehaviour
{
    public static AudioMan instance { get; private set; }

    public AudioMixerGroup m_ambientMixer;

    private void Awake()
    {
        instance = this;
    }
}

public class EffectList
{
    public EffectData[] m_effectPrefabs = new EffectData[0];

    public class EffectData
    {
        public GameObject m_prefab;
    }
}

public class ItemDrop : MonoBehaviour
{
}

public class Piece : MonoBehaviour
{
    public EffectList m_placeEffect = new EffectList();
}

public class Door : MonoBehaviour
{
    public EffectList m_openEffects = new EffectList();
    public EffectList m_closeEffects = new EffectList();
}
