/*
 * Draws layers of a grid onto the shared Duben2008.Screen.Gr surface: nonzero cells of
 * Jadro.PoleOkrTe with their PoleOkrAl values, nonzero cells of Jadro.PoleZdroj, a start marker,
 * an axis legend, small arrow buttons and arrows derived from differences in Jadro.PoleTeplo. Each
 * grid method works out the same visible index window from the offset RastrPocaX/RastrPocaY, the
 * cell size RastrRozmX/RastrRozmY and the view size ObrazWidth/ObrazHeight. Grid index n is drawn
 * n - 1 cells from the origin. Large cells, with both sides above 8, get text labels and smaller
 * ones get a cross. The methods only read this shared state, and each one creates and disposes its
 * own pens, brushes and fonts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalA
{
public partial class Duben2008
{
	public partial class Screen
	{
		public partial class Grafika
		{
		  //toto je sekce kde jde konkretne o kresleni,

			private static void DrawOkrPo()
			{ //kresleni_okr_pod
				// Finds the first visible column as the number of whole cells scrolled off the
				// left edge. For example, RastrPocaX -100 and RastrRozmX 20 give 5. A positive
				// offset gives a negative start, hence the clamp to 0. Because it divides by the
				// cell sizes, both must be nonzero.
				int startX = -Duben2008.Screen.RastrPocaX / Duben2008.Screen.RastrRozmX;
				if (startX < 0)
					startX = 0;
				int startY = -Duben2008.Screen.RastrPocaY / Duben2008.Screen.RastrRozmY;
				if (startY < 0)
					startY = 0;
				// Three extra cells cover partly visible cells at both edges and the one-cell
				// shift of the n - 1 placement. For example, start 5, ObrazWidth 400 and cell 20
				// give 28, so columns 5 to 27 are drawn. Any end above 255 becomes 256, so no
				// index passes 255.
				int endX = startX + 3 + Duben2008.Screen.ObrazWidth / Duben2008.Screen.RastrRozmX;
				if (endX > 255)
					endX = 256;
				int endY = startY + 3 + Duben2008.Screen.ObrazHeight / Duben2008.Screen.RastrRozmY;
				if (endY > 255)
					endY = 256;
				for (int row = startY; row < endY; ++row)
				{
					for (int col = startX; col < endX; ++col)
					{
						if (Duben2008.Jadro.PoleOkrTe[row, col] != 0.0f)
						{
							// Text is drawn only when both cell sides exceed 8. This also keeps
							// the font size below at least 1 (9 / 5), since Font rejects a size of
							// zero.
							if (Duben2008.Screen.RastrRozmX > 8 & Duben2008.Screen.RastrRozmY > 8)
							{
								Brush backBrush = new SolidBrush(Color.White);
								// Index n sits n - 1 cells from the grid origin, so column 1
								// starts exactly at RastrPocaX.
								Point corner = new Point(Duben2008.Screen.RastrPocaX + (col - 1) * Duben2008.Screen.RastrRozmX,
								                     Duben2008.Screen.RastrPocaY + (row - 1) * Duben2008.Screen.RastrRozmY);
								Size cellSize = new Size(Duben2008.Screen.RastrRozmX, Duben2008.Screen.RastrRozmY);
								Rectangle cell = new Rectangle(corner, cellSize);
								Duben2008.Screen.Gr.FillRectangle(backBrush, cell);
								int fontSize;
								// The font size is a fifth of the smaller cell side, so a 40 by 25
								// cell gives 5.
								if (Duben2008.Screen.RastrRozmX > Duben2008.Screen.RastrRozmY)
									fontSize = Duben2008.Screen.RastrRozmY / 5;
								else
									fontSize = Duben2008.Screen.RastrRozmX / 5;
								Font font = new Font("Times New Roman", fontSize);
								// The stored value is shifted by 273.15 and rounded to two
								// decimals, so 300 becomes 26.85.
								float teplota = (float) (Math.Round(100.0 *
								                                    (Duben2008.Jadro.PoleOkrTe[row, col] - 273.15)) / 100.0);
								Color color;
								// When ZobrCB is set, the two values are drawn in black and gray
								// instead of blue and green.
								if (Duben2008.Screen.ZobrCB)
									color = Color.Black;
								else
									color = Color.Blue;
								Brush tempBrush = new SolidBrush(color);
								Duben2008.Screen.Gr.DrawString(teplota.ToString(), font, tempBrush, corner);
								// The second value starts half a cell lower, under the first one
								// in the same cell.
								Point alfaPoint = new Point(Duben2008.Screen.RastrPocaX + (col - 1) * Duben2008.Screen.RastrRozmX,
								                      Duben2008.Screen.RastrPocaY + Duben2008.Screen.RastrRozmY / 2 + (row - 1) *
								                          Duben2008.Screen.RastrRozmY);
								float alfa =
									(float)
									(Math.Round(100f * Duben2008.Jadro.PoleOkrAl[row, col]) / 100.0);
								if (Duben2008.Screen.ZobrCB)
									color = Color.Gray;
								else
									color = Color.Green;
								Brush alfaBrush = new SolidBrush(color);
								Duben2008.Screen.Gr.DrawString(alfa.ToString(), font, alfaBrush, alfaPoint);
								backBrush.Dispose();
								font.Dispose();
								tempBrush.Dispose();
								alfaBrush.Dispose();
							}
							else
							{
								// Small cells get a gray cross along both diagonals instead of
								// text.
								Pen pen = new Pen(Color.Gray, 1.0f);
								Duben2008.Screen.Gr.DrawLine(pen,
								                             Duben2008.Screen.RastrPocaX + (col - 1) *
								                                 Duben2008.Screen.RastrRozmX,
								                             Duben2008.Screen.RastrPocaY + (row - 1) *
								                                 Duben2008.Screen.RastrRozmY,
								                             Duben2008.Screen.RastrPocaX + col * Duben2008.Screen.RastrRozmX,
								                             Duben2008.Screen.RastrPocaY + row * Duben2008.Screen.RastrRozmY);
								Duben2008.Screen.Gr.DrawLine(pen,
								                             Duben2008.Screen.RastrPocaX + col * Duben2008.Screen.RastrRozmX,
								                             Duben2008.Screen.RastrPocaY + (row - 1) *
								                                 Duben2008.Screen.RastrRozmY,
								                             Duben2008.Screen.RastrPocaX + (col - 1) *
								                                 Duben2008.Screen.RastrRozmX,
								                             Duben2008.Screen.RastrPocaY + row * Duben2008.Screen.RastrRozmY);
								pen.Dispose();
							}
						}
					}
				}
			} //kresleni_okr_pod

			/// <summary>
			/// Uses the same visible window and placement as DrawOkrPo, but for nonzero cells of
			/// Jadro.PoleZdroj. Large cells show a white circle holding the value rounded to two
			/// decimals with a W suffix. Small cells show a white cross.
			/// </summary>
			private static void DrawZdroj()
			{
				int startX = -Duben2008.Screen.RastrPocaX / Duben2008.Screen.RastrRozmX;
				if (startX < 0)
					startX = 0;
				int startY = -Duben2008.Screen.RastrPocaY / Duben2008.Screen.RastrRozmY;
				if (startY < 0)
					startY = 0;
				int endX = startX + 3 + Duben2008.Screen.ObrazWidth / Duben2008.Screen.RastrRozmX;
				if (endX > 255)
					endX = 256;
				int endY = startY + 3 + Duben2008.Screen.ObrazHeight / Duben2008.Screen.RastrRozmY;
				if (endY > 255)
					endY = 256;
				for (int row = startY; row < endY; ++row)
				{
					for (int col = startX; col < endX; ++col)
					{
						if (Duben2008.Jadro.PoleZdroj[row, col] != 0.0)
						{
							if (Duben2008.Screen.RastrRozmX > 8 & Duben2008.Screen.RastrRozmY > 8)
							{
								int fontSize;
								if (Duben2008.Screen.RastrRozmX > Duben2008.Screen.RastrRozmY)
									fontSize = Duben2008.Screen.RastrRozmY / 5;
								else
									fontSize = Duben2008.Screen.RastrRozmX / 5;
								Font font = new Font("Times New Roman", fontSize);
								Point corner = new Point(Duben2008.Screen.RastrPocaX + (col - 1) * Duben2008.Screen.RastrRozmX,
								                     Duben2008.Screen.RastrPocaY + (row - 1) * Duben2008.Screen.RastrRozmY);
								Size cellSize = new Size(Duben2008.Screen.RastrRozmX, Duben2008.Screen.RastrRozmY);
								Rectangle cell = new Rectangle(corner, cellSize);
								Brush backBrush = new SolidBrush(Color.White);
								Duben2008.Screen.Gr.FillEllipse(backBrush, cell);
								float vykon = (float) (Math.Round(100f *
								                                            Duben2008.Jadro.PoleZdroj[row, col]) /
								                       100.0);
								Brush textBrush = new SolidBrush(Color.Black);
								// The text starts one font size above the vertical middle of the
								// cell, and the leading space in the string moves it right of the
								// cell edge.
								Point textPoint = new Point(Duben2008.Screen.RastrPocaX + (col - 1) * Duben2008.Screen.RastrRozmX,
								                      Duben2008.Screen.RastrPocaY + Duben2008.Screen.RastrRozmY / 2 - fontSize +
								                          (row - 1) * Duben2008.Screen.RastrRozmY);
								Duben2008.Screen.Gr.DrawString(" " + vykon.ToString() + "W", font, textBrush, textPoint);
								font.Dispose();
								backBrush.Dispose();
								textBrush.Dispose();
							}
							else
							{
								Pen pen = new Pen(Color.White, 1.0f);
								Duben2008.Screen.Gr.DrawLine(pen,
								                             Duben2008.Screen.RastrPocaX + (col - 1) *
								                                 Duben2008.Screen.RastrRozmX,
								                             Duben2008.Screen.RastrPocaY + (row - 1) *
								                                 Duben2008.Screen.RastrRozmY,
								                             Duben2008.Screen.RastrPocaX + col * Duben2008.Screen.RastrRozmX,
								                             Duben2008.Screen.RastrPocaY + row * Duben2008.Screen.RastrRozmY);
								Duben2008.Screen.Gr.DrawLine(pen,
								                             Duben2008.Screen.RastrPocaX + col * Duben2008.Screen.RastrRozmX,
								                             Duben2008.Screen.RastrPocaY + (row - 1) *
								                                 Duben2008.Screen.RastrRozmY,
								                             Duben2008.Screen.RastrPocaX + (col - 1) *
								                                 Duben2008.Screen.RastrRozmX,
								                             Duben2008.Screen.RastrPocaY + row * Duben2008.Screen.RastrRozmY);
								pen.Dispose();
							}
						}
					}
				}
			} //kresleni_zdroje

			/// <summary>
			/// Marks grid point RastrPocBX, RastrPocBY with a blue disc as wide as the smaller cell
			/// side. There is no n - 1 shift, and the corner is pulled back by half the size, so
			/// the disc is centred on a grid line crossing. For example, RastrPocaX 10, cell 20 and
			/// RastrPocBX 3 give a left edge of 60 and a centre at 70, which is the right edge of
			/// column 3.
			/// </summary>
			private static void DrawPocatek()
			{ //kresleni_pocatek
				int size;
				if (Duben2008.Screen.RastrRozmX < Duben2008.Screen.RastrRozmY)
					size = Duben2008.Screen.RastrRozmX;
				else
					size = Duben2008.Screen.RastrRozmY;
				Point corner = new Point(Duben2008.Screen.RastrPocaX - size / 2 + Duben2008.Screen.RastrPocBX * Duben2008.Screen.RastrRozmX,
				                     Duben2008.Screen.RastrPocaY - size / 2 + Duben2008.Screen.RastrPocBY * Duben2008.Screen.RastrRozmY);
				Size markSize = new Size(size, size);
				Rectangle mark = new Rectangle(corner, markSize);
				Brush brush = new SolidBrush(Color.Blue);
				Duben2008.Screen.Gr.FillEllipse(brush, mark);
				brush.Dispose();
			} //kresleni_pocatek

			/// <summary>
			/// Draws a fixed legend 25 pixels in from the bottom-left corner of the view,
			/// unaffected by scroll or cell size. It has a 50-pixel red X arm pointing right and a
			/// blue Y arm pointing up, each doubled by a darker line one pixel away, and each
			/// labelled.
			/// </summary>
			private static void DrawOsy()
			{ //kresleni_osy
				int x0 = 25;
				int y0 = Duben2008.Screen.ObrazHeight - 25;
				Font font = new Font("Times New Roman", 8f);
				Pen redPen = new Pen(Color.Red, 1f);
				Pen darkRedPen = new Pen(Color.DarkRed, 1f);
				// Brushes.Red and Brushes.Blue are shared stock brushes, so only the pens and font
				// created here are disposed.
				Brush redBrush = Brushes.Red;
				Pen bluePen = new Pen(Color.Blue, 1f);
				Pen darkBluePen = new Pen(Color.DarkBlue, 1f);
				Brush blueBrush = Brushes.Blue;
				Duben2008.Screen.Gr.DrawLine(redPen, x0, y0 - 1, x0 + 50, y0 - 1);
				Duben2008.Screen.Gr.DrawLine(darkRedPen, x0, y0, x0 + 50, y0);
				// All four lines start 37 pixels past x0 and each ends 3 pixels sooner: 47 for i =
				// 1 down to 38 for i = 4. Lines farther from the arm are shorter, so together they
				// form an arrowhead pointing right.
				for (int i = 1; i < 5; ++i)
					Duben2008.Screen.Gr.DrawLine(redPen, x0 + 37, y0 - i - 1, x0 + 50 - 3 * i,
					                             y0 - i - 1);
				for (int i = 1; i < 5; ++i)
					Duben2008.Screen.Gr.DrawLine(darkRedPen, x0 + 37, y0 + i, x0 + 50 - 3 * i, y0 + i);
				Duben2008.Screen.Gr.DrawString("Osa X", font, redBrush, x0 + 55, y0 - 8);
				Duben2008.Screen.Gr.DrawLine(darkBluePen, x0 - 1, y0, x0 - 1, y0 - 50);
				Duben2008.Screen.Gr.DrawLine(bluePen, x0, y0 - 1, x0, y0 - 50);
				// The same tapering is turned upwards, so the Y arrowhead points to the top of the
				// view.
				for (int i = 1; i < 5; ++i)
					Duben2008.Screen.Gr.DrawLine(darkBluePen, x0 - i - 1, y0 - 37, x0 - i - 1, y0 - 50 + 3 * i);
				for (int i = 1; i < 5; ++i)
					Duben2008.Screen.Gr.DrawLine(bluePen, x0 + i, y0 - 37, x0 + i, y0 - 50 + 3 * i);
				Duben2008.Screen.Gr.DrawString("Osa Y", font, blueBrush, x0 - 16, y0 - 70);
				font.Dispose();
				redPen.Dispose();
				darkRedPen.Dispose();
				bluePen.Dispose();
				darkBluePen.Dispose();
			} //kresleni_osy

			/// <summary>
			/// Draws a 16 by 16 button with a small triangular arrow, anchored at X, Y. dirX and
			/// dirY set which way the square grows from the anchor. With typ 0 or any value above 3
			/// it grows right and up. With typ 1 or 2 it grows left and up. With typ 3 it grows
			/// left and down.
			/// </summary>
			private static void DrawSipky(int X, int Y, byte typ)
			{
				Pen arrowPen = new Pen(Color.Blue, 1f);
				Pen darkPen = new Pen(Color.DarkGray, 1f);
				Pen grayPen = new Pen(Color.Gray, 1f);
				Pen whitePen = new Pen(Color.White, 1f);
				int dirX = 1;
				int dirY = -1;
				if (typ == 1)
				{
					dirX = -1;
					dirY = -1;
				}
				if (typ == 2)
				{
					dirX = -1;
					dirY = -1;
				}
				if (typ == 3)
				{
					dirX = -1;
					dirY = 1;
				}
				// Sixteen vertical white lines fill the square. Dark gray lines at offset 16 and
				// gray lines at offset 15 then shade its two far edges.
				for (int i = 0; i < 16; ++i)
					Duben2008.Screen.Gr.DrawLine(whitePen, X + i * dirX, Y, X + i * dirX, Y + 16 * dirY);
				Duben2008.Screen.Gr.DrawLine(darkPen, X + 16 * dirX, Y, X + 16 * dirX, Y + 16 * dirY);
				Duben2008.Screen.Gr.DrawLine(darkPen, X, Y + 16 * dirY, X + 16 * dirX, Y + 16 * dirY);
				Duben2008.Screen.Gr.DrawLine(grayPen, X + 15 * dirX, Y + dirY, X + 15 * dirX, Y + 15 * dirY);
				Duben2008.Screen.Gr.DrawLine(grayPen, X + dirX, Y + 15 * dirY, X + 15 * dirX, Y + 15 * dirY);
				// For typ 0 and 1, the wedge is built from horizontal runs with its tip 5 pixels
				// from the anchor and its base at 8. The arrow points back toward the anchor side:
				// left for typ 0 and right for typ 1.
				if (typ < 2)
				{
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 8 * dirX, Y + 5 * dirY, X + 8 * dirX, Y + 5 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 7 * dirX, Y + 6 * dirY, X + 8 * dirX, Y + 6 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 6 * dirX, Y + 7 * dirY, X + 8 * dirX, Y + 7 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 5 * dirX, Y + 8 * dirY, X + 8 * dirX, Y + 8 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 6 * dirX, Y + 9 * dirY, X + 8 * dirX, Y + 9 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 7 * dirX, Y + 10 * dirY, X + 8 * dirX, Y + 10 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 8 * dirX, Y + 11 * dirY, X + 8 * dirX, Y + 11 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 8 * dirX, Y + 5 * dirY, X + 8 * dirX, Y + 11 * dirY);
				}
				else
				{
					// For other typ values the wedge is turned a quarter, with its tip 5 and its
					// base 8 pixels from the anchor vertically. It points up for typ 3 and down
					// for every other value.
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 5 * dirX, Y + 8 * dirY, X + 5 * dirX, Y + 8 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 6 * dirX, Y + 7 * dirY, X + 6 * dirX, Y + 8 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 7 * dirX, Y + 6 * dirY, X + 7 * dirX, Y + 8 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 8 * dirX, Y + 5 * dirY, X + 8 * dirX, Y + 8 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 9 * dirX, Y + 6 * dirY, X + 9 * dirX, Y + 8 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 10 * dirX, Y + 7 * dirY, X + 10 * dirX, Y + 8 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 11 * dirX, Y + 8 * dirY, X + 11 * dirX, Y + 8 * dirY);
					Duben2008.Screen.Gr.DrawLine(arrowPen, X + 5 * dirX, Y + 8 * dirY, X + 11 * dirX, Y + 8 * dirY);
				}
				arrowPen.Dispose();
				darkPen.Dispose();
				grayPen.Dispose();
				whitePen.Dispose();
			}

			/// <summary>
			/// Draws an arrow in each visible cell with a positive PoleTeplo value, pointing along
			/// the combined drop toward its four neighbours. The window is clamped to indices 1 to
			/// 254, so reading the neighbours at ±1 never leaves 0 to 255.
			/// </summary>
			private static void TepTok()
			{ //kresleni_teplo_tok
				int startX = -Duben2008.Screen.RastrPocaX / Duben2008.Screen.RastrRozmX;
				if (startX < 1)
					startX = 1;
				int startY = -Duben2008.Screen.RastrPocaY / Duben2008.Screen.RastrRozmY;
				if (startY < 1)
					startY = 1;
				int endX = startX + 3 + Duben2008.Screen.ObrazWidth / Duben2008.Screen.RastrRozmX;
				if (endX > 254)
					endX = 255;
				int endY = startY + 3 + Duben2008.Screen.ObrazHeight / Duben2008.Screen.RastrRozmY;
				if (endY > 254)
					endY = 255;
				for (int row = startY; row < endY; ++row)
				{
					for (int col = startX; col < endX; ++col)
					{
						if (Duben2008.Jadro.PoleTeplo[row, col] > 0.0)
						{
							float t = Duben2008.Jadro.PoleTeplo[row, col];
							float tLeft = Duben2008.Jadro.PoleTeplo[row, col - 1];
							float tRight = Duben2008.Jadro.PoleTeplo[row, col + 1];
							float tUp = Duben2008.Jadro.PoleTeplo[row - 1, col];
							float tDown = Duben2008.Jadro.PoleTeplo[row + 1, col];
							// A neighbour with a zero PoleTeplo value but a nonzero PoleOkrTe
							// value takes the PoleOkrTe value, so boundary cells still pull on the
							// gradient.
							if (tLeft == 0.0 & Duben2008.Jadro.PoleOkrTe[row, col - 1] != 0.0)
								tLeft = Duben2008.Jadro.PoleOkrTe[row, col - 1];
							if (tRight == 0.0 & Duben2008.Jadro.PoleOkrTe[row, col + 1] != 0.0)
								tRight = Duben2008.Jadro.PoleOkrTe[row, col + 1];
							if (tUp == 0.0 & Duben2008.Jadro.PoleOkrTe[row - 1, col] != 0.0)
								tUp = Duben2008.Jadro.PoleOkrTe[row - 1, col];
							if (tDown == 0.0 & Duben2008.Jadro.PoleOkrTe[row + 1, col] != 0.0)
								tDown = Duben2008.Jadro.PoleOkrTe[row + 1, col];
							// A neighbour with neither value takes the cell's own value. This
							// gives a zero difference, so an empty neighbour adds no flow.
							if (tLeft == 0.0 & Duben2008.Jadro.PoleOkrTe[row, col - 1] == 0.0 &
							    Duben2008.Jadro.PoleTeplo[row, col - 1] == 0.0)
								tLeft = t;
							if (tRight == 0.0 & Duben2008.Jadro.PoleOkrTe[row, col + 1] == 0.0 &
							    Duben2008.Jadro.PoleTeplo[row, col + 1] == 0.0)
								tRight = t;
							if (tUp == 0.0 & Duben2008.Jadro.PoleOkrTe[row - 1, col] == 0.0 &
							    Duben2008.Jadro.PoleTeplo[row - 1, col] == 0.0)
								tUp = t;
							if (tDown == 0.0 & Duben2008.Jadro.PoleOkrTe[row + 1, col] == 0.0 &
							    Duben2008.Jadro.PoleTeplo[row + 1, col] == 0.0)
								tDown = t;
							// A positive difference means the cell is higher than that neighbour.
							// Only such drops are used below, so a higher neighbour adds nothing.
							double dLeft = t - tLeft;
							double dRight = t - tRight;
							double dUp = t - tUp;
							double dDown = t - tDown;
							double flowX = 0.0;
							double flowY = 0.0;
							// Left and right drops pull in opposite directions. With t 300, left
							// 290 and right 295, the drops are 10 and 5, so flowX is 5 - 10 = -5,
							// pointing left.
							if (dLeft > 0.0)
								flowX = -dLeft;
							if (dRight > 0.0)
								flowX = dRight;
							if (dLeft > 0.0 & dRight > 0.0)
								flowX = dRight - dLeft;
							// A drop toward the row above counts as positive Y. Its sign is
							// flipped again when drawing, because screen Y grows downward.
							if (dUp > 0.0)
								flowY = dUp;
							if (dDown > 0.0)
								flowY = -dDown;
							if (dUp > 0.0 & dDown > 0.0)
								flowY = dUp - dDown;
							double flow = Math.Sqrt(flowY * flowY + flowX * flowX);
							// The arrow scale is the smaller cell side minus 3, and it is halved
							// for the tip below.
							int size;
							if (Duben2008.Screen.RastrRozmX > Duben2008.Screen.RastrRozmY)
								size = Duben2008.Screen.RastrRozmY - 3;
							else
								size = Duben2008.Screen.RastrRozmX - 3;
							int centerX = Duben2008.Screen.RastrPocaX + (col - 1) * Duben2008.Screen.RastrRozmX + Duben2008.Screen.RastrRozmX / 2;
							int centerY = Duben2008.Screen.RastrPocaY + (row - 1) * Duben2008.Screen.RastrRozmY + Duben2008.Screen.RastrRozmY / 2;
							if (flow > 0.0)
							{
								// Cos of the Acos and Sin of the Asin return flowX / flow and
								// flowY / flow. The tip and base are therefore the unit direction
								// scaled by size / 2 and size / 10, both integer divisions, then
								// truncated. For example, flow (3, 4) with 23-pixel cells gives
								// size 20, tip (6, 8) and base (1, 1). Below size 10 the base
								// collapses to the centre.
								double angleX = Math.Acos(flowX / flow);
								double angleY = Math.Asin(flowY / flow);
								int tipX = (int) (size / 2 * Math.Cos(angleX));
								int tipY = (int) (size / 2 * Math.Sin(angleY));
								int baseX = (int) (size / 10 * Math.Cos(angleX));
								int baseY = (int) (size / 10 * Math.Sin(angleY));
								Color color;
								// When ZobrCB is set, the arrows are drawn in white instead of
								// black.
								if (Duben2008.Screen.ZobrCB)
									color = Color.White;
								else
									color = Color.Black;
								Pen pen = new Pen(color, 1f);
								// The two base points sit on either side of the centre, offset
								// across the arrow direction by the swapped base components, so
								// the two lines form a thin wedge meeting at the tip. Tip Y is
								// subtracted so that positive flowY points up on screen.
								Duben2008.Screen.Gr.DrawLine(pen, centerX + baseY, centerY + baseX, centerX + tipX, centerY - tipY);
								Duben2008.Screen.Gr.DrawLine(pen, centerX - baseY, centerY - baseX, centerX + tipX, centerY - tipY);
								pen.Dispose();
							}
						}
					}
				}
			} //kresleni_teplo_tok
		} //Grafika-------------------
	} //Screen-------------------
} //Duben2008
} //namespace
