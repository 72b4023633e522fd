/*
 * Holds the program's settings as static fields and fills them from the registry through FunReg.
 * OdczytStart reads the activation, admin-mode and update-check values, prepares the temp folder,
 * writes program, version and download values back, and sets Windows7 from the OS version.
 * OdczytUser reads the view, side-menu, toolbar-style and scanner choices and uses Windows7, so it
 * must run after OdczytStart. OdczytDokument and OdczytRaport load remembered window sizes for
 * each form, each group gated by an "Ustaw" flag that zeroes the sizes when it is off. Apart from
 * the update interval and date, values are converted without TryParse, so malformed registry text
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace DMSForms
{
    /// <summary>
    /// Every member is static, so all forms share one copy of these settings, and a value becomes
    /// visible everywhere once the load method that sets it has run.
    /// </summary>
    class ParProg
    {
        public static String KluczProgramu = @"Software\Alnenia Software\DMS Studio\Forms 12";
        /// <summary>
        /// Both paths are built once, during type initialization, by appending to KluczProgramu;
        /// assigning KluczProgramu later does not change them.
        /// </summary>
        public static String KluczBazy = ParProg.KluczProgramu + @"\Bazy danych";
        public static String KluczStanowiska = ParProg.KluczProgramu + @"\Stanowisko";

        public static String PlikBazy = "forms.sqlce";
        public static String PlikHelp = "forms.chm";
        public static String PlikHelpAdm = "admforms.chm";
        public static String PlikPodrecznik = "forms.pdf";
        public static String PlikPodrecznikAdm = "admin.pdf";

        public static String ProgramWersja = "Standard";
        /// <summary>
        /// Stays empty until OdczytStart builds the per-product temp path, which ends with a
        /// backslash.
        /// </summary>
        public static String FolderTemp = "";
        /// <summary>
        /// Stays false until the last step of OdczytStart, which OdczytUser relies on when it picks
        /// the toolbar style.
        /// </summary>
        public static Boolean Windows7 = false;

        public static String ToolStyl = "Standard";

        public static String DownloadFolder = @"http://www.vendor.example/download";
        public static String DownloadPlik = "dms_forms_setup.exe";

        public static String UpdateStrona = @"http://www.vendor.example/dms-forms/pobierz-program";
        // DMS_UPDATE_URL (zmienna środowiska) wskazuje serwer aktualizacji zamiast serwera producenta.
        public static String UpdateFolder = Environment.GetEnvironmentVariable("DMS_UPDATE_URL") ?? @"https://www.vendor.example/download/update";
        public static String UpdatePlik = "dms_forms_update.exe";
        public static String UpdatePlikInf = "dms_forms_update.inf";
        public static Boolean UpdateAuto = false;
        /// <summary>
        /// Days between update checks. A missing registry key reads as "0", which parses, so the
        /// interval becomes 0 rather than staying 365.
        /// </summary>
        public static int UpdateCoDni = 365;
        /// <summary>
        /// With no stored date, the last check counts as 365 days before start-up.
        /// </summary>
        public static DateTime UpdateData = (DateTime.Now).AddDays(-365);
        public static String UpdateOdczyt = "";

        public static Boolean TrybAdmin = false;

        public static DateTime BazaData = DateTime.Now;

        public static String LicencjaStatus = "";
        public static String LicencjaWersja = "";
        public static String LicencjaStanowisko = "";
        public static String LicencjaFirma = "";
        public static String LicencjaKlucz = "";
        public static String LicencjaKod = "";
        public static DateTime LicencjaData;
        public static DateTime LicencjaDatado;
        /// <summary>
        /// The registry default is also "1", so a missing key keeps one seat.
        /// </summary>
        public static int LicencjaLiczba = 1;

        public static Boolean WidokLeweMenu;
        public static Boolean WidokPasekNarzedziowy;
        public static Boolean WidokLiniaStatusu;

        public static String SkanerID;
        public static String SkanerNazwa;

        public static Boolean TreeMenuSloPokaz;
        public static Boolean TreeMenuWidPokaz;
        public static Boolean TreeMenuDokPokaz;
        public static Boolean TreeMenuWyodrebnij;
        public static Boolean TreeMenuMojeOpcje;
        public static Boolean TreeMenuInniOpcje;
        public static Boolean TreeMenuMojeDoGrupy;
        public static Boolean TreeMenuMojeMaGrupy;
        public static Boolean TreeMenuMojeStatusy;
        public static Boolean TreeMenuInniStatusy;
        public static Boolean TreeMenuGrupyOpcje;
        public static Boolean TreeMenuMojeLiczba;
        public static Boolean TreeMenuInniLiczba;
        public static Boolean TreeMenuMojeStatusyLiczba;
        public static Boolean TreeMenuInniStatusyLiczba;
        public static Boolean TreeMenuMojeDoLiczba;
        public static Boolean TreeMenuMojeMaLiczba;
        public static Boolean TreeMenuGrupyLiczba;
        public static int TreeMenuSzerokosc;
        public static int TreeMenuAutoOdswiez;

        /// <summary>
        /// OdczytUser overwrites this and uses the same default when the key is missing.
        /// </summary>
        public static String OknoProgramu = "maksymalny";
        public static Int32 OknoStartX;
        public static Int32 OknoStartY;
        public static Int32 OknoStartSzer;
        public static Int32 OknoStartWys;
        /// <summary>
        /// OdczytStart turns this array and the one below into ASCII text and then picks characters
        /// by index, so changing either length changes which characters are picked.
        /// </summary>
        public static byte[] OknoRozmiar = { 65, 65, 65, 65, 65, 65 };
        public static String OknoNazwa;
        public static byte[] KartaDokRozmiar = { 66, 66, 66, 66, 66, 66, 66, 66 };
        public static String OknoRodzaj;

        public static Boolean DokOknoUstaw = false;
        public static int DokOknoSzerokosc = 0;
        public static int DokOknoSzerKolPola = 0;
        public static Boolean KonOknoUstaw = false;
        public static int KonOknoSzerokosc = 0;
        public static Boolean PrzOknoUstaw = false;
        public static int PrzOknoSzerokosc = 0;

        public static Boolean DokListaUstaw = false;
        /// <summary>
        /// OdczytDokument falls back to LargeIcon for any stored text it does not recognise.
        /// </summary>
        public static View DokListaWidok = View.LargeIcon;
        public static int DokListaWysokosc = 0;
        public static PictureBoxSizeMode DokListaZoom = PictureBoxSizeMode.CenterImage;

        public static Boolean RapOknoUstaw = false;
        public static int RapOknoSzerokosc = 0;
        public static CoolPrintPreview.ZoomMode RapOknoWidok = CoolPrintPreview.ZoomMode.FullPage;
        public static float RapOknoZoom = 0F;

        public static int SkanerKolorIndex = 0;
        public static string SkanerDPI = "75x75";
        /// <summary>
        /// OdczytUser replaces this with 0, not 1, when the registry key is missing; SkanerKontrast
        /// behaves the same way.
        /// </summary>
        public static int SkanerJasnosc = 1;
        public static int SkanerKontrast = 1;
        public static string SkanerPlikFormat = "JPG";
        public static string SkanerKompresja = "50";

        public static Font FontFrm;
        public static Font FontMnu;
        public static int Liczrek = 0;

        /// <summary>
        /// Loads the values needed before any window is built and writes the install and update
        /// values back to the registry. It must run before OdczytUser.
        /// </summary>
        public static void OdczytStart()
        {

            LicencjaKod = FunReg.StanKeyRead("Kod aktywacyjny", "");
            // Convert.ToInt32 throws FormatException if the stored text is not an integer.
            LicencjaLiczba = Convert.ToInt32(FunReg.StanKeyRead("Liczba", "1"));

            // The flag is only ever set to true here, so any value other than "1" leaves TrybAdmin
            // as it was.
            String wartosc = FunReg.ProgKeyRead("Ostatni tryb admin", "0");
            if (wartosc == "1")
                TrybAdmin = true;

            wartosc = FunReg.StanKeyRead("Update auto", "0");
            // The text goes through Int16 and then Boolean, so any non-zero number means true: "2"
            // gives true, "0" gives false, and non-numeric text throws.
            UpdateAuto = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.StanKeyRead("Update co dni", "0");
            int tmp = 0;
            // TryParse keeps a bad value from throwing; on failure the field keeps its previous
            // value.
            if (wartosc.Length > 0 && int.TryParse(wartosc, out tmp))
                UpdateCoDni = tmp;
            wartosc = FunReg.StanKeyRead("Update data", "");
            DateTime token;
            // DateTime.TryParse uses the current culture, so a date saved under another culture
            // may not parse, and the year-ago default then stays.
            if (wartosc.Length > 0 && DateTime.TryParse(wartosc, out token))
                UpdateData = token;
            UpdateOdczyt = FunReg.StanKeyRead("Update odczyt", "");

            //Startowe ustawienia okna
            OknoNazwa = new string(Encoding.ASCII.GetChars(OknoRozmiar));
            // OknoNazwa and OknoRodzaj start as the ASCII text of the two byte arrays, one
            // character per byte, giving six and eight characters.
            OknoRodzaj = new string(Encoding.ASCII.GetChars(KartaDokRozmiar));
            // A missing key gives 0 for the position and size; text that is not a number throws.
            OknoStartX = Convert.ToInt32(FunReg.ProgKeyRead("Okno start X", "0"));
            OknoStartY = Convert.ToInt32(FunReg.ProgKeyRead("Okno start Y", "0"));
            OknoStartSzer = Convert.ToInt32(FunReg.ProgKeyRead("Okno start szerkosc", "0"));
            OknoStartWys = Convert.ToInt32(FunReg.ProgKeyRead("Okno start wysokosc", "0"));

            //Temp
            FolderTemp = System.IO.Path.GetTempPath() + Application.ProductName + @"\";
            // CreateDirectory also creates any missing parent folders; the check only avoids a
            // call when the folder is already there.
            if (!System.IO.Directory.Exists(FolderTemp))
                System.IO.Directory.CreateDirectory(FolderTemp);

            // Appends the characters of OknoRodzaj at its last index, index 1 and index 3, so
            // OknoRodzaj needs at least four characters.
            OknoNazwa = OknoNazwa + OknoRodzaj.Substring(OknoRodzaj.Length - 1, 1) + OknoRodzaj.Substring(1, 1) + OknoRodzaj.Substring(3, 1);
            // Runs after OknoNazwa has been extended, and OknoNazwa.Substring(0, 3) takes its
            // first three characters, which come from OknoRozmiar.
            OknoRodzaj += OknoNazwa.Substring(0, 3);

            wartosc = FunReg.StanKeyRead("Folder programu", "");
            // The folder is stored only when the key is empty, so the first recorded location is
            // kept on later starts.
            if (wartosc.Length == 0)
                FunReg.StanKeySave("Folder programu", Application.StartupPath);

            // These values are overwritten on every start, so registry readers always see the
            // running version and the current update and download targets.
            FunReg.StanKeySave("Wersja programu", Application.ProductVersion);
            FunReg.StanKeySave("Update url", UpdateFolder);
            FunReg.StanKeySave("Update plik", UpdatePlik);
            FunReg.StanKeySave("Download url", DownloadFolder);
            FunReg.StanKeySave("Download plik", DownloadPlik);
            // Sets the flag from the string that WindowsWersion returns; an unrecognised system
            // gives "" and leaves the flag false.
            if (WindowsWersion() == "Windows 7") Windows7 = true;
        }

        /// <summary>
        /// Loads layout, side-menu and scanner preferences. sekcja selects the registry subsection
        /// and is switched before each group, so every read uses the section set most recently.
        /// </summary>
        public static void OdczytUser()
        {
            string sekcja = "";
            OknoProgramu = FunReg.ProgSubKeyRead(sekcja, "Okno programu", "maksymalny");

            ToolStyl = FunReg.ProgSubKeyRead(sekcja, "Styl toolbox", "Standard");
            // Only the "Standard" style is swapped, so a style the user picked explicitly is kept
            // on Windows 7.
            if (Windows7 && ToolStyl == "Standard")
                ToolStyl = "Windows 7";

            sekcja = "Widok";
            String wartosc = FunReg.ProgSubKeyRead(sekcja, "Menu użytkownika", "1");
            // The three view flags default to "1", so a fresh profile shows the menu, the toolbar
            // and the status line.
            WidokLeweMenu = Convert.ToBoolean(Convert.ToInt16(wartosc));

            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pasek narzedziowy", "1");
            WidokPasekNarzedziowy = Convert.ToBoolean(Convert.ToInt16(wartosc));

            wartosc = FunReg.ProgSubKeyRead(sekcja, "Linia statusu", "1");
            WidokLiniaStatusu = Convert.ToBoolean(Convert.ToInt16(wartosc));

            sekcja = "Menu użytkownika";

            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz slowniki", "0");
            TreeMenuSloPokaz = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz widoki", "0");
            TreeMenuWidPokaz = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz dokumenty", "0");
            TreeMenuDokPokaz = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Wyodrebnij użytkownika", "1");
            TreeMenuWyodrebnij = Convert.ToBoolean(Convert.ToInt16(wartosc));

            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz opcje moje", "1");
            TreeMenuMojeOpcje = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz opcje innych", "0");
            TreeMenuInniOpcje = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz opcje grup", "0");
            TreeMenuGrupyOpcje = Convert.ToBoolean(Convert.ToInt16(wartosc));

            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz statusy moje", "0");
            TreeMenuMojeStatusy = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz statusy innych", "0");
            TreeMenuInniStatusy = Convert.ToBoolean(Convert.ToInt16(wartosc));

            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz liczbe moich", "1");
            TreeMenuMojeLiczba = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz liczbe innych", "0");
            TreeMenuInniLiczba = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz liczbe grup", "0");
            TreeMenuGrupyLiczba = Convert.ToBoolean(Convert.ToInt16(wartosc));

            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz do grupy", "0");
            TreeMenuMojeDoGrupy = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz liczbe do grup", "0");
            TreeMenuMojeDoLiczba = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz ma grupy", "0");
            TreeMenuMojeMaGrupy = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz liczbe ma grup", "0");
            TreeMenuMojeMaLiczba = Convert.ToBoolean(Convert.ToInt16(wartosc));

            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz liczbe moich statusow", "0");
            TreeMenuMojeStatusyLiczba = Convert.ToBoolean(Convert.ToInt16(wartosc));
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Pokaz liczbe innych statusow", "0");
            TreeMenuInniStatusyLiczba = Convert.ToBoolean(Convert.ToInt16(wartosc));

            // The menu width defaults to 190 when no value is stored.
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Szerokosc", "190");
            TreeMenuSzerokosc = Convert.ToInt32(wartosc);
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Automatycznie odswiez", "0");
            // Kept as an integer, not a flag; a missing key gives 0.
            TreeMenuAutoOdswiez = Convert.ToInt32(wartosc);

            sekcja = "Skaner";

            wartosc = FunReg.ProgSubKeyRead(sekcja, "Nazwa", "");
            SkanerNazwa = wartosc;
            wartosc = FunReg.ProgSubKeyRead(sekcja, "ID", "");
            SkanerID = wartosc;
            wartosc = FunReg.ProgSubKeyRead(sekcja, "DPI", "75x75");
            SkanerDPI = wartosc;
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Kolor index", "0");
            SkanerKolorIndex = Convert.ToInt32(wartosc);
            // A missing brightness key gives 0, replacing the field initializer's 1.
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Jasność", "0");
            SkanerJasnosc = Convert.ToInt32(wartosc);
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Kontrast", "0");
            SkanerKontrast = Convert.ToInt32(wartosc);
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Format pliku", "JPG");
            SkanerPlikFormat = wartosc;
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Kompresja", "50");
            SkanerKompresja = wartosc;
        }

        /// <summary>
        /// Loads the remembered window sizes for the document, contractor, representative and
        /// file-list views. Each section is read only when its "Ustaw" flag is set; otherwise its
        /// sizes are reset to 0.
        /// </summary>
        public static void OdczytDokument()
        {
            string sekcja = "Dokument";
            String wartosc = FunReg.ProgSubKeyRead(sekcja, "Ustaw", "0");
            DokOknoUstaw = Convert.ToBoolean(Convert.ToInt16(wartosc));
            // Sizes are read only when the flag is set, so values left in the registry are ignored
            // while it is off.
            if (DokOknoUstaw)
            {
                wartosc = FunReg.ProgSubKeyRead(sekcja, "Szerokość okna", "0");
                DokOknoSzerokosc = Convert.ToInt32(wartosc);
                wartosc = FunReg.ProgSubKeyRead(sekcja, "Szerokość kolumny parametrów", "0");
                DokOknoSzerKolPola = Convert.ToInt32(wartosc);
            }
            else
            {
                // Zero is the value used when no size has been saved.
                DokOknoSzerokosc = 0; DokOknoSzerKolPola = 0;
            }

            sekcja = "Kontrahent";
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Ustaw", "0");
            KonOknoUstaw = Convert.ToBoolean(Convert.ToInt16(wartosc));
            if (KonOknoUstaw)
            {
                wartosc = FunReg.ProgSubKeyRead(sekcja, "Szerokość okna", "0");
                KonOknoSzerokosc = Convert.ToInt32(wartosc);
            }
            else
            {
                KonOknoSzerokosc = 0;
            }

            sekcja = "Przedstawiciel";
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Ustaw", "0");
            PrzOknoUstaw = Convert.ToBoolean(Convert.ToInt16(wartosc));
            if (PrzOknoUstaw)
            {
                wartosc = FunReg.ProgSubKeyRead(sekcja, "Szerokość okna", "0");
                PrzOknoSzerokosc = Convert.ToInt32(wartosc);
            }
            else
            {
                PrzOknoSzerokosc = 0;
            }

            sekcja = "Lista plików";
            wartosc = FunReg.ProgSubKeyRead(sekcja, "Ustaw", "0");
            DokListaUstaw = Convert.ToBoolean(Convert.ToInt16(wartosc));
            if (DokListaUstaw)
            {
                wartosc = FunReg.ProgSubKeyRead(sekcja, "Widok", View.LargeIcon.ToString());
                // Matches the exact View enum names with a case-sensitive comparison; "details" or
                // any other text falls back to LargeIcon.
                if (wartosc == "Details") DokListaWidok = View.Details;
                else if (wartosc == "List") DokListaWidok = View.List;
                else if (wartosc == "SmallIcon") DokListaWidok = View.SmallIcon;
                else DokListaWidok = View.LargeIcon;

                wartosc = FunReg.ProgSubKeyRead(sekcja, "Wysokość", "0");
                DokListaWysokosc = Convert.ToInt32(wartosc);

                wartosc = FunReg.ProgSubKeyRead(sekcja, "Zoom", PictureBoxSizeMode.CenterImage.ToString());
                // Same exact-name matching for the zoom mode; unknown text gives CenterImage.
                if (wartosc == "Zoom") DokListaZoom = PictureBoxSizeMode.Zoom;
                else if (wartosc == "StretchImage") DokListaZoom = PictureBoxSizeMode.StretchImage;
                else if (wartosc == "Normal") DokListaZoom = PictureBoxSizeMode.Normal;
                else DokListaZoom = PictureBoxSizeMode.CenterImage;
            }
            else
            {
                // DokListaZoom is not reset here, so it keeps whatever value it already had.
                DokListaWidok = View.LargeIcon;
                DokListaWysokosc = 0;
            }
        }

        /// <summary>
        /// Loads the report preview window width, zoom mode and zoom factor, gated by the "Raport"
        /// section's "Ustaw" flag in the same way as the document windows.
        /// </summary>
        public static void OdczytRaport()
        {
            string sekcja = "Raport";
            String wartosc = FunReg.ProgSubKeyRead(sekcja, "Ustaw", "0");
            RapOknoUstaw = Convert.ToBoolean(Convert.ToInt16(wartosc));
            if (RapOknoUstaw)
            {
                wartosc = FunReg.ProgSubKeyRead(sekcja, "Szerokość okna", "0");
                RapOknoSzerokosc = Convert.ToInt32(wartosc);

                wartosc = FunReg.ProgSubKeyRead(sekcja, "Widok", CoolPrintPreview.ZoomMode.FullPage.ToString());
                // Exact, case-sensitive names of CoolPrintPreview.ZoomMode; any other text gives
                // FullPage.
                if (wartosc == "ActualSize") RapOknoWidok = CoolPrintPreview.ZoomMode.ActualSize;
                else if (wartosc == "PageWidth") RapOknoWidok = CoolPrintPreview.ZoomMode.PageWidth;
                else if (wartosc == "TwoPages") RapOknoWidok = CoolPrintPreview.ZoomMode.TwoPages;
                else RapOknoWidok = CoolPrintPreview.ZoomMode.FullPage;

                wartosc = FunReg.ProgSubKeyRead(sekcja, "Zoom", "0");
                // Convert.ToSingle parses with the current culture, so a value such as "1.5" saved
                // under a comma-decimal culture parses differently or throws.
                RapOknoZoom = Convert.ToSingle(wartosc);
            }
            else
            {
                // RapOknoWidok is not reset here and keeps its previous value.
                RapOknoSzerokosc = 0; RapOknoZoom = 0F;
            }
        }

        /// <summary>
        /// Maps Environment.OSVersion to a display name; OdczytStart compares the result only with
        /// "Windows 7".
        /// </summary>
        private static string WindowsWersion()
        {
            OperatingSystem osInfo = Environment.OSVersion;
            String wersja = "";
            // Platforms other than Win32Windows and Win32NT match no case and return "".
            switch (osInfo.Platform)
            {
                case PlatformID.Win32Windows:
                    // On Win32Windows, minor versions other than 0, 10 and 90 leave the result
                    // empty.
                    switch (osInfo.Version.Minor)
                    {
                        case 0:
                            wersja = "Windows 95";
                            break;
                        case 10:
                            if (osInfo.Version.Revision.ToString() == "2222A")
                                wersja = "Windows 98 Second Edition";
                            else
                                wersja = "Windows 98";
                            break;
                        case 90:
                            wersja = "Windows Me";
                            break;
                    }
                    break;
                case PlatformID.Win32NT:
                    switch (osInfo.Version.Major)
                    {
                        case 3:
                            wersja = "Windows NT 3.51";
                            break;
                        case 4:
                            wersja = "Windows NT 4.0";
                            break;
                        case 5:
                            if (osInfo.Version.Minor == 0)
                                wersja = "Windows 2000";
                            else
                                wersja = "Windows XP";
                            break;
                        // Version 6.0 is Vista; every other 6.x minor, such as 6.1 or 6.2, is
                        // reported as "Windows 7".
                        case 6:
                            if (osInfo.Version.Minor == 0)
                                wersja = "Windows Vista";
                            else
                                wersja = "Windows 7";
                            break;
                        default:
                            // Any major version above 6, such as 10.0, is also reported as
                            // "Windows 7", so OdczytStart sets Windows7 to true on those systems.
                            wersja = "Windows 7";
                            break;
                    }
                    break;
            }
            return wersja;
        }
    }
}
