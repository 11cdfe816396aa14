/*
 * Turns temperature fields into colours and paints the raster view with its colour legend.
 * Temperatures are kelvin values, and 0 marks an empty cell. TepMinMax finds their range, and the
 * two create methods map each value through BarevnaSkala into Jadro.PoleBarev or
 * Screen.PoleAliBar, while VysledkyDestroy puts material colours back. Colour cells hold a negated
 * ARGB value, so 0 means nothing to paint, and drawing negates the value again. StartGrafika
 * paints the layers in a fixed order, each over the last.
 */
namespace CalA {
	public partial class Duben2008
	{
		public partial class Screen
		{
			public partial class Grafika
			{
				/// <summary>
				/// Maps a scale position to an opaque ARGB value. In colour mode 0 gives (127,0,0),
				/// 128 (255,0,0), 383 (255,255,0), 638 white, 893 (0,0,255) and 1021 (0,0,127),
				/// while negative input or 1022 and up gives black. In greyscale the value is
				/// capped at 1020 and the grey level is 204 - value/5.
				/// </summary>
				public static int BarevnaSkala(int od0az1021)
				{
					int Barva = od0az1021;
					System.Drawing.Color BarvaFin = System.Drawing.Color.Black;
					if (Screen.ZobrCB == false) {
						if (Barva >= 0 & Barva < 129) {
							BarvaFin = System.Drawing.Color.FromArgb(127 + Barva, 0, 0);
						}
						if (Barva >= 129 & Barva < 384) {
							BarvaFin = System.Drawing.Color.FromArgb(255, Barva - 128, 0);
						}
						if (Barva >= 384 & Barva < 639) {
							BarvaFin = System.Drawing.Color.FromArgb(255, 255, Barva - 383);
						}
						if (Barva >= 639 & Barva < 894) {
							BarvaFin = System.Drawing.Color.FromArgb(255 - (Barva - 638), 255 - (Barva - 638), 255);
						}
						if (Barva >= 894 & Barva < 1022) {
							BarvaFin = System.Drawing.Color.FromArgb(0, 0, 255 - (Barva - 893));
						}
						if (Barva >= 1022) {
							BarvaFin = System.Drawing.Color.Black;
						}
					} else {
						if (Barva > 1020) {
							Barva = 1020;
						}
						int Cerna = 204 - Barva / 5;
						BarvaFin = System.Drawing.Color.FromArgb(Cerna, Cerna, Cerna);
					}
					return BarvaFin.ToArgb();
				}
				public static void BarevnaSt()
				{
					int X = Screen.ObrazWidth - 100;
					int Y = Screen.ObrazHeight - 250;
					float MaxT = TepOkno.TepMax;
					float MinT = TepOkno.TepMin;
					// The 273.15 offsets cancel, so Krok is a tenth of the °C range and the eleven
					// rows run from TepMax down to TepMin. For example, 20 to -15 gives Krok 3.5
					// and labels 20, 16.5, down to -15.
					double Krok = (MaxT + 273.15F - (MinT + 273.15)) / 10;
					string Text;
					System.Drawing.Color BarvaText;
					if (Screen.ZobrCB == false) {
						BarvaText = System.Drawing.Color.Black;
					} else {
						BarvaText = System.Drawing.Color.White;
					}
					System.Drawing.Brush BrushText = new System.Drawing.SolidBrush(BarvaText);
					System.Drawing.Point Posun = new System.Drawing.Point(X - 5, Y - 15);
					System.Drawing.Size Velikost = new System.Drawing.Size(85, 230);
					System.Drawing.Rectangle ctverec = new System.Drawing.Rectangle(Posun, Velikost);
					Screen.Gr.FillRectangle(BrushText, ctverec);
					System.Drawing.Font Pismo = new System.Drawing.Font("Times New Roman", 8);
					if (Screen.ZobrCB == false) {
						BarvaText = System.Drawing.Color.White;
					} else {
						BarvaText = System.Drawing.Color.Black;
					}
					System.Drawing.Brush BrushText2 = new System.Drawing.SolidBrush(BarvaText);
					for (int Radek = 0; Radek <= 10; Radek++) {
						double Teplota = (float)(System.Math.Round((MaxT - Krok * Radek) * 10) / 10d);
						// Larger values get fewer decimals so the labels keep about the same
						// width: 150.2 prints with one decimal, 16.5 with two and 3.5 with three.
						if (Teplota >= 100 | Teplota <= -100) {
							Text = string.Format("{0:F1}", Teplota);
						} else if (Teplota >= 10 | Teplota <= -10) {
							Text = string.Format("{0:F2}", Teplota);
						} else {
							Text = string.Format("{0:F3}", Teplota);
						}
						if (Screen.MinTep < 273.15F & Teplota > 0) {
							Text = " " + Text;
						}
						// 102 * Radek walks the scale from 0 to 1020, so row 0, the maximum, shows
						// the colour the create methods give the hottest cell.
						System.Drawing.Color barva = System.Drawing.Color.FromArgb(BarevnaSkala(102 * Radek));
						System.Drawing.Pen pero = new System.Drawing.Pen(barva, 20);
						Screen.Gr.DrawLine(pero, X, Y + Radek * 20, X + 20, Y + Radek * 20);
						pero.Dispose();
						System.Drawing.Point Souradnice1 = new System.Drawing.Point(X + 25, Y + Radek * 20 - 10);
						Screen.Gr.DrawString(Text + "°C", Pismo, BrushText2, Souradnice1);
					}
					Pismo.Dispose();
					BrushText.Dispose();
					BrushText2.Dispose();
				}
				public static void TepMinMax()
				{
					// MIN starts high and ignores zeros, which are empty cells. If every cell is
					// zero, MIN stays 999999 and MAX stays 0.
					float MIN = 999999;
					float MAX = 0;
					for (int y = 0; y < 2305; y++) {
						for (int x = 0; x < 2305; x++) {
							float Teplota = Screen.PoleAli[y,x];
							if (Teplota > MAX) {
								MAX = Teplota;
							}
							if (Teplota < MIN & Teplota != 0) {
								MIN = Teplota;
							}
						}
					}
					TepOkno.TepMax = MAX - 273.15F;
					TepOkno.TepMin = MIN - 273.15F;
					// With TepKrok at 1021, BarvaNas in the create methods becomes 1, so the full
					// 1021-step scale is used.
					TepOkno.TepKrok = 1021;
					Screen.MinTep = MIN;
					Screen.NejMin = MIN - 273.15F;
					Screen.NejMax = MAX - 273.15F;
				}
				public static void VysledkyCreate()
				{
					float Teplota = 0;
					float DolMez = TepOkno.TepMin + 273.15F;
					float HorMez = TepOkno.TepMax + 273.15F;
					float BarvaNas = 1021 / TepOkno.TepKrok;
					int NasobOd = 0;
					double Zmena = 0;
					// When the limits are equal, Zmena stays 0 and every filled cell gets the same
					// colour instead of a division by zero.
					if (HorMez - DolMez != 0) {
						Zmena = 1021 / BarvaNas / (HorMez - DolMez);
					}
					// Only cells 1 to 254 are coloured. Row and column 0 and 255 keep their
					// values, as do cells with no temperature.
					for (int y = 1; y < 255; y++) {
						for (int x = 1; x < 255; x++) {
							Teplota = Jadro.PoleTeplo[y,x] ;
							if (Teplota > 0) {
								// NasobOd rises from 0 at DolMez to 1021/BarvaNas at HorMez, and
								// the position is reversed so that hot shows red. Example with
								// BarvaNas 1 and limits 0 °C and 20 °C: Zmena is 51.05, and a cell
								// at 10 °C gives NasobOd 510, position 511 and colour
								// (255,255,128).
								NasobOd = (int)(Zmena * (Teplota - DolMez));
								Jadro.PoleBarev[y,x] = -BarevnaSkala((int)(((int)(1021 / BarvaNas) - NasobOd) * BarvaNas));
							}
						}
					}
				}
				public static void AliVysledkyCreate()
				{
					float Teplota = 0;
					float DolMez = TepOkno.TepMin + 273.15F;
					float HorMez = TepOkno.TepMax + 273.15F;
					float BarvaNas = 1021 / TepOkno.TepKrok;
					int NasobOd = 0;
					double Zmena = 0;
					if (HorMez - DolMez != 0) {
						Zmena = 1021 / BarvaNas / (HorMez - DolMez);
					}
					for (int y = 0; y < 2305; y++) {
						for (int x = 0; x < 2305; x++) {
							Teplota = Screen.PoleAli[y,x];
							if (Teplota > 0) {
								NasobOd = (int)(Zmena * (Teplota - DolMez));
								Screen.PoleAliBar[y,x] = -BarevnaSkala((int)(((int)(1021 / BarvaNas) - NasobOd) * BarvaNas));
							}
						}
					}
				}
				public static void VysledkyDestroy()
				{
					for (int y = 1; y < 255; y++) {
						for (int x = 1; x < 255; x++) {
							int Material = Jadro.PoleMater[y,x];
							// Material numbers are one-based indexes into Heart.MatColo, which
							// already holds negated ARGB text. Cells with material 0 are left as
							// they are.
							if (Material != 0) {
								Jadro.PoleBarev[y,x] = int.Parse(Heart.MatColo[Material - 1].ToString());
							}
						}
					}
				}
				public static void StartGrafika()
				{
					if (Screen.RastrDraw) {
						DrawRastr();
					}
					// Runs before DrawBunky, whose fine-grid path is taken under the same two
					// flags and reads PoleAliBar.
					if (Screen.Ali & Screen.RastrVystup) {
						Screen.StartAli();
					}
					DrawBunky();
					if (Screen.ZobrOkrPo) {
						DrawOkrPo();
					}
					if (Screen.ZobrZdroj) {
						DrawZdroj();
					}
					if (Screen.Tok & Screen.RastrPoVystupu) {
						TepTok();
					}
					DrawPocatek();
					DrawOsy();
					DrawSipky(0, Screen.ObrazHeight - 1, 0);
					DrawSipky(Screen.ObrazWidth - 1, Screen.ObrazHeight - 1, 1);
					DrawSipky(Screen.ObrazWidth - 1, Screen.ObrazHeight - 17, 2);
					DrawSipky(Screen.ObrazWidth - 1, 0, 3);
					if (Screen.RastrVystup & Screen.ZobrStupB & Screen.TokyVystup == false) {
						BarevnaSt();
					}
				}
				private static void DrawRastr()
				{
					System.Drawing.Pen pero = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
					// Clamps the stored origin so that at least one cell stays on screen. With
					// RastrRozmX 10 the origin may range from -2530, where only the last 10-px
					// column shows, up to ObrazWidth - 10. The clamped value is written back to
					// Screen.
					if (Screen.RastrPocaX < -Screen.RastrRozmX * 253) {
						Screen.RastrPocaX = -Screen.RastrRozmX * 253;
					}
					if (Screen.RastrPocaX > Screen.ObrazWidth - Screen.RastrRozmX) {
						Screen.RastrPocaX = Screen.ObrazWidth - Screen.RastrRozmX;
					}
					if (Screen.RastrPocaY < -Screen.RastrRozmY * 253) {
						Screen.RastrPocaY = -Screen.RastrRozmY * 253;
					}
					if (Screen.RastrPocaY > Screen.ObrazHeight - Screen.RastrRozmY) {
						Screen.RastrPocaY = Screen.ObrazHeight - Screen.RastrRozmY;
					}
					for (int Radek = 0; Radek < 255; Radek++) {
						Screen.Gr.DrawLine(pero, Screen.RastrPocaX, Screen.RastrPocaY + Radek * Screen.RastrRozmY, Screen.RastrPocaX + Screen.RastrRozmX * 254, Screen.RastrPocaY + Radek * Screen.RastrRozmY);
					}
					for (int Sloupec = 0; Sloupec < 255; Sloupec++) {
						Screen.Gr.DrawLine(pero, Screen.RastrPocaX + Sloupec * Screen.RastrRozmX, Screen.RastrPocaY, Screen.RastrPocaX + Sloupec * Screen.RastrRozmX, Screen.RastrPocaY + Screen.RastrRozmY * 254);
					}
					pero.Dispose();
				}
				private static void DrawBunky()
				{
					int X;
					int Y;
					int X2;
					int Y2;
					// Limits drawing to visible cells. Cell n starts at RastrPocaX + (n - 1) *
					// RastrRozmX, so with origin -100 and size 10 the first index is 10, starting
					// at -10. The extra 3 covers partly visible cells, and the cap of 256 lets the
					// loop reach index 255.
					X = -Screen.RastrPocaX / Screen.RastrRozmX;
					if (X < 0) {
						X = 0;
					}
					Y = -Screen.RastrPocaY / Screen.RastrRozmY;
					if (Y < 0) {
						Y = 0;
					}
					X2 = X + 3 + Screen.ObrazWidth / Screen.RastrRozmX;
					if (X2 > 255) {
						X2 = 256;
					}
					Y2 = Y + 3 + Screen.ObrazHeight / Screen.RastrRozmY;
					if (Y2 > 255) {
						Y2 = 256;
					}
					// Cells split into 9 by 9 fine cells only when both sizes exceed 10, which
					// keeps RastrRozm / 9 at least 1 pixel. The ninth fine cell takes the
					// remainder: size 20 gives eight fine cells of 2 px and a last one of 4 px.
					if (Screen.Ali & Screen.RastrVystup & Screen.RastrRozmX > 10 & Screen.RastrRozmY > 10) {
						for (int Radek = Y; Radek < Y2; Radek++) {
							for (int Sloupec = X; Sloupec < X2; Sloupec++) {
								int RozmX;
								int PosunX = Screen.RastrPocaX + (Sloupec - 1) * Screen.RastrRozmX;
								int RozmY;
								int PosunY = Screen.RastrPocaY + (Radek - 1) * Screen.RastrRozmY;
								for (int RadekO = 1; RadekO < 10; RadekO++) {
									for (int SloupecO = 1; SloupecO < 10; SloupecO++) {
										// A fine cell's index is 9 * Radek plus its offset. For
										// cell 255 this reaches 2304, the last index
										// AliVysledkyCreate fills.
										if (Screen.PoleAliBar[9 * Radek + RadekO,9 * Sloupec + SloupecO] != 0) {
											System.Drawing.Color Barva = System.Drawing.Color.FromArgb(-Screen.PoleAliBar[9 * Radek + RadekO,9 * Sloupec + SloupecO]);
											System.Drawing.Brush bru = new System.Drawing.SolidBrush(Barva);
											if (SloupecO == 9) {
												RozmX = Screen.RastrRozmX - 8 * (Screen.RastrRozmX / 9);
											} else {
												RozmX = Screen.RastrRozmX / 9;
											}
											if (RadekO == 9) {
												RozmY = Screen.RastrRozmY - 8 * (Screen.RastrRozmY / 9);
											} else {
												RozmY = Screen.RastrRozmY / 9;
											}
											System.Drawing.Size velikost = new System.Drawing.Size(RozmX, RozmY);
											System.Drawing.Point posun = new System.Drawing.Point(PosunX + (SloupecO - 1) * (Screen.RastrRozmX / 9), PosunY + (RadekO - 1) * (Screen.RastrRozmY / 9));
											System.Drawing.Rectangle ctverec = new System.Drawing.Rectangle(posun, velikost);
											Screen.Gr.FillRectangle(bru, ctverec);
											bru.Dispose();
										}
									}
								}
							}
						}
					} else {
						for (int Radek = Y; Radek < Y2; Radek++) {
							for (int Sloupec = X; Sloupec < X2; Sloupec++) {
								if (Jadro.PoleBarev[Radek,Sloupec] != 0) {
									System.Drawing.Color Barva = System.Drawing.Color.FromArgb(-Jadro.PoleBarev[Radek,Sloupec]);
									System.Drawing.Brush bru = new System.Drawing.SolidBrush(Barva);
									System.Drawing.Point posun = new System.Drawing.Point(Screen.RastrPocaX + (Sloupec - 1) * Screen.RastrRozmX, Screen.RastrPocaY + (Radek - 1) * Screen.RastrRozmY);
									System.Drawing.Size velikost = new System.Drawing.Size(Screen.RastrRozmX, Screen.RastrRozmY);
									System.Drawing.Rectangle ctverec = new System.Drawing.Rectangle(posun, velikost);
									Screen.Gr.FillRectangle(bru, ctverec);
									bru.Dispose();
								}
							}
						}
					}
				}
			}
		}
	}
}
