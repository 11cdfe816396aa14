/*
 * Builds cells, conditions and sources in several groups, then edits one group of each through the
 * change dialog. It checks that every matching cell changes while the other groups keep their
 * values.
 */
using System.Linq;
using System.Windows.Forms;
using CalA;
using Xunit;
using static CalA.Tests.Aplikace;

namespace CalA.Tests
{
    public class UpravyTest
    {
        /// <summary>
        /// Fetches a static control of OknoZmen by field name.
        /// </summary>
        static T Prvek<T>(string nazev) { return (T)Pole(typeof(Duben2008.OknoZmen), nazev); }

        static void Vyber(string obsahuje)
        {
            ListBox seznam = Prvek<ListBox>("ListBox01");
            // Selects the first entry that contains the text; with no match FindIndex gives -1,
            // which clears the selection.
            seznam.SelectedIndex = seznam.Items.Cast<string>().ToList().FindIndex(p => p.Contains(obsahuje));
        }

        [Fact]
        public void Upravy_ZmeniVsechnyShodneBunkyAJenTy()
        {
            Novy();
            Spust(() =>
            {
                // Panel item 0 is stored as material 1 (Železobeton), and item 2 is stored as
                // material 3.
                Panel(1, material: 0); Tahni(5, 5, 5, 6);
                Panel(1, material: 2); Tahni(6, 5, 6, 6);
                Panel(2, t: 20, alfa: 8); Tahni(8, 5, 9, 5);
                Panel(2, t: -15, alfa: 23); Tahni(8, 6, 8, 6);
                Panel(3, q: 10); Tahni(5, 5, 6, 5);
                Panel(3, q: -5); Tahni(6, 6, 6, 6);

                Klik("MainMat_Click");
                Vyber("Železobeton");
                // Item 6 replaces the material with material 7, Ocel, λ 50, in both cells.
                Prvek<ListBox>("ListBox02").SelectedIndex = 6;
                Prvek<Button>("Button01").PerformClick();
                Klik("MainOkrPo_Click");
                // The trailing space makes the number end there, so only α = 8 itself matches.
                Vyber("α = 8 ");
                Prvek<NumericUpDown>("Temp01").Value = 0;
                Prvek<NumericUpDown>("Alfa01").Value = 15;
                Prvek<Button>("Button02").PerformClick();
                Klik("MainZdro_Click");
                Vyber("q = 10 ");
                Prvek<NumericUpDown>("Zdroj01").Value = 7;
                Prvek<Button>("Button03").PerformClick();
            });
            for (int c = 5; c <= 6; c++)
            {
                Assert.Equal(7, Duben2008.Jadro.PoleMater[5, c]);
                Assert.Equal("Ocel", Duben2008.Jadro.PoleNazvu[5, c]);
                Assert.Equal(50f, Duben2008.Jadro.PoleLambd[5, c]);
                Assert.Equal(3, Duben2008.Jadro.PoleMater[6, c]);
            }
            for (int r = 8; r <= 9; r++)
            {
                // 0 °C is stored as 273.15 K, while the −15 °C condition at (8,6) stays at 258.15.
                Assert.Equal(273.15f, Duben2008.Jadro.PoleOkrTe[r, 5]);
                Assert.Equal(15f, Duben2008.Jadro.PoleOkrAl[r, 5]);
            }
            Assert.Equal(258.15f, Duben2008.Jadro.PoleOkrTe[8, 6]);
            Assert.Equal(23f, Duben2008.Jadro.PoleOkrAl[8, 6]);
            Assert.Equal(7f, Duben2008.Jadro.PoleZdroj[5, 5]);
            Assert.Equal(7f, Duben2008.Jadro.PoleZdroj[6, 5]);
            // The q = −5 source was not in the edited group.
            Assert.Equal(-5f, Duben2008.Jadro.PoleZdroj[6, 6]);
        }
    }
}
