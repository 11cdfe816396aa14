/*
 * Checks the result display on the standard wall: colours by temperature, grey mode, the
 * interpolated field and the switch back to input colours. It also checks the count messages,
 * min/max, heat-flow balance with a source, the below-zero legend case and custom colour-scale
 * limits. Barvy reads the colours of the wall's three cells in row 12.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalA;
using Xunit;
using static CalA.Tests.Aplikace;

namespace CalA.Tests
{
    public class VysledkyTest
    {
        static int[] Barvy() { return new[] { Duben2008.Jadro.PoleBarev[12, 10], Duben2008.Jadro.PoleBarev[12, 11], Duben2008.Jadro.PoleBarev[12, 12] }; }

        /// <summary>
        /// Builds the standard wall with a source q in the middle cell (12,11) and runs the
        /// calculation.
        /// </summary>
        static void StenaSeZdrojem(decimal q)
        {
            Novy();
            Stena();
            Spust(() => { Panel(3, q: q); Tahni(12, 11, 12, 11); });
            Vypocet();
        }

        [Fact]
        public void Vysledky_BarvyPodleTeplotySedaInterpolaceAZpetKGeometrii()
        {
            Novy();
            Stena();
            Vypocet();
            // Finds each colour's position on the 1022-step scale; the positions rise from the
            // warm left cell to the cold right cell.
            int[] poradi = Barvy().Select(b => Enumerable.Range(0, 1022).First(k => -Duben2008.Screen.Grafika.BarevnaSkala(k) == b)).ToArray();
            Assert.True(poradi[0] < poradi[1] && poradi[1] < poradi[2]);
            float a = Duben2008.Jadro.PoleTeplo[12, 10], b2 = Duben2008.Jadro.PoleTeplo[12, 11];
            // PoleAli holds 9 points per cell, and point 9·i+5 is the cell centre, equal to the
            // cell temperature.
            Assert.Equal(a, Duben2008.Screen.PoleAli[9 * 12 + 5, 9 * 10 + 5]);
            // Four points right of the centre, with the next centre 9 points away, the value is a
            // + 4/9·(b − a).
            Assert.Equal(a + 4 * (b2 - a) / 9, Duben2008.Screen.PoleAli[9 * 12 + 5, 9 * 10 + 9], 3);

            Spust(() => Klik("MainCB_Click"));
            Color[] sede = Barvy().Select(b => Color.FromArgb(-b)).ToArray();
            Assert.All(sede, c => Assert.True(c.R == c.G && c.G == c.B));
            // In grey mode, warmer cells are lighter.
            Assert.True(sede[0].R > sede[1].R && sede[1].R > sede[2].R);

            Spust(() => Klik("MainZadani_Click"));
            // The left wall cell gets back the colour of material 0.
            Assert.Equal(int.Parse((string)Duben2008.Heart.MatColo[0]), Duben2008.Jadro.PoleBarev[12, 10]);
        }

        [Fact]
        public void Pocty_BunkyPodminkyZdrojeAMinMax()
        {
            StenaSeZdrojem(1);
            // 64516 = 254 × 254 cells, and the 10 conditions are five rows on each side.
            Assert.Equal(new[] { "Počet obsazených buněk je 15 z celkového počtu 64516." }, Hlasky(DialogResult.OK, () => Klik("MainPocBun_Click")));
            Assert.Equal(new[] { "Počet okrajových podmínek je 10." }, Hlasky(DialogResult.OK, () => Klik("MainOpo_Click")));
            Assert.Equal(new[] { "Počet vnitřních zdrojů je 1." }, Hlasky(DialogResult.OK, () => Klik("MainZdroju_Click")));
            string nej = Hlasky(DialogResult.OK, () => Klik("MainNej_Click")).Single();
            // Zero marks empty cells, so they are dropped before converting to °C.
            float[] bunky = Duben2008.Jadro.PoleTeplo.Cast<float>().Where(t => t != 0).Select(t => t - 273.15f).ToArray();
            Assert.InRange(Duben2008.Screen.NejMin, -15f, bunky.Min());
            Assert.InRange(Duben2008.Screen.NejMax, bunky.Max(), 20f);
            Assert.Contains(string.Format("Tmin = {0:F3}°C", Duben2008.Screen.NejMin), nej);
        }

        [Fact]
        public void TepelneToky_ZdrojOdchaziOkrajiABilanceSedi()
        {
            Novy();
            Stena();
            // The third condition has the temperature of the left one and the α of the right one.
            Spust(() => { Panel(3, q: 10); Tahni(12, 11, 12, 11); Panel(2, t: 20, alfa: 23); Tahni(9, 10, 9, 12); });
            Vypocet();
            Spust(() => Klik("MainTeT_Click"));
            Assert.Equal(3, Duben2008.Heart.MemQ.Count);
            // The 10 W source leaves through the conditions, so the flows sum to −10.
            Assert.Equal(-10, Duben2008.Heart.MemQ.Cast<double>().Sum(), 3);
            Assert.Equal(new[] { 10.0 }, Duben2008.Heart.MemZ.Cast<double>());
            string chyba = ((Label)Pole(typeof(Duben2008.OknoZmen), "Label15")).Text;
            Assert.StartsWith("Chyba výpočtu ", chyba);
            // The third word of the label is the balance error.
            Assert.InRange(double.Parse(chyba.Split(' ')[2]), -1e-3, 1e-3);

            // A click on the list with nothing selected, then on the third condition
            Spust(() =>
            {
                ListBox seznam = (ListBox)Pole(typeof(Duben2008.OknoZmen), "ListBox01");
                // A click with nothing selected must not throw; index 2 then shows the third
                // condition's flow to four decimals.
                Volej(seznam, "OnClick", EventArgs.Empty);
                seznam.SelectedIndex = 2;
                Volej(seznam, "OnClick", EventArgs.Empty);
                Assert.Equal(string.Format("q = {0:F4} W", Duben2008.Heart.MemQ[2]), ((Label)Pole(typeof(Duben2008.OknoZmen), "Label14")).Text);
            });
        }

        [Fact]
        public void Legenda_MezeraJenKdyzPoleSahaPodNulu()
        {
            Novy();
            Stena(20, 5);
            Vypocet();
            // Stena(20, 5) keeps the whole field at or above 0 °C (273.15 K), while the default
            // wall goes below it.
            Assert.True(Duben2008.Screen.MinTep >= 273.15f);
            Novy();
            Stena();
            Vypocet();
            Assert.True(Duben2008.Screen.MinTep < 273.15f);
        }

        [Fact]
        public void BarevnaSkala_NoveMezeAReload()
        {
            Novy();
            Stena();
            Vypocet();
            int[] puvodni = Barvy();
            Spust(() =>
            {
                Duben2008.TepOkno.Start();
                Duben2008.TepOkno okno = Otevreny<Duben2008.TepOkno>();
                ((NumericUpDown)Pole(okno, "UpDown_Min")).Value = -100;
                ((NumericUpDown)Pole(okno, "UpDown_Max")).Value = 100;
                ((NumericUpDown)Pole(okno, "UpDown_Krok")).Value = 2;
                // Limits of −100 to 100 with step 2 put the three cells into at most two colour
                // bands, unlike before.
                Volej(okno, "Button_01_Click", null, EventArgs.Empty);
            });
            Assert.Equal(100f, Duben2008.TepOkno.TepMax);
            Assert.InRange(Barvy().Distinct().Count(), 1, 2);
            Assert.NotEqual(puvodni, Barvy());
            Spust(() =>
            {
                Duben2008.TepOkno.Start();
                Duben2008.TepOkno okno = Otevreny<Duben2008.TepOkno>();
                ((NumericUpDown)Pole(okno, "UpDown_Min")).Value = 50;
                // Button_03 drops the edited minimum of 50 and brings back the earlier limits, so
                // the original colours return.
                Volej(okno, "Button_03_Click", null, EventArgs.Empty);
                Volej(okno, "Button_01_Click", null, EventArgs.Empty);
            });
            Assert.Equal(puvodni, Barvy());

            // A field that reaches above 100 °C
            Novy();
            Stena(200, 20);
            Vypocet();
            Spust(() =>
            {
                Duben2008.TepOkno.Start();
                Volej(Otevreny<Duben2008.TepOkno>(), "Button_01_Click", null, EventArgs.Empty);
            });
            // Confirming the untouched dialog sets the maximum above 100 but not past 200.
            Assert.InRange(Duben2008.TepOkno.TepMax, 100f, 200f);
        }
    }
}
