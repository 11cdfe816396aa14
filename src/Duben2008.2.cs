namespace CalA {
	public partial class Duben2008
	{
		public partial class Screen
		{
			public partial class Akce
			{
				public static void MysClick(bool LeftButton)
				{
					// Arrow code for the edge buttons: 0..3 are the four 16-pixel corner zones
					// tested below, 4 means the release was over the grid itself. Later tests
					// override earlier ones.
					byte sipka = 4;
					if (Screen.MysUpX < 16 & Screen.MysUpY > Screen.ObrazHeight - 16) {
						sipka = 0;
					}
					if (Screen.MysUpX > Screen.ObrazWidth - 16 & Screen.MysUpY > Screen.ObrazHeight - 16) {
						sipka = 1;
					}
					if (Screen.MysUpX > Screen.ObrazWidth - 16 & Screen.MysUpY < Screen.ObrazHeight - 16 & Screen.MysUpY > Screen.ObrazHeight - 32) {
						sipka = 2;
					}
					if (Screen.MysUpX > Screen.ObrazWidth - 16 & Screen.MysUpY < 16) {
						sipka = 3;
					}
					// Editing happens only while the grid shows input, not computed results; a
					// release on an arrow scrolls instead, even in result mode.
					if (sipka > 3 & Screen.RastrVystup == false) {
						int SouX1;
						int SouX2;
						int SouY1;
						int SouY2;
						int SouX;
						int SouY;
						
						// Pixel to cell index, clamped to 0..253 and then shifted by one, so
						// edited cells are always 1..254 and the border row and column 0 and 255
						// are never written.
						SouX1 = (Screen.MysDownX - Screen.RastrPocaX) / Screen.RastrRozmX;
						if (SouX1 < 0) {
							SouX1 = 0;
						}
						if (SouX1 > 253) {
							SouX1 = 253;
						}
						SouX1 = SouX1 + 1;
						SouY1 = (Screen.MysDownY - Screen.RastrPocaY) / Screen.RastrRozmY;
						if (SouY1 < 0) {
							SouY1 = 0;
						}
						if (SouY1 > 253) {
							SouY1 = 253;
						}
						SouY1 = SouY1 + 1;
						SouX2 = (Screen.MysUpX - Screen.RastrPocaX) / Screen.RastrRozmX;
						if (SouX2 < 0) {
							SouX2 = 0;
						}
						if (SouX2 > 253) {
							SouX2 = 253;
						}
						SouX2 = SouX2 + 1;
						SouY2 = (Screen.MysUpY - Screen.RastrPocaY) / Screen.RastrRozmY;
						if (SouY2 < 0) {
							SouY2 = 0;
						}
						if (SouY2 > 253) {
							SouY2 = 253;
						}
						SouY2 = SouY2 + 1;
						int SouRozmX;
						if (SouX1 < SouX2) {
							SouRozmX = SouX2 - SouX1;
						} else {
							SouRozmX = SouX1 - SouX2;
						}
						int SouRozmY;
						if (SouY1 < SouY2) {
							SouRozmY = SouY2 - SouY1;
						} else {
							SouRozmY = SouY1 - SouY2;
						}
						if (SouX1 < SouX2) {
							SouX = SouX1;
						} else {
							SouX = SouX2;
						}
						if (SouY1 < SouY2) {
							SouY = SouY1;
						} else {
							SouY = SouY2;
						}
						// SelRadio is one-based; 0 edits materials, 1 boundary temperature and
						// coefficient, 2 heat sources.
						int SelR = Tool.SelRadio - 1;
						if (LeftButton == true) {
							int SouAk = Tool.SelListBox;
							string SouAnN = Heart.MatName[SouAk].ToString();
							int SouAnF = int.Parse(Heart.MatColo[SouAk].ToString());
							float SouAnL = float.Parse(Heart.MatLamb[SouAk].ToString());
							// Boundary temperature is entered in °C and stored in kelvin, so a
							// stored 0 can mean "no boundary" everywhere else. Entering 20 stores
							// 293.15.
							float SouA1 = Tool.SelTemp + 273.15F;
							float SouA2 = Tool.SelAlfa;
							float SouA3 = Tool.SelZdroj;
							if (SelR == 0) {
								for (int y = SouY; y <= SouY + SouRozmY; y++) {
									for (int x = SouX; x <= SouX + SouRozmX; x++) {
										// Left-drag only fills empty cells; a cell already holding
										// a material, boundary or source is left untouched rather
										// than overwritten.
										if (Jadro.PoleMater[y, x] == 0 & Jadro.PoleOkrTe[y, x] == 0 & Jadro.PoleOkrAl[y, x] == 0 & Jadro.PoleZdroj[y, x] == 0)
										{
											// Material index is stored one-based so 0 stays free
											// to mean "no material"; MatColo is read back with
											// Material - 1.
											Jadro.PoleMater[y, x] = SouAk + 1;
											Jadro.PoleNazvu[y, x] = SouAnN;
											Jadro.PoleBarev[y, x] = SouAnF;
											Jadro.PoleLambd[y, x] = SouAnL;
										}
									}
								}
							}
							if (SelR == 1) {
								for (int y = SouY; y <= SouY + SouRozmY; y++) {
									for (int x = SouX; x <= SouX + SouRozmX; x++) {
										if (Jadro.PoleMater[y, x] == 0 & Jadro.PoleOkrTe[y, x] == 0 & Jadro.PoleOkrAl[y, x] == 0 & Jadro.PoleZdroj[y, x] == 0)
										{
											Jadro.PoleOkrTe[y, x] = SouA1;
											Jadro.PoleOkrAl[y, x] = SouA2;
										}
									}
								}
							}
							if (SelR == 2) {
								for (int y = SouY; y <= SouY + SouRozmY; y++) {
									for (int x = SouX; x <= SouX + SouRozmX; x++) {
										// A source can only go on a cell that has a material and
										// no boundary or existing source.
										if (Jadro.PoleMater[y, x] != 0 & Jadro.PoleOkrTe[y, x] == 0 & Jadro.PoleOkrAl[y, x] == 0 & Jadro.PoleZdroj[y, x] == 0)
										{
											Jadro.PoleZdroj[y, x] = SouA3;
										}
									}
								}
							}
						} else {
							if (SelR == 0) {
								for (int y = SouY; y <= SouY + SouRozmY; y++) {
									for (int x = SouX; x <= SouX + SouRozmX; x++) {
										// Clearing a material also clears its source, since a
										// source needs a material underneath.
										Jadro.PoleMater[y, x] = 0;
										Jadro.PoleNazvu[y, x] = "Není";
										Jadro.PoleBarev[y, x] = 0;
										Jadro.PoleLambd[y, x] = 0;
										Jadro.PoleZdroj[y, x] = 0;
									}
								}
							}
							if (SelR == 1) {
								for (int y = SouY; y <= SouY + SouRozmY; y++) {
									for (int x = SouX; x <= SouX + SouRozmX; x++) {
										Jadro.PoleOkrTe[y, x] = 0;
										Jadro.PoleOkrAl[y, x] = 0;
									}
								}
							}
							if (SelR == 2) {
								for (int y = SouY; y <= SouY + SouRozmY; y++) {
									for (int x = SouX; x <= SouX + SouRozmX; x++) {
										Jadro.PoleZdroj[y, x] = 0;
									}
								}
							}
						}
					} else {
						RastrMove(sipka);
					}
				}
				
				
				/// <summary>
				/// Builds the rubber-band rectangle in form coordinates and its size in metres
				/// while dragging. The cell count includes both end cells, so dragging within one
				/// cell gives one cell size.
				/// </summary>
				public static void MysSelect()
				{
					int mX_Start;
					int mX_End;
					if (Screen.MysDownX > Screen.MysMoveX) {
						mX_Start = Screen.MysMoveX;
						mX_End = Screen.MysDownX;
					} else {
						mX_End = Screen.MysMoveX;
						mX_Start = Screen.MysDownX;
					}
					int mY_Start;
					int mY_End;
					if (Screen.MysDownY > Screen.MysMoveY) {
						mY_Start = Screen.MysMoveY;
						mY_End = Screen.MysDownY;
					} else {
						mY_End = Screen.MysMoveY;
						mY_Start = Screen.MysDownY;
					}
					Screen.VyberTop = mY_Start + Screen.ObrazTop;
					Screen.VyberLeft = mX_Start + Screen.ObrazLeft;
					Screen.VyberWidth = mX_End - mX_Start;
					Screen.VyberHeight = mY_End - mY_Start;
					int X2;
					int Y2;
					int X1 = (Screen.MysDownX - Screen.RastrPocaX) / Screen.RastrRozmX;
					int Y1 = (Screen.MysDownY - Screen.RastrPocaY) / Screen.RastrRozmY;
					X2 = (Screen.MysMoveX - Screen.RastrPocaX) / Screen.RastrRozmX;
					Y2 = (Screen.MysMoveY - Screen.RastrPocaY) / Screen.RastrRozmY;
					// Cell size is scaled by 10^-NastavMiru; for SelRozmX 5 and NastavMiru 2,
					// three cells give 3 * 5 / 100 = 0.15 m.
					float MetryX = (float)((System.Math.Abs(X2 - X1) + 1) * (float)(float)Tool.SelRozmX / System.Math.Pow(10,Tool.NastavMiru));
					float MetryY = (float)((System.Math.Abs(Y2 - Y1) + 1) * (float)(float)Tool.SelRozmY / System.Math.Pow(10,Tool.NastavMiru));
					Screen.VyberText = MetryX.ToString() + " m / " + MetryY.ToString() + " m";
				}
				
				
				/// <summary>
				/// Records the cell under the press as the coordinate origin, unless the press was
				/// on an arrow zone. Y is shifted by one to match the one-based rows used for
				/// editing.
				/// </summary>
				public static void PocatekMove()
				{
					byte sipka = 4;
					if (Screen.MysUpX < 16 & Screen.MysUpY > Screen.ObrazHeight - 16) {
						sipka = 0;
					}
					if (Screen.MysUpX > Screen.ObrazWidth - 16 & Screen.MysUpY > Screen.ObrazHeight - 16) {
						sipka = 1;
					}
					if (Screen.MysUpX > Screen.ObrazWidth - 16 & Screen.MysUpY < Screen.ObrazHeight - 16 & Screen.MysUpY > Screen.ObrazHeight - 32) {
						sipka = 2;
					}
					if (Screen.MysUpX > Screen.ObrazWidth - 16 & Screen.MysUpY < 16) {
						sipka = 3;
					}
					if (sipka > 3) {
						Screen.RastrPocBX = (Screen.MysDownX - Screen.RastrPocaX) / Screen.RastrRozmX;
						Screen.RastrPocBY = (Screen.MysDownY - Screen.RastrPocaY) / Screen.RastrRozmY;
						Screen.RastrPocBY = Screen.RastrPocBY + 1;
					}
				}
				
				
				/// <summary>
				/// Typ picks the status text: 0 position, 1 material, 2 conductivity, 3 boundary
				/// temperature, 4 coefficient, 5 source, 6 result tooltip, 7 sub-cell temperature.
				/// Each branch builds on the previous S2, so the order of checks matters.
				/// </summary>
				public static string RastrDotaz(byte Typ)
				{
					bool ano = true;
					string functionReturnValue = null;
					// In result mode a request for temperature is answered with the result tooltip
					// instead.
					if (Typ == 3 & Screen.RastrVystup == ano) {
						Typ = 6;
					}
					int SouX = (Screen.MysMoveX - Screen.RastrPocaX) / Screen.RastrRozmX;
					if (SouX < 0) {
						SouX = 0;
					}
					if (SouX > 253) {
						SouX = 253;
					}
					SouX = SouX + 1;
					int SouY = (Screen.MysMoveY - Screen.RastrPocaY) / Screen.RastrRozmY;
					if (SouY < 0) {
						SouY = 0;
					}
					if (SouY > 253) {
						SouY = 253;
					}
					SouY = SouY + 1;
					float MetryX = (float)(((Screen.MysMoveX - Screen.RastrPocaX) / Screen.RastrRozmX - (Screen.RastrPocBX - 1)) * (float)(float)Tool.SelRozmX / System.Math.Pow(10,Tool.NastavMiru));
					// Y is measured upward from the origin, so screen rows are flipped through
					// 254.
					float MetryY = (float)((254 - (Screen.MysMoveY - Screen.RastrPocaY) / Screen.RastrRozmY - (254 - Screen.RastrPocBY)) * (float)(float)Tool.SelRozmY / System.Math.Pow(10,Tool.NastavMiru));
					string S2;
					int X;
					int Y;
					int posX;
					int posY;
					if (Typ == 0) {
						functionReturnValue = "X = " + MetryX.ToString() + " m / Y = " + MetryY.ToString() + " m";
						return functionReturnValue;
					} else if (Typ == 1) {
						functionReturnValue = "Materiál: " + Jadro.PoleMater[SouY,SouX].ToString() + ". " + Jadro.PoleNazvu[SouY,SouX].ToString();
						return functionReturnValue;
					} else {
						if (Jadro.PoleLambd[SouY, SouX] == 0) {
							S2 = "λ [W/(m K)]";
						} else {
							S2 = "λ = " + Jadro.PoleLambd[SouY, SouX] + " W/(m K)";
						}
						if (Typ == 2) {
							functionReturnValue = S2;
							return functionReturnValue;
						} else {
							if (Jadro.PoleOkrTe[SouY, SouX] == 0) {
								S2 = "t [°C]";
							} else {
								// Stored kelvin back to °C, rounded to two decimals.
								S2 = "t = " + (float)(System.Math.Round((Jadro.PoleOkrTe[SouY, SouX] - 273.15F) * 100) / 100d) + "°C";
							}
							if (Typ == 3) {
								functionReturnValue = S2;
								return functionReturnValue;
							} else {
								if (Jadro.PoleOkrAl[SouY, SouX] == 0) {
									S2 = "α [W/(m² K)]";
								} else {
									S2 = "α = " + (float)(System.Math.Round(Jadro.PoleOkrAl[SouY, SouX] * 100) / 100d) + " W/(m² K)";
								}
								if (Typ == 4) {
									functionReturnValue = S2;
									return functionReturnValue;
								} else {
									if (Jadro.PoleZdroj[SouY, SouX] == 0) {
										S2 = "q [W]";
									} else {
										S2 = "q = " + (float)(System.Math.Round(Jadro.PoleZdroj[SouY, SouX] * 100) / 100d) + " W";
									}
									if (Typ == 5) {
										functionReturnValue = S2;
										return functionReturnValue;
									} else {
										// Computed temperature wins over the boundary value; with
										// neither, only the unit placeholder is shown.
										if (Jadro.PoleTeplo[SouY, SouX] == 0 & Jadro.PoleOkrTe[SouY, SouX] == 0) {
											S2 = "t [°C]";
										} else if (Jadro.PoleTeplo[SouY, SouX] == 0 & Jadro.PoleOkrTe[SouY, SouX] != 0) {
											S2 = (float)(System.Math.Round((Jadro.PoleOkrTe[SouY, SouX] - 273.15F) * 100) / 100d) + "°C";
										} else {
											S2 = (float)(System.Math.Round((Jadro.PoleTeplo[SouY, SouX] - 273.15F) * 1000) / 1000d) + "°C";
										}
										if (Typ == 6) {
											if (Jadro.PoleTeplo[SouY, SouX] != 0) {
												Screen.Pop = true;
											} else {
												Screen.Pop = false;
											}
										}
										string S1 = "t [°C]";
										// Here the cell index is recomputed without clamping and
										// one-based, so it may be 0 or 255 and beyond; the range
										// check below guards the PoleAli access.
										SouX = (Screen.MysMoveX - Screen.RastrPocaX + Screen.RastrRozmX) / Screen.RastrRozmX;
										SouY = (Screen.MysMoveY - Screen.RastrPocaY + Screen.RastrRozmY) / Screen.RastrRozmY;
										X = Screen.MysMoveX - (Screen.RastrPocaX + SouX * Screen.RastrRozmX);
										// Offset inside the cell mapped to one of 9 sub-cells,
										// capped at 8, to index the 9-times finer PoleAli grid.
										posX = (int)(0.09F * (100 + X * 100 / Screen.RastrRozmX));
										if (posX > 8) {
											posX = 8;
										}
										Y = Screen.MysMoveY - (Screen.RastrPocaY + SouY * Screen.RastrRozmY);
										posY = (int)(0.09F * (100 + Y * 100 / Screen.RastrRozmY));
										if (posY > 8) {
											posY = 8;
										}
										if (SouY < 256 & SouX < 256 & SouY > 0 & SouX > 0) {
											S1 = string.Format("{0:F3}", Screen.PoleAli[9 * SouY + posY + 1,9 * SouX + posX + 1] - 273.15F);
											if (Screen.Ali == ano && Jadro.PoleTeplo[SouY, SouX] != 0) {
												Screen.PopS = "t = " + S1 + "°C (" + S2 + ")";
											} else if (Jadro.PoleTeplo[SouY, SouX] != 0 || Jadro.PoleOkrTe[SouY, SouX] != 0) {
												Screen.PopS = "t = " + S2;
											} else {
												Screen.PopS = S2;
											}
										}
										if (Typ == 6) {
											functionReturnValue = Screen.PopS;
											return functionReturnValue;
										} else if (Typ == 7) {
											functionReturnValue = S1;
											return functionReturnValue;
										}
									}
								}
							}
						}
					}
					return "Error";
				}
				
				
				/// <summary>
				/// Cell pixel size keeps the aspect of the physical cell, the shorter side being 10
				/// pixels. For SelRozmX 20 and SelRozmY 10 this gives 20 x 10.
				/// </summary>
				public static void DrawRastrRozm()
				{
					float poX = (float)(float)Tool.SelRozmX;
					float poY = (float)(float)Tool.SelRozmY;
					float Pomer;
					if (poX > poY) {
						Pomer = poX / poY;
						Screen.RastrRozmX = (int)(10 * Pomer);
						Screen.RastrRozmY = 10;
					} else {
						Pomer = poY / poX;
						Screen.RastrRozmX = 10;
						Screen.RastrRozmY = (int)(10 * Pomer);
					}
					if (poX == poY) {
						Screen.RastrRozmX = 10;
						Screen.RastrRozmY = 10;
					}
				}
				/// <summary>
				/// Each arrow scrolls by exactly one cell; DrawRastr clamps the origin on the next
				/// draw.
				/// </summary>
				private static void RastrMove(byte sipka)
				{
					if (sipka == 0) {
						Screen.RastrPocaX = Screen.RastrPocaX + Screen.RastrRozmX;
					}
					if (sipka == 1) {
						Screen.RastrPocaX = Screen.RastrPocaX - Screen.RastrRozmX;
					}
					if (sipka == 2) {
						Screen.RastrPocaY = Screen.RastrPocaY - Screen.RastrRozmY;
					}
					if (sipka == 3) {
						Screen.RastrPocaY = Screen.RastrPocaY + Screen.RastrRozmY;
					}
				}
			}
			
			public partial class Grafika
			{
				/// <summary>
				/// Maps 0..1021 onto a dark red, red, yellow, white, blue, dark blue ramp, with
				/// 1022 and above black. In grey mode 0 is light grey (204) and 1020 black.
				/// </summary>
				public static int BarevnaSkala(int od0az1021)
				{
					int Barva = od0az1021;
					System.Drawing.Color BarvaFin = System.Drawing.Color.Black;
					if (Screen.ZobrCB == false) {
						if (Barva >= 0 & Barva < 129) {
							// Each band adds one step per unit; 128 gives 255,0,0 and 129 starts
							// the green rise.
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
					// Eleven legend rows span Max down to Min in ten equal steps.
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
						if (Teplota >= 100 | Teplota <= -100) {
							Text = string.Format("{0:F1}", Teplota);
						} else if (Teplota >= 10 | Teplota <= -10) {
							Text = string.Format("{0:F2}", Teplota);
						} else {
							Text = string.Format("{0:F3}", Teplota);
						}
						// Pads positive values with a space to line up with the minus sign of
						// negative values when the range goes below 0 °C.
						if (Screen.MinTep < 273.15F & Teplota > 0) {
							Text = " " + Text;
						}
						// 102 * 10 = 1020 keeps the last row inside the colour ramp.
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
				/// <summary>
				/// Zero cells in PoleAli are empty, so they are skipped for the minimum. The
				/// maximum starts at 0, which works because temperatures are in kelvin.
				/// </summary>
				public static void TepMinMax()
				{
					float MIN = 999999;
					float MAX = 0;
					for (int y = 0; y < 2305; y++) {
						for (int x = 0; x < 2305; x++) {
							float ppp = Screen.PoleAli[y,x];
							if (ppp > MAX) {
								MAX = ppp;
							}
							if (ppp < MIN & ppp != 0) {
								MIN = ppp;
							}
						}
					}
					TepOkno.TepMax = MAX - 273.15F;
					TepOkno.TepMin = MIN - 273.15F;
					// 1021 steps makes BarvaNas 1, so the full colour range is used.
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
					// 1021 / TepKrok is integer division before being stored as a float.
					float BarvaNas = 1021 / TepOkno.TepKrok;
					int NasobOd = 0;
					double Zmena = 0;
					if (HorMez - DolMez != 0) {
						Zmena = 1021 / BarvaNas / (HorMez - DolMez);
					}
					for (int y = 1; y < 255; y++) {
						for (int x = 1; x < 255; x++) {
							Teplota = Jadro.PoleTeplo[y,x] ;
							if (Teplota > 0) {
								NasobOd = (int)(Zmena * (Teplota - DolMez));
								// Hottest maps to 0 (red end), coldest to 1021. Colours are stored
								// negated: ToArgb of an opaque colour is negative, so the stored
								// value is positive and 0 is kept for "not drawn".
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
				/// <summary>
				/// Restores material colours after a result view, only for cells holding a
				/// material.
				/// </summary>
				public static void VysledkyDestroy()
				{
					for (int y = 1; y < 255; y++) {
						for (int x = 1; x < 255; x++) {
							int Material = Jadro.PoleMater[y,x];
							if (Material != 0) {
								Jadro.PoleBarev[y,x] = int.Parse(Heart.MatColo[Material - 1].ToString());
							}
						}
					}
				}
				public static void StartGrafika()
				{
					bool ano = true;
					if (Screen.RastrDraw) {
						DrawRastr();
					}
					// The fine grid has to be filled before DrawBunky reads PoleAliBar.
					if (Screen.Ali == ano & Screen.RastrVystup == ano) {
						Screen.StartAli();
					}
					DrawBunky();
					if (Screen.ZobrOkrPo) {
						DrawOkrPo();
					}
					if (Screen.ZobrZdroj) {
						DrawZdroj();
					}
					if (Screen.Tok == ano & Screen.RastrPoVystupu == ano) {
						TepTok();
					}
					// Drawing order is the layer order: cells first, then overlays, axes and
					// arrows, with the legend last on top.
					DrawPocatek();
					DrawOsy();
					DrawSipky(0, Screen.ObrazHeight - 1, 0);
					DrawSipky(Screen.ObrazWidth - 1, Screen.ObrazHeight - 1, 1);
					DrawSipky(Screen.ObrazWidth - 1, Screen.ObrazHeight - 17, 2);
					DrawSipky(Screen.ObrazWidth - 1, 0, 3);
					if (Screen.RastrVystup == ano & Screen.ZobrStupB == ano & Screen.TokyVystup == false) {
						BarevnaSt();
					}
				}
				private static void DrawRastr()
				{
					System.Drawing.Pen pero = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
					// Keeps at least one cell column and row of the 254-cell grid in view in each
					// direction.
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
					bool ano = true;
					int X;
					int Y;
					int X2;
					int Y2;
					// Only the visible cell range, plus a margin of three, is painted; indices are
					// capped at 256 as an exclusive bound.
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
					// Sub-cell smoothing is painted only when a cell is over 10 pixels, so each of
					// the 9 parts gets at least one pixel.
					if (Screen.Ali == ano & Screen.RastrVystup == ano & Screen.RastrRozmX > 10 & Screen.RastrRozmY > 10) {
						for (int Radek = Y; Radek < Y2; Radek++) {
							for (int Sloupec = X; Sloupec < X2; Sloupec++) {
								int RozmX;
								int PosunX = Screen.RastrPocaX + (Sloupec - 1) * Screen.RastrRozmX;
								int RozmY;
								int PosunY = Screen.RastrPocaY + (Radek - 1) * Screen.RastrRozmY;
								for (int RadekO = 1; RadekO < 10; RadekO++) {
									for (int SloupecO = 1; SloupecO < 10; SloupecO++) {
										if (Screen.PoleAliBar[9 * Radek + RadekO,9 * Sloupec + SloupecO] != 0) {
											System.Drawing.Color Barva = System.Drawing.Color.FromArgb(-Screen.PoleAliBar[9 * Radek + RadekO,9 * Sloupec + SloupecO]);
											System.Drawing.Brush bru = new System.Drawing.SolidBrush(Barva);
											if (SloupecO == 9) {
												// The last sub-cell takes the remainder so the nine
												// parts fill the whole cell; for 23 pixels eight
												// parts are 2 and the last is 7.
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
