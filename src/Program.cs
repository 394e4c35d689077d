/*
 * Allows only one running copy through a named mutex. A second launch shows a message and exits.
 * The first initializes the application through CommonApp, runs the main form, and releases the
 * mutex when the message loop ends.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MyMemo
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //多重起動チェック用Mutexの作成
            //（Mutex名に使える文字は"\"以外）
            string mutexName = "MyMemoHappy";
            // Mutexの作成
            bool bCreatedNew;
            // The mutex is initially owned by this thread only when it is newly created.
            Mutex mutex = new System.Threading.Mutex(true, mutexName, out bCreatedNew);		//多重起動防止用
            if (bCreatedNew == false)
            {
                // ミューテックスは、すでに存在していました
                MessageBox.Show("すでにMyMemoは起動しています。");
                // Here the mutex already existed, so this thread does not own it; the handle is
                // closed without ReleaseMutex.
                mutex.Close();
                return;
            }
            try
            {
                Application.EnableVisualStyles();
                // This must run before any window is created, so it comes before CommonApp and the
                // form.
                Application.SetCompatibleTextRenderingDefault(false);
                var main = new CommonApp();
                main.InitApp();
                Application.Run(new FrmMyMemo());
            }
            finally
            {
                //Mutexの解放
                mutex.ReleaseMutex();
                mutex.Close();
            }
        }
    }
}
