/*
 * Handles the main form's mouse, timer and menu events and provides the static helpers behind
 * them: cell counting, two-digit hex conversion, reading and writing project files, and exporting
 * the grid or the screen as a bitmap. The grid data lives in Jadro's 256×256 arrays, where a zero
 * means an empty cell, and the view state lives in Screen's flags. Nearly every handler changes
 * some of that state, keeps the menu checks and enabled states in step with it, and ends with
 * PicBox.Refresh() so the drawing reflects the change. A project file starts with a three-digit
 * grid-size line, followed by one line per non-zero cell. Each cell line starts with a
 * two-hex-digit row and column and uses its separator character to mark a material, boundary
 * condition, source or temperature.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections;


namespace CalA
    {
    public partial class Duben2008
        {

        public partial class Okno : Form
            {
            /// <summary>
            /// Finishes a mouse gesture on the drawing area. The release point is written to Screen
            /// and the selection state is ended before Screen.Akce.MysClick runs, so the
            /// coordinates are already in Screen when it is called. MysClick receives true only for
            /// the left button; every other button passes false.
            /// </summary>
            private void PicBox_MouseUp(object sender, MouseEventArgs e)
                {
                //Pro Selekci
                Screen.MysUpX = e.X;
                Screen.MysUpY = e.Y;
                Vyber.Hide();
                //konec selekci - pokud ta probehla
                Screen.VyberOkno = false;

                if (e.Button == System.Windows.Forms.MouseButtons.Left) { Screen.Akce.MysClick(true); }
                else { Screen.Akce.MysClick(false); }

                // Redraws the picture box so that the hidden selection frame and the effect of the
                // click both appear.
                PicBox.Refresh();
                }

            /// <summary>
            /// A double click hands the return of the drawing to its starting point to
            /// Screen.Akce.PocatekMove() and then redraws.
            /// </summary>
            private void PicBox_DoubleClick(object sender, EventArgs e)
                //Double Click = Vrat se zpet na zacatek kresleni (0,0)
                {
                Screen.Akce.PocatekMove();
                PicBox.Refresh();
                }

            /// <summary>
            /// Polls until Heart.RePaint becomes true, then acts once. Clearing the flag and
            /// disabling the timer stop it from firing again. The form is maximized before the tool
            /// panel's start position is taken from this.Width, so the panel is placed 350 px from
            /// the maximized right edge at y = 50. The panel is opened only if it is not already
            /// showing.
            /// </summary>
            private void timer1_Tick(object sender, EventArgs e)
                {
                if (Heart.RePaint == true)
                    {
                    Heart.RePaint = false;
                    timer1.Enabled = false;
                    this.WindowState = FormWindowState.Maximized;
                    Tool.NastavStartPozX = (this.Width - 350);
                    Tool.NastavStartPozY = 50;
                    if (Tool.ToolPanel == false) { Tool.ToolStart(); }
                    this.Activate();
                    }
                }

            /// <summary>
            /// Works as a one-shot partner to the data dialogs. Each opener clears Heart.ReDraw and
            /// enables this timer. Once the flag turns true, the timer turns itself off, focuses
            /// the form and the picture box, and redraws. Clearing the flag first means a value
            /// left over from an earlier dialog cannot trigger an immediate redraw.
            /// </summary>
            private void timer2_Tick(object sender, EventArgs e)
                {
                if (Heart.ReDraw == true)
                    {
                    Heart.ReDraw = false;
                    timer2.Enabled = false;
                    this.Activate();
                    this.ActiveControl = PicBox;
                    PicBox.Refresh();
                    }
                }

            //--------------------------------------------------------------------------------------
            //--- FILE + Main Menu -------------------------------------------------------> start

            private void MainNew_Click(object sender, EventArgs e)
                {
                // Clears all Jadro arrays and resets the file name to "Projekt", the name
                // ProjektSave treats as "never saved". The window title then shows that name.
                Heart.ProjektNovy();
                this.Text = Heart.FileNazev;
                // Zneplatneni predchozi krokove analyzy
                Screen.Grafika.VysledkyDestroy();
                // Any earlier results are dropped, so both result flags go false and the form
                // returns to input mode: the field view is disabled and the editing menus are
                // enabled.
                Screen.RastrVystup = false;
                Screen.RastrPoVystupu = false;
                // Zneprostupeni Menu POLE pri NEW
                MainPole.Enabled = false;
                MainPole.Checked = false;
                MainZadani.Checked = true;
                // Zprostupeni OKRAJ. PODMINEK a ZDROJU
                MainZdro.Enabled = true;
                MainMat.Enabled = true;
                MainOkrPo.Enabled = true;
                // Refresh
                PicBox.BackColor = Color.White;
                PicBox.Refresh();
                }

            private void MainOpen_Click(object sender, EventArgs e)
                {
                // DataOpen can set Screen.RastrPoVystupu when the file holds temperature lines.
                // Only then are the field view and the colour menu enabled.
                Heart.ProjektOpen();
                this.Text = Heart.FileNazev;
                // Zprostupeni Menu POLE a STAV PO
                if (Screen.RastrPoVystupu == true) { MainPole.Enabled = true; }
                if (Screen.RastrPoVystupu == true) { MainColor.Enabled = true; }
                // zarovnani obrazu vykresleni do rohu
                int I = 0;
                int J = 0;

                for (int i = 0; i < 254; i++)
                    {
                    for (int j = 0; j < 254; j++)
                        {
                        if (Jadro.PoleMater[i, j] != 0 && J==0) { I = i; J = j; }
                        }
                    }
                // Shifts the drawing origin so that the found cell sits three cells in from the
                // corner. For example, J = 10 with RastrRozmX = 20 gives RastrPocaX = -20 × 7 =
                // -140. An empty grid gives +3 cells of offset.
                Screen.RastrPocaX = -Screen.RastrRozmX * (J - 3);
                Screen.RastrPocaY = -Screen.RastrRozmY * (I - 3);

                // Refresh Obrazovky
                PicBox.Refresh();
                }

            /// <summary>
            /// Saves to the current file name, or asks for one if the project still carries the
            /// default name, and then redraws.
            /// </summary>
            private void MainSave_Click(object sender, EventArgs e)
                {
                Heart.ProjektSave();
                PicBox.Refresh();
                }

            private void MainSaveAs_Click(object sender, EventArgs e)
                {
                // Save As can change the file name, so the title is refreshed afterwards.
                Heart.ProjektSaveAs();
                this.Text = Heart.FileNazev;
                PicBox.Refresh();
                }

            private void MainRas_Click(object sender, EventArgs e)
                //Export rastru do *.bmp
                {
                // Bitmap export of the grid is started through the DotazOkno dialog. Its RozmRastr
                // value later sets the cell size in PicSave.
                DotazOkno.Start();
                }

            private void MainObraz_Click(object sender, EventArgs e)
                {
                Heart.ProjektPrint();
                }

            private void MainKonec_Click(object sender, EventArgs e)
                {
                this.Close();
                }

            //--------------------------------------------------------------------------------------
            //--- FILE + ANALYZA ---------------------------------------------------------> start

            private void MainPocBun_Click(object sender, EventArgs e)
                {
                // The analysis items each show a message box built from counts of non-zero cells
                // in the Jadro arrays, or from Screen's min/max values.
                Heart.PocetBunek();
                }

            private void MainOpo_Click(object sender, EventArgs e)
                {
                Heart.PocetOpo();
                }

            private void MainZdroju_Click(object sender, EventArgs e)
                {
                Heart.PocetZdroju();
                }

            private void MainNej_Click(object sender, EventArgs e)
                {
                Heart.NejTep();
                }

            private void MainTeT_Click(object sender, EventArgs e)
                {
                // Heart.SumTepTok computes first, then page 3 of OknoZmen is shown. The page
                // numbers 0 to 4 used in this file each pick a different view of that window.
                Heart.SumTepTok();
                OknoZmen.Show(3);
                }

            private void MainSolver_Click(object sender, EventArgs e)
                {
                // The solver may run only when fewer than 256 cells are occupied or a file named
                // by Firma exists. Otherwise the else branch shows the cell limit with the current
                // count.
                if (Heart.SumaBunek() < 256 || File.Exists(Firma))
                    {
                    // Integer division happens before the conversion to float, so C counts whole
                    // thousands of cells. For example, 2500 cells gives 2, and the prompt shows "2
                    // min".
                    float C = Heart.SumaBunek() / 1000;
                    string Cas = String.Format("{0:F0}", C);

                    // The input is checked in order: no occupied cells, then no boundary
                    // conditions. Each failing check stops with an error box before the user is
                    // asked to confirm.
                    if (Heart.SumaBunek() == 0) //provedena kontrola na zadani
                        {
                        MessageBox.Show("Není zadána konstrukce.", CalA.Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    else
                        {
                        if (Heart.SumaPodm() == 0) //provedena kontrola na zadani
                            {
                            MessageBox.Show("Nejsou zadány okrajové podmínky.", CalA.Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        else
                            {
                            DialogResult DR;
                            DR = MessageBox.Show("Chcete spustit výpočet zadané konstrukce? \nPředpokládaná doba výpočtu " + Cas + " min.", CalA.Duben2008.Firma,
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                            if (DR == DialogResult.Yes)
                                {
                                // After the user confirms, Jadro.Setup() runs the calculation. The
                                // background then follows ZobrCB (white when true, black
                                // otherwise), and the menus switch to field mode: the field view
                                // is checked and material, boundary and source editing are
                                // disabled.
                                Jadro.Setup();
                                // Zneplatneni kresleni pro novy krok analyzy
                                // Zneprostupeni Menu STYL
                                if (Screen.ZobrCB == true) { PicBox.BackColor = Color.White; }
                                else { PicBox.BackColor = Color.Black; }
                                MainMat.Enabled = false;
                                MainZadani.Checked = false;
                                MainPole.Enabled = true;
                                MainOkrPo.Enabled = false;
                                MainPole.Checked = true;
                                MainZdro.Enabled = false;
                                }
                            // Zprostupeni Menu STYL
                            if (Screen.RastrPoVystupu == true) { MainColor.Enabled = true; }
                            }
                        }
                    }
                else
                    {
                    MessageBox.Show("Tato verze programu " + CalA.Duben2008.Firma + "\nje omezena pouze na 256 buněk.\n\nAktuální počet buněk je "
                                    + Heart.SumaBunek() + ".", CalA.Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                PicBox.Refresh();
                }

            private void MainView_Click(object sender, EventArgs e)
                // Okno kreslitelnych oblasti teplot - barevne kresleni
                {
                // Clearing ReDraw and enabling timer2 before the window opens makes the picture
                // box redraw once the window signals completion through Heart.ReDraw.
                Heart.ReDraw = false; //Zneplatneni Redraw Timeru
                timer2.Enabled = true;
                OknoZmen.Show(4);
                }

            //--------------------------------------------------------------------------------------
            //--- FILE + SETTING----------------------------------------------------------> start

            private void MainKrokAno_Click(object sender, EventArgs e)
                {
                // Jadro.Krok is set from two menu items that act like radio buttons: each handler
                // checks itself and unchecks the other.
                Jadro.Krok = true;
                MainKrokNe.Checked = false;
                MainKrokAno.Checked = true;
                }

            private void MainKrokNe_Click(object sender, EventArgs e)
                {
                Jadro.Krok = false;
                MainKrokNe.Checked = true;
                MainKrokAno.Checked = false;
                }

            private void MainMiry_Click(object sender, EventArgs e)
                {
                RastRozm.Start();
                }

            private void MainColor_Click(object sender, EventArgs e)
                {
                // Opens the temperature-scale dialog with the same ReDraw/timer2 handshake. Both
                // result flags are then set true and the form switches to the field view, with the
                // background chosen by ZobrCB.
                Heart.ReDraw = false; //Zneplatneni Redraw Timeru
                timer2.Enabled = true;
                TepOkno.Start();
                Screen.RastrVystup = true;
                Screen.RastrPoVystupu = true;
                if (Screen.ZobrCB == true) { PicBox.BackColor = Color.White; }
                else { PicBox.BackColor = Color.Black; }
                // Zprostupeni Menu POLE
                MainZadani.Checked = false;
                MainPole.Enabled = true;
                MainPole.Checked = true;
                PicBox.Refresh();
                }

            private void MainLin_Click(object sender, EventArgs e)
                {
                // Toggles Screen.Ali and the menu check together. Ali also makes PocetBunek report
                // the interpolated cell count.
                if (Screen.Ali == true)
                    {
                    MainLin.Checked = false;
                    Screen.Ali = false;
                    }
                else
                    {
                    MainLin.Checked = true;
                    Screen.Ali = true;
                    }
                PicBox.Refresh();
                }

            //--------------------------------------------------------------------------------------
            //--- DATA - > start

            private void MainMat_Click(object sender, EventArgs e)
                {
                // The three data editors open pages 0, 1 and 2 of OknoZmen. Each arms timer2
                // first, so the grid redraws when the editor signals through Heart.ReDraw.
                Heart.ReDraw = false; //Zneplatneni Redraw Timeru
                timer2.Enabled = true;
                OknoZmen.Show(0);
                }

            private void MainOkrPo_Click(object sender, EventArgs e)
                {
                Heart.ReDraw = false; //Zneplatneni Redraw Timeru
                timer2.Enabled = true;
                OknoZmen.Show(1);
                }

            private void MainZdro_Click(object sender, EventArgs e)
                {
                Heart.ReDraw = false; //Zneplatneni Redraw Timeru
                timer2.Enabled = true;
                OknoZmen.Show(2);
                }
            //--------------------------------------------------------------------------------------
            //--- KRESLENI --- - > start

            private void MainOkP_Click(object sender, EventArgs e)
                {
                // The display toggles flip a Screen flag and the matching menu check together,
                // then redraw. Most of them decide from the Screen flag, but MainTok and MainPopM
                // decide from the menu check. Both ways only stay correct while check and flag
                // agree.
                if (Screen.ZobrOkrPo == true)
                    {
                    MainOkP.Checked = false;
                    Screen.ZobrOkrPo = false;
                    }
                else
                    {
                    MainOkP.Checked = true;
                    Screen.ZobrOkrPo = true;
                    }
                PicBox.Refresh();
                }

            private void MainZdr_Click(object sender, EventArgs e)
                {
                if (Screen.ZobrZdroj == true)
                    {
                    MainZdr.Checked = false;
                    Screen.ZobrZdroj = false;
                    }
                else
                    {
                    MainZdr.Checked = true;
                    Screen.ZobrZdroj = true;
                    }
                PicBox.Refresh();
                }

            private void MainRastr_Click(object sender, EventArgs e)
                {
                if (Screen.RastrDraw == true)
                    {
                    MainRastr.Checked = false;
                    Screen.RastrDraw = false;
                    }
                else
                    {
                    MainRastr.Checked = true;
                    Screen.RastrDraw = true;
                    }
                PicBox.Refresh();
                }

            private void MainStB_Click(object sender, EventArgs e)
                {
                if (Screen.ZobrStupB == true)
                    {
                    MainStB.Checked = false;
                    Screen.ZobrStupB = false;
                    }
                else
                    {
                    MainStB.Checked = true;
                    Screen.ZobrStupB = true;
                    }
                PicBox.Refresh();
                }

            private void MainTok_Click(object sender, EventArgs e)
                {
                // Decides from the menu's own check state rather than from Screen.Tok.
                if (MainTok.Checked == true)
                    {
                    MainTok.Checked = false;
                    Screen.Tok = false;
                    }
                else
                    {
                    MainTok.Checked = true;
                    Screen.Tok = true;
                    }
                PicBox.Refresh();
                }

            private void MainPopM_Click(object sender, EventArgs e)
                {
                if (MainPopM.Checked == true)
                    {
                    MainPopM.Checked = false;
                    Screen.ZobrPopM = false;
                    }
                else
                    {
                    MainPopM.Checked = true;
                    Screen.ZobrPopM = true;
                    }
                PicBox.Refresh();
                }

            private void MainCB_Click(object sender, EventArgs e)
                //Color/Black scheme
                {
                // Works only while results are displayed. A checked MainCB means ZobrCB is false
                // and the background is black; an unchecked one means ZobrCB is true and the
                // background is white. VysledkyCreate is called again after every switch.
                if (Screen.RastrVystup == true)
                    {
                    if (MainCB.Checked == true)
                        {
                        MainCB.Checked = false;
                        Screen.ZobrCB = true;
                        PicBox.BackColor = Color.White;
                        Screen.Grafika.VysledkyCreate();
                        }
                    else
                        {
                        MainCB.Checked = true;
                        Screen.ZobrCB = false;
                        PicBox.BackColor = Color.Black;
                        Screen.Grafika.VysledkyCreate();
                        }
                    }
                PicBox.Refresh();
                }

            private void MainZadani_Click(object sender, EventArgs e)
                {
                // Input mode: result graphics are destroyed and RastrVystup cleared, the
                // background turns white, and material, boundary and source editing are enabled
                // again. MainZadani and MainPole are kept as an exclusive pair.
                Screen.Grafika.VysledkyDestroy();
                Screen.RastrVystup = false;
                PicBox.BackColor = Color.White;
                PicBox.Refresh();
                MainZadani.Checked = true;
                MainPole.Checked = false;
                // Zprostupeni Material a OkrP a ZDROJE
                MainMat.Enabled = true;
                MainOkrPo.Enabled = true;
                MainZdro.Enabled = true;
                }

            private void MainPole_Click(object sender, EventArgs e)
                {
                // Field mode is the reverse of MainZadani_Click: result graphics are rebuilt, the
                // background follows ZobrCB, and the editing menus are disabled while results are
                // shown.
                Screen.Grafika.VysledkyCreate();
                Screen.RastrVystup = true;
                if (Screen.ZobrCB == true) { PicBox.BackColor = Color.White; }
                else { PicBox.BackColor = Color.Black; }
                PicBox.Refresh();
                MainZadani.Checked = false;
                MainPole.Checked = true;
                // Zneprostupeni Material a OkrP a ZDROJE
                MainMat.Enabled = false;
                MainOkrPo.Enabled = false;
                MainZdro.Enabled = false;
                }

            private void MainLPan_Click(object sender, EventArgs e)
                {
                // Opens the tool panel only when Tool.ToolPanel reports it closed, so a second
                // panel is never started from here.
                if (Tool.ToolPanel == false) { Tool.ToolStart(); }
                }

            //--------------------------------------------------------------------------------------
            //--- AB Menu ----------------------------------------------------------------> start

            private void MainCalA_Click(object sender, EventArgs e)
                {
                // Shows an information box whose caption and text use the program name from Firma.
                MessageBox.Show("Program " + CalA.Duben2008.Firma + " rok 2008.\n\nPetr Dvořák, email: dvorak.p@skola.example" +
                                 "\nKarel Horák, email: horak.k@skola.example", CalA.Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


            } //class - Okno.

        public partial class Heart
            {
            public static string Dict;

            /// <summary>
            /// Turns a byte into exactly two uppercase hex characters. Values above 15 take their
            /// high digit from B / 16 and their low digit from the remainder; values up to 15 get a
            /// leading "0". For example, 200 gives 12 ("C") and 8, so the result is "C8", and 5
            /// gives "05".
            /// </summary>
            public static string ByteToHex(byte B)
                {
                byte H1 = 0;
                string HEX = "--";
                char[] hexa = new char[] { 'A', 'B', 'C', 'D', 'E', 'F' };

                if (B > 15)
                    {
                    H1 = (byte)(B / 16);
                    if (H1 < 10) { HEX = Convert.ToString(H1); }
                    else { HEX = hexa[H1 - 10].ToString(); }
                    H1 = (byte)(B - (16 * H1));
                    }
                else { H1 = B; HEX = "0"; }
                if (H1 < 10) { HEX = HEX + Convert.ToString(H1); }
                else { HEX = HEX + hexa[H1 - 10]; }
                return HEX;
                }

            /// <summary>
            /// Reverses ByteToHex for a two-character string. H.Remove(0, 1) leaves the second
            /// character, the low digit; H.Remove(1, 1) leaves the first, the high digit. For
            /// example, "C8" gives 8 and then 12 × 16 + 8 = 200. A character missing from the
            /// uppercase table adds nothing, and a string that is not two characters long makes
            /// Convert.ToChar throw.
            /// </summary>
            public static byte HexToByte(string H)
                {
                char C;
                byte B = 0;
                char[] hexa = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

                C = Convert.ToChar(H.Remove(0, 1));
                for (byte i = 0; i < 16; i++) { if (C == hexa[i]) { B = i; } }
                C = Convert.ToChar(H.Remove(1, 1));
                for (byte i = 0; i < 16; i++) { if (C == hexa[i]) { B = (byte)((i * 16) + B); } }
                return B;
                }

            //--------------------------------------------------------------------------------------

            public static void LoadAllFromMater()
                //Nacteni parametru Materialu pro cele pole, dle stavu Jadra
                {
                // Every occupied cell gets its name, colour and conductivity copied from the
                // material lists. A material code k reads entry k - 1, so code 1 uses the first
                // list entry; a code larger than the lists throws.
                int indx = 0;
                for (int i = 0; i < 256; i++)
                    {
                    for (int j = 0; j < 256; j++)
                        {
                        if (Jadro.PoleMater[i, j] != 0)
                            {
                            indx = Jadro.PoleMater[i, j] - 1;
                            Jadro.PoleNazvu[i, j] = MatName[indx].ToString();
                            // Colours and conductivities are held as objects in the lists and are
                            // converted back through their string form with the current culture.
                            Jadro.PoleBarev[i, j] = int.Parse(MatColo[indx].ToString());
                            Jadro.PoleLambd[i, j] = float.Parse(MatLamb[indx].ToString());
                            }
                        }
                    }
                }

            /// <summary>
            /// SumaBunek, SumaPodm and SumaZdroj each count the non-zero entries of one 256×256
            /// array. A boundary condition or source whose value is exactly 0 therefore counts as
            /// absent, which matches what DataSave writes.
            /// </summary>
            public static int SumaBunek()
                //vrati celkovy pocet zadanych buneek
                {
                int poc = 0;
                for (int i = 0; i < 256; i++)
                    {
                    for (int j = 0; j < 256; j++)
                        {
                        if (Jadro.PoleMater[i, j] != 0) { poc = poc + 1; }
                        }
                    }
                return poc;
                }

            public static int SumaPodm()
                //vrati celkovy pocet zadanych okrajovych pomodinek
                {
                int poc = 0;
                for (int i = 0; i < 256; i++)
                    {
                    for (int j = 0; j < 256; j++)
                        {
                        if (Jadro.PoleOkrTe[i, j] != 0f) { poc = poc + 1; }
                        }
                    }
                return poc;
                }

            public static int SumaZdroj()
                //vrati celkovy pocet zadanych zdroju
                {
                int poc = 0;
                for (int i = 0; i < 256; i++)
                    {
                    for (int j = 0; j < 256; j++)
                        {
                        if (Jadro.PoleZdroj[i, j] != 0f) { poc = poc + 1; }
                        }
                    }
                return poc;
                }

            //---------------------------------------------------------------
            //--- ANALYZA ---
            //---------------------------------------------------------------

            public static void PocetBunek()
                {
                string text;
                if (Screen.Ali == false)
                    {
                    // 64516 is 254 × 254. With Screen.Ali on, the interpolated total is the cell
                    // count times 81, so 10 cells report 810.
                    text = "Počet obsazených buněk je " + SumaBunek() + " z celkového počtu 64516.";
                    MessageBox.Show(text, CalA.Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                else
                    {
                    text = "Počet obsazených buněk je " + SumaBunek() + " z celkového počtu 64516." +
                           "\nLineárně interpolovaná síť má " + SumaBunek() * 81 + " buněk.";
                    MessageBox.Show(text, CalA.Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            public static void PocetOpo()
                {
                string text = "Počet okrajových podmínek je " + SumaPodm() + ".";
                MessageBox.Show(text, CalA.Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            public static void PocetZdroju()
                {
                string text = "Počet vnitřních zdrojů je " + SumaZdroj() + ".";
                MessageBox.Show(text, CalA.Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            public static void NejTep()
                {
                // Both temperatures are read from Screen and shown with three decimals.
                string text1 = "Nejnižší vypočtená teplota v konstrukci je Tmin = " + string.Format("{0:F3}", Screen.NejMin) + "°C,\n";
                string text2 = "nejvyšší vypočtená teplota v konstrukci je Tmax = " + string.Format("{0:F3}", Screen.NejMax) + "°C";

                MessageBox.Show(text1 + text2, CalA.Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            //---------------------------------------------------------------
            //--- SOUBORY ---
            //---------------------------------------------------------------
            //--- Hlavni Data ---

            private static void DataSave(string FileName)
                {
                // The file name is recorded first, so ProjektSave later writes to the same file.
                FileNazev = FileName;

                System.String S; //pomocna promenna pro pomocneho Stringa
                ArrayList Out = new ArrayList();

                //Vypocteni a prirazeni kodu rozmeru rastru
                int rozmx = Convert.ToInt16(Tool.SelRozmX);
                if (rozmx > 9) { rozmx = 0; }
                int rozmy = Convert.ToInt16(Tool.SelRozmY);
                if (rozmy > 9) { rozmy = 0; }
                int miry = Tool.NastavMiru;
                S = rozmx.ToString() + rozmy.ToString() + miry;
                Out.Add(S);

                //Ukladani Materialu
                byte I, J;
                int k;
                // Each occupied cell becomes "RR:CC:k", with hex row and column and the decimal
                // material code. Cells with code 0 are not written and read back as empty.
                for (int i = 0; i < 256; i++)
                    {
                    for (int j = 0; j < 256; j++)
                        {
                        if (Jadro.PoleMater[i, j] != 0)
                            {
                            I = Convert.ToByte(i);
                            J = Convert.ToByte(j);
                            k = Jadro.PoleMater[i, j];
                            S = Heart.ByteToHex(I) + ":" + Heart.ByteToHex(J) + ":" + k;
                            Out.Add(S);
                            }
                        }
                    }

                //Ukladani OkrPodmines
                float T, A;
                // Boundary conditions are written as "RR:CC=T/A", with temperature and coefficient
                // formatted in the current culture, which is the form float.Parse reads back in
                // DataOpen. Only cells with a non-zero temperature are kept, so a coefficient on a
                // 0 °C cell is dropped.
                for (int i = 0; i < 256; i++)
                    {
                    for (int j = 0; j < 256; j++)
                        {
                        if (Jadro.PoleOkrTe[i, j] != 0f)
                            {
                            I = Convert.ToByte(i);
                            J = Convert.ToByte(j);
                            T = Jadro.PoleOkrTe[i, j];
                            A = Jadro.PoleOkrAl[i, j];
                            S = Heart.ByteToHex(I) + ":" + Heart.ByteToHex(J) + "=" + T + "/" + A;
                            Out.Add(S);
                            }
                        }
                    }

                //Ukladani Zdroju
                for (int i = 0; i < 256; i++)
                    {
                    for (int j = 0; j < 256; j++)
                        {
                        if (Jadro.PoleZdroj[i, j] != 0f)
                            {
                            I = Convert.ToByte(i);
                            J = Convert.ToByte(j);
                            T = Jadro.PoleZdroj[i, j];
                            S = Heart.ByteToHex(I) + ":" + Heart.ByteToHex(J) + "!" + T;
                            Out.Add(S);
                            }
                        }
                    }

                //Ukladani Teploty - predpoklad, ze muze zapsat ve stejnem souboru, protoze se zadani znenadani nemeni
                for (int i = 0; i < 256; i++)
                    {
                    for (int j = 0; j < 256; j++)
                        {
                        if (Jadro.PoleTeplo[i, j] != 0f)
                            {
                            I = Convert.ToByte(i);
                            J = Convert.ToByte(j);
                            T = Jadro.PoleTeplo[i, j];
                            S = Heart.ByteToHex(I) + ":" + Heart.ByteToHex(J) + "|" + T;
                            Out.Add(S);
                            }
                        }
                    }

                // The whole list is built in memory before the file is opened. The finally block
                // closes the writer even if a WriteLine throws.
                StreamWriter outputFile = new StreamWriter(FileName);
                try
                    {
                    for (int i = 0; i < Out.Count; i++)
                        {
                        outputFile.WriteLine(Out[i].ToString());
                        }
                    }
                finally { outputFile.Close(); }
                }

            private static void DataOpen(string FileName)
                {
                // All arrays are cleared before reading, because the file holds only non-zero
                // cells and every cell it omits must be zero.
                Jadro.MemNulujPole();
                FileNazev = FileName;
                ArrayList Out = new ArrayList();
                String S, A;
                byte I, J;
                int k, i;

                using (StreamReader MyFile = new StreamReader(FileName))
                    {
                    while ((S = MyFile.ReadLine()) != null) { Out.Add(S); }
                    }

                for (int g = 0; g < Out.Count; g++)
                    {
                    S = Out[g].ToString();
                    // A three-character first line is the grid-size code. Its characters are X, Y
                    // and the measure, and 0 stands for 10 in both sizes. For example, "052" sets
                    // 10, 5 and 2. Any other first line is treated as a cell line after the
                    // warning.
                    if (g == 0 && S.Length == 3) //nacteni kodu rozmeru rastru
                        {
                        int rozmx = Convert.ToInt16(S.Remove(1, 2));
                        if (rozmx == 0) { rozmx = 10; }
                        string m = S.Remove(0, 1);
                        int rozmy = Convert.ToInt16(m.Remove(1, 1));
                        if (rozmy == 0) { rozmy = 10; }
                        m = S.Remove(0, 2);
                        Tool.SelRozmX = rozmx;
                        Tool.SelRozmY = rozmy;
                        Tool.NastavMiru = Convert.ToByte(m);
                        }
                    else
                        {
                        if (g == 0) { MessageBox.Show("Starý formát souboru !!\nNastavte rozměry rastru.", "Upozornění", MessageBoxButtons.OK, MessageBoxIcon.Warning); }

                        // The two hex digits at positions 0–1 give the row, positions 3–4 give the
                        // column, and A starts at the separator in position 5.
                        A = S.Remove(2, S.Length - 2);
                        I = HexToByte(A);
                        A = S.Remove(0, 3);
                        J = HexToByte(A.Remove(2, A.Length - 2));
                        A = S.Remove(0, 5);

                        if (A.Remove(1, A.Length - 1) == "=") //nacteni OkrPodminek
                            {
                            // For "RR:CC=T/A", the text after the '/' is the coefficient and the
                            // text between position 6 and the '/' is the temperature.
                            i = S.IndexOf('/');
                            A = S.Remove(0, i + 1);
                            Jadro.PoleOkrAl[I, J] = float.Parse(A);
                            A = S.Remove(0, 6);
                            i = A.IndexOf('/');
                            string T = A.Remove(i, A.Length - i);
                            Jadro.PoleOkrTe[I, J] = float.Parse(T);
                            }
                        else
                            {
                            if (A.Remove(1, A.Length - 1) == "!") //nacteni Zdroju
                                {
                                A = S.Remove(0, 6);
                                Jadro.PoleZdroj[I, J] = float.Parse(A);
                                }
                            else
                                {
                                // A temperature line marks the project as holding results, and
                                // MainOpen_Click reads that flag to enable the field menus.
                                if (A.Remove(1, A.Length - 1) == "|") //nacteni Teploty
                                    {
                                    A = S.Remove(0, 6);
                                    Jadro.PoleTeplo[I, J] = float.Parse(A);
                                    Screen.RastrPoVystupu = true;
                                    }
                                else //nacteni Materialu
                                    {
                                    // Any other separator, in practice the ':' of a material line,
                                    // is read as an integer material code from position 6 on.
                                    A = S.Remove(0, 6);
                                    k = int.Parse(A);
                                    Jadro.PoleMater[I, J] = k;
                                    }
                                }
                            }
                        }
                    }
                // Cell names, colours and conductivities can only be filled once every material
                // code is loaded. The Screen.StartAli and Screen.Grafika.TepMinMax calls follow
                // that fill.
                LoadAllFromMater();
                Screen.StartAli();
                Screen.Grafika.TepMinMax();
                }

            public static void ProjektNovy()
                { FileNazev = "Projekt"; Jadro.MemNulujPole(); }

            public static void ProjektOpen()
                {
                OpenFileDialog DatFile = new OpenFileDialog();
                DatFile.Filter = "Projekty|*.dat|Všechny soubory|*.*";
                DatFile.Title = "Otevřít projekt...";
                if (DatFile.ShowDialog() == DialogResult.OK) { DataOpen(DatFile.FileName); }
                }

            public static void ProjektSave()
                {
                // "Projekt" serves as the marker of an unsaved project, so saving falls back to
                // Save As until a real name exists.
                if (FileNazev != "Projekt") { DataSave(FileNazev); }
                else { ProjektSaveAs(); }
                }

            //--------------------------------------------------------------------------------------

            public static void PicSave(string FileName)
                {
                // The image covers 254 × 254 cells of RozmRastr pixels each. In result mode, D
                // adds a 100 px strip on the left for the legend and shifts every cell right by
                // that amount.
                int X = 254 * DotazOkno.RozmRastr;
                int Y = 254 * DotazOkno.RozmRastr;
                int D = 0;

                if (Screen.RastrVystup == true) { D = 100; } //Posun obrazu pro vykreslne kolonky

                Bitmap Fig = new Bitmap(X + D, Y);
                Graphics Gr = Graphics.FromImage(Fig);

                Color BorCo;
                // The background is black in result mode and white otherwise.
                if (Screen.RastrVystup == true) { BorCo = Color.Black; }
                else { BorCo = Color.White; }

                Brush BorTy = new SolidBrush(BorCo);
                Point BorG = new Point(0, 0);
                Size BorV = new Size(X + D, Y);
                Rectangle B = new Rectangle(BorG, BorV);
                Gr.FillRectangle(BorTy, B); //dany barevny rectangle

                for (int i = 0; i < 256; i++)
                    {
                    for (int j = 0; j < 256; j++)
                        {
                        if (Jadro.PoleBarev[i, j] != 0)
                            {
                            // PoleBarev holds the negated ARGB value, so it is negated back. The
                            // brush is disposed and replaced for every cell.
                            BorCo = Color.FromArgb(-Jadro.PoleBarev[i, j]);
                            BorTy.Dispose();
                            BorTy = new SolidBrush(BorCo);

                            // Row i and column j land at ((j - 1) × R + D, (i - 1) × R). Index 1
                            // is therefore at the left and top edge, and index 0 falls outside the
                            // bitmap.
                            BorG = new Point((j - 1) * DotazOkno.RozmRastr + D, (i - 1) * DotazOkno.RozmRastr);
                            BorV = new Size(DotazOkno.RozmRastr, DotazOkno.RozmRastr);
                            B = new Rectangle(BorG, BorV);
                            Gr.FillRectangle(BorTy, B); //dany barevny rectangle
                            }
                        }
                    }

                if (Screen.RastrVystup == true)
                    {
                    //Vykresleni barevnych kolonecek
                    int S1 = 0; //Sloupec 1
                    int R1 = 0; //Radek 1
                    float Max = TepOkno.TepMax; //max a min pro temp stupnici
                    float Min = TepOkno.TepMin;
                    // The two 273.15 terms cancel, so dV is a tenth of the range and the legend
                    // has 11 steps from Max down to Min. For example, Max = 20 and Min = 0 give dV
                    // = 2 and labels 20, 18, …, 0.
                    double dV = ((Max + 273.15f) - (Min + 273.15)) / 10;
                    double TeplotaPom;
                    String TeplotaStr;
                    Font NadpisKolonecek = new System.Drawing.Font("Times New Roman", 8);
                    Brush BarvaPismaKolonecek = new SolidBrush(Color.White);

                    for (int v = 0; v < 11; v++)
                        {
                        // Each label is rounded to one decimal and then printed with 1, 2 or 3
                        // decimals depending on whether its magnitude reaches 100, 10, or neither.
                        // For example, 20 is shown with F2 and 4 with F3.
                        TeplotaPom = (float)(Math.Round((Max - (dV * v)) * 10) / 10);
                        if (TeplotaPom >= 100.0 || TeplotaPom <= -100.0) //formatovani cisla
                            { TeplotaStr = String.Format("{0:F1}", TeplotaPom); }
                        else
                            {
                            if (TeplotaPom >= 10.0 || TeplotaPom <= -10.0)
                                { TeplotaStr = String.Format("{0:F2}", TeplotaPom); }
                            else { TeplotaStr = String.Format("{0:F3}", TeplotaPom); }
                            }
                        // When Screen.MinTep is below 273.15, positive labels get a leading space.
                        if (Screen.MinTep < 273.15F & TeplotaPom > 0) { TeplotaStr = " " + TeplotaStr; }
                        Color BarvaKolonecky = Color.FromArgb(Screen.Grafika.BarevnaSkala(v * 102));
                        Pen BarvaKolonecek = new Pen(BarvaKolonecky, 20);
                        Gr.DrawLine(BarvaKolonecek, S1, R1 + 10 + (v * 20), S1 + 20, R1 + 10 + (v * 20));
                        Point PismoTeploty = new Point(S1 + 25, R1 + (v * 20));
                        Gr.DrawString(TeplotaStr + "°C", NadpisKolonecek, BarvaPismaKolonecek, PismoTeploty);
                        BarvaKolonecek.Dispose();
                        }

                    NadpisKolonecek.Dispose();
                    BarvaPismaKolonecek.Dispose();
                    }
                // The bitmap is saved before the brush, graphics and bitmap are disposed.
                Fig.Save(FileName);
                BorTy.Dispose();
                Gr.Dispose();
                Fig.Dispose();
                } //metoda PicSave

            public static void ObrSave(string FileName)
                {
                // Screen.Gr is pointed at a new bitmap's Graphics and filled with the mode's
                // background before Screen.ScreenStart() draws into it. The bitmap therefore
                // receives the screen view at ObrazWidth × ObrazHeight.
                Bitmap Fig = new Bitmap(Screen.ObrazWidth, Screen.ObrazHeight);
                Screen.Gr = Graphics.FromImage(Fig);
                Color BorCo;
                if (Screen.RastrVystup == true) { BorCo = Color.Black; }
                else { BorCo = Color.White; }
                Brush BorTy = new SolidBrush(BorCo);
                Point BorG = new Point(0, 0);
                Size BorV = new Size(Screen.ObrazWidth, Screen.ObrazHeight);
                Rectangle B = new Rectangle(BorG, BorV);
                Screen.Gr.FillRectangle(BorTy, B); //dany barevny rectangle
                Screen.ScreenStart();
                Fig.Save(FileName);
                BorTy.Dispose();
                Screen.Gr.Dispose();
                Fig.Dispose();
                } // metoda ObrSave

            } // Class - Heart

        } // Public - Duben2008

    } //namespace - CalA
