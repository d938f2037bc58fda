/*
 * Adds a text display to every radio item in the game's item database and fills it each frame with
 * the band, frequency, station, song and volume, using the radio's own state. When the item
 * database loads, dbLoad attaches InformativeRadioDisplayScript to qualifying radios. That
 * script's Start builds the text objects from the font prefab that OnMenuLoad loaded earlier.
 * Update then maps the tuned frequency to a station key through StationFrequencies, and maps
 * station keys and clip names to display text through RadioNames. The text colour comes from four
 * static floats that the settings sliders write and that every display reads each frame.
 */
using TLDLoader;
using UnityEngine;
using System.Collections.Generic;
using TMPro;

namespace InformativeRadio
{
    /// <summary>
    /// The loader calls OnMenuLoad before any radio in the world runs Start. Start reads the prefab
    /// that OnMenuLoad stores, so it depends on this order.
    /// </summary>
    public class InformativeRadio : Mod
    {
        public override string ID => "InformativeRadio";                //Your mod ID

        public override string Name => "Informative Radio";             //Your mod name

        public override string Author => "BriveZa";                      //Your name

        public override string Version => "1";                          //Version

        public override bool LoadInMenu => true;                        //Load the mod in the menu

        /// <summary>
        /// Holds the font prefab from the asset bundle, shared by every radio display. It stays
        /// null until OnMenuLoad succeeds, and Start dereferences it without checking.
        /// </summary>
        private static GameObject Prefab = null;

        /// <summary>
        /// These colour channels are static, so one setting drives every radio at once. They start
        /// as opaque red, and each stays within 0 to 1 because of the slider bounds in Config.
        /// </summary>
        private static float TextR = 1.0f;
        private static float TextG = 0.0f;
        private static float TextB = 0.0f;
        private static float TextA = 1.0f;

        /// <summary>
        /// Matches a tuned frequency to a station key, which is then a key into RadioNames. Values
        /// below 200 are read as MHz with one decimal, and values from 630 up as kHz. Update
        /// compares by approximate equality, not by dictionary lookup, so insertion order does not
        /// matter. Because no two keys are close, at most one entry can match.
        /// </summary>
        private static readonly Dictionary<float, string> StationFrequencies = new Dictionary<float, string>
        {
            { 89.2f, "Accoustic" },
            { 90.5f, "Classic" },
            { 91.3f, "Dance" },
            { 93.0f, "hungare" },
            { 94.1f, "Rock" },
            { 98.4f, "Synth" },
            { 105.0f, "EE" },
            { 100.5f, "Poem" },
            { 95.0f, "CTYD" },
            { 97.5f, "ubermensch" },
            { 88.8f, "magyarvicc" },
            { 96.6f, "angrygreg" },
            { 630.0f, "UNTITLED_ROCK_STATION" },
            { 800.0f, "oldie" },
            { 1080.0f, "custom" },
            { 1330.0f, "matyas" }
        };

