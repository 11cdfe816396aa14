using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalA.Tests
{
    /// <summary>
    /// Starts the program once, as Main does, on its own UI thread (licence answered Yes, splash,
    /// input panel), and runs each test step on that thread.
    /// </summary>
    public static class Aplikace
    {
        public static Duben2008.Okno Okno;
        public static List<string> HlaskyStartu = new List<string>();
        const BindingFlags Vse = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        static void Start()
        {
            if (Okno != null) return;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            File.Delete("View.dll");
            System.Windows.Forms.Timer licence = null;
            Thread vlakno = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                licence = Odpovidat(DialogResult.Yes, HlaskyStartu);
                Volej(typeof(Duben2008.Okno), "Main");
            });
            vlakno.IsBackground = true;
            vlakno.SetApartmentState(ApartmentState.STA);
            vlakno.Start();
            for (int i = 0; i < 600 && !Duben2008.Tool.ToolPanel; i++) Thread.Sleep(50);
            Assert.True(Duben2008.Tool.ToolPanel, "the input panel did not open");
            Okno = Application.OpenForms.OfType<Duben2008.Okno>().Single();
            Okno.Invoke((Action)licence.Dispose);
        }

        public static void Spust(Action krok) { Start(); Okno.Invoke(krok); }

        /// <summary>
        /// Answers every message box that opens with the given result and records its text; a file
        /// dialog gets the given file name and its Open/Save button, or Cancel without a name.
        /// </summary>
        static System.Windows.Forms.Timer Odpovidat(DialogResult odpoved, List<string> hlasky, string soubor = null)
        {
            System.Windows.Forms.Timer casovac = new System.Windows.Forms.Timer();
            casovac.Interval = 20;
            casovac.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        hlasky.Add((string)Pole(f, "msgbox_text"));
                        f.DialogResult = odpoved;
                    }
                    else if (f.GetType().Name == "DialogForm")
                    {
                        object dialog = Pole(f, "owner");
                        ((ComboBox)Pole(dialog, "fileNameComboBox")).Text = soubor;
                        ((Button)Pole(dialog, soubor == null ? "cancelButton" : "openSaveButton")).PerformClick();
                    }
            };
            casovac.Start();
            return casovac;
        }

        /// <summary>Runs a step on the UI thread, answering its dialogs; returns the message box texts.</summary>
        public static List<string> Hlasky(DialogResult odpoved, Action krok, string soubor = null)
        {
            List<string> hlasky = new List<string>();
            Spust(() =>
            {
                System.Windows.Forms.Timer casovac = Odpovidat(odpoved, hlasky, soubor);
                try { krok(); }
                finally { casovac.Dispose(); }
            });
            return hlasky;
        }

        public static object Pole(object objekt, string nazev)
        {
            Type typ = objekt as Type ?? objekt.GetType();
            for (; typ != null; typ = typ.BaseType)
            {
                FieldInfo pole = typ.GetField(nazev, Vse);
                if (pole != null) return pole.GetValue(objekt is Type ? null : objekt);
            }
            throw new MissingFieldException(nazev);
        }

        public static object Volej(object objekt, string metoda, params object[] argumenty)
        {
            Type typ = objekt as Type ?? objekt.GetType();
            return typ.GetMethod(metoda, Vse).Invoke(objekt is Type ? null : objekt, argumenty);
        }

        /// <summary>A menu item or event handler of the main window.</summary>
        public static void Klik(string handler, EventArgs e = null)
        {
            Volej(Okno, handler, null, e ?? EventArgs.Empty);
        }

        /// <summary>A new empty project (Soubor → Nový) with the default raster, view and panel choice.</summary>
        public static void Novy()
        {
            Spust(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f != Okno && !(f is Duben2008.Tool)) f.Close();
                Klik("MainNew_Click");
                Duben2008.Screen.RastrRozmX = Duben2008.Screen.RastrRozmY = 10;
                Duben2008.Screen.RastrPocaX = 20;
                Duben2008.Screen.RastrPocaY = 50;
                Duben2008.Screen.ZobrCB = Duben2008.Screen.Ali = Duben2008.Jadro.Krok = false;
                Duben2008.Tool.SelRozmX = Duben2008.Tool.SelRozmY = 5;
                Duben2008.Tool.Tool_Jednotky(2);
                Panel(1);
            });
        }

        /// <summary>The input panel's choice: mode 1 material, 2 boundary condition, 3 source.</summary>
        public static void Panel(int rezim, int material = 0, decimal t = 20, decimal alfa = 8, decimal q = 10)
        {
            Duben2008.Tool panel = Otevreny<Duben2008.Tool>();
            ((ListBox)Pole(panel, "ListBox1")).SelectedIndex = material;
            ((NumericUpDown)Pole(panel, "NumericUpDownTemp")).Value = t;
            ((NumericUpDown)Pole(panel, "NumericUpDownAlfa")).Value = alfa;
            ((NumericUpDown)Pole(panel, "NumericUpDownInZdroj")).Value = q;
            ((RadioButton)Pole(panel, "RadioButton" + rezim)).Checked = true;
        }

        /// <summary>The mouse at the centre of raster cell (r, c), one-based.</summary>
        public static MouseEventArgs Mys(int r, int c, MouseButtons tlacitko = MouseButtons.Left)
        {
            int x = Duben2008.Screen.RastrPocaX + (c - 1) * Duben2008.Screen.RastrRozmX + Duben2008.Screen.RastrRozmX / 2;
            int y = Duben2008.Screen.RastrPocaY + (r - 1) * Duben2008.Screen.RastrRozmY + Duben2008.Screen.RastrRozmY / 2;
            return new MouseEventArgs(tlacitko, 1, x, y, 0);
        }

        /// <summary>A mouse drag over the raster from cell (r1, c1) to cell (r2, c2).</summary>
        public static void Tahni(int r1, int c1, int r2, int c2, MouseButtons tlacitko = MouseButtons.Left)
        {
            Klik("PicBox_MouseDown", Mys(r1, c1, tlacitko));
            Klik("PicBox_MouseMove", Mys(r2, c2, tlacitko));
            Klik("PicBox_MouseUp", Mys(r2, c2, tlacitko));
        }

        /// <summary>
        /// A wall of material 0 in rows 10-14 and columns 10-12 with a boundary condition on each side.
        /// </summary>
        public static void Stena(decimal tLeva = 20, decimal tPrava = -15)
        {
            Spust(() =>
            {
                Panel(1);
                Tahni(10, 10, 14, 12);
                Panel(2, t: tLeva, alfa: 8);
                Tahni(10, 9, 14, 9);
                Panel(2, t: tPrava, alfa: 23);
                Tahni(10, 13, 14, 13);
            });
        }

        /// <summary>Výpočet → Spustit výpočet, confirmed.</summary>
        public static List<string> Vypocet()
        {
            return Hlasky(DialogResult.Yes, () => Klik("MainSolver_Click"));
        }

        public static T Otevreny<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }
    }
}
