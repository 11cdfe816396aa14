/*
 * Builds the main window of a WinForms program: a menu bar, a status bar with six panels, and a
 * picture box that fills the client area, plus a flat button and a label that float over it. Menu,
 * mouse, resize and paint events are passed to static classes (Screen, Screen.Akce, Heart, Jadro,
 * Logo) whose state is shared across calls, and the form reads results back from those fields.
 * Screen must receive the current Graphics and picture-box bounds in the Paint handler before
 * ScreenStart draws. Mouse handlers write the cursor position into Screen first, then query Screen
 * for the label text, selection rectangle and status-bar values.
 */
namespace CalA
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	public partial class Duben2008
	{
		/// <summary>
		/// Appended to the text of the last menu item, so changing it changes that caption as well.
		/// </summary>
		public static string Firma="CalA Demo256 (Beta 1.1)";

		public partial class Okno : System.Windows.Forms.Form
		{
			/// <summary>
			/// Owns the two timers created with it in InitializeComponent; Dispose releases them
			/// through this container.
			/// </summary>
			private System.ComponentModel.IContainer components;
			private System.Windows.Forms.MainMenu MainMenu;
			private System.Windows.Forms.MenuItem MainSoubor;
			private System.Windows.Forms.StatusBar StatusBar;
			private System.Windows.Forms.PictureBox PicBox;
			private System.Windows.Forms.MenuItem MainSep04;
			private System.Windows.Forms.MenuItem MainLPan;
			private System.Windows.Forms.MenuItem MainZobr;
			private System.Windows.Forms.MenuItem MainZadani;
			private System.Windows.Forms.MenuItem MainPole;
			private System.Windows.Forms.MenuItem MainSolver;
			private System.Windows.Forms.MenuItem MainSep03;
			private System.Windows.Forms.MenuItem MainView;
			private System.Windows.Forms.MenuItem MainNasVyp;
			private System.Windows.Forms.MenuItem MainKrokAno;
			private System.Windows.Forms.MenuItem MainKrokNe;
			private System.Windows.Forms.MenuItem MainPocBun;
			private System.Windows.Forms.MenuItem MainVypocet;
			private System.Windows.Forms.MenuItem MainKonec;
			private System.Windows.Forms.MenuItem MainSep02;
			private System.Windows.Forms.MenuItem MainExp;
			private System.Windows.Forms.MenuItem MainSep01;
			private System.Windows.Forms.MenuItem MainSaveAs;
			private System.Windows.Forms.MenuItem MainNew;
			private System.Windows.Forms.MenuItem MainSave;
			private System.Windows.Forms.MenuItem MainOpen;
			private System.Windows.Forms.MenuItem MainColor;
			private System.Windows.Forms.MenuItem MainMiry;
			private System.Windows.Forms.MenuItem MainObraz;
			private System.Windows.Forms.MenuItem MainRas;
			private System.Windows.Forms.MenuItem MainRastr;
			private System.Windows.Forms.StatusBarPanel statusBarPanel1;
			private System.Windows.Forms.StatusBarPanel statusBarPanel2;
			private System.Windows.Forms.StatusBarPanel statusBarPanel3;
			private System.Windows.Forms.StatusBarPanel statusBarPanel4;
			private System.Windows.Forms.StatusBarPanel statusBarPanel5;
			private System.Windows.Forms.StatusBarPanel statusBarPanel6;
			/// <summary>
			/// Flat button used as a visible selection rectangle: hidden at load, shown on mouse
			/// down, and resized from Screen values while Screen.VyberOkno is set.
			/// </summary>
			private System.Windows.Forms.Button Vyber;
			/// <summary>
			/// Black label with white text that follows the cursor as a readout; its text comes
			/// from Screen.PopS.
			/// </summary>
			private System.Windows.Forms.Label Pop;
			/// <summary>
			/// timer1 starts enabled with a 1 ms interval, while timer2 is created disabled; their
			/// Tick handlers do the periodic work.
			/// </summary>
			private System.Windows.Forms.Timer timer1;
			private System.Windows.Forms.Timer timer2;
			private System.Windows.Forms.MenuItem MainUpr;
			private System.Windows.Forms.MenuItem MainMat;
			private System.Windows.Forms.MenuItem MainOkrPo;
			private System.Windows.Forms.MenuItem MainZdro;
			private System.Windows.Forms.MenuItem MainTok;
			private System.Windows.Forms.MenuItem MainNast;
			private System.Windows.Forms.MenuItem MainOkno;
			private System.Windows.Forms.MenuItem MainOkP;
			private System.Windows.Forms.MenuItem MainZdr;
			private System.Windows.Forms.MenuItem MainStB;
			private System.Windows.Forms.MenuItem MainPopM;
			private System.Windows.Forms.MenuItem MainCB;
			private System.Windows.Forms.MenuItem MainTeT;
			private System.Windows.Forms.MenuItem MainOpo;
			private System.Windows.Forms.MenuItem MainZdroju;
			private System.Windows.Forms.MenuItem MainLin;
			private System.Windows.Forms.MenuItem MainSep05;
			private System.Windows.Forms.MenuItem MainNej;
			private System.Windows.Forms.MenuItem MainProg;
			private System.Windows.Forms.MenuItem MainCalA;

			//--------------------------------------
			public Okno()
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			}

			/// Clean up any resources being used.

			protected override void Dispose( bool disposing )
			{
				// disposing is true only on an explicit Dispose call, so the container is released
				// then and not during finalization.
				if( disposing )
				{
					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}

			#region Windows Form Designer generated code
			//
			// -----------------------------------------------
			// Required method for Designer support.
			// -----------------------------------------------
			// Do not modify the contents of this method!
			//
			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				this.MainMenu = new System.Windows.Forms.MainMenu();
				this.MainSoubor = new System.Windows.Forms.MenuItem();
				this.MainNew = new System.Windows.Forms.MenuItem();
				this.MainOpen = new System.Windows.Forms.MenuItem();
				this.MainSave = new System.Windows.Forms.MenuItem();
				this.MainSaveAs = new System.Windows.Forms.MenuItem();
				this.MainSep01 = new System.Windows.Forms.MenuItem();
				this.MainExp = new System.Windows.Forms.MenuItem();
				this.MainRas = new System.Windows.Forms.MenuItem();
				this.MainObraz = new System.Windows.Forms.MenuItem();
				this.MainSep02 = new System.Windows.Forms.MenuItem();
				this.MainKonec = new System.Windows.Forms.MenuItem();
				this.MainUpr = new System.Windows.Forms.MenuItem();
				this.MainMat = new System.Windows.Forms.MenuItem();
				this.MainOkrPo = new System.Windows.Forms.MenuItem();
				this.MainZdro = new System.Windows.Forms.MenuItem();
				this.MainVypocet = new System.Windows.Forms.MenuItem();
				this.MainPocBun = new System.Windows.Forms.MenuItem();
				this.MainOpo = new System.Windows.Forms.MenuItem();
				this.MainZdroju = new System.Windows.Forms.MenuItem();
				this.MainNej = new System.Windows.Forms.MenuItem();
				this.MainTeT = new System.Windows.Forms.MenuItem();
				this.MainSep03 = new System.Windows.Forms.MenuItem();
				this.MainSolver = new System.Windows.Forms.MenuItem();
				this.MainNast = new System.Windows.Forms.MenuItem();
				this.MainView = new System.Windows.Forms.MenuItem();
				this.MainNasVyp = new System.Windows.Forms.MenuItem();
				this.MainKrokAno = new System.Windows.Forms.MenuItem();
				this.MainKrokNe = new System.Windows.Forms.MenuItem();
				this.MainMiry = new System.Windows.Forms.MenuItem();
				this.MainColor = new System.Windows.Forms.MenuItem();
				this.MainSep05 = new System.Windows.Forms.MenuItem();
				this.MainLin = new System.Windows.Forms.MenuItem();
				this.MainZobr = new System.Windows.Forms.MenuItem();
				this.MainOkP = new System.Windows.Forms.MenuItem();
				this.MainZdr = new System.Windows.Forms.MenuItem();
				this.MainRastr = new System.Windows.Forms.MenuItem();
				this.MainStB = new System.Windows.Forms.MenuItem();
				this.MainTok = new System.Windows.Forms.MenuItem();
				this.MainPopM = new System.Windows.Forms.MenuItem();
				this.MainCB = new System.Windows.Forms.MenuItem();
				this.MainOkno = new System.Windows.Forms.MenuItem();
				this.MainZadani = new System.Windows.Forms.MenuItem();
				this.MainPole = new System.Windows.Forms.MenuItem();
				this.MainSep04 = new System.Windows.Forms.MenuItem();
				this.MainLPan = new System.Windows.Forms.MenuItem();
				this.MainProg = new System.Windows.Forms.MenuItem();
				this.MainCalA = new System.Windows.Forms.MenuItem();
				this.StatusBar = new System.Windows.Forms.StatusBar();
				this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
				this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
				this.statusBarPanel3 = new System.Windows.Forms.StatusBarPanel();
				this.statusBarPanel4 = new System.Windows.Forms.StatusBarPanel();
				this.statusBarPanel5 = new System.Windows.Forms.StatusBarPanel();
				this.statusBarPanel6 = new System.Windows.Forms.StatusBarPanel();
				this.PicBox = new System.Windows.Forms.PictureBox();
				this.Vyber = new System.Windows.Forms.Button();
				this.Pop = new System.Windows.Forms.Label();
				this.timer1 = new System.Windows.Forms.Timer(this.components);
				this.timer2 = new System.Windows.Forms.Timer(this.components);
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel5)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel6)).BeginInit();
				this.SuspendLayout();
				// 
				// MainMenu
				// 
				this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.MainSoubor,
																						 this.MainUpr,
																						 this.MainVypocet,
																						 this.MainNast,
																						 this.MainZobr,
																						 this.MainOkno,
																						 this.MainProg});
				// 
				// MainSoubor
				// 
				this.MainSoubor.Index = 0;
				this.MainSoubor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.MainNew,
																						   this.MainOpen,
																						   this.MainSave,
																						   this.MainSaveAs,
																						   this.MainSep01,
																						   this.MainExp,
																						   this.MainSep02,
																						   this.MainKonec});
				this.MainSoubor.Text = "&Soubor";
				// 
				// MainNew
				// 
				this.MainNew.Index = 0;
				this.MainNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
				this.MainNew.Text = "&Nový";
				this.MainNew.Click += new System.EventHandler(this.MainNew_Click);
				// 
				// MainOpen
				// 
				this.MainOpen.Index = 1;
				this.MainOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
				this.MainOpen.Text = "&Otevřít...";
				this.MainOpen.Click += new System.EventHandler(this.MainOpen_Click);
				// 
				// MainSave
				// 
				this.MainSave.Index = 2;
				this.MainSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
				this.MainSave.Text = "&Uložit";
				this.MainSave.Click += new System.EventHandler(this.MainSave_Click);
				// 
				// MainSaveAs
				// 
				this.MainSaveAs.Index = 3;
				this.MainSaveAs.Text = "Uložit &jako...";
				this.MainSaveAs.Click += new System.EventHandler(this.MainSaveAs_Click);
				// 
				// MainSep01
				// 
				this.MainSep01.Index = 4;
				this.MainSep01.Text = "-";
				// 
				// MainExp
				// 
				this.MainExp.Index = 5;
				this.MainExp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.MainRas,
																						this.MainObraz});
				this.MainExp.Text = "&Export do *.bmp";
				// 
				// MainRas
				// 
				this.MainRas.Index = 0;
				this.MainRas.Text = "&Rastr...";
				this.MainRas.Click += new System.EventHandler(this.MainRas_Click);
				// 
				// MainObraz
				// 
				this.MainObraz.Index = 1;
				this.MainObraz.Text = "&Aktuální obraz";
				this.MainObraz.Click += new System.EventHandler(this.MainObraz_Click);
				// 
				// MainSep02
				// 
				this.MainSep02.Index = 6;
				this.MainSep02.Text = "-";
				// 
				// MainKonec
				// 
				this.MainKonec.Index = 7;
				this.MainKonec.Text = "&Konec";
				this.MainKonec.Click += new System.EventHandler(this.MainKonec_Click);
				// 
				// MainUpr
				// 
				this.MainUpr.Index = 1;
				this.MainUpr.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.MainMat,
																						this.MainOkrPo,
																						this.MainZdro});
				this.MainUpr.Text = "&Úpravy";
				// 
				// MainMat
				// 
				this.MainMat.Index = 0;
				this.MainMat.Text = "Změnit &materiály";
				this.MainMat.Click += new System.EventHandler(this.MainMat_Click);
				// 
				// MainOkrPo
				// 
				this.MainOkrPo.Index = 1;
				this.MainOkrPo.Text = "Změnit &okrajové podmínky";
				this.MainOkrPo.Click += new System.EventHandler(this.MainOkrPo_Click);
				// 
				// MainZdro
				// 
				this.MainZdro.Index = 2;
				this.MainZdro.Text = "Změnit &vnitřní zdroje";
				this.MainZdro.Click += new System.EventHandler(this.MainZdro_Click);
				// 
				// MainVypocet
				// 
				this.MainVypocet.Index = 2;
				this.MainVypocet.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.MainPocBun,
																							this.MainOpo,
																							this.MainZdroju,
																							this.MainNej,
																							this.MainTeT,
																							this.MainSep03,
																							this.MainSolver});
				this.MainVypocet.Text = "&Výpočet";
				// 
				// MainPocBun
				// 
				this.MainPocBun.Index = 0;
				this.MainPocBun.Text = "Zjistit počet &obsazených buněk";
				this.MainPocBun.Click += new System.EventHandler(this.MainPocBun_Click);
				// 
				// MainOpo
				// 
				this.MainOpo.Index = 1;
				this.MainOpo.Text = "Zjistit počet &okrajových podmínek";
				this.MainOpo.Click += new System.EventHandler(this.MainOpo_Click);
				// 
				// MainZdroju
				// 
				this.MainZdroju.Index = 2;
				this.MainZdroju.Text = "Zjistit počet &vnitřních zdrojů";
				this.MainZdroju.Click += new System.EventHandler(this.MainZdroju_Click);
				// 
				// MainNej
				// 
				this.MainNej.Index = 3;
				this.MainNej.Text = "Zjistit &Min/Max teplotu v konstrukci";
				this.MainNej.Click += new System.EventHandler(this.MainNej_Click);
				// 
				// MainTeT
				// 
				this.MainTeT.Index = 4;
				this.MainTeT.Text = "Zjistit &tepelné toky";
				this.MainTeT.Click += new System.EventHandler(this.MainTeT_Click);
				// 
				// MainSep03
				// 
				this.MainSep03.Index = 5;
				this.MainSep03.Text = "-";
				// 
				// MainSolver
				// 
				this.MainSolver.Index = 6;
				this.MainSolver.Text = "&Spustit výpočet";
				this.MainSolver.Click += new System.EventHandler(this.MainSolver_Click);
				// 
				// MainNast
				// 
				this.MainNast.Index = 3;
				this.MainNast.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.MainView,
																						 this.MainNasVyp,
																						 this.MainMiry,
																						 this.MainColor,
																						 this.MainSep05,
																						 this.MainLin});
				this.MainNast.Text = "&Nastavení";
				// 
				// MainView
				// 
				this.MainView.Index = 0;
				this.MainView.Text = "Nastavení &pohledu";
				this.MainView.Click += new System.EventHandler(this.MainView_Click);
				// 
				// MainNasVyp
				// 
				this.MainNasVyp.Index = 1;
				this.MainNasVyp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.MainKrokAno,
																						   this.MainKrokNe});
				this.MainNasVyp.Text = "Nastavení &výpočtu";
				// 
				// MainKrokAno
				// 
				this.MainKrokAno.Index = 0;
				this.MainKrokAno.Text = "&Potvrzovat kroky výpočtu";
				this.MainKrokAno.Click += new System.EventHandler(this.MainKrokAno_Click);
				// 
				// MainKrokNe
				// 
				this.MainKrokNe.Checked = true;
				this.MainKrokNe.Index = 1;
				this.MainKrokNe.Text = "&Nepotvrzovat kroky výpočtu";
				this.MainKrokNe.Click += new System.EventHandler(this.MainKrokNe_Click);
				// 
				// MainMiry
				// 
				this.MainMiry.Index = 2;
				this.MainMiry.Text = "Nastavení &rozměru rastru";
				this.MainMiry.Click += new System.EventHandler(this.MainMiry_Click);
				// 
				// MainColor
				// 
				this.MainColor.Enabled = false;
				this.MainColor.Index = 3;
				this.MainColor.Text = "Nastavení &barevné škály  u teplotního pole";
				this.MainColor.Click += new System.EventHandler(this.MainColor_Click);
				// 
				// MainSep05
				// 
				this.MainSep05.Index = 4;
				this.MainSep05.Text = "-";
				// 
				// MainLin
				// 
				this.MainLin.Index = 5;
				this.MainLin.Text = "&Lineárně interpolovat síť";
				this.MainLin.Click += new System.EventHandler(this.MainLin_Click);
				// 
				// MainZobr
				// 
				this.MainZobr.Index = 4;
				this.MainZobr.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.MainOkP,
																						 this.MainZdr,
																						 this.MainRastr,
																						 this.MainStB,
																						 this.MainTok,
																						 this.MainPopM,
																						 this.MainCB});
				this.MainZobr.Text = "&Zobrazit";
				// 
				// MainOkP
				// 
				this.MainOkP.Checked = true;
				this.MainOkP.Index = 0;
				this.MainOkP.Text = "Zobrazit &okrajové podmínky";
				this.MainOkP.Click += new System.EventHandler(this.MainOkP_Click);
				// 
				// MainZdr
				// 
				this.MainZdr.Checked = true;
				this.MainZdr.Index = 1;
				this.MainZdr.Text = "Zobrazit &zdroje tepla";
				this.MainZdr.Click += new System.EventHandler(this.MainZdr_Click);
				// 
				// MainRastr
				// 
				this.MainRastr.Checked = true;
				this.MainRastr.Index = 2;
				this.MainRastr.Text = "Zobrazit &rastrovou síť";
				this.MainRastr.Click += new System.EventHandler(this.MainRastr_Click);
				// 
				// MainStB
				// 
				this.MainStB.Checked = true;
				this.MainStB.Index = 3;
				this.MainStB.Text = "Zobrazit &škálu barev";
				this.MainStB.Click += new System.EventHandler(this.MainStB_Click);
				// 
				// MainTok
				// 
				this.MainTok.Checked = true;
				this.MainTok.Index = 4;
				this.MainTok.Text = "Zobrazit &tepelné toky";
				this.MainTok.Click += new System.EventHandler(this.MainTok_Click);
				// 
				// MainPopM
				// 
				this.MainPopM.Checked = true;
				this.MainPopM.Index = 5;
				this.MainPopM.Text = "Zobrazit &popisek u myši";
				this.MainPopM.Click += new System.EventHandler(this.MainPopM_Click);
				// 
				// MainCB
				// 
				this.MainCB.Checked = true;
				this.MainCB.Index = 6;
				this.MainCB.Text = "Zobrazit &barevně/stupně šedi";
				this.MainCB.Click += new System.EventHandler(this.MainCB_Click);
				// 
				// MainOkno
				// 
				this.MainOkno.Index = 5;
				this.MainOkno.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.MainZadani,
																						 this.MainPole,
																						 this.MainSep04,
																						 this.MainLPan});
				this.MainOkno.Text = "&Okno";
				// 
				// MainZadani
				// 
				this.MainZadani.Checked = true;
				this.MainZadani.Index = 0;
				this.MainZadani.Text = "&Konstrukce geometrie";
				this.MainZadani.Click += new System.EventHandler(this.MainZadani_Click);
				// 
				// MainPole
				// 
				this.MainPole.Enabled = false;
				this.MainPole.Index = 1;
				this.MainPole.Text = "&Výsledky řešení teplotního pole";
				this.MainPole.Click += new System.EventHandler(this.MainPole_Click);
				// 
				// MainSep04
				// 
				this.MainSep04.Index = 2;
				this.MainSep04.Text = "-";
				// 
				// MainLPan
				// 
				this.MainLPan.Index = 3;
				this.MainLPan.Text = "&Panel zadání";
				this.MainLPan.Click += new System.EventHandler(this.MainLPan_Click);
				// 
				// MainProg
				// 
				this.MainProg.Index = 6;
				this.MainProg.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.MainCalA});
				this.MainProg.Text = "O &programu";
				// 
				// MainCalA
				// 
				this.MainCalA.Index = 0;
				this.MainCalA.Text = "O programu "+Duben2008.Firma;
				this.MainCalA.Click += new System.EventHandler(this.MainCalA_Click);
				// 
				// StatusBar
				// 
				this.StatusBar.Location = new System.Drawing.Point(0, 522);
				this.StatusBar.Name = "StatusBar";
				this.StatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							 this.statusBarPanel1,
																							 this.statusBarPanel2,
																							 this.statusBarPanel3,
																							 this.statusBarPanel4,
																							 this.statusBarPanel5,
																							 this.statusBarPanel6});
				this.StatusBar.ShowPanels = true;
				this.StatusBar.Size = new System.Drawing.Size(784, 22);
				this.StatusBar.TabIndex = 0;
				this.StatusBar.Text = "statusBar1";
				// 
				// statusBarPanel1
				// 
				this.statusBarPanel1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
				this.statusBarPanel1.Text = "X [m] / Y [m]";
				this.statusBarPanel1.Width = 150;
				// 
				// statusBarPanel2
				// 
				this.statusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
				this.statusBarPanel2.MinWidth = 200;
				this.statusBarPanel2.Text = "Materiál: 0. není";
				this.statusBarPanel2.Width = 200;
				// 
				// statusBarPanel3
				// 
				this.statusBarPanel3.Text = "λ [W/(m K)]";
				this.statusBarPanel3.Width = 150;
				// 
				// statusBarPanel4
				// 
				this.statusBarPanel4.Text = "t [°C]";
				this.statusBarPanel4.Width = 150;
				// 
				// statusBarPanel5
				// 
				this.statusBarPanel5.Text = "α [W/(m² K)]";
				this.statusBarPanel5.Width = 150;
				// 
				// statusBarPanel6
				// 
				this.statusBarPanel6.Text = "q [W]";
				this.statusBarPanel6.Width = 150;
				// 
				// PicBox
				// 
				this.PicBox.BackColor = System.Drawing.Color.White;
				this.PicBox.Dock = System.Windows.Forms.DockStyle.Fill;
				this.PicBox.Location = new System.Drawing.Point(0, 0);
				this.PicBox.Name = "PicBox";
				this.PicBox.Size = new System.Drawing.Size(784, 522);
				this.PicBox.TabIndex = 1;
				this.PicBox.TabStop = false;
				this.PicBox.Paint += new System.Windows.Forms.PaintEventHandler(this.PicBox_Paint);
				this.PicBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicBox_MouseUp);
				this.PicBox.DoubleClick += new System.EventHandler(this.PicBox_DoubleClick);
				this.PicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicBox_MouseMove);
				this.PicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicBox_MouseDown);
				// 
				// Vyber
				// 
				this.Vyber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.Vyber.Location = new System.Drawing.Point(184, 112);
				this.Vyber.Name = "Vyber";
				this.Vyber.Size = new System.Drawing.Size(64, 32);
				this.Vyber.TabIndex = 2;
				this.Vyber.Text = "button1";
				// 
				// Pop
				// 
				this.Pop.AutoSize = true;
				this.Pop.BackColor = System.Drawing.Color.Black;
				this.Pop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
				this.Pop.ForeColor = System.Drawing.Color.White;
				this.Pop.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
				this.Pop.Location = new System.Drawing.Point(400, 152);
				this.Pop.Name = "Pop";
				this.Pop.Size = new System.Drawing.Size(42, 19);
				this.Pop.TabIndex = 3;
				this.Pop.Text = "label1";
				// 
				// timer1
				// 
				this.timer1.Enabled = true;
				this.timer1.Interval = 1;
				this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
				// 
				// timer2
				// 
				this.timer2.Interval = 1;
				this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
				// 
				// Okno
				// 
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
				this.ClientSize = new System.Drawing.Size(784, 544);
				this.Controls.Add(this.Pop);
				this.Controls.Add(this.Vyber);
				this.Controls.Add(this.PicBox);
				this.Controls.Add(this.StatusBar);
				this.Menu = this.MainMenu;
				this.Name = "Okno";
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = "WinForm";
				this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
				this.Resize += new System.EventHandler(this.Okno_Resize);
				this.Load += new System.EventHandler(this.WinForm_Load);
				this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.WinForm_MouseWheel);
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel5)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel6)).EndInit();
				this.ResumeLayout(false);

			}
			#endregion

			//
			// ---------------------------------------
			// The main entry point for the application
			// ---------------------------------------
			//
			[STAThread]
			static void Main() 
			{
				// STAThread above is required for WinForms; Run shows the form and blocks until it
				// closes.
				Application.Run(new Duben2008.Okno());
			}

			//--------------------------------------------------------------------
			private void WinForm_Load(object sender, System.EventArgs e)
			{
				// The dialog text is built from four parts in order: intro, licence terms, author
				// lines, and a closing yes/no question.
				string MsgBoxCap="Calculation Area 2008 - CalA Demo256";
				string MsgBox="Tento program vznikl za podpory specifického výzkumu číslo 151 fakulty stavební v Brně pro rok 2008.";
				MsgBox+="\n\n";

				string MsgBoxS="Licenční smlouva";
				MsgBoxS+="\n";
				MsgBoxS+="\nPři používání softwaru CalA (dále jen program) souhlasíte s podmínkami této smlouvy. Smlouva se potom sjednává mezi vámi a autory programu. Pokud nesouhlasíte s podmínkami této smlouvy nepoužívejte tento program a vraťte jej distributorovi tohoto produktu.";
				MsgBoxS+="\n";
				MsgBoxS+="\nProgram se neprodává, pouze se uděluje licence k jeho užívání. Tato smlouva vám poskytuje pouze určitá práva k užívání programu. Při porušení některého z uvedených zákazů se jedná o nedodržení podmínek této smlouvy. Je tedy zakázáno:";
				MsgBoxS+="\n";
				MsgBoxS+="\n   > kopírovat celý nebo jen část programu";
				MsgBoxS+="\n   > odstraňovat nebo pozměňovat části programu nebo jeho součásti";
				MsgBoxS+="\n   > zpřístupnit program přes síť (webhosting)";
				MsgBoxS+="\n   > provádět zpětnou analýzu programu (disassemble)";
				MsgBoxS+="\n   > obcházet zabezpečení proti volnému šíření (cracking or debugging)";
				MsgBoxS+="\n";
				MsgBoxS+="\nProgram nenahrazuje odborný úsudek a autoři nenesou žádným způsobem odpovědnost za výsledky, jež jsou získány použitím tohoto programu. Veškerá rizika spojená s užíváním programu nesete vy. Autoři také neodpovídají za žádné vedlejší, speciální, přímé nebo nepřímé škody, ušlý zisk, ztrátu příjmu nebo nákladů na krytí vzniklých ztrát. Autoři nezaručují, že provoz tohoto programu bude plynulý a bez chyb.";
				MsgBoxS+="\n";
				MsgBoxS+="\nPři nedodržení uvedených smluvních podmínek se jedná o porušení autorských práv a duševního vlastnictví autorů k tomuto programu. Udělená licence může být tedy odejmuta.";
				MsgBoxS+="\n\n";

				string MsgBoxK="Autoři:\tNovák Jan\tnovak.j@fakulta.example";
				MsgBoxK+="\n\tKrál Petr\tkral.p@fakulta.example";
				string MsgBoxZpr=MsgBox+MsgBoxS+MsgBoxK+"\n\nSouhlasíte s podmínkami v licenční smlouvě?";
				// Answering No closes the form, so the program ends if the terms are refused.
				DialogResult result=MessageBox.Show(MsgBoxZpr,MsgBoxCap,MessageBoxButtons.YesNo,MessageBoxIcon.Information);
				if ( result == DialogResult.No){Close();}

				// The working directory is captured here, the caption is taken from
				// Heart.FileNazev, and Jadro.MemNulujPole runs before the overlay controls are
				// hidden and Logo is shown.
				Heart.Dict=System.Environment.CurrentDirectory;
				this.Text=Heart.FileNazev;
				Jadro.MemNulujPole();
				Vyber.Hide();
				Pop.Hide();
				Logo.Show();
			}

			//------------------------------------------------
			private void Okno_Resize(object sender, System.EventArgs e)
			{PicBox.Refresh();}

			//------------------------------------------------
			private void WinForm_MouseWheel(object sender, 
				System.Windows.Forms.MouseEventArgs e)
			{
				// Wheel events arrive in form coordinates, so subtracting the picture box offset
				// turns them into picture-box coordinates. The offset is 0 while the box is docked
				// at (0,0).
				Screen.MysMoveX=e.X-PicBox.Left;
				Screen.MysMoveY=e.Y-PicBox.Top;
				// A positive Delta (wheel away from the user) zooms one way, and any other value,
				// including 0, zooms the other way.
				if(e.Delta>0){Screen.Akce.MysZoom(true);}
				else{Screen.Akce.MysZoom(false);}
				PicBox.Refresh();
			}//-----------------

			//------------------------------------------------
			private void PicBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
			{
				// Screen is given the Graphics of this paint pass and the current box size and
				// position before ScreenStart, so drawing always uses the size after any resize.
				Screen.Gr=e.Graphics;
				Screen.ObrazHeight=PicBox.Height;
				Screen.ObrazWidth=PicBox.Width;
				Screen.ObrazLeft=PicBox.Left;
				Screen.ObrazTop=PicBox.Top;
				Screen.ScreenStart();
			}

			//------------------------------------------------
			private void PicBox_MouseDown(object sender, 
				System.Windows.Forms.MouseEventArgs e)
			{
				// The press point anchors the selection. Setting VyberOkno makes later MouseMove
				// calls resize the Vyber button.
				Screen.MysDownX=e.X;
				Screen.MysDownY=e.Y;
				Screen.VyberOkno=true;
				Vyber.Show();
			}//-----------------

			//------------------------------------------------
			private void PicBox_MouseMove(object sender, 
				System.Windows.Forms.MouseEventArgs e)
			{
				// Stored before the label and selection updates below, so Screen computes them
				// from this position.
				Screen.MysMoveX=e.X;
				Screen.MysMoveY=e.Y;
				// The non-short-circuit & evaluates all three flags every time. The readout label
				// shows only when all three are set.
				if(Screen.RastrVystup&Screen.Pop&Screen.ZobrPopM)
				{	
					// Placed 16 px right of and below the cursor so the label does not sit under
					// the pointer; at (100,50) it goes to (116,66).
					Pop.Left=e.X+16;
					Pop.Top=e.Y+16;
					Pop.Show();
					Pop.Text=Screen.PopS;
				}
				else{Pop.Hide();}

				// Screen.Akce.MysSelect computes the rectangle from the stored press point and the
				// current move point. The button then copies that rectangle and its text.
				if(Screen.VyberOkno)
				{
					Screen.Akce.MysSelect();
					Vyber.Top=Screen.VyberTop;
					Vyber.Left=Screen.VyberLeft;
					Vyber.Width=Screen.VyberWidth;
					Vyber.Height=Screen.VyberHeight;
					Vyber.Text=Screen.VyberText;
				}

				// Panel n shows RastrDotaz(n) for n = 0..5, so the query index must match the
				// panel order. Panels 2 to 6 get a leading space as padding.
				statusBarPanel1.Text=Screen.Akce.RastrDotaz(0);
				statusBarPanel2.Text=" "+Screen.Akce.RastrDotaz(1);
				statusBarPanel3.Text=" "+Screen.Akce.RastrDotaz(2);
				statusBarPanel4.Text=" "+Screen.Akce.RastrDotaz(3);
				statusBarPanel5.Text=" "+Screen.Akce.RastrDotaz(4);
				statusBarPanel6.Text=" "+Screen.Akce.RastrDotaz(5);
			}//-----------------

		}//-------------------Okno

	}//Duben2008
}//namespace