        /// <summary>
        /// Maps both station keys and audio clip names to the text shown on the display. Every
        /// value in StationFrequencies appears here as a key, so the "ERROR" fallback in Update is
        /// not reached for those stations. A clip name missing from this table is shown raw, not
        /// hidden.
        /// </summary>
        private static readonly Dictionary<string, string> RadioNames = new Dictionary<string, string>
        {
            { "Accoustic", "Acoustic Music" },
            { "Day_Out_on_the_Lawn", "Day Out On The Lawn" },
            { "Last_Train_to_Mars", "Last Train to Mars" },
            { "Lazy_River_Rag", "Lazy River Rag" },
            { "Lonesome_Star", "Lonesome Star" },
            { "St_Francis", "St. Francis" },
            { "Sunshine_on_Sand", "Sunshine on Sand" },
            { "Surrender", "Surrender" },
            { "Take_Me_to_the_Depths", "Take me to the depths" },
            { "The_Only_Girl", "the only girl" },
            { "Tonto", "Tonto" },
            { "Way_Out_West", "way out west" },
            { "Classic", "Classical Music" },
            { "Beneath_the_Moonlight", "beneath the moonlight" },
            { "Blue_Danube_by_Strauss", "blue danube" },
            { "Fur_Elise_by_Beethoven", "fur elise" },
            { "Hungarian_Rhapsody_No_2_by_Liszt", "hungarian rhapsody No.2" },
            { "Lifting_Dreams", "Lifting dreams" },
            { "Little_Prelude_and_Fugue", "little prelude fugue" },
            { "Morning_Mood_by_Grieg (1)", "morning mood" },
            { "Ode_to_Joy", "ode to joy" },
            { "Ride_of_the_Valkyries_by_Wagner", "ride of the valkyries" },
            { "Serenity", "serenity" },
            { "Symphony_No_5_by_Beethoven", "symphony no.5" },
            { "Dance", "Dance Music" },
            { "Beach_Disco", "Beach Disco" },
            { "Chubs", "chubs" },
            { "Ice_Cream", "ice cream" },
            { "Inevitable", "inevitable" },
            { "Jack_s_Garage", "jack's garage" },
            { "Licorice_Song", "licorice song" },
            { "Live_Worms", "live worms" },
            { "Musik_Von_Melodies", "musik von melodies" },
            { "Pedal_to_the_Metal", "pedal to the metal" },
            { "Pila_Pala_Paradise", "pila pala paradise" },
            { "Unstoppable", "unstoppable" },
            { "hungare", "Hungare Radio" },
            { "HUNGARE RADIO - 1", "hungare" },
            { "HUNGARE RADIO - KOHOGES", "kohoges" },
            { "HUNGARE RADIO - uFOK (1)", "ufok" },
            { "HUNGARE RADIO - VILAGVEGE", "vilagvege" },
            { "EXTRASZŰZMOTOROLAJREKLAM (1)", "extra szuz motorolaj" },
            { "REKLAM - GUMIFELESEG 2000", "gumi feleseg 2000" },
            { "LEGPUSKAREKLAM", "legpuska" },
            { "HUNGARERADIO - HIREKNYULAK", "hirek nyulak" },
            { "HUNGARERADIO - SIRNI", "sirni" },
            { "HUNGARERADIO - Viccradionemjo", "vicc radio nem jo" },
            { "SPRICCELJRAREKLAM", "spriccel jora" },
            { "MINDENSZENTEK REKLAM", "MINDENSZENTEK" },
            { "HUNGARERADIO - MAGYARFOLD", "MAGYARFOLD" },
            { "Gamingkanális - GYERE BELJEBB!", "GYERE BELJEBB" },
            { "Gamingkanális - MAMA (Nem jövök haza)", "mama (nem jovok haza)" },
            { "Gamingkanális - NÉZD HOGY NYOMJA MÁR", "nezd hogy nyomja mar" },
            { "ujfaceturret", "uj - face turret" },
            { "ujhighscreen", "uj - high screen" },
            { "GK - VAJRUSMENTAL", "VAJRUSMENTAL" },
            { "Gus - csak nyomom a gazt", "csak nyomom a gazt" },
            { "Rock", "Steel Pants Radio" },
            { "STEEL PANTS RADIO - Beer", "Beer" },
            { "STEEL PANTS RADIO - Caller - Legless", "Caller - Legless" },
            { "STEEL PANTS RADIO - Caller - Littleboy", "Caller - Little Boy" },
            { "STEEL PANTS RADIO - NEWS 1", "News" },
            { "STEEL PANTS RADIO - SICK", "sick" },
            { "STEEL PANTS RADIO - UFOS (1)", "ufos" },
            { "STEEL PANTS RADIO - We Had A Caller Before", "we had a caller before" },
            { "STEEL PANTS RADIO END - OF THE WORLD", "end of the world" },
            { "EXTRAVIRGINCAROILCOMMERCIAL (1)", "extra virgin car oil" },
            { "COMMERCIAL RUBBER WIFE - ENGLISH", "rubber wife 2000" },
            { "BBGUNCOMMERCIAL", "mighty stick bb gun" },
            { "JIZZONITCOMMERCIAL", "jizz on it" },
            { "STEEL PANTS RADIO - RABBITS", "rabbits" },
            { "STEEL PANTS RADIO - BAD AT BIOLOGY", "bad at biology" },
            { "HALLOWEEN COMMERCIAL", "halloween" },
            { "STEEL PANTS RADIO - JOESEPPI", "joeseppi" },
            { "1973", "1973" },
            { "Burnt", "burnt" },
            { "Chtulthu", "chtulthu" },
            { "Controlled_Distress", "controlled distress" },
            { "Garage", "garage" },
            { "Grant_Green", "grant green" },
            { "Guszti - Riding Across Instrumental", "riding across" },
            { "I_Want_More", "I want more" },
            { "My-Baby-Has-A-White-Skoda", "white skoda" },
            { "Open-The-Garage-Door", "open the garage door" },
            { "ROADISSOLONG", "road is so long" },
            { "Run", "run" },
            { "rockin", "rockin'" },
            { "Synth", "Neon Synth Radio" },
            { "NEON SYNTH RADIO - 1", "MOTHER" },
            { "NEON SYNTH RADIO - 2 - SUNNY LIFE", "sunny life" },
            { "NEON SYNTH RADIO - Out shopping", "out shopping" },
            { "NEON SYNTH RADIO - POOPING", "pooping" },
            { "NEON SYNTH RADIO - Shane CALLS", "caller - shane" },
            { "NEON SYNTH RADIO - HUGS", "hugs" },
            { "NEON SYNTH RADIO - Sexy people", "sexy people" },
            { "NEON SYNTH RADIO - ASS OF YOUR VOICE", "ass of your voice" },
            { "Atmospheria", "atmospheria" },
            { "Better_Than_It_Used_To_Be", "better than it used to" },
            { "Brickwerk", "brickwerk" },
            { "Cologne_1983", "cologne 1983" },
            { "Follow_Fresh_Vision", "follow fresh vision" },
            { "Game_Plan", "game plan" },
            { "My_Achy_Heart", "my achy heart" },
            { "Nimbus", "nimbus" },
            { "Red_Ant", "red ant" },
            { "Sightlines", "sightlines" },
            { "Smart_Riot", "smart riot" },
            { "Stranger_Danger", "stranger danger" },
            { "Sunrise_Drive", "sunrise drive" },
            { "Sunspots", "sunspots" },
            { "Watch_Me", "watch me" },
            { "Wild_Pogo", "wild pogo" },
            { "Wrong", "wrong" },
            { "Gus - Desert Dreams", "desert dreams" },
            { "Gus - Desertwalker", "desertwalker" },
            { "Gus - Echo in the wind", "echo in the wind" },
            { "Gus - Spirits in the desert", "spirits in the desert" },
            { "Gus - Wheelborg Theme", "wheelborg theme" },
            { "Gus - Happy Road", "happy road" },
            { "Gus - When I drive", "when I drive (vocals)" },
            { "Gus - When I drive Instrumental", "when I drive" },
            { "EE", "\"EE\"" },
            { "Voice_On_Radio_Accent", "                       " },
            { "Poem", "Poem Chill Radio" },
            { "al khema reborn", "al khema reborn" },
            { "CANTHAVEYOU", "can't have you" },
            { "Csilla - ROAD TRIPPIN", "road trippin'" },
            { "POEM CHILL RADIO - First Greeting", "first greeting" },
            { "POEM CHILL RADIO - Greeting 2", "greetings" },
            { "POEM CHILL RADIO - HORNETS", "hornets" },
            { "POEM CHILL RADIO - Our radio is the best", "our radio is the best" },
            { "POEM CHILL RADIO - HugPoem", "hug poem" },
            { "POEM CHILL RADIO - A SOUTHERN GIRL", "a southern girl" },
            { "POEM CHILL RADIO - DREAMING ABRAM JOSEPH RYAN", "dreaming" },
            { "POEM CHILL RADIO - The Snake Emily Elisabeth Dickinson", "the snake" },
            { "POEM CHILL RADIO - ANNIE EDGAR ALLEN", "for annie" },
            { "CTYD", "CHAT 'TILL YOU DIE" },
            { "CHAT TILL YOU DIE - CARS (1)", "automobiles" },
            { "CHAT TILL YOU DIE - END OF THE  WORLD", "after end of the world" },
            { "CHAT TILL YOU DIE - REPOPULATE", "repopulate" },
            { "CHAT TILL YOU DIE RADIO - News - Died of chatting", "died of chatting" },
            { "CHAT TILL YOU DIE RADIO - SEXBOTS", "sexbots" },
            { "CHATTILLYOUDIE - FACE", "faces" },
            { "CHATTILLYOUDIE - MONEY", "money" },
            { "CHAT TILL YOU DIE - EAT SOME PIE", "eat some pie" },
            { "CHAT TILL YOU DIE - PUT ON YOUR TIE", "put on your tie" },
            { "Chat Till You Die - Pig News Big News", "pig news big news" },
            { "CHAT TILL YOU DIE - Waltenberger", "waltenberger" },
            { "ubermensch", "UBERMENSCH RADIO" },
            { "UBER MENSCH RADIO - 1", "deutschland bester land" },
            { "UBER MENSCH RADIO - 2", "kleine musik" },
            { "UBER MENSCH RADIO - 3", "Nachrichten" },
            { "UBER MENSCH RADIO - 4", "trinken bier" },
            { "UBER MENSCH RADIO - HASEN", "hasen" },
            { "SPRITZDARAUFWERBUNG", "SPRITZ DRAUF" },
            { "UBER MENSCH RADIO - Waltenberger WERBUNG", "Waltenberger WERBUNG" },
            { "magyarvicc", "MAGYAR VICC RADIO" },
            { "MAGYAR VICC RADIO - 1", "MAGYAR VICC" },
            { "MAGYAR VICC RADIO - MORICKA (1) 1", "MORICKA" },
            { "angrygreg", "Angry Greg Rage Radio" },
            { "Angry Greg Rage Radio - CACTI", "Cacti" },
            { "Angry Greg Rage Radio - Fat Lady", "fat lady" },
            { "Angry Greg Rage Radio - Lick my leg", "hypocrites" },
            { "Angry Greg Rage Radio - People Dead", "people dead" },
            { "Angry Greg Rage Radio - Schools burned down", "schools" },
            { "Angry Greg Rage Radio - Singed a song", "arguments" },
            { "ANGRY GREG - KIDS", "kids" },
            { "FM ANGRY GREG - Annoying radio hosts", "radio hosts" },
            { "Angry Greg Rage Radio - Eat those bodies", "eat those bodies" },
            { "UNTITLED_ROCK_STATION", "Rock Music" },
            { "oldie", "Oldie Radio" },
            { "AM Oldie Radio - Driving around song", "Driving around" },
            { "AM Oldie Radio - News 1", "oldie news" },
            { "AM Oldie Radio - Pigapocalypse Commercial", "pigapocalypse" },
            { "AM Oldie Radio - We stay cool", "we stay cool" },
            { "AM Oldie Radio - Italian Sausage Problem", "italian sausage problem" },
            { "custom", "Custom Radio" },
            { "matyas", "Matyas Kiraly Radio" },
            { "AM Matyas Kiraly Radio - hirek", "hirek" },
            { "AM Matyas Kiraly Radio - Malacreklam", "malac reklam" },
            { "AM MATYAS KIRALY RADIO - SZERVEZET", "szrvezet" }
        };

