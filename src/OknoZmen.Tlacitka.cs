/*
 * Builds two panels of the OknoZmen form and handles its buttons. Group5 totals the heat flows
 * into and out of the structure, plus the heating and cooling output of internal sources. Group6
 * manages named views of the raster. The change handlers rewrite cells of the 256×256 grids in
 * Jadro by matching stored values, then close the form. ListBox01 is read by every handler as an
 * index into whichever list that handler expects. Saved views live in the static MemP as
 * five-string blocks, one per ListBox01 item, and View.dll under Heart.Dict is rewritten in full
 * after every save or delete.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace CalA {
    public partial class Duben2008 { public partial class OknoZmen : Form {
        /// <summary>
        /// Lists indexed by the position selected in ListBox01. MemA and MemT give the coefficient
        /// and temperature that Button02_Click matches, and MemZ gives the source value that
        /// Button03_Click matches.
        /// </summary>
        private static System.Collections.ArrayList MemA = new System.Collections.ArrayList();
        private static System.Collections.ArrayList MemT = new System.Collections.ArrayList();
        private static System.Collections.ArrayList MemZ = new System.Collections.ArrayList();
        /// <summary>
        /// Saved views hold five strings each, in the order name, RastrRozmX, RastrRozmY,
        /// RastrPocaX, RastrPocaY, so view n starts at index n*5. Being static, the list is shared
        /// by every OknoZmen window for the life of the process.
        /// </summary>
        private static System.Collections.ArrayList MemP = new System.Collections.ArrayList();
        /// <summary>
        /// Counter for default view names; it is static, so numbering continues across windows.
        /// </summary>
        private static int NumView = 0;

        private void Group5() {
            Button04 = new Button();
            Button04.Dock = DockStyle.Bottom;
            Button04.Height = 30;
            Button04.Text = "O.K.";
            Button04.Click += new EventHandler(Button04_Click);

            // vh collects the positive entries of Heart.MemQ and vc the magnitude of the negative
            // ones, so both stay non-negative. For example, {12.5, -4, -8.5} gives vh = 12.5 and
            // vc = 12.5. Entries go through ToString and float.Parse, so each must be text that
            // float.Parse accepts.
            float vh = 0, vc = 0;
            for (int i = 0; i < Heart.MemQ.Count; ++i) {
                float p = float.Parse(Heart.MemQ[i].ToString());
                if (p > 0) vh += p;
                else      vc -= p;
            }
            Label04 = new Label();
            Label04.Dock = DockStyle.Top;
            Label04.TextAlign = ContentAlignment.MiddleLeft;
            Label04.BackColor = Color.LightCoral;
            Label04.Text = "Celkový tepelný tok do konstrukce:";

            Label05 = new Label();
            Label05.Dock = DockStyle.Top;
            Label05.TextAlign = ContentAlignment.TopCenter;
            Label05.BackColor = Color.LightCoral;
            Label05.Text = "q = " + string.Format("{0:F4}", vh) + " W";

            Label06 = new Label();
            Label06.Dock = DockStyle.Top;
            Label06.TextAlign = ContentAlignment.MiddleLeft;
            Label06.BackColor = Color.LightBlue;
            Label06.Text = "Celkový tepelný tok z konstrukce:";

            Label07 = new Label();
            Label07.Dock = DockStyle.Top;
            Label07.TextAlign = ContentAlignment.TopCenter;
            Label07.BackColor = Color.LightBlue;
            // vc already holds a magnitude, so the minus sign is written in front of it.
            Label07.Text = "q = -" + string.Format("{0:F4}", vc) + " W";

            // Same split as above, applied to the internal sources in Heart.MemZ.
            float ve = 0, vf = 0;
            for (int i = 0; i < Heart.MemZ.Count; ++i) {
                float p = float.Parse(Heart.MemZ[i].ToString());
                if (p > 0) ve += p;
                else      vf -= p;
            }
            Label08 = new Label();
            Label08.Dock = DockStyle.Top;
            Label08.TextAlign = ContentAlignment.MiddleLeft;
            Label08.BackColor = Color.LightCoral;
            Label08.Text = "Celkový tepelný výkon vnitřních zdrojů:";

            Label09 = new Label();
            Label09.Dock = DockStyle.Top;
            Label09.TextAlign = ContentAlignment.TopCenter;
            Label09.BackColor = Color.LightCoral;
            Label09.Text = "q = " + string.Format("{0:F4}", ve) + " W";

            Label10 = new Label();
            Label10.Dock = DockStyle.Top;
            Label10.TextAlign = ContentAlignment.MiddleLeft;
            Label10.BackColor = Color.LightBlue;
            Label10.Text = "Celkový chladící výkon vnitřních zdrojů:";

            Label11 = new Label();
            Label11.Dock = DockStyle.Top;
            Label11.TextAlign = ContentAlignment.TopCenter;
            Label11.BackColor = Color.LightBlue;
            Label11.Text = "q = -" + string.Format("{0:F4}", vf) + " W";

            // Label12 to Label14 start empty; ListBox_Click fills them for the selected entry.
            Label12 = new Label();
            Label12.Dock = DockStyle.Top;
            Label12.TextAlign = ContentAlignment.MiddleLeft;
            Label12.BackColor = Color.Silver;

            Label13 = new Label();
            Label13.Dock = DockStyle.Top;
            Label13.TextAlign = ContentAlignment.TopCenter;
            Label13.BackColor = Color.Silver;

            Label14 = new Label();
            Label14.Dock = DockStyle.Top;
            Label14.TextAlign = ContentAlignment.TopCenter;
            Label14.BackColor = Color.Silver;

            Label15 = new Label();
            Label15.Dock = DockStyle.Bottom;
            Label15.TextAlign = ContentAlignment.TopCenter;
            // Because vc and vf hold magnitudes, chyba is the net sum of every MemQ and MemZ
            // entry. With MemQ {12.5, -4, -8.5} and MemZ {3, -2.9}, it is 12.5 - 12.5 + 3 - 2.9,
            // about 0.1, shown in red; a negative result is shown in blue.
            float chyba = vh - vc + ve - vf;
            if (chyba < 0) Label15.ForeColor = Color.Blue;
            else           Label15.ForeColor = Color.Red;
            Label15.Text = "Chyba výpočtu " + string.Format("{0:F6}", chyba) + " W";

            Group05 = new GroupBox();
            Group05.Dock = DockStyle.Fill;
            Group05.Width = 200;
            Group05.Text = "Tepelný tok:";
            // WinForms docks the last-added control outermost, so adding in reverse puts Label04
            // at the top, followed by Label05 to Label14. Button04 ends up at the very bottom with
            // Label15 just above it.
            Group05.Controls.Add(Label15);
            Group05.Controls.Add(Label14);
            Group05.Controls.Add(Label13);
            Group05.Controls.Add(Label12);
            Group05.Controls.Add(Label11);
            Group05.Controls.Add(Label10);
            Group05.Controls.Add(Label09);
            Group05.Controls.Add(Label08);
            Group05.Controls.Add(Label07);
            Group05.Controls.Add(Label06);
            Group05.Controls.Add(Label05);
            Group05.Controls.Add(Label04);
            Group05.Controls.Add(Button04);
            Controls.Add(Group05);
        }

        /// <summary>
        /// TextBox01 holds the name the next save will use, and the three buttons act on the view
        /// selected in ListBox01. Button05 is added last among the bottom-docked controls, so it
        /// sits lowest, with Button06 and then Button07 above it.
        /// </summary>
        private void Group6() {
            Button05 = new Button();
            Button05.Dock = DockStyle.Bottom;
            Button05.Height = 30;
            Button05.Text = "Uložit aktuální pohled";
            Button05.Click += new EventHandler(Button05_Click);

            Button06 = new Button();
            Button06.Dock = DockStyle.Bottom;
            Button06.Height = 30;
            Button06.Text = "Smazat pohled";
            Button06.Click += new EventHandler(Button06_Click);

            Button07 = new Button();
            Button07.Dock = DockStyle.Bottom;
            Button07.Height = 30;
            Button07.Text = "Zobrazit pohled";
            Button07.Click += new EventHandler(Button07_Click);

            Label03 = new Label();
            Label03.Dock = DockStyle.Top;
            Label03.BackColor = Color.LightGray;
            Label03.Text = "Název aktuálního pohledu:";

            TextBox01 = new TextBox();
            TextBox01.BorderStyle = BorderStyle.None;
            TextBox01.BackColor = Color.LightGray;
            TextBox01.Dock = DockStyle.Top;
            TextBox01.TextAlign = HorizontalAlignment.Center;

            Group06 = new GroupBox();
            Group06.Dock = DockStyle.Fill;
            Group06.Width = 200;
            Group06.Text = "Nový pohled:";
            Group06.Controls.Add(TextBox01);
            Group06.Controls.Add(Label03);
            Group06.Controls.Add(Button07);
            Group06.Controls.Add(Button06);
            Group06.Controls.Add(Button05);
            Controls.Add(Group06);
        }

        /// <summary>
        /// Swaps one material for another across the whole grid, where a material is stored as its
        /// list position plus one. The old code is the position of ListBox01's text in
        /// Heart.MatName plus one; the new code is ListBox02's index plus one. For example, MatName
        /// position 2 and ListBox02 index 0 turn every 3 into 1. Nothing happens unless both lists
        /// have a selection.
        /// </summary>
        private void Button01_Click(object sender, EventArgs e) {
            int modIndex = ListBox01.SelectedIndex;
            int subIndex = ListBox02.SelectedIndex;
            if (modIndex >= 0 && subIndex >= 0) {
                int modMaterial = Heart.MatName.IndexOf(ListBox01.Text);
                for (int i = 0; i < 256; ++i)
                    for (int j = 0; j < 256; ++j)
                        if (Jadro.PoleMater[i, j] == modMaterial + 1)
                            Jadro.PoleMater[i, j] = subIndex + 1;
                // Runs only after every cell has been rewritten, so it works from the new codes.
                Heart.LoadAllFromMater();
                Close();
            }
        }

        /// <summary>
        /// A cell matches only when its temperature equals MemT[i] and its coefficient equals
        /// MemA[i] exactly. Cells that share the temperature but not the coefficient are left
        /// alone.
        /// </summary>
        private void Button02_Click(object sender, EventArgs e) {
            int i = ListBox01.SelectedIndex;
            if (i >= 0) {
                float a = float.Parse(MemA[i].ToString());
                float t = float.Parse(MemT[i].ToString());
                float q = (float)Alfa01.Value;
                // Temp01 is in °C and the grid holds kelvins, so 20 °C is stored as 293.15.
                float tK = (float)Temp01.Value + 273.15F;
                for (int p = 0; p < 256; ++p)
                    for (int j = 0; j < 256; ++j)
                        if (Jadro.PoleOkrTe[p, j] == t && Jadro.PoleOkrAl[p, j] == a) {
                            Jadro.PoleOkrTe[p, j] = tK;
                            Jadro.PoleOkrAl[p, j] = q;
                        }
                Close();
            }
        }

        /// <summary>
        /// Every cell of Jadro.PoleZdroj that holds exactly MemZ[i] takes Zdroj01's value. All
        /// cells sharing that value change together.
        /// </summary>
        private void Button03_Click(object sender, EventArgs e) {
            int i = ListBox01.SelectedIndex;
            if (i >= 0) {
                float z = float.Parse(MemZ[i].ToString());
                float p = (float)Zdroj01.Value;
                for (int j = 0; j < 256; ++j)
                    for (int k = 0; k < 256; ++k)
                        if (Jadro.PoleZdroj[j, k] == z)
                            Jadro.PoleZdroj[j, k] = p;
                Close();
            }
        }

        private void Button04_Click(object sender, EventArgs e) { Close(); }

        /// <summary>
        /// Saves the four Screen raster values under the name in TextBox01, then offers the next
        /// default name; after the third save the box reads "Pohled 3". The name goes into
        /// ListBox01 in the same step as its block goes into MemP, which keeps item n aligned with
        /// entries n*5 to n*5+4.
        /// </summary>
        private void Button05_Click(object sender, EventArgs e) {
            string nazev = TextBox01.Text;
            ListBox01.Items.Add(nazev);
            ++NumView;
            TextBox01.Text = "Pohled " + NumView;

            int a = Screen.RastrRozmX, b = Screen.RastrRozmY;
            int c = Screen.RastrPocaX, d = Screen.RastrPocaY;
            MemP.Add(nazev);
            MemP.Add(a.ToString());
            MemP.Add(b.ToString());
            MemP.Add(c.ToString());
            MemP.Add(d.ToString());

            // The file is created anew and all of MemP is written, one value per line, so the file
            // mirrors the list after each change.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Heart.Dict + @"\View.dll")) {
                for (int i = 0; i < MemP.Count; ++i)
                    sw.WriteLine(MemP[i]);
            }
        }

        private void Button06_Click(object sender, EventArgs e) {
            int i = ListBox01.SelectedIndex;
            if (i >= 0) {
                ListBox01.Items.RemoveAt(i);
                int k = i * 5;
                // Each RemoveAt shifts later entries down, so removing at k five times drops the
                // whole block. For i = 2 that is entries 10 to 14.
                for (int j = 0; j < 5; ++j) MemP.RemoveAt(k);
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Heart.Dict + @"\View.dll")) {
                    for (int m = 0; m < MemP.Count; ++m)
                        sw.WriteLine(MemP[m]);
                }
            }
        }

        /// <summary>
        /// Entry k of the block is the name and is skipped. Entries k+1 to k+4 are parsed with
        /// int.Parse and written to Screen in the same order they were saved.
        /// </summary>
        private void Button07_Click(object sender, EventArgs e) {
            int i = ListBox01.SelectedIndex;
            if (i >= 0) {
                int k = i * 5;
                Screen.RastrRozmX = int.Parse(MemP[k + 1].ToString());
                Screen.RastrRozmY = int.Parse(MemP[k + 2].ToString());
                Screen.RastrPocaX = int.Parse(MemP[k + 3].ToString());
                Screen.RastrPocaY = int.Parse(MemP[k + 4].ToString());
                Close();
            }
        }

        /// <summary>
        /// Used only in mode TypOkna 3. The list holds the boundary conditions first (indices below
        /// MemQ.Count) and then the internal sources, so source i is at i − MemQ.Count.
        /// </summary>
        private void ListBox_Click(object sender, EventArgs e) {
            if (TypOkna == 3 && ListBox01.SelectedIndex >= 0) {
                int i = ListBox01.SelectedIndex;
                string txt;
                if (i < Heart.MemQ.Count) txt = "přes okrajovou podmínku:";
                else                     txt = "z vnitřního zdroje:";
                Label12.Text = "Tepelný tok " + txt;

                string txt2;
                if (i < Heart.MemQ.Count) {
                    // Temperatures are held in kelvins and shown here in °C, so 293.15 becomes 20.
                    // With three conditions, list item 4 shows source 1.
                    txt2 = "t = " + (float.Parse(Heart.MemT[i].ToString()) - 273.15F) +
                           " [°C] / α = " + Heart.MemA[i].ToString() + " [W/(m² K)]";
                } else {
                    txt2 = "q = " + Heart.MemY[i - Heart.MemQ.Count].ToString() + " [W]";
                }
                Label13.Text = txt2;

                float tok;
                // The flow shown is one entry of the same lists that Group5 totals.
                if (i < Heart.MemQ.Count)
                    tok = float.Parse(Heart.MemQ[i].ToString());
                else
                    tok = float.Parse(Heart.MemZ[i - Heart.MemQ.Count].ToString());
                Label14.Text = "q = " + string.Format("{0:F4}", tok) + " W";
            }
        }
    } // end OknoZmen
    }
}
