/*
 * Finds the MyMemo.xml settings file when constructed, loads it into the static appConfig in
 * InitApp and writes it back in FinishApp, so the constructor, InitApp and FinishApp must run in
 * that order. The static fields give other classes the settings and this instance without passing
 * them along.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MyMemo
{
    internal class CommonApp
    {
        public const byte HIST_NON = 0;
        public const byte HIST_OWR = 1;
        public const byte HIST_ADD = 2;
        public const byte HIST_RMV = 3;

        /// <summary>
        /// Set once in the constructor and used by both read and write, so settings go back to the
        /// file they came from.
        /// </summary>
        private string _configPath;
        public static AppConfig appConfig = null;                   // アプリケーション設定情報
        public static Utility utility = null;

        public static CommonApp cmnApp = null;
        public static bool fileSaved;
        public CommonApp()
        {
            cmnApp = this;              // 自分のポインターを覚える

            // アプリケーション設定の取得（exeと同じフォルダにある)
            string path = Application.StartupPath + @"\MyMemo.xml";
            // Candidates are tried in order: the exe folder, then MyMemo under the user's roaming
            // application data, then the current directory. The last one is kept even when it is
            // absent, so ReadAppConfig can report that path.
            if (!File.Exists(path))
            {
                path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\MyMemo\MyMemo.xml";
                if (!File.Exists(path))
                {
                    path = System.Environment.CurrentDirectory + @"\MyMemo.xml";
                }
            }

            _configPath = path;

        }

        public void InitApp()
        {
            ReadAppConfig();

            utility = new Utility();
        }
        public void FinishApp()
        {
            WriteAppConfig();
        }

        #region private関数

        // アプリケーション設定ファイル読み込み
        private void ReadAppConfig()
        {
            string path = _configPath;
            if (!File.Exists(path))
            {
                MessageBox.Show("アプリケーション設定ファイル：'" + path + "'が存在しません。アプリケーションを終了します。");
                // Exit ends the process at once with code 0, so no caller goes on with a null
                // appConfig.
                System.Environment.Exit(0);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(AppConfig));
            using (StreamReader sr = new StreamReader(path, Encoding.Default))
            {
                appConfig = (AppConfig)serializer.Deserialize(sr);
            }

        }
        // アプリケーション設定ファイル書き込み
        private void WriteAppConfig()
        {
            string path = _configPath;
            var serializer = new XmlSerializer(typeof(AppConfig));
            // The file is overwritten, not appended to, in the same Encoding.Default used when
            // reading it.
            var sw = new StreamWriter(path, false, Encoding.Default);
            serializer.Serialize(sw, appConfig);
            sw.Close();
        }

        #endregion
    }
}
