/*
 * Builds and shows a non-modal dialog for one of five dialog types: the distinct material,
 * boundary-condition or internal-source values found in the 256×256 grids, the evaluated heat
 * flows, or the saved views, beside a panel for entering a replacement. Show stores the type in
 * static state, loads view records into MemP, picks the left caption and creates the form. The
 * form's Load handler then calls Group1, which clears the parallel value lists, builds the
 * right-hand panel through one of the GroupN methods and fills the left list. Closing the window
 * sets Heart.ReDraw to true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace CalA
{
public partial class Duben2008
  {
    #region Dialog na změny
    public partial class OknoZmen : Form
      {
      /// <summary>
      /// All controls are static, so each new dialog replaces them and they always refer to the
      /// most recently built window.
      /// </summary>
      static GroupBox Group01, Group02, Group03, Group04,
      Group05, Group06;
      static NumericUpDown Temp01, Alfa01, Zdroj01;
      static ListBox ListBox01, ListBox02;
      static TextBox TextBox01;
      static Button Button01, Button02, Button03, Button04, 
      Button05, Button06, Button07;
      static Label Label01, Label02, Label03, Label04,
      Label05, Label06, Label07, Label08, Label09, Label10,
      Label11, Label12, Label13, Label14, Label15;
      /// <summary>
      /// Caption of the left group box, chosen in Show from the dialog type; a type above 4 leaves
      /// the previous caption in place.
      /// </summary>
      static string Akce; 
      //-----------------------------------------------
      static byte TypOkna;
      //-----------------------------------------------
      public static void Show(byte Typ)
      {   
      // TypOkna is static and is read later in Group1 from the Load handler, so it must be set before
      // the form is created.
      TypOkna = Typ;
      // MemP is reloaded on every Show, whatever the dialog type.
      MemP.Clear(); 
      try 
        {
        // Reads the view file line by line into MemP; any failure is swallowed, leaving MemP with
        // only the lines read before it, possibly none.
        using (StreamReader sr = 
        new StreamReader(Heart.Dict + "\\View.dll"))
          {     
          string line;
          while ((line = sr.ReadLine()) != null) 
          MemP.Add(line);
          } 
        }
      catch{}
      // Each view takes five consecutive lines, so the count is an integer quotient: 12 lines give
      // 2 views, and 13 lines also give 2 because the leftover line is ignored.
      NumView = MemP.Count/5;
      if (Typ == 0) Akce = "Stávající materiál:";
      if (Typ == 1) Akce = "Stávající okrajová podmínka:";
      if (Typ == 2) Akce = "Stávající vnitřní zdroj:";
      if (Typ == 3) Akce = "Tepelný tok přes:";
      if (Typ == 4) Akce = "Přednastavené pohledy:";
      OknoMake();
      }
      private static void OknoMake()
      {
      OknoZmen okno = new OknoZmen();
      okno.Text = Firma;
      okno.Width = 600;
      okno.Height = 400;
      okno.StartPosition = FormStartPosition.CenterScreen;
      // Controls are built in the Load handler, so Group1 runs only after TypOkna and Akce are set
      // and the form is about to appear.
      okno.Load += new System.EventHandler(okno.StartOkno);
      okno.Closed += new System.EventHandler(okno.CloseOkno);
      // Show rather than ShowDialog, so OknoMake returns at once and the main window stays usable
      // while the dialog is open.
      okno.Show();
      okno.Activate();
      }
      private void StartOkno(object sender, System.EventArgs e)
      {
      Group1(); 
      }
      private void CloseOkno(object sender, System.EventArgs e)
      {
      Heart.ReDraw = true;     
      }
      //-----------------------------------------------
      private void Group1()
      {       
      ListBox01 = new ListBox();
      ListBox01.Dock = DockStyle.Fill;
      ListBox01.Click += new EventHandler(this.ListBox_Click);
      //----------------------------------------------- 
      MemA.Clear(); 
      MemT.Clear(); 
      MemZ.Clear();
      //-----------------------------------------------
      if (TypOkna == 0) //------------ materiál ------------
        { 
        Group2();
        // Scans the whole grid. A value of 0 marks an empty cell, and other values are 1-based
        // indices into Heart.MatName, so a value of 3 shows the name at index 2. IndexOf keeps
        // each name only once.
        for (int x=0; x<256; x++)
        for (int y=0; y<256; y++)   
          {
          if (Jadro.PoleMater[x,y]!=0) 
            {  
            int n = Jadro.PoleMater[x,y];
            String mater = Heart.MatName[n-1].ToString();
            int k = ListBox01.Items.IndexOf(mater);
            if (k<0) ListBox01.Items.Add(mater);
            } 
          }   
        }
      //-----------------------------------------------
      if (TypOkna == 1) //------------ okrajové podmínky ----
        {
        Group3();    
        for (int x=0; x<256; x++)
        for (int y=0; y<256; y++)
          {
          if(Jadro.PoleOkrTe[x,y] != 0) 
            {    
            // Temperatures are stored in kelvin and shown in °C. A stored 293.15 with α 8 appears
            // as roughly "t = 20 [°C] / α = 8 [W/(m² K)]".
            float ff = Jadro.PoleOkrTe[x,y];
            float fa = Jadro.PoleOkrAl[x,y];
            string kk = "t = " + (ff - 273.15f).ToString() + " [°C] / α = "
                              + fa.ToString() + " [W/(m² K)]";
            // Duplicates are detected by the formatted text. MemA and MemT get an entry only when
            // a row is added, so entry i belongs to row i.
            int k = ListBox01.Items.IndexOf(kk);
            if (k<0) 
              {
              ListBox01.Items.Add(kk);
              MemA.Add(fa);
              MemT.Add(ff);  
              }
            }
          }
        }
      //-----------------------------------------------
      if (TypOkna == 2) //------------ vnitřní zdroje -------
        {
        Group4();
        for (int x=0; x<256; x++)
        for (int y=0; y<256; y++)
          {
          if(Jadro.PoleZdroj[x,y] != 0) 
            {    
            // Same pattern as the boundary conditions: a source is added to MemZ only when its
            // text is new, which keeps MemZ aligned with the list rows.
            float ff = Jadro.PoleZdroj[x,y];
            string kk = "q = " + ff.ToString() + " [W]";
            int k = ListBox01.Items.IndexOf(kk);
            if (k<0) 
              {
              ListBox01.Items.Add(kk);
              MemZ.Add(ff);  
              }
            }
          }
        }
      //-----------------------------------------------
      if (TypOkna == 3) // ---------- hodnocené tepelné toky-
        {     
        Group5();    
        // Lists the evaluated items from Heart's lists rather than from the grid. Boundary
        // conditions from Heart.MemT and Heart.MemA are indexed together, so Heart.MemA needs at
        // least as many items; the sources from Heart.MemY follow. The kelvin value is converted
        // by parsing its text, which depends on the current culture's number format.
        for (int z=0; z<Heart.MemT.Count; z++)
          {  
          string Okr = 
          (float.Parse(Heart.MemT[z].ToString()) - 273.15f).ToString();  
          string Alf = 
          Heart.MemA[z].ToString();  
          String Vypis =  
          "Okr podm. t = " + Okr + " [°C] / α = " + Alf 
                           + " [W/(m² K)]";
          ListBox01.Items.Add(Vypis);  
          }
        for (int z=0; z<Heart.MemY.Count; z++)
          {  
          string Zdr = 
          (Heart.MemY[z].ToString());     
          String Vypis = "Vnit. zdroj q = " + Zdr + " [W]";
          ListBox01.Items.Add(Vypis);  
          }
        }
        //-----------------------------------------------
      if (TypOkna == 4) // --------- pohledy ----------------
        {     
        Group6();       
        // Only the first line of each five-line record, the view name, is listed; a is the same
        // quotient as NumView.
        int a = MemP.Count/5;    
        for (int z=0; z<a; z++)
          {  
          ListBox01.Items.Add(MemP[z*5].ToString());  
          }
        // Proposes a default name from the view count, for example "Pohled 2" when two views
        // exist. TextBox01 must already have been created by Group6.
        TextBox01.Text = "Pohled " + NumView.ToString();
        }  
        //----------------------------------------------- 
      Group01 = new GroupBox();
      Group01.Dock = DockStyle.Left;
      Group01.Width = 275;
      Group01.Text = Akce;
      Group01.Controls.Add(ListBox01);
      this.Controls.Add(Group01);
      }
      //-----------------------------------------------
      private void Group2()
      {
      Button01 = new Button();
      Button01.Dock = DockStyle.Bottom;
      Button01.Height = 30;
      Button01.Text = "Změnit";
      Button01.Click += new EventHandler(this.Button01_Click);
    
      ListBox02 = new ListBox();
      ListBox02.Dock = DockStyle.Fill;
  
      // Lists names in Heart.MatName order, so list index i matches grid value i+1.
      for (int i=0; i<Heart.MatName.Count; i++)
      ListBox02.Items.Add(Heart.MatName[i].ToString()); 

      Group02 = new GroupBox();
      Group02.Dock = DockStyle.Fill;
      Group02.Width = 200;
      Group02.Text = "Nový materiál:";
      Group02.Controls.Add(ListBox02);
      Group02.Controls.Add(Button01);
      this.Controls.Add(Group02);
      }
      private void Group3()
      {
      Button02 = new Button();
      Button02.Dock = DockStyle.Bottom;
      Button02.Height = 30;
      Button02.Text = "Změnit";
      Button02.Click += new EventHandler(this.Button02_Click);
            
      Label01 = new Label();
      Label01.Dock = DockStyle.Top;
      Label01.BackColor = Color.Orange;
      Label01.Text = "Teplota okrajové podmínky t [°C]";
            
      // The lower bound of -273 °C stays just above absolute zero (-273.15 °C); the default is 20
      // with two decimals.
      Temp01 = new NumericUpDown();
      Temp01.BorderStyle = BorderStyle.None;
      Temp01.BackColor = Color.Orange;
      Temp01.Dock = DockStyle.Top;
      Temp01.TextAlign = HorizontalAlignment.Center;
      Temp01.DecimalPlaces = 2;
      Temp01.Maximum = 999;
      Temp01.Minimum = -273;
      Temp01.Value = 20;
                  
      Label02 = new Label();
      Label02.Dock = DockStyle.Top;
      Label02.BackColor = Color.LightGreen;
      Label02.Text = "Souč. přestupu tepla α [W/(m² K)]";
            
      // α is clamped to 1–9999, so zero cannot be entered; the default is 8.
      Alfa01 = new NumericUpDown();
      Alfa01.BorderStyle = BorderStyle.None;
      Alfa01.BackColor = Color.LightGreen;
      Alfa01.Dock = DockStyle.Top;
      Alfa01.TextAlign = HorizontalAlignment.Center;
      Alfa01.DecimalPlaces = 2;
      Alfa01.Maximum = 9999;
      Alfa01.Minimum = 1;
      Alfa01.Value = 8;
            
      Group03 = new GroupBox();
      Group03.Dock = DockStyle.Fill;
      Group03.Width = 200;
      Group03.Text = "Nové okrajové podmínky:";
      // Top-docked controls are added in reverse of their visual order. The button takes the
      // bottom first, then Label01, Temp01, Label02 and Alfa01 stack downward from the top.
      Group03.Controls.Add(Alfa01);
      Group03.Controls.Add(Label02);
      Group03.Controls.Add(Temp01);
      Group03.Controls.Add(Label01);
      Group03.Controls.Add(Button02);
      this.Controls.Add(Group03);
      }
      private void Group4()
      {
      Button03 = new Button();
      Button03.Dock = DockStyle.Bottom;
      Button03.Height = 30;
      Button03.Text = "Změnit";
      Button03.Click += new EventHandler(this.Button03_Click); 
      
      Label03 = new Label();
      Label03.Dock = DockStyle.Top;
      Label03.BackColor = Color.Silver;
      Label03.Text = "Výkon vnitřního zdroje tepla q [W]";
      
      // The source power may be negative, down to -999 W; the default is 10.
      Zdroj01 = new NumericUpDown();
      Zdroj01.BorderStyle = BorderStyle.None;
      Zdroj01.BackColor = Color.Silver;
      Zdroj01.Dock = DockStyle.Top;
      Zdroj01.TextAlign = HorizontalAlignment.Center;
      Zdroj01.DecimalPlaces = 2;
      Zdroj01.Maximum = 999;
      Zdroj01.Minimum = -999;
      Zdroj01.Value = 10;
     
      Group04 = new GroupBox();
      Group04.Dock = DockStyle.Fill;
      Group04.Width = 200;
      Group04.Text = "Nový vnitřní zdroj:";
      // Added in reverse visual order as in Group3, so the label sits above the value field and
      // the button sits at the bottom.
      Group04.Controls.Add(Zdroj01);
      Group04.Controls.Add(Label03);
      Group04.Controls.Add(Button03);
      this.Controls.Add(Group04);
      }
      }
    #endregion    
 }
}      
