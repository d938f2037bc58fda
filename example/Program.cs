/*
 * Plays the mod loader's and the game's part, through the stand-ins in stubs/: loads the mod,
 * builds the item database, starts each radio's display, then runs one frame for each line read
 * from standard input and prints what every radio shows.
 */
using System;
using System.Globalization;
using System.Linq;
using TLDLoader;
using TMPro;
using UnityEngine;
using Display = InformativeRadio.InformativeRadio.InformativeRadioDisplayScript;

public static class Program
{
    private const string Usage = "radio N on|off am|fm FREQUENCY VOLUME [CLIP NAME]\ncolor R G B A\ncustom on|off";

    public static void Main()
    {
        Mod mod = new InformativeRadio.InformativeRadio();
        Console.WriteLine($"{mod.Name} {mod.Version} by {mod.Author} ({mod.ID})");
        if (mod.LoadInMenu)
        {
            mod.OnMenuLoad();
        }

        BuildDatabase();
        if (mod.LoadInDB)
        {
            mod.dbLoad();
        }
        foreach (GameObject item in itemdatabase.d.items)
        {
            Console.WriteLine($"{item.name}: {(item.GetComponentInChildren<Display>() == null ? "no display" : "display")}");
        }
        StartDisplays();

        Console.WriteLine("Type one line a frame:\n" + Usage);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!Apply(mod, line))
            {
                Console.WriteLine("Can't read that. The lines are:\n" + Usage);
                continue;
            }
            Frame();
            foreach (GameObject item in itemdatabase.d.items.Where(item => item.GetComponentInChildren<Display>() != null))
            {
                TextMeshPro[] texts = Texts(item);
                Color face = texts[0].fontMaterial.GetColor("_FaceColor");
                Console.WriteLine($"{item.name}: {(DisplayRoot(item).activeSelf ? "shown" : "hidden")} "
                    + string.Join(" ", texts.Select(text => $"[{text.text}]"))
                    + $" colour {face.r:F2} {face.g:F2} {face.b:F2} {face.a:F2}");
            }
        }
    }

    // Two radios and one item whose radioscript is not a tunable radio, with custom radio on.
    public static void BuildDatabase()
    {
        itemdatabase.d = new itemdatabase();
        itemdatabase.d.items.Add(Item("radio 1", true));
        itemdatabase.d.items.Add(Item("radio 2", true));
        itemdatabase.d.items.Add(Item("speaker", false));
        settingsscript.s = new settingsscript();
        settingsscript.s.S.BCustomRadio = true;
    }

    // An item root holding radio01, which carries the radioscript and its AudioSource and holds Cube.
    public static GameObject Item(string name, bool tunable)
    {
        GameObject root = new GameObject(name);
        GameObject radio = new GameObject("radio01");
        radio.transform.SetParent(root.transform, false);
        new GameObject("Cube").transform.SetParent(radio.transform, false);
        radioscript rs = radio.AddComponent<radioscript>();
        rs.SC = radio.AddComponent<AudioSource>();
        rs.SC.clip = new AudioClip();
        if (tunable)
        {
            rs.BChangeAMFM = new GameObject("BChangeAMFM");
            rs.BChangeAMFM.transform.SetParent(radio.transform, false);
        }
        return root;
    }

    // The database's items serve as the radios in the world, so each display starts on its item.
    public static void StartDisplays()
    {
        foreach (GameObject item in itemdatabase.d.items)
        {
            item.GetComponentInChildren<Display>()?.Start();
        }
    }

    public static void Frame()
    {
        foreach (GameObject item in itemdatabase.d.items)
        {
            item.GetComponentInChildren<Display>()?.Update();
        }
    }

    public static GameObject DisplayRoot(GameObject item)
    {
        return item.transform.Find("radio01/DisplayRoot").gameObject;
    }

    // The six texts in the order that the display creates them.
    public static TextMeshPro[] Texts(GameObject item)
    {
        return DisplayRoot(item).GetComponentsInChildren<TextMeshPro>();
    }

    // Sets what one line names, and gives false for a line that it can't read.
    public static bool Apply(Mod mod, string line)
    {
        string[] words = line.Trim().Split(' ', 7);
        float[] numbers = words.Select(word => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ? number : float.NaN).ToArray();
        switch (words[0])
        {
            case "radio" when words.Length >= 6 && numbers[1] >= 1 && numbers[1] <= itemdatabase.d.items.Count && IsSwitch(words[2])
                && (words[3] == "am" || words[3] == "fm") && !float.IsNaN(numbers[4] + numbers[5]):
                radioscript rs = itemdatabase.d.items[(int)numbers[1] - 1].GetComponentInChildren<radioscript>();
                rs.ON = words[2] == "on";
                rs.amfm = words[3] == "am";
                rs.FR = numbers[4];
                rs.v = numbers[5];
                rs.SC.clip.name = words.Length > 6 ? words[6] : "";
                return true;
            case "color" when words.Length == 5 && !numbers.Skip(1).Any(float.IsNaN):
                for (int i = 0; i < 4; i++)
                {
                    SettingAPI.MoveSlider(mod, "Text Color " + "RGBA"[i], numbers[i + 1]);
                }
                mod.Config();
                return true;
            case "custom" when words.Length == 2 && IsSwitch(words[1]):
                settingsscript.s.S.BCustomRadio = words[1] == "on";
                return true;
        }
        return false;
    }

    private static bool IsSwitch(string word)
    {
        return word == "on" || word == "off";
    }
}
