// Stand-in for: the vendor's licence service, which FunLic.Sprawdz and dlgDemo ask whether the
// stored activation (code and number of workstations) is valid. The real service is not here.
// This stand-in ALWAYS refuses: no code, key, setting, date or anything else makes it accept, so
// the program stops at the licence check and ParProg.ProgramWersja stays "Standard".
namespace DMSForms
{
    static class UslugaLicencji
    {
        public const string Odmowa = "Usługa licencji producenta jest niedostępna: aktywacja nie została potwierdzona.";

        /// <summary>
        /// Zawsze false (odmowa) z komunikatem usługi.
        /// </summary>
        public static bool Sprawdz(string kod, int liczba, out string komunikat)
        {
            komunikat = Odmowa;
            return false;
        }
    }
}
