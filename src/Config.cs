using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace TechnicalAnalysis
{
    public class Config
    {
        public long prevFCkSumSakoStop = 0;  // 損切と連動
        public long prevFCkSumSakoPTS = 0;
        public long prevFCkSumSakoMyojyo = 0;

        public long prevFCkSumMinamiBatyu = 0;
        public long prevFCkSumMinamiPTS = 0;


        public long prevFCkSumBollinger = 0;

        public long prevFCkSumMinami1 = 0;

        /// <summary>
        /// Serialized by field name, so renaming any public field drops its stored value on the
        /// next read.
        /// </summary>
        public long prevFCSumImakae = 0;

        public int version = 1;
        public string posX = "";
        public string posY = "";
        public string posW = "";
        public string posH = "";

        public string licenseKey = "";

        /// <summary>
        /// Keeps the previous file as .bak during the write, deletes it after success and moves it
        /// back after a failure. A leftover .bak therefore means a write was interrupted, and
        /// ReadFile restores it.
        /// </summary>
        public static bool WriteFile(string xmlPath, Config cfg)
        {
            string bakPath = xmlPath + ".bak";
            if (File.Exists(bakPath))
                File.Delete(bakPath);

            if (File.Exists(xmlPath))
                File.Move(xmlPath, bakPath);

            bool retVal = false;
            StreamWriter sw = null;
            try
            {

                XmlSerializer serializer;
                serializer = new XmlSerializer(typeof(Config));

                sw = new StreamWriter(xmlPath);
                serializer.Serialize(sw, cfg);

                sw.Close();
                sw = null;

                retVal = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + ":設定ファイルの書き込みが出来ません。", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (sw != null)
                {
                    try
                    {
                        sw.Close();
                    }
                    catch (IOException)
                    {
                        // ディスクが一杯などで書けなかった残りは捨てる
                    }
                }
                // On failure the partial file is removed and the previous file is restored from the
                // backup, so a failed write keeps the previous settings.
                File.Delete(xmlPath);
                if (File.Exists(bakPath))
                    File.Move(bakPath, xmlPath);
                retVal = false;
            }

            if (File.Exists(bakPath))
                File.Delete(bakPath);

            return retVal;
        }

        /// <summary>
        /// Never returns null. A missing or unreadable file yields a new Config with zero
        /// checksums, empty position strings and an empty licenseKey.
        /// </summary>
        public static Config ReadFile(string xmlPath)
        {
            string bakPath = xmlPath + ".bak";
            // A surviving .bak takes priority over the main file, since the main file may be
            // half-written.
            if (File.Exists(bakPath))
            {
                if (File.Exists(xmlPath))
                    File.Delete(xmlPath);

                File.Move(bakPath, xmlPath);
            }

            Config cfg = new Config();
           
            if (File.Exists(xmlPath))
            {
                FileStream fs = null;
                try
                {

                    XmlSerializer serializer;
                    serializer = new XmlSerializer(typeof(Config));

                    // ファイルを開く
                    fs = new FileStream(xmlPath, FileMode.Open, FileAccess.Read);
                    cfg = new Config();

                    cfg = (Config)serializer.Deserialize(fs);

                    fs.Close();
                    fs = null;
                }
                catch
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    cfg = new Config();
                }
            }
            return cfg;

        }

    }
}
