/*
 * Turns a centre point and a few choices into a KML map of straight compass lines, each drawn from
 * the centre to a short offset end point, and keeps those choices in a Settings object between
 * runs. The constructor fills six fixed line tables: centre lines and boundary lines, each in 4, 8
 * and 16 counts. On load the saved settings are read, pushed into the controls, and only then are
 * change handlers attached. Any edit sets a pending flag, and getSetupData copies the controls
 * into the settings only when the place is non-empty and the coordinates parse. Building the map
 * picks one table from the settings and writes a header, optional styles, one placemark per line
 * and a footer to a file named after the place.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace Hogaku
{
    public partial class FmMain : Form
    {
        // 線の本数の数値
        class LineValue {
            /// <summary>
            /// Pairs a Settings.Line value with its real line count; the index of each entry in
            /// arrayLineValue also becomes the table index in getarrayLine.
            /// </summary>
            Settings.Line line;
            int realValue;

            // コンストラクタ
            public LineValue(Settings.Line line_4816, int line_value) {
                this.line = line_4816;
                this.realValue = line_value;
            }

            // 線の種類を取得
            public Settings.Line GetLine4816() {
                return line;
            }

            // 線の本数の取得
            public int getLineReal() {
                return realValue;
            }
        }

        // ラジオボタンの値
        class RadioButtonValue {
            /// <summary>
            /// Ties each line-count radio button to the enum value it stands for, so loading and
            /// saving settings can walk one array instead of testing each button by name.
            /// </summary>
            public RadioButton radioButton;
            public Settings.Line Line4816;

            // コンストラクタ
            public RadioButtonValue(RadioButton radio_button, Settings.Line line) {
                this.radioButton = radio_button;
                this.Line4816 = line;
            }
        }

        // ラジオボタンの値
        class RadioButtonBool {
            /// <summary>
            /// Ties each line-kind radio button to the Hogaku flag: true selects the centre-line
            /// tables and false selects the boundary-line tables.
            /// </summary>
            public RadioButton radioButton;
            public bool hogaku;

            // コンストラクタ
            public RadioButtonBool(RadioButton radio_button, bool hogaku) {
                this.radioButton = radio_button;
                this.hogaku = hogaku;
            }
        }

        // 線の本体
        class lineTable {
            /// <summary>
            /// Table offsets are multiplied by this, so an offset of 1 moves the end point 0.01
            /// degree from the centre.
            /// </summary>
            const double unit = 0.01;   // 単位
            /// <summary>
            /// Applied only to the longitude offset, so a pure east line with offset 1 ends 0.0124
            /// degree east of the centre, while a pure north line ends 0.01 degree north.
            /// </summary>
            const double kedoRatio = 1.24; // 表示調整用

            string name;
            string width;
            /// <summary>
            /// Eight hex digits written unchanged into a KML color element, which reads them in
            /// aabbggrr order, so the leading 7F is the alpha byte.
            /// </summary>
            string lineColor;
            /// <summary>
            /// Latitude offset in table units; positive values point north and negative values
            /// point south.
            /// </summary>
            double idoAdd;
            /// <summary>
            /// Longitude offset in table units; positive values point east and negative values
            /// point west.
            /// </summary>
            double kedoAdd;

            // 線の作成
            public lineTable(string line_name, string hutosa, string color, double ido_add, double kedo_add) {
                this.name = line_name;
                this.width = hutosa;
                this.lineColor = color;
                this.idoAdd = ido_add;
                this.kedoAdd = kedo_add;
            }

            // 線のタイトル
            public string GetLineTitle() {
                return name;
            }

            // 太さ取得
            public string GetLineWidth() {
                return width;
            }

            // 色取得
            public string GetLineColor() {
                return lineColor;
            }

            // 線の経度緯度取得
            public string GetLineGps(double ido, double kedo) {
                // For the 8-line north-east entry (0.71, 0.71) at the default centre 35.6813,
                // 139.7667, the end latitude is 35.6813 + 0.0071 = 35.6884 and the end longitude
                // is 139.7667 + 0.71 × 0.01 × 1.24 ≈ 139.7755.
                double kedoTmp = kedo + kedoAdd * unit * kedoRatio;
                double idoTmp = ido + idoAdd * unit;
                // KML coordinates are "longitude,latitude" pairs, so kedo comes first. The line
                // runs from the centre to the offset end point. KML wants "." decimals in any culture.
                return kedo.ToString(CultureInfo.InvariantCulture) + "," + ido.ToString(CultureInfo.InvariantCulture) + " "
                    + kedoTmp.ToString(CultureInfo.InvariantCulture) + "," + idoTmp.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// These are direction components for each angle, used as latitude and longitude offsets in
        /// lineTable. For example, 22.5 degrees from north uses sin675Ratio (0.93) north and
        /// sin225Ratio (0.385) east.
        /// </summary>
        const double sin1125Ratio = 0.195; // 11.25度
        const double sin225Ratio = 0.385;  // 22.5 度
        const double sin3375Ratio = 0.558; // 33.75 度
        const double sin45Ratio = 0.71;    // 45 度
        const double sin5625Ratio = 0.832; // 56.25 度
        const double sin675Ratio = 0.93;   // 67.5 度
        const double sin7875Ratio = 0.981; // 78.75 度
        /// <summary>
        /// Shared by every table entry and written as the KML width element, but only when colours
        /// are on.
        /// </summary>
        const string lineWidth = "4";    // 線の太さ

        /// <summary>
        /// Separates lines in the KML text and in the version message, using the platform's line
        /// ending.
        /// </summary>
        readonly string CR = Environment.NewLine; // 改行コード
        /// <summary>
        /// Separator in the coordinate text: the latitude comes before the first comma and the
        /// longitude after it.
        /// </summary>
        const string Kugiri = ","; // ユーザ記入部分の区切り

        /// <summary>
        /// Set by every change handler and cleared only when getSetupData accepts the edits, so
        /// cmndMakeKml and the closing handler can tell whether edits, possibly invalid ones, are
        /// still pending.
        /// </summary>
        private bool setupChanged;  // 設定の変更あり
        
        /// <summary>
        /// Must stay in 4, 8, 16 order to match each half of arrayLine, because getarrayLine uses
        /// the index found here as the table index.
        /// </summary>
        LineValue[] arrayLineValue = {
            new LineValue(Settings.Line.LINE4, 4),
            new LineValue(Settings.Line.LINE8, 8),
            new LineValue(Settings.Line.LINE16, 16)
        };  // 線の数の値

        /// <summary>
        /// Lets both text boxes get the same TextChanged handler in one loop.
        /// </summary>
        private TextBox[] arrayTextBox;          // テキストボックスの配列

        RadioButtonValue[] arrayRadioBtn;       // ラジオボタンの配列
        RadioButtonBool[] arrayRadioBtnBool;    // ラジオボタンの配列

        /// <summary>
        /// Centre tables draw one line toward each named direction; when colours are on, entry i is
        /// also drawn with style id Line i.
        /// </summary>
        lineTable[] arrayLineHogaku16;          // 16本の線
        lineTable[] arrayLineHogaku8;           // ８本の線
        lineTable[] arrayLineHogaku4;           // ４本の線

        /// <summary>
        /// Boundary tables draw the lines that lie between neighbouring directions: the 4-line set
        /// uses the 45-degree diagonals, the 8-line set 22.5 and 67.5 degrees, and the 16-line set
        /// 11.25 to 78.75 degrees. Each name lists the two neighbouring directions.
        /// </summary>
        lineTable[] arrayLineKyokai16;          // 16本の線
        lineTable[] arrayLineKyokai8;           // ８本の線
        lineTable[] arrayLineKyokai4;           // ４本の線

        /// <summary>
        /// Indices 0 to 2 hold the centre-line tables and 3 to 5 the boundary-line tables, each
        /// half in 4, 8, 16 order; getarrayLine depends on this layout.
        /// </summary>
        lineTable[][] arrayLine;               // 行の配列の配列(方角中心4, 8, 16 - 境界線4, 8, 16)

        /// <summary>
        /// Holds the constructor defaults until readSetupFile may replace it with the saved copy.
        /// The KML builders read only this object, so control edits take effect only after
        /// getSetupData copies them in.
        /// </summary>
        Settings setup = new Settings();

        public FmMain()
        {
            // Must run first because the arrays built below capture control references, which
            // would still be null before this call.
            InitializeComponent();

            setupChanged = false;

            // 方角線４本の線
            arrayLineHogaku4 = new lineTable[] {
                new lineTable("北", lineWidth, "7FFF00FF", 1, 0),
                new lineTable("東", lineWidth, "7FFFFF00", 0, 1),
                new lineTable("南", lineWidth, "7F7F00FF", -1, 0),
                new lineTable("西", lineWidth, "7FFF7F00", 0, -1)
            };

            // 方角線８本の線
            arrayLineHogaku8 = new lineTable[] {
                new lineTable("北", lineWidth, "7FFF0000", 1, 0),
                new lineTable("東", lineWidth, "7F7F00FF", 0, 1),
                new lineTable("南", lineWidth, "7F0000FF", -1, 0),
                new lineTable("西", lineWidth, "7FFFFF00", 0, -1),
                new lineTable("北東", lineWidth, "7F00FFFF", sin45Ratio, sin45Ratio),
                new lineTable("南東", lineWidth, "7FFF7F00", -sin45Ratio, sin45Ratio),
                new lineTable("北西", lineWidth, "7FFF00FF", sin45Ratio, -sin45Ratio),
                new lineTable("南西", lineWidth, "7F00FF00", -sin45Ratio, -sin45Ratio)
            };

            // 方角線16本の線
            arrayLineHogaku16 = new lineTable[] {
                new lineTable("北", lineWidth, "7FFF0000", 1, 0),
                new lineTable("東", lineWidth, "7F00FF00", 0, 1),
                new lineTable("南", lineWidth, "7F0000FF", -1, 0),
                new lineTable("西", lineWidth, "7FFFFF00", 0, -1),
                new lineTable("北東", lineWidth, "7F00FFFF", sin45Ratio, sin45Ratio),
                new lineTable("南東", lineWidth, "7F7FFF00", -sin45Ratio, sin45Ratio),
                new lineTable("北西", lineWidth, "7FFF00FF", sin45Ratio, -sin45Ratio),
                new lineTable("南西", lineWidth, "7F7F7F00", -sin45Ratio, -sin45Ratio),
                new lineTable("北北東", lineWidth, "7F7F007F", sin675Ratio, sin225Ratio),
                new lineTable("北北西", lineWidth, "7FFFFF00", sin675Ratio, -sin225Ratio),
                new lineTable("東北東", lineWidth, "7F7F00FF", sin225Ratio, sin675Ratio),
                new lineTable("西北西", lineWidth, "7FFF7F00", sin225Ratio, -sin675Ratio),
                new lineTable("南南東", lineWidth, "7F00FFFF", -sin675Ratio, sin225Ratio),
                new lineTable("南南西", lineWidth, "7F00FF7F", -sin675Ratio, -sin225Ratio),
                new lineTable("東南東", lineWidth, "7FFF00FF", -sin225Ratio, sin675Ratio),
                new lineTable("西南西", lineWidth, "7FFF007F", -sin225Ratio, -sin675Ratio)
            };

            // 境界線４本の線
            arrayLineKyokai4 = new lineTable[] {
                new lineTable("←北 ↓東", lineWidth, "7FFF00FF", sin45Ratio, sin45Ratio),
                new lineTable("←南 ↑東", lineWidth, "7FFFFF00", -sin45Ratio, sin45Ratio),
                new lineTable("↑西 →南", lineWidth, "7F7F00FF", -sin45Ratio, -sin45Ratio),
                new lineTable("↓西 →北", lineWidth, "7FFF7F00", sin45Ratio, -sin45Ratio)
            };

            // 境界線８本の線
            arrayLineKyokai8 = new lineTable[] {
                new lineTable("←北 →北東", lineWidth, "7FFF0000", sin675Ratio, sin225Ratio),
                new lineTable("↑北東 ↓東", lineWidth, "7F00FFFF", sin225Ratio, sin675Ratio),
                new lineTable("↑東 ↓南東", lineWidth, "7F7F00FF", -sin225Ratio, sin675Ratio),
                new lineTable("←南 →南東", lineWidth, "7FFF7F00", -sin675Ratio, sin225Ratio),
                new lineTable("←南西 →南", lineWidth, "7F0000FF", -sin675Ratio, -sin225Ratio),
                new lineTable("↑西 ↓南西", lineWidth, "7F00FF00", -sin225Ratio, -sin675Ratio),
                new lineTable("↑北西 ↓西", lineWidth, "7FFFFF00", sin225Ratio, -sin675Ratio),
                new lineTable("←北西 →北", lineWidth, "7FFF00FF", sin675Ratio, -sin225Ratio)
            };

            // 境界線16本の線
            arrayLineKyokai16 = new lineTable[] {
                new lineTable("←北 →北北東", lineWidth, "7FFF0000", sin7875Ratio, sin1125Ratio),
                new lineTable("←北北東 →北東", lineWidth, "7F7F007F", sin5625Ratio, sin3375Ratio),
                new lineTable("↑北東 ↓東北東", lineWidth, "7F00FFFF", sin3375Ratio, sin5625Ratio),
                new lineTable("↑東北東 ↓東", lineWidth, "7F7F00FF", sin1125Ratio, sin7875Ratio),
                new lineTable("↑東 ↓東南東", lineWidth, "7F00FF00", -sin1125Ratio, sin7875Ratio),
                new lineTable("↓南東 ↑東南東", lineWidth, "7FFF00FF", -sin3375Ratio, sin5625Ratio),
                new lineTable("←南南東 →南東", lineWidth, "7F7FFF00", -sin5625Ratio, sin3375Ratio),
                new lineTable("←南 →南南東", lineWidth, "7F00FFFF", -sin7875Ratio, sin1125Ratio),
                new lineTable("←南南西 →南", lineWidth, "7F0000FF", -sin7875Ratio, -sin1125Ratio),
                new lineTable("←南西 →南南西", lineWidth, "7F00FF7F", -sin5625Ratio, -sin3375Ratio),
                new lineTable("↑西南西 ↓南西", lineWidth, "7FFF00FF", -sin3375Ratio, -sin5625Ratio),
                new lineTable("↑西 ↓西南西", lineWidth, "7FFF007F", -sin1125Ratio, -sin7875Ratio),
                new lineTable("↓西 ↑西北西", lineWidth, "7FFFFF00", sin1125Ratio, -sin7875Ratio),
                new lineTable("↓西北西 ↑北西", lineWidth, "7FFF7F00", sin3375Ratio, -sin5625Ratio),
                new lineTable("←北西 →北北西", lineWidth, "7F7F7F00", sin5625Ratio, -sin3375Ratio),
                new lineTable("←北北西 →北", lineWidth, "7FFFFF00", sin7875Ratio, -sin1125Ratio)
            };

            // 線の配列 4, 8, 16
            arrayLine = new lineTable[6][] {
                arrayLineHogaku4,
                arrayLineHogaku8,
                arrayLineHogaku16,
                arrayLineKyokai4,
                arrayLineKyokai8,
                arrayLineKyokai16
            };

            // 配列にツールボックスを設定する

            // テキストボックスの配列
            arrayTextBox = new TextBox[] { tbTitle, tbGps };

            // ラジオボタン値の配列
            arrayRadioBtn = new RadioButtonValue[3] {
                new RadioButtonValue(rb4Line, Settings.Line.LINE4),
                new RadioButtonValue(rb8Line, Settings.Line.LINE8),
                new RadioButtonValue(rb16Line, Settings.Line.LINE16)
            };

            // ラジオボタン切り替えの配列
            arrayRadioBtnBool = new RadioButtonBool[] {
                new RadioButtonBool(rbHogaku, true),
                new RadioButtonBool(rbRange, false)
            };
        }

        // フォームのロード
        private void FmMainLoad(System.Object sender, System.EventArgs e) {
            readSetupFile();        // セットアップ・ファイル読み込み
            setToolBoxProperty();   // 設定をツールボタンのプロパティに設定
            // Handlers are attached only after the controls are filled from the settings, so
            // loading does not raise setupChanged and an untouched form is not treated as edited.
            setEventFunction();     // ツールボックスのイベントを登録
        }

        // フォームの終了時
        private void FmMainClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e) {
            // Saves only when pending edits pass validation; pending invalid edits are dropped on
            // close, and an unedited form writes nothing.
            if (getSetupData()) {   // 設定取得
                writeSetupFile();   // 設定をファイルに出力
            }
        }

        // 緯度軽度ペースト
        private void cmndPasteIdokedo(Object sender, EventArgs e) {
            // Only text data is taken, and any other clipboard format leaves the box as it was.
            // The coordinate box is read-only, so this is the user's way to fill it, and setting
            // its Text raises TextChanged, which marks the settings as changed.
            System.Windows.Forms.IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Text)) {
                tbGps.Text = (string)iData.GetData(DataFormats.Text);
            }
        }

        //　Kml作成
        private void cmndMakeKml(object sender, EventArgs e) {

            // 設定が変更されていたら更新
            if (getSetupData()) {   // 設定取得
                // Valid pending edits are saved before the map is built, so the settings file and
                // the map come from the same values.
                writeSetupFile();   // 設定をファイルに出力
            }
            else if (setupChanged) {
                // 変更が正しくなければ古い設定では作成しない
                MessageBox.Show("場所と緯度経度を確認してください", "Kmlを作成できません",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Reached when edits are pending but the place is empty or the coordinates do not
                // parse. When nothing was edited, the map is built from the last accepted settings
                // instead.
                return;
            }

            // Both the path and the KML text are built from setup, not from the controls.
            string filePath = makeMapFilePath();    // ファイルパス作成
            string KmlString = makeKmlFile();       // Kml文字列作成

            // WriteKmlFile shows its own error box and returns normally, so the report below is
            // shown in either case.
            writeMapFile(filePath, KmlString);       // マップファイル出力

            // ファイルを作成したことをメッセージボックスで報告
            string folder = System.IO.Path.GetDirectoryName(filePath);
            string fileName = System.IO.Path.GetFileName(filePath);
            MessageBox.Show(folder + " に「" + fileName + "」を作成しました",
                "東西南北マップ", MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        // ヘルプ
        private void cmndHelp(object sender, EventArgs e) {
            // ヘルプchmを実行
            try {
                // Any exception, such as a missing help file, is shown in a message box instead of
                // ending the program.
                Process.Start(@"hogaku_help.chm");
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "ヘルプが有りません",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // バージョン情報
        private void cmndVersion(object sender, EventArgs e) {
            // バージョン情報を表示
            MessageBox.Show("東西南北マップ" + CR +
                            "Version 1.00", "バージョン情報",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // マップファイルのパス取得
        private string makeMapFilePath() {
            // The file goes in the program's base directory and is named after the place, for
            // example 東京駅.kml with the default settings.
            return AppDomain.CurrentDomain.BaseDirectory
                + setup.Place + ".kml";
        }

        // Kml文字列の作成
        private string makeKmlFile() {
            string strKml;

            strKml = makeKmlHeader();        // Kmlヘッダー作成
            // Styles are written only when colours are on, which matches makeKmlLine, where the
            // styleUrl references are added under the same flag.
            if (setup.LineColor) {
                strKml = strKml + makeKmlStyleID();  // Kmlスタイル作成
            }
            strKml = strKml + makeKmlLine();         // 線の作成
            strKml = strKml + makeKmlFooter();       // フッター作成

            return strKml;
        }


        // Kmlヘッダーの作成
        private string makeKmlHeader() {
            // Uses the KML 2.2 namespace; everything written after this goes inside a single
            // Document element that makeKmlFooter closes.
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + CR + 
                "<kml xmlns=\"http://www.opengis.net/kml/2.2\">" + CR + 
                "<Document>" + CR;
        }

        // Kmlフッターの作成
        private string makeKmlFooter() {
            return "</Document>" + CR +
                "</kml>" + CR;
        }

        // スタイルIDの作成
        private string makeKmlStyleID() {
            string str = "";

            // Chosen from setup.LineNum and setup.Hogaku, exactly as in makeKmlLine, so style i
            // and placemark i describe the same line.
            lineTable[] arrayLine = getarrayLine();

            // 線の数だけスタイルを作成
            for (int i = 0; i < getLineValue(setup.LineNum); i++) {
                // The loop count from getLineValue equals the selected table's length, and the ids
                // run from Line0 to Line(n-1), for example Line0 to Line7 for 8 lines.
                str = str + "<Style id=\"" + "Line" + i.ToString() + "\">" + CR;
                str = str + "  <LineStyle>" + CR;
                str = str + "  <color>" + arrayLine[i].GetLineColor() +
                    "</color>" + CR;
                str = str + "  <width>" + arrayLine[i].GetLineWidth() +
                    "</width>" + CR;
                str = str + "  </LineStyle>" + CR;
                str = str + "</Style>" + CR;
            }

            return str;
        }

        // 線の作成
        string makeKmlLine() {
            string str = "";

            lineTable[] arrayLine = getarrayLine();

            // 線の数だけ作成
            for (int i = 0; i < getLineValue(setup.LineNum); i++) {
                str = str + "<Placemark>" + CR;

                // 線に色を付けるか
                if (setup.LineColor) {
                    // Points to the style that makeKmlStyleID created at the same index.
                    str = str + "<styleUrl>#Line" + i.ToString() + "</styleUrl>" + CR;
                }

                str = str + "<name>" + arrayLine[i].GetLineTitle() + "</name>" + CR;
                str = str + "<LineString>" + CR;
                // Each placemark is a two-point LineString from the centre to the offset end
                // point.
                str = str + "<coordinates>" + arrayLine[i].GetLineGps(setup.Ido, setup.Kedo) + "</coordinates>" + CR;
                str = str + "</LineString>" + CR;
                str = str + "</Placemark>" + CR;
            }

            return str;
        }

        // ツールボックスからのデータ取得
        bool getSetupData() {
            // Returns true only when edits are pending, the trimmed place is non-empty and the
            // coordinate text parses; in every other case setup keeps its previous values.
            bool is_setup = false;

            // The flag is cleared only when the edits are taken, so invalid edits stay pending.
            if (setupChanged) {
                string strPlace = tbTitle.Text.Trim();
                if (!string.IsNullOrEmpty(strPlace)) {
                    string clipboard = tbGps.Text.Trim();
                    double idoTmp, kedoTmp;
                    if (getCommonIdoKedo( clipboard,
                                          out idoTmp, out kedoTmp)) {
                        is_setup = true;
                        setupChanged = false;
                        // The place is stored trimmed, and it later becomes the KML file name.
                        setup.Place = strPlace;
                        setup.Ido = idoTmp;
                        setup.Kedo = kedoTmp;
                        // The radio buttons and the colour check box are copied without checks,
                        // since they need no validation.
                        getRadioButtonProperty();   // ラジオボタン取得
                        setup.LineColor = cbColor.Checked;   // チェックボックスはそのまま
                    }
                }
            }

            return is_setup;
        }

        // 緯度経度を取得
        bool getCommonIdoKedo(string clip_board, out double out_gps_ido, out double out_gps_kedo) {
            // Splits at the first comma and parses each side with invariant culture, so "." is the
            // decimal point. For example, "35.6813, 139.7667" gives 35.6813 and 139.7667; an empty
            // string or text without a comma returns false.
            bool bl = false;
            // The outputs start at zero and are meaningful only when the method returns true;
            // getSetupData uses them only in that case.
            out_gps_ido =  0;
            out_gps_kedo = 0;

            // クリップボード文字列チェック
            if (!String.IsNullOrEmpty(clip_board)) {

                // 区切り文字チェック
                int idx = clip_board.IndexOf(Kugiri);

                // 区切り文字があったら
                if (idx >= 0) {

                    // 文字列で　，　で区切られた数値があったら
                    bool is_ido = double.TryParse(clip_board.Remove(idx).Trim(),
                                                  NumberStyles.Float | NumberStyles.AllowThousands,
                                                  CultureInfo.InvariantCulture, out out_gps_ido);
                    bool is_kedo = double.TryParse(clip_board.Remove(0, idx+1).Trim(),
                                                  NumberStyles.Float | NumberStyles.AllowThousands,
                                                  CultureInfo.InvariantCulture, out out_gps_kedo);

                    // Both sides are parsed before this test, and both must succeed.
                    if (is_ido & is_kedo) {
                        bl = true;
                    }
                }
            }

            return bl;
        }

        // 行の取得
        lineTable[] getarrayLine() {

            // 線の種類の数
            int idx = 0;

            // 線の種類を取得
            for (int i = 0; i < arrayLineValue.Length; i++) {
                // idx stays 0, the 4-line table, if no entry matches.
                if (setup.LineNum == (arrayLineValue[i]).GetLine4816()) {
                    idx = i;
                    break;
                }
            }

            if (!(setup.Hogaku)) {
                // Adds the number of enum members, 3, to reach the boundary half of arrayLine; for
                // example, LINE8 with boundary lines gives 1 + 3 = 4, which is arrayLineKyokai8.
                idx = idx + Enum.GetNames(typeof(Settings.Line)).Length;
            }

            return arrayLine[idx];
        }


        // テキストボックスに設定
        private void setToolBoxProperty() {
            // Called only before the handlers are attached, so these assignments do not set
            // setupChanged. The coordinates are written back as "lat,lon" in invariant culture so
            // that getCommonIdoKedo can parse them again.
            setRadioButtonProperty();                   // ラジオボタン設定

            cbColor.Checked = setup.LineColor;

            // 場所
            tbTitle.Text = setup.Place;

            // 中央緯度経度
            tbGps.Text = setup.Ido.ToString(CultureInfo.InvariantCulture) + "," + setup.Kedo.ToString(CultureInfo.InvariantCulture);                                            

        }

        // ラジオボタンの値 
        private void setRadioButtonProperty() {

            // Checking one radio button unchecks the others in the same group box, so only the
            // matching button needs to be set.
            for (int i=0; i < arrayRadioBtn.Length; i++) {
                if (arrayRadioBtn[i].Line4816 == setup.LineNum) {
                    arrayRadioBtn[i].radioButton.Checked = true;
                    break;
                }
            }

            for (int i = 0; i < arrayRadioBtnBool.Length; i++) {
                if (arrayRadioBtnBool[i].hogaku == setup.Hogaku) {
                    arrayRadioBtnBool[i].radioButton.Checked = true;
                    break;
                }
            }

        }

        // ラジオボタンのデータ取得
        private void getRadioButtonProperty() {
            // Takes the first checked button; if none is checked, the stored value stays
            // unchanged.
            for (int i = 0; i < arrayRadioBtn.Length; i++) {
                if (arrayRadioBtn[i].radioButton.Checked) {
                    setup.LineNum = arrayRadioBtn[i].Line4816;
                    break;
                }
            }

            for (int i = 0; i < arrayRadioBtnBool.Length; i++) {
                if (arrayRadioBtnBool[i].radioButton.Checked) {
                    setup.Hogaku = arrayRadioBtnBool[i].hogaku;
                    break;
                }
            }
        }

        // イベントの登録
        private void setEventFunction() {

            // ラジオボタンイベント
            for (int i = 0; i < arrayRadioBtn.Length; i++) {
                // Every listed control shares one handler that only raises setupChanged;
                // validation waits until getSetupData runs.
                arrayRadioBtn[i].radioButton.CheckedChanged += setSetupChanged;
            }

            // ラジオボタンイベント
            for (int i = 0; i < arrayRadioBtnBool.Length; i++) {
                arrayRadioBtnBool[i].radioButton.CheckedChanged += setSetupChanged;
            }

            // テキストボックスイベント
            for (int i = 0; i < arrayTextBox.Length; i++) {
                arrayTextBox[i].TextChanged += setSetupChanged;
            }

            // チェックボックスのイベント
            cbColor.CheckedChanged += setSetupChanged;
        }

        // 設定されたからＯＮ
        private void setSetupChanged(object sender, EventArgs e) {
            setupChanged = true;
        }

        // 設定ファイルの読み込み
        private void readSetupFile() {
            ReadWrite readWrite = new ReadWrite();
            // setup is passed by ref because a successful read replaces the whole object with the
            // deserialized one.
            readWrite.ReadSetupFile(ref setup);
        }

        // 設定ファイルの出力
        private void writeSetupFile() {
            ReadWrite readWrite = new ReadWrite();
            readWrite.WriteSetupFile(setup);
        }

        // Kmlファイルの出力
        private void writeMapFile(string file_path, string kml_string) {
            ReadWrite readWrite = new ReadWrite();
            readWrite.WriteKmlFile(file_path, kml_string);
        }

        // 線の数を取得
        private int getLineValue(Settings.Line line_4816) {
            // Returns 0 when no entry matches, so the style and placemark loops then write
            // nothing.
            int outValue = 0;

            for (int i = 0; i < arrayLineValue.Length; i++) {
                if ((arrayLineValue[i]).GetLine4816() == line_4816) {
                    outValue = (arrayLineValue[i]).getLineReal();
                    break;
                }
            }

            return outValue;
        }
    }
}
