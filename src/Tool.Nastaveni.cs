/*
 * Holds the input panel's shared state and builds its material and boundary-condition groups.
 * Static fields keep the window placement and the current choice for code outside the form, and
 * every control handler ends in AktualVyber, which refreshes them. On Load, StartOkno builds the
 * groups, shows only the material group and selects the first material. It then sets ToolPanel,
 * which CloseOkno clears when the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalA
{
public partial class Duben2008
  {
    #region Toolbar
    public partial class Tool : Form
      {
      public static int NastavStartPozX = 50;
      public static int NastavStartPozY = 20;
      /// <summary>
      /// Sets the height when the window is created and is applied again once the controls exist.
      /// </summary>
      public static int NastavVyska = 600;
      //-----------------------------------------------
      public static bool ToolPanel = false;
      public static int SelListBox = 0;
      /// <summary>
      /// These defaults match the initial controls: RadioButton1 checked, source 10, temperature 20
      /// and α 8.
      /// </summary>
      public static int SelRadio = 1;
      public static decimal SelRozmX = 5M;
      public static decimal SelRozmY = 5M;
      public static float SelZdroj = 10;
      public static float SelTemp = 20;
      public static float SelAlfa = 8;
      //-----------------------------------------------
      public static byte NastavMiru = 2;
      /// <summary>
      /// Tool_Jednotky keeps this in step with NastavMiru, and there 2 maps to cm.
      /// </summary>
      public static string NastavJedn = "cm";
      //----------------------------------------------- 
      private void Group4()
      {
      PopisekTemp = new Label();
      PopisekTemp.BackColor = Color.Orange;
      PopisekTemp.Dock = System.Windows.Forms.DockStyle.Top;
      PopisekTemp.Text = "Teplota okrajové podmínky t [°C]";
            
      NumericUpDownTemp = new NumericUpDown();
      NumericUpDownTemp.BorderStyle = BorderStyle.None;
      NumericUpDownTemp.BackColor = Color.Orange;
      NumericUpDownTemp.Dock = System.Windows.Forms.DockStyle.Top;
      NumericUpDownTemp.TextAlign = HorizontalAlignment.Center;
      NumericUpDownTemp.TabIndex = 2;
      NumericUpDownTemp.DecimalPlaces = 2;
      NumericUpDownTemp.Maximum = 999;
      // The lower bound sits just above absolute zero, and two decimals are allowed.
      NumericUpDownTemp.Minimum = -273;
      NumericUpDownTemp.Value = 20;
      // Handlers are attached after the value is set, so building the group raises no event. An
      // earlier handler would reach AktualVyber before Group3 has created NumericUpDownInZdroj.
      NumericUpDownTemp.ValueChanged +=
      new System.EventHandler(this.KlikNum);
      NumericUpDownTemp.KeyDown += 
      new KeyEventHandler(this.KlavRozmNum);
                  
      PopisekAlfa = new Label();
      PopisekAlfa.BackColor = Color.LightGreen;
      PopisekAlfa.Dock = System.Windows.Forms.DockStyle.Top;
      PopisekAlfa.Text = "Souč. přestupu tepla α [W/(m² K)]";
            
      NumericUpDownAlfa = new NumericUpDown();
      NumericUpDownAlfa.BorderStyle = BorderStyle.None;
      NumericUpDownAlfa.BackColor = Color.LightGreen;
      NumericUpDownAlfa.Dock = System.Windows.Forms.DockStyle.Top;
      NumericUpDownAlfa.TextAlign = HorizontalAlignment.Center;
      NumericUpDownAlfa.TabIndex = 3; 
      NumericUpDownAlfa.Maximum = 9999;
      NumericUpDownAlfa.Minimum = 1;
      NumericUpDownAlfa.Value = 8;
      NumericUpDownAlfa.ValueChanged +=
      new System.EventHandler(this.KlikNum);
      NumericUpDownAlfa.KeyDown += 
      new KeyEventHandler(this.KlavRozmNum);

      GroupBox4 = new GroupBox();
      GroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
      GroupBox4.Size = new Size(200, 100);
      GroupBox4.TabIndex = 1;
      GroupBox4.TabStop = true;
      GroupBox4.Text = " Okrajová podmínka: ";

      GroupBox4.Controls.Add(NumericUpDownAlfa);
      GroupBox4.Controls.Add(PopisekAlfa);
      GroupBox4.Controls.Add(NumericUpDownTemp);
      GroupBox4.Controls.Add(PopisekTemp);
      this.Controls.Add(GroupBox4);
      }
      private void Group5()
      {
      // Needs at least one material, since it reads entry 0. MatColo holds negated ARGB text, so
      // negating it again gives the colour.
      int barva = 
      int.Parse(Heart.MatColo[0].ToString());
      Color barev = Color.FromArgb(-barva); 

      PopisekMat = new Label();
      PopisekMat.BackColor = barev; 
      PopisekMat.Dock = System.Windows.Forms.DockStyle.Top;
      PopisekMat.Text = "Název materiálu";

      PopisekMat1 = new Label();
      PopisekMat1.BackColor = barev; 
      PopisekMat1.Dock = System.Windows.Forms.DockStyle.Top;
      PopisekMat1.Font = new Font("Microsoft Sans Serif",
      12.0F, FontStyle.Bold, GraphicsUnit.Point, (238));
      PopisekMat1.Text = Heart.MatName[0].ToString();
      PopisekMat1.TextAlign = ContentAlignment.TopCenter;

      PopisekLam = new Label();
      PopisekLam.BackColor = barev;
      PopisekLam.Dock = System.Windows.Forms.DockStyle.Top;
      PopisekLam.Text = "Souč. tepelné vodivosti λ [W/(m K)]";

      PopisekLam1 = new Label();
      PopisekLam1.BackColor = barev;
      PopisekLam1.Dock = System.Windows.Forms.DockStyle.Top;
      PopisekLam1.Text = "λ = " + 
      Heart.MatLamb[0].ToString() +" [W/(m K)]";
      PopisekLam1.TextAlign = ContentAlignment.TopCenter;

      ListBox1 = new ListBox();
      ListBox1.BorderStyle = BorderStyle.None;
      ListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      ListBox1.SelectedIndexChanged += 
      new System.EventHandler(this.KlikList);

      // List positions follow Heart.MatName, so SelectedIndex also indexes MatColo and MatLamb.
      for (int i=0; i<Heart.MatName.Count; i++)
      ListBox1.Items.Add(Heart.MatName[i].ToString());

      GroupBox5 = new GroupBox();
      GroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
      GroupBox5.Size = new Size(200, 100);
      GroupBox5.TabIndex = 1;
      GroupBox5.TabStop = true;
      GroupBox5.Text = " Materiál: ";

      // The fill-docked ListBox1 is added first so that the top-docked labels added after it take
      // the edges, and the list gets the space that is left.
      GroupBox5.Controls.Add(ListBox1);
      GroupBox5.Controls.Add(PopisekLam1);
      GroupBox5.Controls.Add(PopisekLam);
      GroupBox5.Controls.Add(PopisekMat1);
      GroupBox5.Controls.Add(PopisekMat);
      this.Controls.Add(GroupBox5);
      }
      //-----------------------------------------------
      private void KlikList(object sender, System.EventArgs e)
      {
      SelListBox = ListBox1.SelectedIndex;
      int barva = 
      int.Parse(Heart.MatColo[SelListBox].ToString());
      Color barev = Color.FromArgb(-barva);            
      string lamda = Heart.MatLamb[SelListBox].ToString();
      string mater = Heart.MatName[SelListBox].ToString();

      PopisekLam.BackColor = barev;
      PopisekLam1.BackColor = barev;
      PopisekMat.BackColor = barev;  
      PopisekMat1.BackColor = barev;  
      PopisekMat1.Text = mater;
      PopisekLam1.Text = 
      "λ = " + lamda +" [W/(m K)]";
      AktualVyber();
      }
      private void KlikRadio(object sender, System.EventArgs e)
      {
      // CheckedChanged fires for the button losing its check as well as for the one gaining it, so
      // this runs twice per switch. The three tests still leave the checked mode's group visible
      // and the others hidden.
      if (RadioButton1.Checked)
        {
        GroupBox5.Show();
        GroupBox4.Hide();  
        GroupBox3.Hide();
        }
      if (RadioButton2.Checked)
        {
        GroupBox5.Hide();
        GroupBox4.Show(); 
        GroupBox3.Hide();
        }
      if (RadioButton3.Checked)
        {
        GroupBox5.Hide();
        GroupBox4.Hide();
        GroupBox3.Show();
        }
      AktualVyber();
      }
      private void KlikNum(object sender, System.EventArgs e)
      {
      AktualVyber();
      }
      private void KlikRozmNum(object sender, System.EventArgs e)
      {
      AktualVyber();
      Screen.Akce.DrawRastrRozm();  
      }
      private void KlavRozmNum(object sender, KeyEventArgs e)
      {
      AktualVyber();   
      }
      private void StartOkno(object sender, System.EventArgs e)
      {        
      // Group5 is built first so that its fill docking takes the space left by GroupBox4,
      // GroupBox3 and GroupBox2, which stack from the top in reverse order of creation.
      Group5();
      Group4();
      Group3();
      Group2();
    
      GroupBox3.Hide();  
      GroupBox4.Hide(); 
      // Comes after all the groups because it raises KlikList, whose AktualVyber reads every
      // up-down and radio button.
      ListBox1.SelectedIndex = 0;

      this.Height = NastavVyska;
      // Set only now, once the controls exist.
      ToolPanel = true;
      }
      private void CloseOkno(object sender, System.EventArgs e)
      {
      ToolPanel = false;   
      }
      //-----------------------------------------------
      }
    #endregion
 }
}      
