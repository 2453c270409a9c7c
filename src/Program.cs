/*
 * Starts the main form only when no other instance holds the same named mutex; otherwise it shows
 * a message and exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace VN_D5_SwitchScreen
{
    /// <summary>
    /// アプリケーションのエントリ ポイントを表します。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        internal static void Main()
        {
            string procName = "TELLAREX-D5_SwitchScreen";
            Mutex mutex = new Mutex(false, procName);
            bool hasHandle = false;

            try
            {
                // A zero timeout tests ownership without waiting. An AbandonedMutexException means
                // a previous owner ended without releasing the mutex, and ownership passes to this
                // process anyway.
                try
                {
                    //ミューテックスの所有権を要求
                    hasHandle = mutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    hasHandle = true;
                }
                if (!hasHandle) {
                    //ミューテックスの所有権が得られなかった場合
                    MessageBox.Show( "多重起動はできません。");
                    return;
                }

                //ミューテックスの所有権が得られた場合
                //プロセスを実行
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
            finally
            {
                // The mutex is released only if it was acquired, because ReleaseMutex on an
                // unowned mutex throws; the handle is closed in both cases.
                if (hasHandle)
                    mutex.ReleaseMutex();

                mutex.Close();
            }
        }
    }
}
