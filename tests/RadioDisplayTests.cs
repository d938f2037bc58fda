/*
 * Tests the radio display end to end under xUnit, which builds a new instance of this class for
 * each test. The constructor makes the loader's calls in the same order as Program.Main. Each test
 * then changes the radios through Program.Apply, runs one frame with Program.Frame, and checks
 * radio 1's six texts, its colours or whether its display is shown.
 */
using System.Linq;
using System.Reflection;
using TLDLoader;
using TMPro;
using UnityEngine;
using Xunit;
using Display = InformativeRadio.InformativeRadio.InformativeRadioDisplayScript;

// Each test loads the mod as the loader does and the radios as example/ builds them. The mod's
// state is static, so the tests run one after another in this one class.
public class RadioDisplayTests
{
    /// <summary>
    /// Slider positions live in SettingAPI's static dictionary, keyed by mod ID, so a colour moved
    /// in one test stays set for the tests that run after it.
    /// </summary>
    private readonly Mod mod = new InformativeRadio.InformativeRadio();

    public RadioDisplayTests()
    {
        mod.OnMenuLoad();
        // BuildDatabase replaces itemdatabase.d and settingsscript.s, so every test starts with
        // the same three fresh items and custom radio on, before dbLoad and StartDisplays see
        // them.
        Program.BuildDatabase();
        mod.dbLoad();
        Program.StartDisplays();
    }

    // Runs one frame after the line, and gives radio 1's texts.
    private string[] Frame(string line)
    {
        // A line that Apply can't read would leave the previous frame's texts in place, so the
        // assertion fails the test instead.
        Assert.True(Program.Apply(mod, line));
        Program.Frame();
        // Item 0 is "radio 1"; Texts gives its six texts depth first, in the order the display
        // made them.
        return Program.Texts(itemdatabase.d.items[0]).Select(text => text.text).ToArray();
    }

    private static bool Shown()
    {
        return Program.DisplayRoot(itemdatabase.d.items[0]).activeSelf;
    }

    [Fact]
    public void MenuLoadAndStartBuildTheDisplay()
    {
        GameObject radio = itemdatabase.d.items[0].transform.Find("radio01").gameObject;
        // Prefab is a private static field, so it is read by reflection with a null target.
        TextMeshPro refText = ((GameObject)typeof(InformativeRadio.InformativeRadio).GetField("Prefab", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).GetComponentInChildren<TextMeshPro>();
        TextMeshPro[] texts = Program.Texts(itemdatabase.d.items[0]);

        Assert.False(radio.transform.Find("Cube").gameObject.activeSelf);
        Assert.Equal(new[] { "FM", "107.7", "MHz", "EXTRA SZUZ MOTOROLAJ", "Angry Greg Rage Radio", "Volume:10" }, texts.Select(text => text.text));
        Assert.Equal("BlankFont", refText.font.name);
        Assert.All(texts, text => Assert.Same(refText.font, text.font));
        Assert.All(texts, text => Assert.Same(refText.fontMaterial, text.fontMaterial));
        radioscript rs = radio.GetComponentInChildren<radioscript>();
        Assert.Same(rs.SOn, rs.SOff);
        Assert.Equal(Color.black, rs.SOn.color);
    }

    [Fact]
    public void DbLoadGivesEachTunableRadioOneDisplay()
    {
        // The twin item holds two tunable radioscripts: radio01's, and radio02's, whose
        // BChangeAMFM is radio02 itself and so not null. The expected counts 1, 1, 0, 1 mean that
        // a second dbLoad adds no further display anywhere.
        GameObject twin = Program.Item("twin", true);
        GameObject second = new GameObject("radio02");
        second.transform.SetParent(twin.transform, false);
        second.AddComponent<radioscript>().BChangeAMFM = second;
        itemdatabase.d.items.Add(twin);
        mod.dbLoad();

        Assert.Equal(new[] { 1, 1, 0, 1 }, itemdatabase.d.items.Select(item => item.GetComponentsInChildren<Display>().Length));
        Assert.Same(twin, twin.GetComponentInChildren<Display>().gameObject);
    }

    [Fact]
    public void UpdateShowsBandFrequencyStationSongAndVolume()
    {
        // The clip "STEEL PANTS RADIO - Beer" gives a station and a song, and volume 0.5 shows as
        // "VOLUME: 5".
        Assert.Equal(new[] { "FM", " 94.1", "MHz", "Beer", "Steel Pants Radio", "VOLUME: 5" }, Frame("radio 1 on fm 94.1 0.5 STEEL PANTS RADIO - Beer"));
        string[] am = Frame("radio 1 on am 630 0.5 Garage");
        Assert.Equal(new[] { "AM", " 630", "kHz" }, am.Take(3));
        Assert.Equal("Rock Music", am[4]);
    }

    [Fact]
    public void ConfigSlidersColourEveryTextOfEveryRadio()
    {
        Frame("radio 1 on fm 94.1 0.5 Run");
        Frame("radio 2 on am 800 1 Run");
        // Alpha 2 comes back as 1, since GUISlider clamps a moved slider to its bounds.
        Frame("color 0.2 0.4 0.6 2");

        Color expected = new Color(0.2f, 0.4f, 0.6f, 1.0f);
        foreach (TextMeshPro text in itemdatabase.d.items.Take(2).SelectMany(Program.Texts))
        {
            Assert.Equal(expected, text.fontMaterial.GetColor("_FaceColor"));
            Assert.Equal(expected, text.fontMaterial.GetColor("_OutlineColor"));
            Assert.Equal(expected, text.fontMaterial.GetColor("_GlowColor"));
        }
    }

    [Fact]
    public void BetweenStationsIsBlankAndUnknownClipsShowRaw()
    {
        // 94.2 is not Mathf.Approximately equal to 94.1, so the station and song lines stay blank.
        Assert.Equal(new[] { "", "" }, Frame("radio 1 on fm 94.2 0.5 Beer").Skip(3).Take(2));
        Assert.Equal(new[] { "Foo", "Steel Pants Radio" }, Frame("radio 1 on fm 94.1 0.5 Foo").Skip(3).Take(2));
    }

    [Fact]
    public void CustomStationNeverReadsTheClipAndObeysTheGameSetting()
    {
        Program.Apply(mod, "radio 1 on am 1080 0.5");
        // With the clip null, a frame that read the clip's name would throw before the texts could
        // be checked.
        itemdatabase.d.items[0].GetComponentInChildren<radioscript>().SC.clip = null;
        Program.Frame();
        Assert.Equal(new[] { "CUSTOM SONG", "Custom Radio" }, Program.Texts(itemdatabase.d.items[0]).Skip(3).Take(2).Select(text => text.text));
        Assert.Equal(new[] { " ", "CUSTOM RADIO DISABLED" }, Frame("custom off").Skip(3).Take(2));
    }

    [Fact]
    public void PowerHidesAndShowsTheDisplay()
    {
        Frame("radio 1 off fm 94.1 0.5 Run");
        Assert.False(Shown());
        Frame("radio 1 on fm 94.1 0.5 Run");
        Assert.True(Shown());
    }
}
