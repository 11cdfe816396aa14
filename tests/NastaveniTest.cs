/*
 * Covers the raster-size dialog, saved views and navigation. Each test resets with Novy, runs the
 * UI actions inside Spust and reads the static state afterwards. Grid sizes, origins and
 * status-bar texts are checked against worked numbers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalA;
using Xunit;
using static CalA.Tests.Aplikace;

namespace CalA.Tests
{
    public class NastaveniTest
    {
        /// <summary>
        /// Reads the text of statusBarPanel1 to 6 on the main window by field name, so the asserts
        /// see what the user sees.
        /// </summary>
        static string Radek(int cislo) { return ((StatusBarPanel)Pole(Okno, "statusBarPanel" + cislo)).Text; }

        [Fact]
        public void Rastr_RozmerAJednotkyMeniVypocetIMetry()
        {
            Novy();
            Spust(() =>
            {
                // Changed, then cancelled
                Klik("MainMiry_Click");
                Duben2008.RastRozm okno = Otevreny<Duben2008.RastRozm>();
                ((NumericUpDown)Pole(okno, "UpDown_02")).Value = 3;
                Assert.Equal(3, Duben2008.Screen.RastrRozmX);
                Volej(okno, "Button_02_Click", null, EventArgs.Empty);
                Assert.Equal(5m, Duben2008.Tool.SelRozmX);
                Assert.Equal(5, Duben2008.Screen.RastrRozmX);

                Klik("MainMiry_Click");
                okno = Otevreny<Duben2008.RastRozm>();
                ((RadioButton)Pole(okno, "RadioButton4")).Checked = true;
                ((NumericUpDown)Pole(okno, "UpDown_02")).Value = 8;
                ((NumericUpDown)Pole(okno, "UpDown_01")).Value = 4;
                Volej(okno, "Button_01_Click", null, EventArgs.Empty);
            });
            Assert.Equal("mm", Duben2008.Tool.NastavJedn);
            Assert.Equal(8, Duben2008.Screen.RastrRozmX);
            Assert.Equal(4, Duben2008.Screen.RastrRozmY);
            Duben2008.Jadro.AktualRozm();
            Assert.Equal(0.008f, (float)Pole(typeof(Duben2008.Jadro), "rX"));
            Assert.Equal(0.004f, (float)Pole(typeof(Duben2008.Jadro), "rY"));
            Spust(() => Tahni(5, 5, 6, 7));
            // Three columns of 0.008 m and two rows of 0.004 m give 0.024 m / 0.008 m, so X counts
            // columns and Y counts rows.
            Assert.Equal("0.024 m / 0.008 m", Duben2008.Screen.VyberText);
        }

        [Fact]
        public void Pohledy_UlozitZobrazitSmazat()
        {
            Novy();
            // Starts without a view file, so entries left by earlier runs cannot appear in the
            // list.
            File.Delete("View.dll");
            Func<string, object> prvek = nazev => Pole(typeof(Duben2008.OknoZmen), nazev);
            Spust(() =>
            {
                Duben2008.Screen.RastrRozmX = 40;
                Duben2008.Screen.RastrPocaX = -300;
                Klik("MainView_Click");
                ((TextBox)prvek("TextBox01")).Text = "Detail";
                ((Button)prvek("Button05")).PerformClick();
            });
            // The saved record starts with the view name, followed by the size 40 set above; the
            // -300 is the origin set above.
            Assert.Equal(new[] { "Detail", "40", "10", "-300", "50" }, File.ReadAllLines("View.dll"));
            Spust(() =>
            {
                Duben2008.Screen.RastrRozmX = 10;
                Duben2008.Screen.RastrPocaX = 20;
                Klik("MainView_Click");
                ListBox seznam = (ListBox)prvek("ListBox01");
                Assert.Equal(new[] { "Detail" }, seznam.Items.Cast<string>());
                seznam.SelectedIndex = 0;
                ((Button)prvek("Button07")).PerformClick();
            });
            Assert.Equal(40, Duben2008.Screen.RastrRozmX);
            // Button07 restores the stored size and origin over the 10 and 20 set just before.
            Assert.Equal(-300, Duben2008.Screen.RastrPocaX);
            Spust(() =>
            {
                Klik("MainView_Click");
                ((ListBox)prvek("ListBox01")).SelectedIndex = 0;
                ((Button)prvek("Button06")).PerformClick();
            });
            // Button06 deletes the selected view and leaves the file empty.
            Assert.Empty(File.ReadAllLines("View.dll"));
        }

        [Fact]
        public void Navigace_ZoomSipkyPocatekAOdecty()
        {
            Novy();
            // A wheel step of 120 at (125, 95) zooms the cells to 20 and keeps the point under the
            // cursor fixed. With the origin at (20, 50), the distances 105 and 45 double to 210
            // and 90, which puts the origin at (-85, 5).
            Spust(() => Klik("WinForm_MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 125, 95, 120)));
            Assert.Equal(20, Duben2008.Screen.RastrRozmX);
            Assert.Equal(2 * (125 - 20), 125 - Duben2008.Screen.RastrPocaX);
            Assert.Equal(2 * (95 - 50), 95 - Duben2008.Screen.RastrPocaY);

            Novy();
            Spust(() =>
            {
                int v = Duben2008.Screen.ObrazHeight, s = Duben2008.Screen.ObrazWidth;
                // Clicks near the bottom-left and top-right corners of the picture shift the
                // origin, and together they leave it at (30, 60).
                Klik("PicBox_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, v - 5, 0));
                Klik("PicBox_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, s - 5, 5, 0));
            });
            Assert.Equal(30, Duben2008.Screen.RastrPocaX);
            Assert.Equal(60, Duben2008.Screen.RastrPocaY);

            Novy();
            Stena();
            Spust(() =>
            {
                Panel(3, q: 1);
                Tahni(12, 11, 12, 11);
                Klik("PicBox_MouseDown", Mys(12, 10));
                Klik("PicBox_DoubleClick");
                Klik("PicBox_MouseMove", Mys(11, 12));
                // The readout measures from the press point (12,10) to (11,12): columns 10–12 and
                // rows 11–12, so 0.15 m by 0.1 m.
                Assert.Equal("X = 0.15 m / Y = 0.1 m", Radek(1));
                Klik("PicBox_MouseMove", Mys(12, 10));
                // Over a wall cell the panels show material and λ, over (12,13) they show the
                // boundary condition, and over the source cell they show its power.
                Assert.Equal(" Materiál: 1. Železobeton", Radek(2));
                Assert.Equal(" λ = 1.58 W/(m K)", Radek(3));
                Klik("PicBox_MouseMove", Mys(12, 13));
                Assert.Equal(" t = -15°C", Radek(4));
                Assert.Equal(" α = 23 W/(m² K)", Radek(5));
                Klik("PicBox_MouseMove", Mys(12, 11));
                Assert.Equal(" q = 1 W", Radek(6));
            });
            Vypocet();
            Spust(() => Klik("PicBox_MouseMove", Mys(12, 10)));
            // After the calculation the temperature panel shows PoleTeplo minus 273.15 in °C,
            // checked to three decimals.
            Assert.Equal(Duben2008.Jadro.PoleTeplo[12, 10] - 273.15, double.Parse(Radek(4).Replace(" t = ", "").Replace("°C", "")), 3);
        }
    }
}
