/*
 * Stores the form settings as XML in setup.xml in the program's base directory using
 * XmlSerializer, and writes KML text to a given path. Each public method catches its own
 * exceptions and reports them in a message box instead of throwing, so callers carry on after a
 * failure. Reading replaces the caller's Settings object only after deserialization succeeds, and
 * a missing file leaves it untouched.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

/*
クラスをファイルにシリアライズ化
 */

namespace Hogaku
{
    // 読み込み指定
    class ReadWrite
    {
        const string SETUP_FILE = "setup.xml"; // ツールボックスの設定ファイル名

        // コンストラクタ
        public ReadWrite()
        {

        }

        // ツールボックス設定の読み込み
        public void ReadSetupFile(ref Settings setup_data)
        {
            try
            {
                readSetupDataFromXml(ref setup_data);
            }
            catch (FileNotFoundException)
            {
                // 設定ファイルが無い時は既定値のまま
            }

            catch (System.Exception ex)
            {
                // Any other failure, such as malformed XML, is reported here, and the caller keeps
                // its current settings.
                MessageBox.Show(ex.Message, "設定ファイルのロードに失敗しました",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // xmlファイルから設定の読み出し
        private void readSetupDataFromXml(ref Settings setup_data)
        {

            // setup.xmlから読み出し
            string path = AppDomain.CurrentDomain.BaseDirectory + SETUP_FILE;

            // ファイルを開く
            XmlSerializer serializer = new XmlSerializer(typeof(Settings));
            // Throws FileNotFoundException when setup.xml is absent, which ReadSetupFile treats as
            // having no saved settings.
            using (StreamReader sr = new StreamReader(path))
            {
                // XMLファイルから読み出し
                setup_data = (Settings)serializer.Deserialize(sr);
            }

        }

        // ツールボックス設定の書き出し
        public void WriteSetupFile(Settings setup_data)
        {
            try
            {
                 writeSetupDataToXml(setup_data);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ファイルのセーブに失敗しました",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // xmlファイルに設定の書き出し
        void writeSetupDataToXml(Settings setup_data)
        {

            // setup.xmlに書き出し
            string path = AppDomain.CurrentDomain.BaseDirectory + SETUP_FILE;

            XmlSerializer serializer = new XmlSerializer(typeof(Settings));
            // Creates or overwrites setup.xml, and the using block closes the stream even when
            // serialization throws.
            using (StreamWriter sw = new StreamWriter(path))
            {
                // 指定したデータを書き出し
                serializer.Serialize(sw, setup_data);
            }
        }

        // Kmlファイルを作成 BOM無しのUTF-8で書き出す。
        // BOMがあると xml が OpenLayers で開けない
        public void WriteKmlFile(string file_path, string kml_string)
        {

            try
            {
                // This overload, with no encoding argument, writes the encoding described above
                // and replaces any existing file with the same name.
                File.WriteAllText(file_path, kml_string);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "ファイルの書き込み失敗",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

    }
}
