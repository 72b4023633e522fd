using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace DMSForms.Tests
{
    public class FunSkanTests
    {
        [Fact]
        public void SkanujSavesNextImageInAskedFormatUntilFeederIsEmpty()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dms_skaner_" + Guid.NewGuid().ToString("N"))).FullName;
            using (Bitmap obraz = new Bitmap(40, 30))
            {
                obraz.Save(Path.Combine(folder, "1.png"), ImageFormat.Png);
                obraz.Save(Path.Combine(folder, "2.bmp"), ImageFormat.Bmp);
            }
            // DMS_SKANER turns the folder into a virtual feeder. 1.png and 2.bmp are the two
            // pages, and each one is saved in the requested format whatever its source format.
            Environment.SetEnvironmentVariable("DMS_SKANER", folder);
            // Program bez wybranego skanera: Jest() szuka go od nowa.
            FunSkan.aktSkanerID = "";
            ParProg.SkanerID = "";
            // The path ends in "/" because file names are appended to FolderTemp directly.
            ParProg.FolderTemp = Directory.CreateDirectory(folder + "/tmp").FullName + "/";
            string plik = null;
            Func<string, bool> skanuj = format =>
            {
                bool wynik = false;
                ParProg.SkanerPlikFormat = format;
                Okna.Obsluz(() => wynik = FunSkan.Skanuj(out plik));
                return wynik;
            };
            foreach (var format in new[] { Tuple.Create("TIFF", ImageFormat.Tiff), Tuple.Create("JPG", ImageFormat.Jpeg) })
            {
                Assert.True(skanuj(format.Item1), string.Join("\n", Okna.Komunikaty));
                // The file name is fixed and only the extension changes, e.g. "dmsforms skaner
                // tmp.tiff".
                Assert.Equal(ParProg.FolderTemp + "dmsforms skaner tmp." + format.Item1.ToLower(), plik);
                using (Image obraz = Image.FromFile(plik))
                    Assert.Equal(new object[] { format.Item2, new Size(40, 30) }, new object[] { obraz.RawFormat, obraz.Size });
            }
            Assert.Equal("Skaner wirtualny (DMS_SKANER)", ParProg.SkanerNazwa);
            // Both pages are used up, so the third scan fails and reports an empty feeder.
            Assert.False(skanuj("PNG"));
            Assert.Contains("WIA_ERROR_PAPER_EMPTY", Okna.Komunikaty[0]);
        }
    }
}
