/*
 * Starts the application only if DataManager initializes, runs the main form until it closes, then
 * closes the data manager.
 */
using System;
using System.Windows.Forms;

namespace K40Geiger {
    static class Program {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main() {
            if (! DataManager.Instance.Initialize()) {
                return;
            }

            Application.Run(new MainFrm());

            DataManager.Instance.Close();
        }
    }
}
