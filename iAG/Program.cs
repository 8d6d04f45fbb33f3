/*
 * Starts the app on a single-threaded apartment thread, setting the UI culture from the saved
 * LanguageString before any form exists, then runs iAG_Form as the main window.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace com.bridenia.iAG
{
    static class Program
    {
        /// <summary>
        /// iAG の起動: 保存された言語 ("en"/"ja") で iAG_Form を開く
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.LanguageString);
            Application.EnableVisualStyles();
            Application.Run(new iAG_Form());
        }
    }
}
