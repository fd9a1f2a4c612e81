/*
 * Tests FmMain, a WinForms form, by reading its private controls through reflection and clicking
 * its buttons with PerformClick. Each test starts with no setup.xml, shows the form so Load runs,
 * sets the radio buttons, check box and text boxes, and triggers an action. It then checks the
 * message boxes shown, the saved setup.xml and the KML files written into BaseDirectory. Message
 * boxes are caught by a timer that closes them while the click is still running. The tests run one
 * at a time and share files in BaseDirectory, so the order of deleting and writing inside each
 * test matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// WinForms on Mono wants one thread: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hogaku.Tests
{
    public class FmMainTests
    {
        // The program joins BaseDirectory and the file name as they are. The test host's BaseDirectory
        // lacks the trailing separator that mono Hogaku.exe gives, so the paths are built the same way.
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string SetupPath = Dir + "setup.xml";
        /// <summary>
        /// The namespace of the KML 2.2 schema; every lookup in the written file goes through it,
        /// because an element name without it matches nothing.
        /// </summary>
        static readonly XNamespace Kml = "http://www.opengis.net/kml/2.2";

        // 各テストは setup.xml の無い状態から始める
        public FmMainTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test;
            // File.Delete does not throw when the file is absent.
            File.Delete(SetupPath);
        }

        /// <summary>
        /// The caller owns the returned form and must dispose or close it.
        /// </summary>
        static FmMain Start()
        {
            FmMain form = new FmMain();
            form.Show();    // Load: 設定の読み込みとイベントの登録
            return form;
        }

        static T Get<T>(FmMain form, string name)
        {
            // GetField returns null for an unknown name, so a misspelled control name fails with
            // NullReferenceException rather than an assertion failure.
            return (T)typeof(FmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // action が出したメッセージボックスを閉じ、「タイトル|本文」を返す
        static List<string> Boxes(Action action)
        {
            List<string> boxes = new List<string>();
            // A WinForms timer ticks on the UI thread, and the modal box pumps that thread's
            // messages, so Tick runs while action is still blocked inside the box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                // Any open form other than FmMain is taken to be the box, and at most one box is
                // closed per tick.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is FmMain));
                if (box != null) {
                    // The title comes from box.Text and the body from the box type's private field
                    // msgbox_text; the '|' joining them is what callers split on.
                    object text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    boxes.Add(box.Text + "|" + text);
                    box.Close();
                }
            };
            timer.Start();
            try {
                action();
            }
            finally {
                // Stopping in finally keeps a leftover timer from closing boxes in a later test;
                // an empty list means no box appeared.
                timer.Stop();
                timer.Dispose();
            }
            return boxes;
        }

        static void Enter(FmMain form, string place, string gps)
        {
            Get<TextBox>(form, "tbTitle").Text = place;
            Get<TextBox>(form, "tbGps").Text = gps;
        }

        static List<string> MakeKml(FmMain form)
        {
            return Boxes(() => Get<Button>(form, "btnMakeKml").PerformClick());
        }

        static void AssertShows(FmMain form, string checkedLine, string checkedKind, bool color, string place, string gps)
        {
            Assert.True(Get<RadioButton>(form, checkedLine).Checked);
            Assert.True(Get<RadioButton>(form, checkedKind).Checked);
            Assert.Equal(color, Get<CheckBox>(form, "cbColor").Checked);
            Assert.Equal(place, Get<TextBox>(form, "tbTitle").Text);
            Assert.Equal(gps, Get<TextBox>(form, "tbGps").Text);
        }

        static double[][] Ends(XElement placemark)
        {
            // Splits the single coordinates element on spaces into points and each point on
            // commas, longitude first; "135.5,34.6 135.6,34.7" gives [[135.5,34.6],[135.6,34.7]].
            return placemark.Descendants(Kml + "coordinates").Single().Value.Split(' ')
                .Select(p => p.Split(',').Select(double.Parse).ToArray()).ToArray();
        }

        [Fact]
        public void Start_WithoutSetupShowsDefaults()
        {
            using (FmMain form = Start()) {
                AssertShows(form, "rb4Line", "rbHogaku", true, "東京駅", "35.6813076356588,139.766708037441");
            }
        }

        [Fact]
        public void Start_ShowsSetupXmlValues_AndKeepsDefaultsWhenUnreadable()
        {
            // LineNum LINE16 selects rb16Line, Hogaku false selects rbRange, LineColor sets
            // cbColor, and Ido and Kedo are joined with a comma in tbGps.
            File.WriteAllText(SetupPath, "<Settings><LineNum>LINE16</LineNum><Hogaku>false</Hogaku><Place>札幌</Place>"
                + "<LineColor>false</LineColor><Ido>43.06</Ido><Kedo>141.35</Kedo></Settings>");
            using (FmMain form = Start()) {
                AssertShows(form, "rb16Line", "rbRange", false, "札幌", "43.06,141.35");
            }

            File.WriteAllText(SetupPath, "これは XML ではない");
            FmMain broken = null;
            // The error box appears during Load, inside Start, so the form is assigned within the
            // lambda to be disposed afterwards; the title is the part before '|'.
            List<string> boxes = Boxes(() => broken = Start());
            using (broken) {
                Assert.Equal("設定ファイルのロードに失敗しました", boxes.Single().Split('|')[0]);
                AssertShows(broken, "rb4Line", "rbHogaku", true, "東京駅", "35.6813076356588,139.766708037441");
            }
        }

        [Fact]
        public void Paste_PutsClipboardTextIntoGpsBox()
        {
            using (FmMain form = Start()) {
                Clipboard.SetText("34.70,135.49");
                Get<Button>(form, "btnPaste").PerformClick();
                Assert.Equal("34.70,135.49", Get<TextBox>(form, "tbGps").Text);
            }
        }

        [Fact]
        public void MakeKml_SavesSettingsAndWritesColouredBoundaryLines()
        {
            using (FmMain form = Start()) {
                Get<RadioButton>(form, "rb8Line").Checked = true;
                Get<RadioButton>(form, "rbRange").Checked = true;
                // The spaces around the place are trimmed, giving 大阪城.kml, and the space after the
                // comma in the coordinates is accepted.
                Enter(form, " 大阪城 ", "34.6873, 135.5262");

                List<string> boxes = MakeKml(form);

                string kmlPath = Dir + "大阪城.kml";
                Assert.Equal("東西南北マップ|" + Path.GetDirectoryName(kmlPath) + " に「" + Path.GetFileName(kmlPath) + "」を作成しました",
                    boxes.Single());
                Settings saved = (Settings)new System.Xml.Serialization.XmlSerializer(typeof(Settings))
                    .Deserialize(new StringReader(File.ReadAllText(SetupPath)));
                // Hogaku is false because rbRange is checked, and LineColor stays at its default
                // of true.
                Assert.Equal(new object[] { Settings.Line.LINE8, false, "大阪城", true, 34.6873, 135.5262 },
                    new object[] { saved.LineNum, saved.Hogaku, saved.Place, saved.LineColor, saved.Ido, saved.Kedo });

                XElement doc = XDocument.Load(kmlPath).Root.Element(Kml + "Document");
                List<XElement> marks = doc.Elements(Kml + "Placemark").ToList();
                Assert.Equal(8, marks.Count);
                Assert.Equal(8, doc.Elements(Kml + "Style").Count());
                // One Style per line, with ids starting at Line0, so the eighth placemark uses
                // Line7.
                Assert.Equal("#Line7", (string)marks[7].Element(Kml + "styleUrl"));
                Assert.Equal("←北 →北東", (string)marks[0].Element(Kml + "name"));
                // 北と北東の境界: 中央から北寄りの北東へ
                double[][] ends = Ends(marks[0]);
                Assert.Equal(new[] { 135.5262, 34.6873 }, ends[0]);
                // The far end lies east of the centre and rises more in latitude than in
                // longitude, so it points between north and northeast.
                Assert.True(ends[1][1] - 34.6873 > ends[1][0] - 135.5262 && ends[1][0] > 135.5262);
            }
        }

        [Fact]
        public void MakeKml_PlainDirectionLinesHaveNoStyles()
        {
            using (FmMain form = Start()) {
                Get<RadioButton>(form, "rb16Line").Checked = true;
                Get<CheckBox>(form, "cbColor").Checked = false;
                Enter(form, "名古屋", "35.17,136.88");
                MakeKml(form);

                XElement doc = XDocument.Load(Dir + "名古屋.kml").Root.Element(Kml + "Document");
                List<XElement> marks = doc.Elements(Kml + "Placemark").ToList();
                Assert.Equal(16, marks.Count);
                Assert.Empty(doc.Descendants(Kml + "Style"));
                Assert.Empty(doc.Descendants(Kml + "styleUrl"));
                Assert.Equal("北", (string)marks[0].Element(Kml + "name"));
                // In line mode the 北 line keeps its longitude and ends 0.01 degrees further north;
                // rounding removes floating-point noise.
                Assert.Equal(new[] { 136.88, 35.18 }, Ends(marks[0])[1].Select(v => Math.Round(v, 6)));
                Assert.Equal("西南西", (string)marks[15].Element(Kml + "name"));
            }
        }

        [Fact]
        public void MakeKml_InvalidPlaceOrCoordinatesKeepSettings()
        {
            using (FmMain form = Start()) {
                foreach (string[] input in new[] {
                    new[] { "  ", "34.0,135.0" },       // 場所が空
                    new[] { "神戸", "34.69 135.19" },    // 区切りが無い
                    new[] { "神戸", "34.69,135.19,0" }  // 経度が数値でない
                }) {
                    Get<RadioButton>(form, "rb8Line").Checked = true;
                    Enter(form, input[0], input[1]);
                    // 東京駅 is the default place, so a KML written from old settings would have this
                    // name; deleting it first means the check covers only this click.
                    File.Delete(Dir + "東京駅.kml");

                    // 古い設定の Kml は作らず、作成できないことを知らせる
                    Assert.Equal("Kmlを作成できません|場所と緯度経度を確認してください", MakeKml(form).Single());
                    // setup.xml was deleted by the constructor, so its absence shows an invalid
                    // input saves nothing.
                    Assert.False(File.Exists(SetupPath));
                    Assert.False(File.Exists(Dir + "東京駅.kml"));
                }

                // The slash turns the place into a path inside a folder that does not exist, so
                // the write fails; First is used because further boxes may follow.
                Enter(form, "無い/フォルダ", "34.0,135.0");
                Assert.StartsWith("ファイルの書き込み失敗|", MakeKml(form).First());
            }
        }

        [Fact]
        public void Close_SavesChangedSettings_AndNextStartReadsThem()
        {
            FmMain form = Start();
            Get<RadioButton>(form, "rb16Line").Checked = true;
            Get<RadioButton>(form, "rbRange").Checked = true;
            Get<CheckBox>(form, "cbColor").Checked = false;
            Enter(form, "横浜", "35.44,139.64");
            // Closing saves the changed settings to setup.xml, and the next Start loads them.
            form.Close();

            using (FmMain next = Start()) {
                AssertShows(next, "rb16Line", "rbRange", false, "横浜", "35.44,139.64");
            }
        }

        [Fact]
        public void Version_ShowsVersionBox()
        {
            using (FmMain form = Start()) {
                List<string> boxes = Boxes(() => Get<Button>(form, "btnVersion").PerformClick());
                Assert.Equal("バージョン情報|東西南北マップ" + Environment.NewLine + "Version 1.00", boxes.Single());
            }
        }

        [Fact]
        public void Help_ChmBesideExeIsCompiledHelp()
        {
            // Compiled HTML Help files begin with the ASCII bytes "ITSF"; a missing file fails
            // with FileNotFoundException.
            byte[] head = File.ReadAllBytes(Path.Combine(Dir, "hogaku_help.chm")).Take(4).ToArray();
            Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(head));
        }
    }
}
