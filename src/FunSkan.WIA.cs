using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using WIA;

namespace DMSForms
{
    /// <summary>
    /// Funkcje pomocnicze WIA: parametry skanowania i zapis obrazu.
    /// </summary>
    partial class FunSkan
    {
        /// <summary>
        /// Ustawia parametr skanowania; błąd (brak parametru, zła wartość) idzie do wywołującego.
        /// </summary>
        private static void SetWIAProperty(WIA.Properties par_wlasciwosci, string par_id, object par_wartosc)
        {
            object klucz = par_id;
            par_wlasciwosci.get_Item(ref klucz).set_Value(ref par_wartosc);
        }

        /// <summary>
        /// Odczytuje parametr skanowania.
        /// </summary>
        /// <returns>Czy urządzenie ma ten parametr</returns>
        private static bool GetWIAProperty(WIA.Properties par_wlasciwosci, string par_id, ref object par_wartosc)
        {
            object min = null, max = null;
            return GetWIAPropertyEX(par_wlasciwosci, par_id, ref par_wartosc, ref min, ref max);
        }

        /// <summary>
        /// Odczytuje parametr skanowania wraz z zakresem wartości (min, max).
        /// </summary>
        /// <returns>Czy urządzenie ma ten parametr</returns>
        private static bool GetWIAPropertyEX(WIA.Properties par_wlasciwosci, string par_id, ref object par_wartosc, ref object par_min, ref object par_max)
        {
            try
            {
                object klucz = par_id;
                Property wlasciwosc = par_wlasciwosci.get_Item(ref klucz);
                par_wartosc = wlasciwosc.get_Value();
                par_min = wlasciwosc.SubTypeMin;
                par_max = wlasciwosc.SubTypeMax;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Zapisuje zeskanowany obraz w formacie z parametrów programu (ParProg.SkanerPlikFormat),
        /// niezależnie od formatu, w którym oddało go urządzenie. JPEG z kompresją
        /// ParProg.SkanerKompresja (0 - najlepsza jakość).
        /// </summary>
        /// <returns>Czy plik zapisany; błąd zapisu idzie do wywołującego</returns>
        private static bool ScanImageToFile(ImageFile par_obraz, string par_plik)
        {
            //identyfikatory formatów WIA są identyfikatorami formatów GDI+
            Guid format = new Guid((string)WIAFormatZapisu());

            using (Image obraz = Image.FromStream(new MemoryStream((byte[])par_obraz.FileData.get_BinaryData())))
            using (FileStream plik = new FileStream(par_plik, FileMode.Create))
            {
                if (format == ImageFormat.Jpeg.Guid)
                {
                    EncoderParameters jakosc = new EncoderParameters(1);
                    jakosc.Param[0] = new EncoderParameter(Encoder.Quality, 100 - Convert.ToInt64(ParProg.SkanerKompresja));
                    obraz.Save(plik, ImageCodecInfo.GetImageEncoders().First(k => k.FormatID == format), jakosc);
                }
                else
                {
                    obraz.Save(plik, new ImageFormat(format));
                }
            }

            return File.Exists(par_plik);
        }
    }
}
