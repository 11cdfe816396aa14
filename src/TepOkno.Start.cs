/*
 * Opens the TepOkno window non-modally at the screen centre. On load it builds the controls with
 * Group1 and fills the minimum, maximum and step fields from TepMin, TepMax and TepKrok. On close
 * it sets Heart.ReDraw.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalA {
    public partial class Duben2008 { public partial class TepOkno : Form {
        public static void Start() { MakeOkno(); }
        private static void MakeOkno() {
            TepOkno okno = new TepOkno();
            okno.Text = Duben2008.Firma;
            okno.Width = 300;
            okno.Height = 250;
            okno.BackColor = Color.LightGray;
            okno.StartPosition = FormStartPosition.CenterScreen;
            okno.Load += new EventHandler(okno.StartOkno);
            okno.Closed += new EventHandler(okno.CloseOkno);
            okno.Show();
        }
        private void StartOkno(object sender, EventArgs e) {
            Group1();
            UpDown_Min.Value = (decimal)TepMin;
            UpDown_Max.Value = (decimal)TepMax;
            UpDown_Krok.Value = (decimal)TepKrok;
        }
        private void CloseOkno(object sender, EventArgs e) {
            // Set on every close, however the window is closed.
            Heart.ReDraw = true;
        }
    } // end TepOkno
    }
}
