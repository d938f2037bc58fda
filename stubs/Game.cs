/*
 * Stand-in for the game's own classes that the mod reads, which can't be had here: their fields
 * only, with none of the game's behaviour. example/ and tests/ fill them as the game would.
 */
using System.Collections.Generic;
using UnityEngine;

public class itemdatabase
{
    public static itemdatabase d;

    public List<GameObject> items = new List<GameObject>();
}

public class radioscript : MonoBehaviour
{
    // The object of the AM/FM button; null on a radioscript that is not a tunable radio.
    public GameObject BChangeAMFM;
    public Material SOn;
    public Material SOff;
    public bool ON;
    // True on AM.
    public bool amfm;
    public float FR;
    public AudioSource SC;
    // Volume, 0 to 1.
    public float v;
}

public class settingsscript
{
    public static settingsscript s;

    public Settings S = new Settings();

    public class Settings
    {
        public bool BCustomRadio;
    }
}
