using System;
using System.Windows.Forms;
using System.IO;
using WIA;

/// <summary>
/// Metody do obsługi urządzeń WIA.
/// </summary>
namespace DMSForms
{
    /// <summary>
    /// Funkcje odpowiedzialne za obsługę urządzeń WIA: skanerów.
    /// </summary>
    partial class FunSkan
    {
        const string WIA_CURRENT_INTENT = "6146";
        const string WIA_HORIZONTAL_SCAN_RESOLUTION_DPI = "6147";
        const string WIA_VERTICAL_SCAN_RESOLUTION_DPI = "6148";
        const string WIA_HORIZONTAL_SCAN_START_PIXEL = "6149";
        const string WIA_VERTICAL_SCAN_START_PIXEL = "6150";
        const string WIA_HORIZONTAL_SCAN_SIZE_PIXELS = "6151";
        const string WIA_VERTICAL_SCAN_SIZE_PIXELS = "6152";
        const string WIA_SCAN_BRIGHTNESS_PERCENTS = "6154";
        const string WIA_SCAN_CONTRAST_PERCENTS = "6155";

        /// <summary>
        /// ostatnio zapamiętane id skanera
        /// </summary>
        public static string aktSkanerID = "";

        /// <summary>
        /// Nazwa ostatnio skorzystanego skanera.
        /// </summary>
        public static string aktSkanerNazwa = "";

        /// <summary>
        /// Ostatnio zeskanowany obraz.
        /// </summary>
        public static ImageFile aktSkanerObraz;

