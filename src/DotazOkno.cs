/*
 * Asks for a raster cell size from 1 to 50 in a small window that does not block the caller, and
 * keeps the answer in the static RozmRastr. Start builds and shows the window, and the Load
 * handler creates the controls. Pressing O.K. stores the value and calls Heart.ProjektExpBmp
 * before the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalA
{
public partial class Duben2008
  {
    #region Dotaz na velikost použité mřížky
    public class DotazOkno : Form
      {
      /// <summary>
      /// Shared by every opening of the window. It is updated on each ValueChanged as well as on
      /// O.K., so Cancel leaves whatever value the up-down last reported.
      /// </summary>
      public static int RozmRastr = 1;
      NumericUpDown UpDown_01;
      public static void Start()
      {
      MakeOkno(); 
      }
      private static void MakeOkno()
      {
      DotazOkno okno = new DotazOkno();
      okno.Text = Firma;
      okno.Width = 300;
      okno.Height = 120;
      okno.BackColor = Color.LightGray;
      okno.StartPosition = FormStartPosition.CenterScreen;
      okno.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      okno.Load += new System.EventHandler(okno.StartOkno);
      // Show returns at once; the result reaches other code only through RozmRastr and the O.K.
      // handler.
      okno.Show();
      }
      private void StartOkno(object sender, System.EventArgs e)
      {
      Group1(); 
      }
      private void Group1()
      {
      // Docked controls added later take the outer edge, so Cancel ends up below O.K. and the
      // label above the up-down.
      Button Button01 = new Button();
      Button01.BackColor = Color.LightGray;
      Button01.Dock = DockStyle.Bottom;
      Button01.Text = "O.K.";
      Button01.Click += new EventHandler(this.Button_01_Click);
      this.Controls.Add(Button01);

      Button Button02 = new Button(); 
      Button02.BackColor = Color.LightGray;
      Button02.Dock = DockStyle.Bottom;
      Button02.Text = "Cancel";
      Button02.Click += new EventHandler(this.Button_02_Click);
      this.Controls.Add(Button02);
            
      UpDown_01 = new NumericUpDown();
      UpDown_01.BorderStyle = BorderStyle.None;
      UpDown_01.BackColor = Color.LightGray;
      UpDown_01.Dock = DockStyle.Top;
      UpDown_01.TextAlign = HorizontalAlignment.Center;
      UpDown_01.Maximum = 50;
      UpDown_01.Minimum = 1;
      // The value is set before ValueChanged is attached, so opening the window does not reset
      // RozmRastr to 1. It keeps its earlier value until the user changes the up-down or presses
      // O.K.
      UpDown_01.Value = 1;
      UpDown_01.ValueChanged += new EventHandler(this.UpDown_01_Value);
      this.Controls.Add(UpDown_01);
 
      Label Label01 = new Label();
      Label01.BackColor = Color.LightGray;
      Label01.Dock = DockStyle.Top;
      Label01.TextAlign = ContentAlignment.MiddleLeft;
      Label01.Text = "Rozměr buňky v rastru:";
      this.Controls.Add(Label01);
      }
      private void DotazLoad()
      {
      RozmRastr = (int) UpDown_01.Value;
      }
      private void Button_01_Click(object sender, EventArgs e)
      {
      DotazLoad();
      Heart.ProjektExpBmp();
      this.Close();
      }
      private void Button_02_Click(object sender, EventArgs e)
      {
      this.Close();
      }
      private void UpDown_01_Value(object sender, EventArgs e)
      {
      DotazLoad();
      }
      }
    #endregion
 }
}      
