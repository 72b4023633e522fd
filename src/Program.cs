/*
 * Starts the program: prepares program keys, shows a splash window while program, database,
 * document and report settings are read, then runs the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace DMSForms
{
    static class Program
    {
        /// <summary>
        /// Start programu: klucze rejestru, ekran startowy i ustawienia odczytane przed otwarciem
        /// okna głównego.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FunReg.ProgKeyCreate();

            frmSplash splash = new frmSplash();
            splash.Show();
            // Update paints the splash now, because no message loop runs until Application.Run.
            splash.Update();

            ParProg.OdczytStart();
            ParBaza.OdczytStart();
            ParProg.OdczytDokument();
            ParProg.OdczytRaport();

            mdiMenu okno = new mdiMenu();
            splash.Close();
            Application.Run(okno);
        }
    }
}