        public override void OnMenuLoad()
        {
            // The bundle name and asset name must match what was packed alongside the mod. If the
            // asset is not found, Prefab stays null and every radio's Start will fail.
            AssetBundle ab = LoadAssets.LoadBundle(this, "radiotext");
            Prefab = ab.LoadAsset<GameObject>("TextRefPrefab");
            // Passing false frees the bundle's own data but keeps the prefab that was already
            // loaded. Prefab therefore remains usable after this call.
            ab.Unload(false);
        }

        public override void Config()
        {
            // Each slider returns its current value, and that value is written straight back into
            // the static field. Update rebuilds the colour from these fields every frame, so a
            // change shows on all radios without reloading. The 0 to 1 range matches Unity's float
            // Color channels.
            SettingAPI api = new SettingAPI(this);

            TextR = api.GUISlider("Text Color R", TextR, 0.0f, 1.0f, 10, 10);
            TextG = api.GUISlider("Text Color G", TextG, 0.0f, 1.0f, 10, 100);
            TextB = api.GUISlider("Text Color B", TextB, 0.0f, 1.0f, 10, 200);
            TextA = api.GUISlider("Text Color A", TextA, 0.0f, 1.0f, 10, 300);
        }

        public override bool LoadInDB => true;

        /// <summary>
        /// Runs once the item database exists. It changes the prefabs in the database, so radios
        /// spawned from them carry the display script.
        /// </summary>
        public override void dbLoad()
        {
            foreach (GameObject item in itemdatabase.d.items)
            {
                // An item can hold more than one radioscript. Only those with a non-null
                // BChangeAMFM are treated as radios that get a display.
                foreach (radioscript rs in item.GetComponentsInChildren<radioscript>())
                {
                    if (rs.BChangeAMFM != null)
                    {
                        // The component goes on the parent of the radioscript's object, not on the
                        // object itself. Start then looks downward from that parent, using
                        // GetComponentInChildren and the path "radio01".
                        rs.gameObject.transform.parent.gameObject.AddComponent<InformativeRadioDisplayScript>();
                    }
                }
            }
        }

