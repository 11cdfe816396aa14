/*
 * Builds a WinForms dialog where the user picks a maximum temperature, a minimum temperature and a
 * color count, which are held in public static fields shared with other code. Group1 creates the
 * buttons and spin boxes. O.K. copies the spin box values into the static fields, calls
 * Screen.Grafika.VysledkyCreate and sets two Screen flags before closing. Reload calls
 * Screen.Grafika.TepMinMax and shows the static fields again, and Cancel just closes. Any change
 * in a spin box lifts the maximum box's lower bound to the current minimum.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalA
{
	public partial class Duben2008
	{
		public partial class TepOkno: Form
		{
			/// <summary>
			/// These defaults stay until O.K. overwrites them. The TepKrok default equals the
			/// Maximum and initial Value of the color-count box.
			/// </summary>
			public static float TepMax =20.0F;
			public static float TepMin = -10.0F;
			public static float TepKrok= 1021.00F;
			NumericUpDown UpDown_Max;
			NumericUpDown UpDown_Min;
			NumericUpDown UpDown_Krok;

			/// <summary>
			/// Docked controls are laid out by the order they are added, so moving an Add call
			/// changes where that control appears.
			/// </summary>
			private void Group1()
			{
					Button button_03 = new Button();
					button_03.BackColor = Color.LightGray;
					button_03.Dock =DockStyle.Bottom;
					button_03.Text = "Reload";
					button_03.Click += new EventHandler (Button_03_Click);
				Controls.Add(button_03);
					Button button_01 = new Button();
					button_01.BackColor = Color.LightGray;
					button_01.Dock =DockStyle.Bottom;
					button_01.Text = "O.K.";
					button_01.Click += new EventHandler (Button_01_Click);
				Controls.Add(button_01);
					Button button_02 = new Button();
					button_02.BackColor = Color.LightGray;
					button_02.Dock =DockStyle.Bottom;
					button_02.Text = "Cancel";
					button_02.Click += new EventHandler (Button_02_Click);
				Controls.Add(button_02);
					UpDown_Krok = new NumericUpDown();
					UpDown_Krok.BorderStyle = BorderStyle.None;
					UpDown_Krok.BackColor = Color.LightGray;
					UpDown_Krok.Dock =DockStyle.Top;
					UpDown_Krok.TextAlign = HorizontalAlignment.Center;
					// The color count takes whole numbers from 2 to 1021, and TepLoad stores it as
					// a float.
					UpDown_Krok.Maximum = 1021;
					UpDown_Krok.Minimum = 2;
					UpDown_Krok.Value = 1021;
					UpDown_Krok.DecimalPlaces = 0;
					// The handler is attached after the initial Value is set, so building the form
					// does not trigger it.
					UpDown_Krok.ValueChanged +=new EventHandler(UpDown_Max_Value);
				Controls.Add(UpDown_Krok);
					Label label_Krok = new Label();
					label_Krok.BackColor = Color.LightGray;
					label_Krok.Dock = DockStyle.Top;
					label_Krok.TextAlign = ContentAlignment.MiddleLeft;
					label_Krok.Text = "Počet zobrazených barev:";
				Controls.Add(label_Krok);
					UpDown_Min = new NumericUpDown();
					UpDown_Min.BorderStyle = BorderStyle.None;
					UpDown_Min.BackColor = Color.LightBlue;
					UpDown_Min.Dock =DockStyle.Top;
					UpDown_Min.TextAlign = HorizontalAlignment.Center;
					// The limits -273 °C and 999 °C are those of the boundary temperature input.
					UpDown_Min.Minimum = -273M;
					UpDown_Min.Maximum = 999M;
					UpDown_Min.Value = 1M;
					UpDown_Min.DecimalPlaces = 2;
					UpDown_Min.ValueChanged +=new EventHandler(UpDown_Max_Value);
				Controls.Add(UpDown_Min);
					Label label_Min= new Label();
					label_Min.BackColor = Color.LightBlue;
					label_Min.Dock = DockStyle.Top;
					label_Min.TextAlign = ContentAlignment.MiddleLeft;
					label_Min.Text = "Minimální teplota t [\u00B0C]:";
				Controls.Add(label_Min);
					UpDown_Max = new NumericUpDown();
					UpDown_Max.BorderStyle = BorderStyle.None;
					UpDown_Max.BackColor = Color.LightCoral;
					UpDown_Max.Dock =DockStyle.Top;
					UpDown_Max.TextAlign = HorizontalAlignment.Center;
					// This lower bound of 1 holds only until the first ValueChanged event, which
					// replaces it with the minimum box's value.
					UpDown_Max.Minimum = 1M;
					UpDown_Max.Maximum = 999M;
					UpDown_Max.Value = 1M;
					UpDown_Max.DecimalPlaces = 2;
					UpDown_Max.ValueChanged +=new EventHandler(UpDown_Max_Value);
				Controls.Add(UpDown_Max);
					Label label_Max= new Label();
					label_Max.BackColor = Color.LightCoral;
					label_Max.Dock = DockStyle.Top;
					label_Max.TextAlign = ContentAlignment.MiddleLeft;
					label_Max.Text = "Maximální teplota t [\u00B0C]:";
				Controls.Add(label_Max);
			}

			void  TepLoad()
			{
				// Only O.K. calls this method, so Cancel leaves the static fields unchanged.
				TepMax = (float) UpDown_Max.Value;
				TepMin = (float) UpDown_Min.Value;
				TepKrok = (float)UpDown_Krok.Value;
			}

			void Button_01_Click(object sender,EventArgs e)
			{
				TepLoad();
				Screen.Grafika.VysledkyCreate();
				Screen.RastrVystup = true;
				Screen.RastrPoVystupu = true;
				Close();
			}

			void Button_02_Click(object sender,EventArgs e)
			{
				Close();
			}

			void Button_03_Click(object sender,EventArgs e)
			{
				Screen.Grafika.TepMinMax();
				// Each assigned value must lie within that control's Minimum and Maximum, or
				// NumericUpDown throws ArgumentOutOfRangeException. The minimum goes first, because
				// it sets the Minimum of the maximum control.
				UpDown_Min.Value = (decimal) TepMin;
				UpDown_Max.Value = (decimal) TepMax;
				UpDown_Krok.Value = (decimal) TepKrok;
			}

			void UpDown_Max_Value(object sender,EventArgs e)
			{
				// Setting Minimum above Value raises Value to match. With a minimum of 25 and a
				// maximum of 20, the maximum box shows 25. All three boxes call this handler.
				UpDown_Max.Minimum = UpDown_Min.Value;
			}

			void UpDown_Min_Value(object sender,EventArgs e)
			{
				// This keeps the minimum box's upper bound at the current maximum, the mirror of
				// the handler above.
				UpDown_Min.Maximum = UpDown_Max.Value;
			}
		}
	}
}
