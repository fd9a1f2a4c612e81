/*
 * Holds the choices saved to setup.xml through XmlSerializer, which needs this public
 * parameterless constructor and public fields. The constructor defaults apply on first run and to
 * any field missing from the file.
 */
namespace Hogaku
{
    /// <summary>
    /// シリアライズ用クラス
    /// </summary>

    public class Settings
    {

        public enum Line {
            LINE4,
            LINE8,
            LINE16
        }

        public Line LineNum;        // 線の本数
        public bool Hogaku;         // 方角線 or 境界線
        public string Place;        // 場所
        public bool LineColor;      // 線に色を付けるか
        public double Ido;          // 中央緯度
        public double Kedo;         // 中央経度

        // コンストラクタ
        public Settings()
        {
            LineNum = Line.LINE4;
            Hogaku = true;
            Place = "東京駅";
            LineColor = true;
            Ido = 35.68130763565881;
            Kedo = 139.76670803744128;
        }
    }

}