        /// <summary>
        /// One instance per radio item. It owns the generated text objects and reads the radio's
        /// fields each frame without changing playback. The only changes it makes to the radio are
        /// the materials and hidden mesh set in Start.
        /// </summary>
        [DisallowMultipleComponent]
        public class InformativeRadioDisplayScript : MonoBehaviour
        {
            /// <summary>
            /// ThisRadioScript and DisplayRoot are set in Start and assumed non-null in every
            /// Update.
            /// </summary>
            private radioscript ThisRadioScript;
            private GameObject DisplayRoot;
            private TextMeshPro DisplayAMFM;
            private TextMeshPro DisplayFrequency;
            private TextMeshPro DisplayHZ;
            private TextMeshPro DisplaySong;
            private TextMeshPro DisplayStation;
            private TextMeshPro DisplayVolume;

            public void Start()
            {
                // Hides the "Cube" child of radio01. If the item has no object at that path, Find
                // returns null and Start throws before any text is created.
                gameObject.transform.Find("radio01/Cube").gameObject.SetActive(false);

                ThisRadioScript = gameObject.GetComponentInChildren<radioscript>();

                // SOn and SOff receive the same single material instance. Whatever the radio
                // assigns from these two fields is therefore black in both states.
                Material blackMaterial = new Material(Shader.Find("Standard")) { color = Color.black };
                ThisRadioScript.SOn = blackMaterial;
                ThisRadioScript.SOff = blackMaterial;

                // Every text object reuses this prefab text's font and font material, so all six
                // look the same apart from size.
                TextMeshPro refText = Prefab.GetComponentInChildren<TextMeshPro>();

                DisplayRoot = new GameObject("DisplayRoot");
                // Passing false for worldPositionStays keeps DisplayRoot at zero local offset
                // inside radio01. The positions given below are then measured from radio01 itself.
                DisplayRoot.transform.SetParent(gameObject.transform.Find("radio01"), false);

                // The default strings are placeholders. Once the radio is on, the first Update
                // overwrites them. If the radio starts off, the first Update hides DisplayRoot
                // before they can be seen.
                SetupDisplayTextMeshPro(name: "DisplayAMFM", textVar: ref DisplayAMFM, position: new Vector3(0.099f, 0.019f, -0.046f), fontSize: 9, defaultText: "FM");
                SetupDisplayTextMeshPro(name: "DisplayFrequency", textVar: ref DisplayFrequency, position: new Vector3(0.112f, 0.019f, -0.046f), fontSize: 9, defaultText: "107.7");
                SetupDisplayTextMeshPro(name: "DisplayHZ", textVar: ref DisplayHZ, position: new Vector3(0.144f, 0.020f, -0.046f), fontSize: 6, defaultText: "MHz");
                SetupDisplayTextMeshPro(name: "DisplaySong", textVar: ref DisplaySong, position: new Vector3(0.044f, 0.035f, -0.046f), fontSize: 8, defaultText: "EXTRA SZUZ MOTOROLAJ");
                SetupDisplayTextMeshPro(name: "DisplayStation", textVar: ref DisplayStation, position: new Vector3(0.044f, 0.029f, -0.046f), fontSize: 6, defaultText: "Angry Greg Rage Radio");
                SetupDisplayTextMeshPro(name: "DisplayVolume", textVar: ref DisplayVolume, position: new Vector3(0.044f, 0.020f, -0.046f), fontSize: 5, defaultText: "Volume:10");

                // A local function so it can capture refText and DisplayRoot. It writes the new
                // component through the ref parameter into the matching field.
                void SetupDisplayTextMeshPro(string name, ref TextMeshPro textVar, Vector3 position, float fontSize, string defaultText)
                {
                    GameObject obj = new GameObject(name);
                    obj.transform.SetParent(DisplayRoot.transform, false);
                    obj.transform.localPosition = position;
                    // The 0.01 scale shrinks TextMeshPro's default sizing down to the size of the
                    // radio model, so fontSize values of 5 to 9 stay small.
                    obj.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
                
                    textVar = obj.AddComponent<TextMeshPro>();
                    textVar.text = defaultText;
                    textVar.alignment = TextAlignmentOptions.BottomLeft;
                    textVar.font = refText.font;
                    textVar.fontMaterial = refText.fontMaterial;
                    textVar.fontSize = fontSize;
                }
            }

