/*
 * Compares the solver on the standard wall with a hand calculation and loads a file with cells on
 * the border rows. It also checks the refusals for an empty drawing, missing conditions and too
 * many cells.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalA;
using Xunit;
using static CalA.Tests.Aplikace;

namespace CalA.Tests
{
    public class VypocetTest
    {
        // 1-D wall, 0.15 m of λ = 1.58 between 20 °C / α 8 and -15 °C / α 23, five rows of 5 cm.
        const double Odpor = 1 / 8.0 + 0.15 / 1.58 + 1 / 23.0;
        const double Tok = 35 / Odpor * 0.05 * 5;

        [Fact]
        public void Vypocet_StenaDavaRucniVypocet()
        {
            Novy();
            Stena();
            Spust(() => Klik("MainKrokAno_Click"));
            List<string> hlasky = Vypocet();

            Assert.Equal(new[] { "Krok 1.", "Krok 2.", "Krok 3.", "Krok 4.", "Krok 5.", "Krok 6.", "Krok 7.", "Krok 8." },
                         hlasky.Where(h => h.StartsWith("Krok")).Select(h => h.Substring(0, 7)));
            // The wall has 5 × 3 = 15 cells, one equation each.
            Assert.StartsWith("Doba výpočtu 15 rovnic", hlasky.Last());
            // Cell centres sit 0.025 m inside the wall. That gives 20 − 132.9 × 0.1408 ≈ 1.3 °C on
            // the left and −15 + 132.9 × 0.0593 ≈ −7.1 °C on the right.
            double tLeva = 20 - 35 / Odpor * (1 / 8.0 + 0.025 / 1.58);
            double tPrava = -15 + 35 / Odpor * (1 / 23.0 + 0.025 / 1.58);
            for (int r = 10; r <= 14; r++)
            {
                Assert.Equal(tLeva, Duben2008.Jadro.PoleTeplo[r, 10] - 273.15, 2);
                Assert.Equal((tLeva + tPrava) / 2, Duben2008.Jadro.PoleTeplo[r, 11] - 273.15, 2);
                Assert.Equal(tPrava, Duben2008.Jadro.PoleTeplo[r, 12] - 273.15, 2);
            }
            Duben2008.Heart.SumTepTok();
            // The two conditions carry equal flows of opposite sign.
            Assert.Equal(new[] { Tok, -Tok }, Duben2008.Heart.MemQ.Cast<double>().OrderByDescending(q => q), new Tolerance(0.01));

            // A project file may hold cells on the border rows, which drawing never reaches: a
            // material cell in row 0, and a condition in row 0 above the row 1 wall.
            string dat = Path.Combine(Path.GetTempPath(), "cala-okraj.dat");
            // Each line gives a hex row and column. Row 0 holds a material cell and a 20 °C / α 8
            // condition, and row 2 holds the −15 °C / α 23 conditions below the row-1 wall.
            File.WriteAllLines(dat, new[] { "552", "00:0A:1", "01:0A:1", "01:0B:1", "01:0C:1", "00:0C=293.15/8", "02:0A=258.15/23", "02:0B=258.15/23", "02:0C=258.15/23" });
            Hlasky(DialogResult.OK, () => Klik("MainOpen_Click"), dat);
            Vypocet();
            for (int c = 10; c <= 12; c++) Assert.InRange(Duben2008.Jadro.PoleTeplo[1, c] - 273.15f, -15f, 20f);
            Duben2008.Heart.SumTepTok();
            // The flows through all conditions must balance to zero.
            Assert.Equal(0, Duben2008.Heart.MemQ.Cast<double>().Sum(), 3);
        }

        [Fact]
        public void Vypocet_OdmitnePrazdnouBezPodminekANadLimit()
        {
            Novy();
            Assert.Equal(new[] { "Není zadána konstrukce." }, Vypocet());
            Spust(() => Tahni(10, 10, 12, 12));
            Assert.Equal(new[] { "Nejsou zadány okrajové podmínky." }, Vypocet());
            Spust(() => { Tahni(20, 20, 35, 35); Panel(2); Tahni(19, 20, 19, 35); });
            // Nine cells from the first drag plus 16 × 16 = 256 make 265.
            Assert.Contains("je omezena pouze na 256 buněk.\n\nAktuální počet buněk je 265.", Vypocet().Single());
            // A refused calculation leaves every temperature at zero.
            Assert.All(Duben2008.Jadro.PoleTeplo.Cast<float>(), t => Assert.Equal(0f, t));
        }
    }
}