        /// <summary>
        /// Sprawdza, czy możliwe jest skorzystanie z urządzenia skanującego.
        /// </summary>
        /// <returns>Czy urządzenie podłączone i prawidłowo skonfigurowane</returns>
        /// <remarks>
        /// Zapamiętuje id i nazwę skanera, aby nie pytać o niego za każdym razem
        /// </remarks>
        public static bool Jest()
        {
            bool skaner_znaleziony = false;

            // A remembered scanner ID short-circuits the device search, so once a scanner has been
            // found this check no longer looks at whether it is still connected.
            if (aktSkanerID.Length > 0)
            {
                return true;
            }

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                DeviceManager dManager = new DeviceManagerClass();

                //przejrzyj listę podłączonych urządzeń (nie tylko skanerów), 
                //w poszukiwaniu identyfikatora 'domowego' skanera 
                foreach (DeviceInfo dInfo in dManager.DeviceInfos)
                {
                    // First pass: prefer the scanner saved in the program settings, so the user is
                    // not asked again when it is attached.
                    if (dInfo.Type == WiaDeviceType.ScannerDeviceType && dInfo.DeviceID == ParProg.SkanerID)
                    {
                        //skaner 'domowy' podłączony
                        aktSkanerID = ParProg.SkanerID;
                        aktSkanerNazwa = ParProg.SkanerNazwa;
                        skaner_znaleziony = true;

                        break;
                    }
                }

                if (!skaner_znaleziony)
                {
                    //'domowego' skanera nie ma, przejrzyj listę kolejny raz, by znaleźć dowolny skaner
                    foreach (DeviceInfo dInfo in dManager.DeviceInfos)
                    {
                        // Fallback: the first scanner in the list that has a "Name" property is
                        // taken and also saved to the program settings, replacing the earlier
                        // saved scanner.
                        if (dInfo.Type == WiaDeviceType.ScannerDeviceType)
                        {
                            foreach (Property prop in dInfo.Properties)
                            {
                                //ustal nazwę skanera
                                if (prop.Name == "Name")
                                {
                                    aktSkanerNazwa = prop.get_Value().ToString();
                                    aktSkanerID = dInfo.DeviceID;
                                    ParProg.SkanerNazwa = aktSkanerNazwa;
                                    ParProg.SkanerID = aktSkanerID;
                                    skaner_znaleziony = true;
                                }
                            }

                            // Only the first scanner device is examined; if it has no "Name"
                            // property the search ends without a result.
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // An error is reported only if an ID was already set during this call; a failure
                // before any scanner matched falls through to the generic "not found" message
                // below.
                if (aktSkanerID.Length > 0)
                {
                    FunSys.ErrorHandler(exc, "Błąd inicjowania sterownika WIA.", "");
                }

                skaner_znaleziony = false;
            }

            // The wait cursor is reset on every path, including after an exception, because the
            // catch does not rethrow.
            Cursor.Current = Cursors.Default;

            if (!skaner_znaleziony)
            {
                //urządzenia nie znaleziono, wyświetl komunikat
                MessageBox.Show("Nie znaleziono urządzeń skanujących WIA. Podłącz urządzenia, zainstaluj sterowniki i spróbuj ponownie." 
                    + " Ustawianie parametrów skanowania - menu Narzędzia, polecenie Parametry programu, karta Skaner.", "Błąd skanowania", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return skaner_znaleziony;
        }

        /// <summary>
        /// Wyświetla okienko z listą urządzeń zgodnych z WIA, 
        /// pozwala wybrać urządzenie skanujące.
        /// </summary>
        /// <returns>Wybrana lub '' przy anulowaniu.</returns>
        /// <remarks>
        /// <para>Sprawdza, czy urządzenie WIA podłączone oraz prawidłowo się inicjuje.</para>
        /// 
        /// <para>Odczytuje i pamięta aktualne parametry skanowania.</para>
        /// </remarks>
        public static string Wybierz()
        {
            bool skaner_znaleziony = false;

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                //upewnij się, czy skaner jest podłączony i zainstalowany
                DeviceManager deviceManager = new DeviceManagerClass();

                //przejrzyj listę podłączonych urządzeń (nie tylko skanerów), 
                //w poszukiwaniu dowolnego skanera 
                foreach (DeviceInfo dInfo in deviceManager.DeviceInfos)
                {
                    // This loop only checks that some scanner exists, so the selection dialog is
                    // not opened when there is nothing to choose from.
                    if (dInfo.Type == WiaDeviceType.ScannerDeviceType)
                    {
                        skaner_znaleziony = true;
                        break;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Nie znaleziono urządzeń skanujących w technologii WIA (Windows Image Acquisition)." 
                    + " Sprawdź, czy urzędzenia są podłączone do komputera i włączone do prądu oraz czy zainstalowane zostały" 
                    + " najnowsze sterowniki zgodne z technologią WIA. Włącz i podłącz urządzenia i spróbuj ponownie.", 
                        "Błąd podłączenia urządzenia skanującego", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return "";
            }

            //jeśli urządzenia nie znaleziono, to zakończ
            if (!skaner_znaleziony)
            {
                return "";
            }

            WIA.CommonDialog commonDialog = new WIA.CommonDialog();

            try
            {
                //wyświetl okienko wyboru urządzenia lub modułu skanującego
                Device scannerDevice = commonDialog.ShowSelectDevice(WiaDeviceType.ScannerDeviceType, true, false);
                
                if (scannerDevice != null)
                {
                    foreach (Property prop in scannerDevice.Properties)
                    {
                        //ustal nazwę wybranego skanera
                        if (prop.Name == "Name")
                        {
                            aktSkanerNazwa = prop.get_Value().ToString();
                            aktSkanerID = scannerDevice.DeviceID;

                            //zapamiętaj wszystkie parametry skanowania, które zostały ustawione
                            SkanerParametryOdczyt(aktSkanerID, false);
                            
                            return aktSkanerNazwa;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                FunSys.ErrorHandler(exc, "Brak lub błąd dostępu do urządzeń skanujących.", "");
            }

            return "";
        }

        /// <summary>
        /// Skanuje obraz wskazanym skanerem.
        /// </summary>
        /// <param name="plik_skan">Ścieżka dostępu do pliku wejściowego (wyjściowego dla skanera)</param>
        /// <returns>Czy udało się zeskanować plik</returns>
        public static bool Skanuj(out string plik_skan)
        {
            plik_skan = "";

            //sprawdź, czy skaner jest w porządku
            if (!Jest())
            {
                return false;
            }

            return SkanerSkanuj(aktSkanerID, out plik_skan);
        }

        /// <summary>
        /// Metoda do skanowania obrazu za pomocą podłączonego urządzenia skanującego.
        /// </summary>
        /// <param name="par_skanerid">Identyfikator skanera</param>
        /// <param name="plik_skan">Skanowany plik</param>
        /// <returns>Czy udało się zeskanować obraz</returns>
        /// <remarks>
        /// <para>Korzysta z WIA v2.0.</para>
        /// <para>Po skanowaniu udostępnia ImageFile na zmiennej aktSkanerObraz. </para>
        /// <para>Obraz jest zapisywany na komputerze i odczytywany z niego.</para>
        /// </remarks>
        private static bool SkanerSkanuj(string par_skanerid, out string plik_skan)
        {
            //nowy obiekt - okienko wyboru skanera lub modułu skanującego
            WIA.CommonDialog commonDialog = new WIA.CommonDialog();
            plik_skan = "";
            string tmp_msg;

            //podłącz urządzenie skanujące
            Device scannerDevice = SkanerPodlacz(par_skanerid);

            if (scannerDevice != null)
            {
                //moduł skanujący, tutaj pierwszy
                Item scannerItem = scannerDevice.Items[1];

                //ustaw parametry skanowania (zwłaszcza dpi)
                if (SkanerParametryUstaw(scannerItem, ParProg.SkanerKolorIndex, ParProg.SkanerDPI, ParProg.SkanerJasnosc, ParProg.SkanerKontrast))
                {
                    try
                    {
                        // The format GUID follows the setting in ParProg.SkanerPlikFormat; the
                        // temporary file extension below is built from the same setting, so the
                        // two stay consistent.
                        tmp_msg = (string)WIAFormatZapisu();

                        //skanuj obraz i przekaż go programowi
                        object Scan = commonDialog.ShowTransfer(scannerItem, tmp_msg, false);

                        if (Scan != null)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            //ImageFile (wbudowany obiekt WIA) przechowuje obraz
                            aktSkanerObraz = (ImageFile)Scan;

                            //przygotuj miejsce na dysku, by zapisać obraz tymczasowy
                            string plik_tmp = ParProg.FolderTemp + "dmsforms skaner tmp." + ParProg.SkanerPlikFormat.ToLower();
                            // The temporary file name is fixed, so each scan overwrites the
                            // previous one; the old file is deleted first because saving an
                            // ImageFile to an existing path fails. File.Delete does nothing if the
                            // file is missing.
                            File.Delete(plik_tmp);

                            if (ScanImageToFile(aktSkanerObraz, plik_tmp))
                            {
                                plik_skan = plik_tmp;
                                return true;
                            }
                            else
                            {
                                plik_skan = "";
                                aktSkanerObraz = null;

                                Cursor.Current = Cursors.Default;

                                return false;
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // Messages containing "_FAIL" are shown with hardware advice; any other
                        // exception goes to the general error handler.
                        if (exc.Message.IndexOf("_FAIL") >= 0)
                        {
                            MessageBox.Show("Bład inicjowania urządzenia lub skanowania."
                                + " Sprawdź czy urządzenie jest prawidłowo podłączone do komputera i spróbuj ponownie. "
                                + "(" + exc.Message + ")", "Błąd urządzenia skanującego", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            FunSys.ErrorHandler(exc, "Błąd skanowania."
                                + " Sprawdź czy urządzenie jest prawidłowo podłączone.", "");
                        }

                        return false;
                    }
                }
            }
            else
            {
                MessageBox.Show("Bład inicjowania urządzenia skanującego."
                    + " Sprawdź czy urządzenie jest włączone i podłączone do komputera lub wybierz inne urządzenie."
                    , "Błąd urządzenia skanującego", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// Metoda służy do podłączenia skanera o wskazanym identyfikatorze.
        /// </summary>
        /// <param name="par_skanerid">Identyfikator skanera</param>
        /// <returns>zainicjowany skaner</returns>
        /// <remarks>
        /// Chociaż identyfikator powinien być unikalny, to jednak przegląda wszystkie 
        /// podłączone urządzenia skanujące w poszukiwaniu identyfikatora.
        /// </remarks>
        private static Device SkanerPodlacz(string par_skanerid)
        {
            Device device = null;
            DeviceManager deviceManager = new DeviceManagerClass();

            try
            {
                //iteruj listę dostępnych urządzeń zgodnych z WIA 
                //i znajdź urządzenie o wskazanym identyfikatorze
                foreach (DeviceInfo deviceInfo in deviceManager.DeviceInfos)
                {
                    // The loop does not stop at the first match, so if an ID appeared twice the
                    // last connected device would be returned. Null is returned when no device
                    // matches or when connecting throws.
                    if (par_skanerid == deviceInfo.DeviceID)
                    {
                        // podłącz skaner
                        device = deviceInfo.Connect();
                    }
                }
            }
            catch (Exception exc)
            {
                FunSys.ErrorHandler(exc, "Błąd podłączenia skanera", "");
            }

            return device;
        }

        /// <summary>
        /// Ustawia parametry skanowania, takie jak DPI.
        /// </summary>
        /// <param name="scannnerItem">element interfejsu skanera</param>
        /// <param name="scanIndentIndex">głębia obrazu (indeksy 1 do 4)</param>
        /// <param name="scanResolutionDPI">dpi ('150x150')</param>
        /// <param name="brightnessPercents">jasność</param>
        /// <param name="contrastPercents">kontrast</param>
        /// <returns>Czy udało się ustawić</returns>
        private static bool SkanerParametryUstaw(IItem scannnerItem, long scanIndentIndex, string scanResolutionDPI
            , int brightnessPercents, int contrastPercents)
        {
            string tmp_msg = "";

            try
            {
                // Intent index 3 is replaced by 4 before it is written, so a stored 3 never
                // reaches the device; every other index is passed unchanged.
                if (scanIndentIndex == 3)
                {
                    //4096 odcieni szarości (zamiast 1024)
                    scanIndentIndex = 4;
                }

                // tmp_msg names the step in progress, so the error message in the catch says which
                // parameter the device refused.
                tmp_msg = "Głębia kolorów";
                SetWIAProperty(scannnerItem.Properties, WIA_CURRENT_INTENT, scanIndentIndex);

                // The resolution string must look like "150x150": the text before the first "x" is
                // the horizontal DPI and the rest is the vertical DPI, so "300x600" gives 300 and
                // 600. A string without "x" makes IndexOf return -1, Substring throws, and the
                // catch below reports the failing step from tmp_msg.
                int par_dpi_h = Convert.ToInt32(scanResolutionDPI.Substring(0, scanResolutionDPI.IndexOf("x")));
                int par_dpi_v = Convert.ToInt32(scanResolutionDPI.Substring(scanResolutionDPI.IndexOf("x") + 1));

                tmp_msg = "Rozdzielczość";
                SetWIAProperty(scannnerItem.Properties, WIA_HORIZONTAL_SCAN_RESOLUTION_DPI, par_dpi_h);
                SetWIAProperty(scannnerItem.Properties, WIA_VERTICAL_SCAN_RESOLUTION_DPI, par_dpi_v);

                tmp_msg = "Jasność";
                // Integer division: a stored brightness of 250 is sent as 2, and any value between
                // -99 and 99 is sent as 0. SkanerParametryOdczyt multiplies by 100 when reading
                // back, so the stored value and the device value stay on this scale of hundreds.
                SetWIAProperty(scannnerItem.Properties, WIA_SCAN_BRIGHTNESS_PERCENTS, brightnessPercents / 100);
                
                tmp_msg = "Kontrast";
                SetWIAProperty(scannnerItem.Properties, WIA_SCAN_CONTRAST_PERCENTS, contrastPercents / 100);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Błąd ustawiania parametru: " + tmp_msg + " (" + exc.Message.ToString() + ")."
                    , "Błąd zapisu wartości parametru.", MessageBoxButtons.OK, MessageBoxIcon.Error);

                //odczytaj parametry z urządzenia i pozwól na następną próbę (i sprawdź poprawność w sposób statyczny)
                SkanerParametryOdczyt(aktSkanerID, false);
                
                return false;
            }

            return true;
        }

        /// <summary>
        /// Odczytuje format pliku do zapisu obrazu.
        /// </summary>
        /// <returns>Obiekt do formatu</returns>
        private static object WIAFormatZapisu()
        {
            object TWIA_FileFormat;

            //format skanowania
            if (ParProg.SkanerPlikFormat == "BMP")
            {
                TWIA_FileFormat = WIA.FormatID.wiaFormatBMP; //{B96B3CAB-0728-11D3-9D7B-0000F81EF32E};
            }
            else if (ParProg.SkanerPlikFormat == "GIF")
            {
                TWIA_FileFormat = WIA.FormatID.wiaFormatGIF; //{B96B3CB0-0728-11D3-9D7B-0000F81EF32E};
            }
            else if (ParProg.SkanerPlikFormat == "PNG")
            {
                TWIA_FileFormat = WIA.FormatID.wiaFormatPNG; //{B96B3CAF-0728-11D3-9D7B-0000F81EF32E};
            }
            else if (ParProg.SkanerPlikFormat == "TIFF")
            {
                TWIA_FileFormat = WIA.FormatID.wiaFormatTIFF; //{B96B3CB1-0728-11D3-9D7B-0000F81EF32E};
            }
            else
            {
                TWIA_FileFormat = WIA.FormatID.wiaFormatJPEG; //{B96B3CAE-0728-11D3-9D7B-0000F81EF32E};
            }

            return TWIA_FileFormat;
        }

        /// <summary>
        /// Odczytuje aktualny zestaw dostępnych parametrów skanowania.
        /// </summary>
        /// <param name="par_skanerid">identyfikator skanera, z którym połączyć się</param>
        /// <param name="ustaw_obszar">czy ustawić rozpoczęcie i wielkość skanowanego obszaru</param>
        /// <remarks>
        /// Odczytuje tylko aktualne parametry skanowania, z zastrzeżonych braków.
        /// </remarks>
        private static void SkanerParametryOdczyt(string par_skanerid, bool ustaw_obszar)
        {
            //nowy obiekt - okienko wyboru skanera lub modułu skanującego
            WIA.CommonDialog commonDialog = new WIA.CommonDialog();

            //podłącz urządzenie skanujące
            Device scannerDevice = SkanerPodlacz(par_skanerid);

            if (scannerDevice != null)
            {
                Item scannerItem = scannerDevice.Items[1];
                object tmp_wynik_1 = ""; 
                object tmp_wynik_2 = "";
                object tmp_a = ""; 
                object tmp_b = "";

                //głębia koloru
                if (GetWIAProperty(scannerItem.Properties, WIA_CURRENT_INTENT, ref tmp_wynik_1))
                {
                    ParProg.SkanerKolorIndex = Convert.ToInt32(tmp_wynik_1);
                }
                else
                {
                    // Zero in the settings marks a value the device did not report, so callers can
                    // tell it apart from a real reading.
                    ParProg.SkanerKolorIndex = 0;
                }
                
                // The non-short-circuit & makes both reads run, so both tmp_wynik_1 and
                // tmp_wynik_2 are filled before they are joined into the "HxV" string that
                // SkanerParametryUstaw parses again.
                if (GetWIAProperty(scannerItem.Properties, WIA_HORIZONTAL_SCAN_RESOLUTION_DPI, ref tmp_wynik_1) 
                    & GetWIAProperty(scannerItem.Properties, WIA_VERTICAL_SCAN_RESOLUTION_DPI, ref tmp_wynik_2))
                {
                    ParProg.SkanerDPI = tmp_wynik_1 + "x" + tmp_wynik_2;
                }
                else
                {
                    ParProg.SkanerDPI = "";
                }
                
                if (GetWIAPropertyEX(scannerItem.Properties, WIA_SCAN_BRIGHTNESS_PERCENTS, ref tmp_wynik_1, ref tmp_a, ref tmp_b))
                {
                    // The inverse of the division in SkanerParametryUstaw: a device value of 2 is
                    // stored as 200. The cast to int throws if the property value is not a boxed
                    // int.
                    ParProg.SkanerJasnosc = (int)tmp_wynik_1 * 100;
                }
                else
                {
                    ParProg.SkanerJasnosc = 0;
                }

                if (GetWIAProperty(scannerItem.Properties, WIA_SCAN_CONTRAST_PERCENTS, ref tmp_wynik_1))
                {
                    ParProg.SkanerKontrast = (int)tmp_wynik_1 * 100;
                }
                else
                {
                    ParProg.SkanerKontrast = 0;
                }
            }
        }

        /// <summary>
        /// Zwraca wielkość pliku.
        /// </summary>
        /// <param name="par_plik">Ścieżka dostępu do pliku</param>
        /// <returns>
        /// <para>Zwraca wielkość pliku w bajtach.</para>
        /// <para>Jeśli to możliwe, to wynik jest w jednostkach MB lub KB.</para>
        /// </returns>
        public static string RozmiarPliku(string par_plik)
        {
            FileInfo fi = new FileInfo(par_plik);

            //korzysta podobną funkcję jak XP TE
            if (fi.Length >= 1048576)
            {
                return (fi.Length / (float)1000 / 1000).ToString("##,##0.00 MB");
            }
            else if (fi.Length >= 1024)
            {
                return (fi.Length / (float)1000).ToString("##,##0.0 kB");
            }
            else
            {
                return fi.Length.ToString("##,##0 B");
            }
        }
    }

}
