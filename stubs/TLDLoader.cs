/*
 * Stand-in for the game's mod loader, which can't be had here: the base class that a mod
 * overrides, the bundle loader and the settings sliders. The loader's part of calling the mod is
 * played by example/ and tests/.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace TLDLoader
{
    public abstract class Mod
    {
        public abstract string ID { get; }

        public abstract string Name { get; }

        public abstract string Author { get; }

        public abstract string Version { get; }

        public virtual bool LoadInMenu => false;

        public virtual bool LoadInDB => false;

        public virtual void OnMenuLoad()
        {
        }

        public virtual void Config()
        {
        }

        public virtual void dbLoad()
        {
        }
    }

    public static class LoadAssets
    {
        // A mod's bundles lie in Assets/<mod ID>/ beside the running program.
        public static AssetBundle LoadBundle(Mod mod, string name)
        {
            return AssetBundle.LoadFromFile(Path.Combine(AppContext.BaseDirectory, "Assets", mod.ID, name));
        }
    }

    public class SettingAPI
    {
        // The positions that the player gave each mod's sliders, by mod ID and label.
        private static readonly Dictionary<string, float> positions = new Dictionary<string, float>();

        private readonly Mod mod;

        public SettingAPI(Mod mod)
        {
            this.mod = mod;
        }

        // Called by the settings window when the player drags a slider.
        public static void MoveSlider(Mod mod, string label, float position)
        {
            positions[mod.ID + "/" + label] = position;
        }

        // A slider the player has not moved shows the value passed in; one that was moved stays
        // within its bounds.
        public float GUISlider(string label, float value, float min, float max, int x, int y)
        {
            return positions.TryGetValue(mod.ID + "/" + label, out float position) ? Math.Min(Math.Max(position, min), max) : value;
        }
    }
}
