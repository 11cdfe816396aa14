/*
 * Turns mouse gestures on a gridded drawing surface into edits and readouts of the cell arrays
 * held by Jadro and of the view state held by Screen. A pixel position becomes a cell index by
 * subtracting the grid origin RastrPocaX/RastrPocaY and dividing by the cell size
 * RastrRozmX/RastrRozmY, which DrawRastrRozm sets from Tool.SelRozmX/SelRozmY. MysClick paints or
 * erases a dragged rectangle. When the release lands on one of four corner arrow zones, MysClick
 * instead scrolls the grid through RastrMove. MysSelect and RastrDotaz build the text shown while
 * dragging and hovering, and RastrDotaz measures distances from the reference cell stored by
 * PocatekMove.
 */
namespace CalA {
	public partial class Duben2008
	{
		public partial class Screen
		{
			public partial class Akce
			{
				public static void MysClick(bool LeftButton)
				{
					// sipka names the scroll arrow under the release point: 0 is the bottom-left
					// 16-pixel square, 1 bottom-right, 2 the square just above bottom-right, 3
					// top-right and 4 none; if zones overlap, the later test wins.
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
					// Edits happen only off the arrows and while RastrVystup is false. Otherwise
					// RastrMove is called, and it ignores sipka 4, so a click off the arrows in
					// RastrVystup mode changes nothing.
					if (sipka > 3 & Screen.RastrVystup == false) {
						int SouX1;
						int SouX2;
						int SouY1;
						int SouY2;
						int SouX;
						int SouY;
						
						// Press and release pixels become 1-based cell indices clamped to 1..254.
						// Example: RastrPocaX 20, RastrRozmX 10 and MysDownX 57 give 37/10 = 3,
						// then 4.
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
						// The two corners are ordered so the loops below start at the smaller
						// index and cover RozmX+1 cells inclusive, whichever way the drag went.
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
						// SelR picks the layer: 0 is material, 1 boundary temperature with alpha,
						// 2 heat source.
						int SelR = Tool.SelRadio - 1;
						if (LeftButton == true) {
							int SouAk = Tool.SelListBox;
							string SouAnN = Heart.MatName[SouAk].ToString();
							int SouAnF = int.Parse(Heart.MatColo[SouAk].ToString());
							float SouAnL = float.Parse(Heart.MatLamb[SouAk].ToString());
							// Temperature is entered in degrees Celsius and stored in kelvin;
							// RastrDotaz subtracts 273.15 again for display.
							float SouA1 = Tool.SelTemp + 273.15F;
							float SouA2 = Tool.SelAlfa;
							float SouA3 = Tool.SelZdroj;
							if (SelR == 0) {
								for (int y = SouY; y <= SouY + SouRozmY; y++) {
									for (int x = SouX; x <= SouX + SouRozmX; x++) {
										// A zero in every layer marks a cell as empty, and
										// painting writes only into empty cells, so existing cells
										// are never overwritten. The material number is stored
										// 1-based so 0 can keep meaning empty.
										if (Jadro.PoleMater[y, x] == 0 & Jadro.PoleOkrTe[y, x] == 0 & Jadro.PoleOkrAl[y, x] == 0 & Jadro.PoleZdroj[y, x] == 0)
										{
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
										// A source goes only on a cell that already has material
										// but no boundary values or source.
										if (Jadro.PoleMater[y, x] != 0 & Jadro.PoleOkrTe[y, x] == 0 & Jadro.PoleOkrAl[y, x] == 0 & Jadro.PoleZdroj[y, x] == 0)
										{
											Jadro.PoleZdroj[y, x] = SouA3;
										}
									}
								}
							}
						} else {
							// The right button erases. Erasing material also clears any source on
							// those cells but leaves boundary values.
							if (SelR == 0) {
								for (int y = SouY; y <= SouY + SouRozmY; y++) {
									for (int x = SouX; x <= SouX + SouRozmX; x++) {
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
				/// Builds the drag rectangle between press and current point and a label with its
				/// size in metres.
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
					// The rectangle is stored in the parent's coordinates, offset by ObrazTop and
					// ObrazLeft.
					Screen.VyberTop = mY_Start + Screen.ObrazTop;
					Screen.VyberLeft = mX_Start + Screen.ObrazLeft;
					Screen.VyberWidth = mX_End - mX_Start;
					Screen.VyberHeight = mY_End - mY_Start;
					int X2;
					int Y2;
					// These cell indices are not clamped. The size counts both end cells: cells 3
					// to 5 with SelRozmX 50 and NastavMiru 2 give 3*50/100 = 1.5 m.
					int X1 = (Screen.MysDownX - Screen.RastrPocaX) / Screen.RastrRozmX;
					int Y1 = (Screen.MysDownY - Screen.RastrPocaY) / Screen.RastrRozmY;
					X2 = (Screen.MysMoveX - Screen.RastrPocaX) / Screen.RastrRozmX;
					Y2 = (Screen.MysMoveY - Screen.RastrPocaY) / Screen.RastrRozmY;
					float MetryX = (float)((System.Math.Abs(X2 - X1) + 1) * (float)Tool.SelRozmX / System.Math.Pow(10,Tool.NastavMiru));
					float MetryY = (float)((System.Math.Abs(Y2 - Y1) + 1) * (float)Tool.SelRozmY / System.Math.Pow(10,Tool.NastavMiru));
					Screen.VyberText = MetryX.ToString() + " m / " + MetryY.ToString() + " m";
				}
				
				
				/// <summary>
				/// Stores the cell under the press point as the origin that RastrDotaz Typ 0
				/// measures from, unless the release point lies on an arrow zone.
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
						// Y is stored one above the cell index so that RastrDotaz counts the
						// origin cell itself as one cell on both axes.
						Screen.RastrPocBY = Screen.RastrPocBY + 1;
					}
				}
				
				
				/// <summary>
				/// Returns status text for the hovered cell. Typ selects 0 distance, 1 material, 2
				/// lambda, 3 boundary temperature, 4 alpha, 5 source, 6 temperature popup or 7
				/// sub-cell temperature only; any other value returns "Error".
				/// </summary>
				public static string RastrDotaz(byte Typ)
				{
					if (Typ == 3 & Screen.RastrVystup) {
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
					// Distances from the PocatekMove origin, with Y growing upward. Example: a
					// press at cell (2,5) stores RastrPocBX 2 and RastrPocBY 6. Hovering cell
					// (4,3) then gives X = 4-1 = 3 and Y = 6-3 = 3 cells, each multiplied by
					// SelRozm / 10^NastavMiru.
					float MetryX = (float)(((Screen.MysMoveX - Screen.RastrPocaX) / Screen.RastrRozmX - (Screen.RastrPocBX - 1)) * (float)Tool.SelRozmX / System.Math.Pow(10,Tool.NastavMiru));
					float MetryY = (float)((254 - (Screen.MysMoveY - Screen.RastrPocaY) / Screen.RastrRozmY - (254 - Screen.RastrPocBY)) * (float)Tool.SelRozmY / System.Math.Pow(10,Tool.NastavMiru));
					string S2;
					int X;
					int Y;
					int posX;
					int posY;
					if (Typ == 0) {
						return "X = " + MetryX.ToString() + " m / Y = " + MetryY.ToString() + " m";
					} else if (Typ == 1) {
						return "Materiál: " + Jadro.PoleMater[SouY,SouX] + ". " + Jadro.PoleNazvu[SouY,SouX];
					} else {
						// A zero in a layer is shown as the bare unit label.
						if (Jadro.PoleLambd[SouY, SouX] == 0) {
							S2 = "λ [W/(m K)]";
						} else {
							S2 = "λ = " + Jadro.PoleLambd[SouY, SouX] + " W/(m K)";
						}
						if (Typ == 2) {
							return S2;
						} else {
							if (Jadro.PoleOkrTe[SouY, SouX] == 0) {
								S2 = "t [°C]";
							} else {
								S2 = "t = " + (float)(System.Math.Round((Jadro.PoleOkrTe[SouY, SouX] - 273.15F) * 100) / 100d) + "°C";
							}
							if (Typ == 3) {
								return S2;
							} else {
								if (Jadro.PoleOkrAl[SouY, SouX] == 0) {
									S2 = "α [W/(m² K)]";
								} else {
									S2 = "α = " + (float)(System.Math.Round(Jadro.PoleOkrAl[SouY, SouX] * 100) / 100d) + " W/(m² K)";
								}
								if (Typ == 4) {
									return S2;
								} else {
									if (Jadro.PoleZdroj[SouY, SouX] == 0) {
										S2 = "q [W]";
									} else {
										S2 = "q = " + (float)(System.Math.Round(Jadro.PoleZdroj[SouY, SouX] * 100) / 100d) + " W";
									}
									if (Typ == 5) {
										return S2;
									} else {
										// A computed temperature in PoleTeplo takes precedence
										// over the boundary temperature and is shown with three
										// decimals.
										if (Jadro.PoleTeplo[SouY, SouX] == 0 & Jadro.PoleOkrTe[SouY, SouX] == 0) {
											S2 = "t [°C]";
										} else if (Jadro.PoleTeplo[SouY, SouX] == 0 & Jadro.PoleOkrTe[SouY, SouX] != 0) {
											S2 = (float)(System.Math.Round((Jadro.PoleOkrTe[SouY, SouX] - 273.15F) * 100) / 100d) + "°C";
										} else {
											S2 = (float)(System.Math.Round((Jadro.PoleTeplo[SouY, SouX] - 273.15F) * 1000) / 1000d) + "°C";
										}
										// Pop records whether the cell has a computed temperature.
										if (Typ == 6) {
											if (Jadro.PoleTeplo[SouY, SouX] != 0) {
												Screen.Pop = true;
											} else {
												Screen.Pop = false;
											}
										}
										string S1 = "t [°C]";
										// SouX and SouY are recomputed without clamping, so the
										// bounds test below can reject points outside the grid.
										SouX = (Screen.MysMoveX - Screen.RastrPocaX + Screen.RastrRozmX) / Screen.RastrRozmX;
										SouY = (Screen.MysMoveY - Screen.RastrPocaY + Screen.RastrRozmY) / Screen.RastrRozmY;
										// X and Y are the pixel offset from the cell's far edge,
										// from -RastrRozm to -1, and posX/posY map that offset to
										// one of 9 sub-cells. Example: RastrPocaX 0, RastrRozmX 10
										// and MysMoveX 37 give SouX 4, X = -3, posX =
										// (int)(0.09*70) = 6, and PoleAli column 9*4+6+1 = 43.
										X = Screen.MysMoveX - (Screen.RastrPocaX + SouX * Screen.RastrRozmX);
										posX = (int)(0.09F * (100 + X * 100 / Screen.RastrRozmX));
										if (posX > 8) {
											posX = 8;
										}
										Y = Screen.MysMoveY - (Screen.RastrPocaY + SouY * Screen.RastrRozmY);
										posY = (int)(0.09F * (100 + Y * 100 / Screen.RastrRozmY));
										if (posY > 8) {
											posY = 8;
										}
										// Outside these bounds, S1 stays the unit label and PopS
										// keeps its previous text.
										if (SouY < 256 & SouX < 256 & SouY > 0 & SouX > 0) {
											S1 = string.Format("{0:F3}", Screen.PoleAli[9 * SouY + posY + 1,9 * SouX + posX + 1] - 273.15F);
											// When Screen.Ali is set and a result exists, the
											// PoleAli value is shown with the cell temperature in
											// parentheses.
											if (Screen.Ali && Jadro.PoleTeplo[SouY, SouX] != 0) {
												Screen.PopS = "t = " + S1 + "°C (" + S2 + ")";
											} else if (Jadro.PoleTeplo[SouY, SouX] != 0 || Jadro.PoleOkrTe[SouY, SouX] != 0) {
												Screen.PopS = "t = " + S2;
											} else {
												Screen.PopS = S2;
											}
										}
										if (Typ == 6) {
											return Screen.PopS;
										} else if (Typ == 7) {
											return S1;
										}
									}
								}
							}
						}
					}
					return "Error";
				}
				
				
				/// <summary>
				/// Sets the cell size in pixels from the ratio of Tool.SelRozmX to SelRozmY. The
				/// shorter side gets 10 pixels and the longer gets 10 times the ratio, truncated,
				/// so 30 by 20 gives 15 by 10.
				/// </summary>
				public static void DrawRastrRozm()
				{
					float poX = (float)Tool.SelRozmX;
					float poY = (float)Tool.SelRozmY;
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
				/// Shifts the grid origin by one cell: 0 adds a cell width to RastrPocaX, 1
				/// subtracts it, 2 subtracts a cell height from RastrPocaY and 3 adds it; other
				/// values do nothing.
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
		}
	}
}
