/*
 * Starts the installer menu as a single instance and picks its language before any window opens. A
 * named mutex turns away a second copy. The OS locale is read through WMI and mapped to a short
 * language code, which goes to Localization and to the thread's UI culture. The main form then
 * runs until it closes, and the finally block releases and closes the mutex whether the form
 * closed normally or a second copy returned early.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Management;

namespace CyroBex
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //================================================================================
            // 他のインスタンスが起動していたら終了する
            System.String ApplicationID = "CyroBex";
            // Created without initial ownership; ownership is taken by the zero-timeout wait
            // below, which returns at once instead of blocking.
            Mutex m = new System.Threading.Mutex(false, ApplicationID);
            // Guards ReleaseMutex in finally, which throws if the calling thread does not own the
            // mutex.
            bool ownsMutex = false;
            try
            {
                try
                {
                    if (m.WaitOne(0, false))
                    {
                        // 多重起動されていない（初回起動時）の場合
                        ownsMutex = true;
                    }
                    else
                    {
                        // 多重起動されている場合
                        System.Windows.Forms.MessageBox.Show("Cannot run more than one instance of CyroBex");
                        return;
                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    //別のスレッドがMutexを開放しないで終了したときの例外を扱います。
                    ownsMutex = true;
                }
                //================================================================================

                /////////////////////////////////////////////////////////////////////
                //UIメッセージの表示言語を指定する
                /////////////////////////////////////////////////////////////////////
                // 日本語ロケールは 0411 、英語ロケールは 0409

                // OS言語を調査する
                string osLocale = "0409";
                string shortSymbol = "en";

                using (ManagementClass mc = new ManagementClass("Win32_OperatingSystem"))
                using (ManagementObjectCollection moc = mc.GetInstances())
                {
                    // Win32_OperatingSystem normally has one instance; if several came back, the
                    // last one's Locale would win.
                    foreach (ManagementObject mo in moc)
                    {
                        // Locale is a hexadecimal LCID string, so a Japanese system yields "0411",
                        // which the switch maps to "ja".
                        osLocale = mo["Locale"].ToString();
                        mo.Dispose();
                    }
                }


                switch (osLocale)
                {
                    case "0409": // English
                    case "0C09": // English
                    case "2809":
                    case "1809":
                    case "2009":
                    case "1C09":
                    case "2C09":
                    case "0809": // UK
                        shortSymbol = "en";
                        break;
                    case "0411": // Japanese
                        shortSymbol = "ja";
                        break;
                    case "0804": // Simplified Chinese
                    case "0C04": // Simplified Chinese
                    case "1004": // Simplified Chinese
                    case "0404": // Traditional Chinese
                        shortSymbol = "zh";
                        break;

                    // Any locale not listed, such as German "0407", falls back to "en".
                    default:
                        shortSymbol = "en";
                        break;
                }

                // 言語情報を保存し viewリソースに参照させる
                Localization.SetLocaleSymbol(shortSymbol);

                // If the culture cannot be created, the error is only shown and startup continues
                // with the current UI culture.
                try
                {
                    // 表示言語の指定
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(shortSymbol);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }


                // Both calls must come before the first window is created;
                // SetCompatibleTextRenderingDefault throws otherwise.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new frmMain());


            }
            finally
            {
                if( ownsMutex )
                {
                    m.ReleaseMutex();
                }
                m.Close();
            }
        }
    }
}
