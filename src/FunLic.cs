using System;
using System.Windows.Forms;

namespace DMSForms
{
    /// <summary>
    /// Licencja programu: zapisana aktywacja stanowiska sprawdzana w usłudze licencji producenta.
    /// </summary>
    static class FunLic
    {
        /// <summary>
        /// Sprawdzenie licencji przed logowaniem. Przy odmowie okno aktywacji i false: okno główne
        /// się zamyka.
        /// </summary>
        public static bool Sprawdz(Form okno)
        {
            if (Zapytaj())
                return true;
            using (Form dlg = new dlgDemo("aktywacja"))
                dlg.ShowDialog(okno);
            return false;
        }

        /// <summary>
        /// Zapytanie usługi licencji o zapisaną aktywację (ParProg.LicencjaKod, LicencjaLiczba);
        /// odpowiedź usługi w ParProg.LicencjaStatus.
        /// </summary>
        public static bool Zapytaj()
        {
            string komunikat;
            bool jest = UslugaLicencji.Sprawdz(ParProg.LicencjaKod, ParProg.LicencjaLiczba, out komunikat);
            ParProg.LicencjaStatus = komunikat;
            return jest;
        }

        // data licencji; nieustawiona jako ""
        public static string Data(DateTime data)
        {
            return data == DateTime.MinValue ? "" : data.ToShortDateString();
        }
    }
}
