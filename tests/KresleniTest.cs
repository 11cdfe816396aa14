/*
 * Drives drawing through the running application and then checks the model arrays directly. A left
 * drag fills cells with the chosen panel item, and a right drag erases a cell together with its
 * source.
 */
using System.Drawing;
using System.Windows.Forms;
using CalA;
using Xunit;
using static CalA.Tests.Aplikace;

namespace CalA.Tests
{
    public class KresleniTest
    {
        [Fact]
        public void Kresleni_LevymDoPraznychBunekPravymMaze()
        {
            Novy();
            Spust(() =>
            {
                // Panel item 2 shows up as material 3 in PoleMater, and item 6 shows up as
                // material 7, so the stored material number is the item index plus one.
                Panel(1, material: 2);
                // Rows 5–6 by columns 5–7 span three columns and two rows of 0.05 m, hence the
                // 0.15 m / 0.1 m readout.
                Tahni(5, 5, 6, 7);
                Assert.Equal("0.15 m / 0.1 m", Duben2008.Screen.VyberText);
                Panel(1, material: 6);
                // Cell (6,7) is already brick, so this drag adds only (7,7); the loop below
                // confirms that (6,7) keeps material 3.
                Tahni(6, 7, 7, 7);
                Panel(3, q: 12.5m);
                Tahni(7, 7, 8, 7);
                Panel(2, t: -10, alfa: 23);
                Tahni(5, 7, 5, 8);
            });
            // Cell colours are stored as the negated ARGB value.
            int cihla = -Color.FromArgb(0xB2, 0x4C, 0x2E).ToArgb();
            for (int r = 5; r <= 6; r++)
                for (int c = 5; c <= 7; c++)
                {
                    Assert.Equal(3, Duben2008.Jadro.PoleMater[r, c]);
                    Assert.Equal("Cihla plná", Duben2008.Jadro.PoleNazvu[r, c]);
                    Assert.Equal(0.8f, Duben2008.Jadro.PoleLambd[r, c]);
                    Assert.Equal(cihla, Duben2008.Jadro.PoleBarev[r, c]);
                }
            Assert.Equal(7, Duben2008.Jadro.PoleMater[7, 7]);
            Assert.Equal(50f, Duben2008.Jadro.PoleLambd[7, 7]);
            Assert.Equal(12.5f, Duben2008.Jadro.PoleZdroj[7, 7]);
            // Cell (8,7) has no material, so the source does not land there.
            Assert.Equal(0f, Duben2008.Jadro.PoleZdroj[8, 7]);
            // Cell (5,7) is occupied, so the condition lands only on (5,8), where -10 °C is kept
            // in kelvin as 263.15.
            Assert.Equal(0f, Duben2008.Jadro.PoleOkrTe[5, 7]);
            Assert.Equal(263.15f, Duben2008.Jadro.PoleOkrTe[5, 8]);
            Assert.Equal(23f, Duben2008.Jadro.PoleOkrAl[5, 8]);
            // Six brick cells plus the steel cell at (7,7).
            Assert.Equal(7, Duben2008.Heart.SumaBunek());

            Spust(() => { Panel(1); Tahni(7, 7, 7, 7, MouseButtons.Right); });
            Assert.Equal(0, Duben2008.Jadro.PoleMater[7, 7]);
            Assert.Equal("Není", Duben2008.Jadro.PoleNazvu[7, 7]);
            Assert.Equal(0f, Duben2008.Jadro.PoleZdroj[7, 7]);
            Assert.Equal(6, Duben2008.Heart.SumaBunek());
        }
    }
}
