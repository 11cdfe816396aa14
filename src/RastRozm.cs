/*
 * Lets the user set the raster size in X and Y, from 1 to 10, and its unit. Start opens the window
 * non-modally; on load, Group1 builds the controls and StartOkno copies the current unit and sizes
 * from Tool into them. Size edits reach Tool and Screen at once through the ValueChanged handlers.
 * A unit choice is passed to Tool.Tool_Jednotky as soon as a radio button changes. Cancel sets
 * back the sizes held at construction through those same handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalA {
    public partial class Duben2008 { public class RastRozm : Form {
        private RadioButton RadioButton1, RadioButton2, RadioButton3, RadioButton4;
        private NumericUpDown UpDown_01, UpDown_02;
        private Label Popisek_01, Popisek_02;
        /// <summary>
        /// The sizes when the window opened, which Cancel restores.
        /// </summary>
        private decimal StaryRozmX = Tool.SelRozmX, StaryRozmY = Tool.SelRozmY;
        public static void Start() { MakeOkno(); }
        /// <summary>
        /// Each call creates and shows a new window without blocking, so several can be open at
        /// once, each with its own old sizes.
        /// </summary>
        private static void MakeOkno() {
            RastRozm okno = new RastRozm();
            okno.Text = Duben2008.Firma;
            okno.Width = 300;
            okno.Height = 265;
            okno.StartPosition = FormStartPosition.CenterScreen;
            okno.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            okno.Load += new EventHandler(okno.StartOkno);
            okno.Show();
        }
        private void StartOkno(object sender, EventArgs e) {
            // Checking a radio button raises KlikRadio, which passes the same index to
            // Tool.Tool_Jednotky and relabels the fields. A NastavMiru outside 0 to 3 leaves all
            // four unchecked.
            Group1();
            if (Tool.NastavMiru==0) RadioButton1.Checked = true;
            if (Tool.NastavMiru==1) RadioButton2.Checked = true;
            if (Tool.NastavMiru==2) RadioButton3.Checked = true;
            if (Tool.NastavMiru==3) RadioButton4.Checked = true;
            // A value other than 1 raises the ValueChanged handler, which writes it back to Tool
            // and to Screen. Tool.SelRozmY and SelRozmX must lie within the fields' range of 1 to
            // 10, or NumericUpDown throws.
            UpDown_01.Value = Tool.SelRozmY;
            UpDown_02.Value = Tool.SelRozmX;
        }
        private void Group1() {
            Button But1 = new Button();
            But1.BackColor = System.Drawing.Color.LightGray;
            But1.Dock = DockStyle.Bottom;
            But1.Text = "O.K.";
            But1.Click += new EventHandler(Button_01_Click);
            // Cancel is added after O.K., so it docks outermost at the very bottom. Among the
            // top-docked controls, the unit group, added last, sits highest, followed by the X
            // label and field, then the Y label and field.
            Controls.Add(But1);

            Button But2 = new Button();
            But2.BackColor = System.Drawing.Color.LightGray;
            But2.Dock = DockStyle.Bottom;
            But2.Text = "Cancel";
            But2.Click += new EventHandler(Button_02_Click);
            Controls.Add(But2);

            UpDown_01 = new NumericUpDown();
            UpDown_01.BorderStyle = BorderStyle.None;
            UpDown_01.BackColor = System.Drawing.Color.LightBlue;
            UpDown_01.Dock = DockStyle.Top;
            UpDown_01.TextAlign = HorizontalAlignment.Center;
            UpDown_01.Maximum = 10;
            UpDown_01.Minimum = 1;
            // The handler is attached only after this value is set, so the initial 1 never reaches
            // Tool or Screen.
            UpDown_01.Value = 1;
            UpDown_01.ValueChanged += new EventHandler(UpDown_Value1);
            Controls.Add(UpDown_01);

            Popisek_01 = new Label();
            Popisek_01.BackColor = System.Drawing.Color.LightBlue;
            Popisek_01.Dock = DockStyle.Top;
            Popisek_01.TextAlign = ContentAlignment.MiddleLeft;
            Popisek_01.Text = "Rozměr rastru ve směru Y [" + Tool.NastavJedn + "]";
            Controls.Add(Popisek_01);

            UpDown_02 = new NumericUpDown();
            UpDown_02.BorderStyle = BorderStyle.None;
            UpDown_02.BackColor = System.Drawing.Color.LightCoral;
            UpDown_02.Dock = DockStyle.Top;
            UpDown_02.TextAlign = HorizontalAlignment.Center;
            UpDown_02.Maximum = 10;
            UpDown_02.Minimum = 1;
            UpDown_02.Value = 1;
            UpDown_02.ValueChanged += new EventHandler(UpDown_Value2);
            Controls.Add(UpDown_02);

            Popisek_02 = new Label();
            Popisek_02.BackColor = System.Drawing.Color.LightCoral;
            Popisek_02.Dock = DockStyle.Top;
            Popisek_02.TextAlign = ContentAlignment.MiddleLeft;
            Popisek_02.Text = "Rozměr rastru ve směru X [" + Tool.NastavJedn + "]";
            Controls.Add(Popisek_02);

            RadioButton1 = new RadioButton();
            RadioButton1.Checked = false;
            RadioButton1.Dock = DockStyle.Top;
            RadioButton1.TabIndex = 1;
            RadioButton1.TabStop = false;
            RadioButton1.Text = "[m] metry";
            RadioButton1.CheckedChanged += new EventHandler(KlikRadio);

            RadioButton2 = new RadioButton();
            RadioButton2.Checked = false;
            RadioButton2.Dock = DockStyle.Top;
            RadioButton2.TabIndex = 2;
            RadioButton2.TabStop = true;
            RadioButton2.Text = "[dm] decimetry";
            RadioButton2.CheckedChanged += new EventHandler(KlikRadio);

            RadioButton3 = new RadioButton();
            RadioButton3.Checked = false;
            RadioButton3.Dock = DockStyle.Top;
            RadioButton3.TabIndex = 3;
            RadioButton3.TabStop = true;
            RadioButton3.Text = "[cm] centimetry";
            RadioButton3.CheckedChanged += new EventHandler(KlikRadio);

            RadioButton4 = new RadioButton();
            RadioButton4.Checked = false;
            RadioButton4.Dock = DockStyle.Top;
            RadioButton4.TabIndex = 4;
            RadioButton4.TabStop = true;
            RadioButton4.Text = "[mm] milimetry";
            RadioButton4.CheckedChanged += new EventHandler(KlikRadio);

            GroupBox m_Group = new GroupBox();
            m_Group.Height = 120;
            m_Group.Dock = DockStyle.Top;
            m_Group.Text = "Jednotky rozměru rastru:";
            m_Group.Controls.Add(RadioButton4);
            m_Group.Controls.Add(RadioButton3);
            m_Group.Controls.Add(RadioButton2);
            // Added in reverse so that metres come first and millimetres last.
            m_Group.Controls.Add(RadioButton1);
            Controls.Add(m_Group);
        }
        /// <summary>
        /// Stores both sizes in Tool. The ValueChanged handlers have already written to Tool and
        /// Screen while the values were being edited, so Cancel sets the old sizes back.
        /// </summary>
        private void Button_01_Click(object sender, EventArgs e) {
            Tool.SelRozmX = UpDown_02.Value;
            Tool.SelRozmY = UpDown_01.Value;
            Close();
        }
        /// <summary>
        /// Where the old values differ, assigning them raises the ValueChanged handlers, which
        /// restore Tool and Screen as well. A unit picked with the radio buttons is not set back.
        /// </summary>
        private void Button_02_Click(object sender, EventArgs e) {
            UpDown_01.Value = StaryRozmY;
            UpDown_02.Value = StaryRozmX;
            Close();
        }
        private void UpDown_Value1(object sender, System.EventArgs e) {
            Tool.SelRozmY = UpDown_01.Value;
            Screen.RastrRozmY = (int)Tool.SelRozmY;
        }
        private void UpDown_Value2(object sender, System.EventArgs e) {
            Tool.SelRozmX = UpDown_02.Value;
            Screen.RastrRozmX = (int)Tool.SelRozmX;
        }
        /// <summary>
        /// Raised both by the button that becomes checked and by the one that clears. The if chain
        /// applies whichever button is checked at that moment. The labels are rebuilt afterwards so
        /// they show Tool.NastavJedn as Tool_Jednotky left it.
        /// </summary>
        private void KlikRadio(object sender, System.EventArgs e) {
            if (RadioButton1.Checked) Tool.Tool_Jednotky(0);
            if (RadioButton2.Checked) Tool.Tool_Jednotky(1);
            if (RadioButton3.Checked) Tool.Tool_Jednotky(2);
            if (RadioButton4.Checked) Tool.Tool_Jednotky(3);
            Popisek_02.Text = "Rozměr rastru ve směru X [" + Tool.NastavJedn + "]";
            Popisek_01.Text = "Rozměr rastru ve směru Y [" + Tool.NastavJedn + "]";
        }
    } // end RastRozm
    }
}
