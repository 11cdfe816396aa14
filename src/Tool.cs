/*
 * Loads the material list and opens the input panel. ToolStart must read Materialy.txt first,
 * because building the panel reads the material lists. LoadMaterialy fills Heart.MatName, MatLamb
 * and MatColo as parallel lists by line number, and MakeTool shows the form without blocking.
 * AktualVyber copies the controls into the static Sel fields, while Group2 builds the mode radio
 * buttons and Group3 the internal-source group.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CalA
{
public partial class Duben2008
{
	public partial class Tool : Form
	{ //ToolClass
		private GroupBox GroupBox2;

		private GroupBox GroupBox3;

		private GroupBox GroupBox4;

		private GroupBox GroupBox5;

		private Label PopisekInZdroj;

		private Label PopisekTemp;

		private Label PopisekAlfa;

		private Label PopisekMat;

		private Label PopisekLam;

		private Label PopisekMat1;

		private Label PopisekLam1;

		private NumericUpDown NumericUpDownInZdroj;

		private NumericUpDown NumericUpDownTemp;

		private NumericUpDown NumericUpDownAlfa;

		private RadioButton RadioButton1;

		private RadioButton RadioButton2;

		private RadioButton RadioButton3;

		private ListBox ListBox1;

		public static void ToolStart()
		{
			Duben2008.Tool.LoadMaterialy();
			Duben2008.Tool.MakeTool();
		}

		/// <summary>
		/// Values 0 to 3 select m, dm, cm and mm. Any other value is stored in NastavMiru but
		/// leaves NastavJedn unchanged.
		/// </summary>
		public static void Tool_Jednotky(byte m0_dm1_cm2_mm3)
		{
			Duben2008.Tool.NastavMiru = m0_dm1_cm2_mm3;
			if (Duben2008.Tool.NastavMiru == 0)
				Duben2008.Tool.NastavJedn = "m";
			if (Duben2008.Tool.NastavMiru == 1)
				Duben2008.Tool.NastavJedn = "dm";
			if (Duben2008.Tool.NastavMiru == 2)
				Duben2008.Tool.NastavJedn = "cm";
			if (Duben2008.Tool.NastavMiru == 3)
				Duben2008.Tool.NastavJedn = "mm";
		}

		private static void LoadMaterialy()
		{
			ArrayList lines = new ArrayList();
			try
			{
				using (StreamReader reader = new StreamReader(Duben2008.Heart.Dict + "\\Materialy.txt"))
				{
					string line;
					while ((line = reader.ReadLine()) != null)
						lines.Add(line);
				}
			}
			catch
			{
				MessageBox.Show("Chyba databáze materiálů!!", Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Application.Exit();
			}
			// A reopened panel loads the file again, so the lists start empty.
			Duben2008.Heart.MatName.Clear();
			Duben2008.Heart.MatLamb.Clear();
			Duben2008.Heart.MatColo.Clear();
			for (int i = 0; i < lines.Count; ++i)
			{
				string radek = lines[i].ToString();
				// Each line reads colour/λ/name. The name is everything after the second slash, λ
				// stays as text, and the colour field is cut by position, so it needs eight
				// characters with pairs at positions 0, 3 and 6. Example: "FF.80.00/1.5/X" gives
				// red FF, green 80, blue 00, λ "1.5" and name "X".
				int pos1 = radek.IndexOf("/");
				string zbytek = radek.Remove(0, pos1 + 1);
				int pos2 = zbytek.IndexOf("/");
				string name = zbytek.Remove(0, pos2 + 1);
				string lambda = zbytek.Remove(pos2, zbytek.Length - pos2);
				string hex = radek.Remove(pos1, radek.Length - pos1);
				string hexR = hex.Remove(2, 6);
				string hexRest = hex.Remove(0, 3);
				string hexG = hexRest.Remove(2, 3);
				string hexB = hex.Remove(0, 6);
				byte red = Duben2008.Heart.HexToByte(hexR);
				byte green = Duben2008.Heart.HexToByte(hexG);
				byte blue = Duben2008.Heart.HexToByte(hexB);
				int argb = Color.FromArgb(red, green, blue).ToArgb();
				// Opaque ARGB values are negative, so the stored text is positive and non-zero.
				// Readers negate it back before calling Color.FromArgb.
				string colorText = (-argb).ToString();
				// The lists were just cleared and i rises by one each time, so each Insert appends
				// and the three lists stay aligned.
				Duben2008.Heart.MatName.Insert(i, name);
				Duben2008.Heart.MatLamb.Insert(i, lambda);
				Duben2008.Heart.MatColo.Insert(i, colorText);
			}
		}

		private static void MakeTool()
		{
			Duben2008.Tool confWin = new Duben2008.Tool();
			confWin.Text = Duben2008.Firma;
			confWin.Width = 300;
			confWin.Height = Duben2008.Tool.NastavVyska;
			confWin.Location = new Point(Duben2008.Tool.NastavStartPozX, Duben2008.Tool.NastavStartPozY);
			// A manual start position makes the form honour Location.
			confWin.StartPosition = FormStartPosition.Manual;
			// Controls are built on Load, and ToolPanel is cleared on Closed.
			confWin.Load += new EventHandler(confWin.StartOkno);
			confWin.Closed += new EventHandler(confWin.CloseOkno);
			confWin.Show();
		}

		private void AktualVyber()
		{
			// Reads every control, so it must not run before Group2 to Group5 have all been built.
			Duben2008.Tool.SelListBox = this.ListBox1.SelectedIndex;
			Duben2008.Tool.SelZdroj = (float) this.NumericUpDownInZdroj.Value;
			Duben2008.Tool.SelTemp = (float) this.NumericUpDownTemp.Value;
			Duben2008.Tool.SelAlfa = (float) this.NumericUpDownAlfa.Value;
			// The radio buttons share GroupBox2, so at most one test matches. When none is
			// checked, SelRadio keeps its value.
			if (this.RadioButton1.Checked)
				Duben2008.Tool.SelRadio = 1;
			if (this.RadioButton2.Checked)
				Duben2008.Tool.SelRadio = 2;
			if (this.RadioButton3.Checked)
				Duben2008.Tool.SelRadio = 3;
		}

		private void Group2()
		{ //groupbox_2
			this.RadioButton1 = new RadioButton();
			this.RadioButton1.Checked = true;
			this.RadioButton1.Dock = DockStyle.Top;
			this.RadioButton1.TabIndex = 2;
			this.RadioButton1.TabStop = true;
			this.RadioButton1.Text = "Zadání materiálu";
			// Checked is set before the handler is attached, so building the buttons raises no
			// KlikRadio.
			this.RadioButton1.CheckedChanged += new EventHandler(this.KlikRadio);
			this.RadioButton2 = new RadioButton();
			this.RadioButton2.Checked = false;
			this.RadioButton2.Dock = DockStyle.Top;
			this.RadioButton2.TabIndex = 3;
			this.RadioButton2.Text = "Zadání okrajové podmínky";
			this.RadioButton2.CheckedChanged += new EventHandler(this.KlikRadio);
			this.RadioButton3 = new RadioButton();
			this.RadioButton3.Checked = false;
			this.RadioButton3.Dock = DockStyle.Top;
			this.RadioButton3.TabIndex = 4;
			this.RadioButton3.Text = "Zadání vnitřního zdroje tepla";
			this.RadioButton3.CheckedChanged += new EventHandler(this.KlikRadio);
			this.GroupBox2 = new GroupBox();
			this.GroupBox2.Dock = DockStyle.Top;
			this.GroupBox2.Size = new Size(200, 100);
			this.GroupBox2.TabIndex = 1;
			this.GroupBox2.TabStop = true;
			this.GroupBox2.Text = " Zadání: ";
			// The buttons are added in reverse so that top docking puts RadioButton1 first.
			this.GroupBox2.Controls.Add(RadioButton3);
			this.GroupBox2.Controls.Add(RadioButton2);
			this.GroupBox2.Controls.Add(RadioButton1);
			this.Controls.Add(GroupBox2);
		} //groupbox_2

		private void Group3()
		{ //groupbox_3
			this.PopisekInZdroj = new Label();
			this.PopisekInZdroj.BackColor = Color.Silver;
			this.PopisekInZdroj.Dock = DockStyle.Top;
			this.PopisekInZdroj.Text = "Výkon vnitřního zdroje tepla q [W]";
			this.NumericUpDownInZdroj = new NumericUpDown();
			this.NumericUpDownInZdroj.BorderStyle = BorderStyle.None;
			this.NumericUpDownInZdroj.BackColor = Color.Silver;
			this.NumericUpDownInZdroj.Dock = DockStyle.Top;
			this.NumericUpDownInZdroj.TextAlign = HorizontalAlignment.Center;
			this.NumericUpDownInZdroj.TabIndex = 2;
			this.NumericUpDownInZdroj.DecimalPlaces = 2;
			// Decimal bit arrays run low, middle, high, flags. These give a maximum of 999, a
			// minimum of -999 with the sign bit from int.MinValue, and a start value of 10, shown
			// with two decimals.
			this.NumericUpDownInZdroj.Maximum = new Decimal(new int[4]
			{
			999,
			0,
			0,
			0
		});
			this.NumericUpDownInZdroj.Minimum = new Decimal(new int[4]
			{
			999,
			0,
			0,
			int.MinValue
		});
			this.NumericUpDownInZdroj.Value = new Decimal(new int[4]
			{
			10,
			0,
			0,
			0
		});
			this.NumericUpDownInZdroj.ValueChanged += new EventHandler(this.KlikNum);
			this.NumericUpDownInZdroj.KeyDown += new KeyEventHandler(this.KlavRozmNum);
			this.GroupBox3 = new GroupBox();
			this.GroupBox3.Dock = DockStyle.Top;
			this.GroupBox3.Size = new Size(200, 65);
			this.GroupBox3.TabIndex = 1;
			this.GroupBox3.TabStop = true;
			this.GroupBox3.Text = " Vnitřní zdroj tepla: ";
			this.GroupBox3.Controls.Add(NumericUpDownInZdroj);
			this.GroupBox3.Controls.Add(PopisekInZdroj);
			this.Controls.Add(GroupBox3);
		} //groupbox_3
	} //tool
} //Duben2008
} //namespace
