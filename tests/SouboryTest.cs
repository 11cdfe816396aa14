/*
 * Round-trips a project file through save, new and open. It also checks that cancelled save and
 * export dialogs write nothing, reads an older file format, and checks the size and pixels of the
 * exported raster and screen images. All files go to the temp folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalA;
using Xunit;
using static CalA.Tests.Aplikace;

namespace CalA.Tests
{
    public class SouboryTest
    {
        static string Docasny(string nazev)
        {
            // Removes any file left at the path, so existence and content checks do not see output
            // from an earlier run.
            string cesta = Path.Combine(Path.GetTempPath(), nazev);
            File.Delete(cesta);
            return cesta;
        }

        [Fact]
        public void Projekt_UlozitNovyOtevritVratiVse()
        {
            Novy();
            // Tool_Jednotky(3) is read back as NastavMiru 3 after reopening.
            Spust(() => { Duben2008.Tool.SelRozmX = 4; Duben2008.Tool.SelRozmY = 7; Duben2008.Tool.Tool_Jednotky(3); });
            Stena();
            Spust(() => { Panel(3, q: 2); Tahni(12, 11, 12, 11); });
            // The colours are copied before the calculation, because reopening gives back these
            // input colours and not the result colours.
            int[,] barvy = (int[,])Duben2008.Jadro.PoleBarev.Clone();
            Vypocet();
            Array[] pole = { Duben2008.Jadro.PoleMater, Duben2008.Jadro.PoleNazvu, Duben2008.Jadro.PoleLambd,
                             Duben2008.Jadro.PoleOkrTe, Duben2008.Jadro.PoleOkrAl, Duben2008.Jadro.PoleZdroj };
            Array[] pred = pole.Select(p => (Array)p.Clone()).ToArray();
            float[] teplo = Duben2008.Jadro.PoleTeplo.Cast<float>().ToArray();
            string dat = Docasny("cala-projekt.dat");

            Hlasky(DialogResult.OK, () => Klik("MainSave_Click"), dat);
            // A new project with other sizes and units, so the asserts after opening prove that
            // the file restored them.
            Spust(() => { Klik("MainNew_Click"); Duben2008.Tool.SelRozmX = Duben2008.Tool.SelRozmY = 5; Duben2008.Tool.Tool_Jednotky(2); });
            Assert.Equal(0, Duben2008.Heart.SumaBunek());
            Hlasky(DialogResult.OK, () => Klik("MainOpen_Click"), dat);

            for (int i = 0; i < pole.Length; i++) Assert.Equal(pred[i], pole[i]);
            Assert.Equal(barvy, Duben2008.Jadro.PoleBarev);
            // Temperatures are compared within 1e-3 rather than exactly.
            Assert.Equal(teplo.Select(t => (double)t), Duben2008.Jadro.PoleTeplo.Cast<float>().Select(t => (double)t), new Tolerance(1e-3));
            Assert.Equal(4m, Duben2008.Tool.SelRozmX);
            Assert.Equal(7m, Duben2008.Tool.SelRozmY);
            Assert.Equal(3, Duben2008.Tool.NastavMiru);

            // Cancel in Save As and in both exports writes nothing.
            string[] obsah = File.ReadAllLines(dat);
            string obrazek = Docasny("cala-projekt");
            // Changes the drawing, so any write would alter the saved file.
            Spust(() => { Panel(1); Tahni(20, 20, 20, 20); });
            Hlasky(DialogResult.OK, () => Klik("MainSaveAs_Click"));
            Hlasky(DialogResult.OK, () => Klik("MainObraz_Click"));
            Hlasky(DialogResult.OK, () => { Klik("MainRas_Click"); Volej(Otevreny<Duben2008.DotazOkno>(), "Button_01_Click", null, EventArgs.Empty); });
            Assert.Equal(obsah, File.ReadAllLines(dat));
            Assert.False(File.Exists(obrazek));

            // These are old-style lines: the colon line holds a cell and the bar line holds a
            // temperature. As the asserts show, 0A, 0B and 0C address row 10 and columns 11 and
            // 12.
            File.WriteAllLines(dat, new[] { "0A:0B:2", "0A:0C|300" });
            Assert.Contains("Starý formát souboru", Hlasky(DialogResult.OK, () => Klik("MainOpen_Click"), dat).Single());
            Assert.Equal(1, Duben2008.Heart.SumaBunek());
            Assert.Equal("Beton hutný", Duben2008.Jadro.PoleNazvu[10, 11]);
            Assert.Equal(300f, Duben2008.Jadro.PoleTeplo[10, 12]);
            // Loading the old file keeps the raster size that was set before.
            Assert.Equal(4m, Duben2008.Tool.SelRozmX);
        }

        [Fact]
        public void Export_RastrVeZvoleneVelikostiSLegendouAAktualniObraz()
        {
            Novy();
            Stena();
            Vypocet();
            string rastr = Docasny("cala-rastr.bmp"), obraz = Docasny("cala-obraz.bmp");
            Hlasky(DialogResult.OK, () =>
            {
                Klik("MainRas_Click");
                Duben2008.DotazOkno dotaz = Otevreny<Duben2008.DotazOkno>();
                ((NumericUpDown)Pole(dotaz, "UpDown_01")).Value = 3;
                Volej(dotaz, "Button_01_Click", null, EventArgs.Empty);
            }, rastr);
            using (Bitmap obr = new Bitmap(rastr))
            {
                // At scale 3 each of the 254 × 254 cells becomes a 3 × 3 block, with a 100-pixel
                // legend strip on the left.
                Assert.Equal(new Size(254 * 3 + 100, 254 * 3), obr.Size);
                // Grid column 10 and grid row 12 sit in image blocks 9 and 11, so grid index 1
                // maps to the first block; the +1 lands inside the block.
                Assert.Equal(-Duben2008.Jadro.PoleBarev[12, 10], obr.GetPixel(100 + 9 * 3 + 1, 11 * 3 + 1).ToArgb());
                Assert.Equal(-Duben2008.Jadro.PoleBarev[14, 12], obr.GetPixel(100 + 11 * 3 + 1, 13 * 3 + 1).ToArgb());
                // The legend starts with scale entry 0 near the top and reaches entry 1020 200
                // pixels lower.
                Assert.Equal(Duben2008.Screen.Grafika.BarevnaSkala(0), obr.GetPixel(10, 10).ToArgb());
                Assert.Equal(Duben2008.Screen.Grafika.BarevnaSkala(1020), obr.GetPixel(10, 210).ToArgb());
            }
            Hlasky(DialogResult.OK, () => Klik("MainObraz_Click"), obraz);
            // The screen export has the size of the picture box.
            using (Bitmap obr = new Bitmap(obraz))
                Assert.Equal(new Size(Duben2008.Screen.ObrazWidth, Duben2008.Screen.ObrazHeight), obr.Size);
        }
    }
}