            public void Update()
            {
                // Hiding happens only on the change from on to off, and then the method returns.
                // If the radio is off and the root is already hidden, neither branch runs. The
                // texts below keep being rewritten while they are invisible.
                if (!ThisRadioScript.ON && DisplayRoot.activeSelf)
                {
                    DisplayRoot.SetActive(false);
                    return;
                }
                else if (ThisRadioScript.ON && !DisplayRoot.activeSelf)
                {
                    DisplayRoot.SetActive(true);
                }
                
                // The label and number format follow amfm directly. When amfm is false the display
                // shows FM, MHz and one decimal. When it is true the display shows AM, kHz and no
                // decimals.
                bool isFM = !ThisRadioScript.amfm;
                float freq = ThisRadioScript.FR;
                
                DisplayAMFM.text = isFM ? "FM" : "AM";
                // Pads numbers one digit shorter with a leading space so they line up on the
                // right. On the one-decimal branch, 94.1 gives " 94.1" and 105.0 gives "105.0". On
                // the kHz branch, 630 gives " 630" and 1080 gives "1080".
                DisplayFrequency.text = $"{(freq < (isFM ? 100.0f : 1000.0f) ? " " : "")}{(isFM ? $"{freq:F1}" : $"{freq:F0}")}";
                DisplayHZ.text = isFM ? "MHz" : "kHz";
                
                // Both fields are cleared every frame, so a frequency between stations shows only
                // band, frequency and volume.
                DisplayStation.text = "";
                DisplaySong.text = "";
                string station = null;
                
                foreach (KeyValuePair<float, string> entry in StationFrequencies)
                {
                    // Mathf.Approximately allows for float rounding in FR. A tuned 94.1 that is
                    // stored slightly off still finds "Rock", while 94.2 finds nothing.
                    if (Mathf.Approximately(freq, entry.Key))
                    {
                        station = entry.Value;
                        break;
                    }
                }

                if (station != null)
                {
                    bool isCustom = station == "custom";
                    // The custom station uses a fixed song label and never reads SC. For every
                    // other matched station, SC and its clip must be non-null, or this line
                    // throws.
                    string song = isCustom ? "CUSTOM SONG" : ThisRadioScript.SC.clip.name;
                    
                    // A station key missing from RadioNames shows "ERROR". A clip name missing
                    // from it is shown as it stands. For example, "Surrender" maps to itself, and
                    // an unknown clip "Foo" shows "Foo".
                    DisplayStation.text = RadioNames.ContainsKey(station) ? RadioNames[station] : "ERROR";
                    DisplaySong.text = RadioNames.ContainsKey(song) ? RadioNames[song] : song;

                    //Also custom radio can be disabled in settings.
                    if (isCustom && !settingsscript.s.S.BCustomRadio)
                    {
                        // Overrides the text set just above whenever the custom station is tuned
                        // but turned off in the game settings. The song field becomes a single
                        // space instead of the "CUSTOM SONG" label.
                        DisplayStation.text = "CUSTOM RADIO DISABLED";
                        DisplaySong.text = " ";
                    }
                }

                // v is scaled to a 0 to 10 reading. For example, 0.5 gives 5.0, which prints as
                // "VOLUME: 5" with a padding space, and 1.0 gives 10.0, which prints as
                // "VOLUME:10". The space lines up single digits with 10, so every reading that
                // rounds to 10 goes without it.
                float volume = ThisRadioScript.v * 10.0f;
                DisplayVolume.text = $"VOLUME:{(volume >= 9.5f ? "" : " ")}{volume:F0}";

                // Colours are reapplied to all six texts every frame, so slider changes in Config
                // reach every radio on the next frame.
                SetDisplayColors(DisplayAMFM);
                SetDisplayColors(DisplayFrequency);
                SetDisplayColors(DisplayHZ);
                SetDisplayColors(DisplaySong);
                SetDisplayColors(DisplayStation);
                SetDisplayColors(DisplayVolume);
            }

            /// <summary>
            /// Builds one Color from the static channels and writes it to the face, outline and
            /// glow colours of the text's font material. All three are set to the same value, so
            /// the text keeps a single uniform colour.
            /// </summary>
            internal static void SetDisplayColors(TextMeshPro display)
            {
                Color textColor = new Color(TextR, TextG, TextB, TextA);
                display.fontMaterial.SetColor("_FaceColor", textColor);
                display.fontMaterial.SetColor("_OutlineColor", textColor);
                display.fontMaterial.SetColor("_GlowColor", textColor);
            }
        }
    }
}
