/*
 * Keeps the static display state of the drawing area and builds a smoothed result image. StartAli
 * spreads the solved temperatures from Jadro.PoleTeplo onto a grid nine times finer. It first
 * interpolates along each grid row through the cell centres, then along each column through the
 * values that pass produced. Akce.MysZoom changes the raster size and origin so that a chosen
 * screen point stays in place.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalA
{
    public partial class Duben2008
    {
        public partial class Screen
        {
            #region Základní parametry

            public static Graphics Gr;

            /// <summary>
            /// Jadro.Setup sets RastrVystup and RastrPoVystupu to true after a calculation, and
            /// StartAli reads RastrVystup.
            /// </summary>
            public static bool RastrVystup = false, TokyVystup = false;
            public static bool RastrPoVystupu = false;

            public static bool ZobrOkrPo = true; //Zobrazit pole okolních teplot
            public static bool ZobrZdroj = true; // Zobrazit polou zdrojů
            public static bool ZobrStupB = true; // Zobrazit stupnici barev
            public static bool ZobrPopM = true; // Zobrazit popisky měření
            public static bool ZobrCB = false; // Zobrazit paletu barev

            public static float NejMin = 0; // Minimální teplota na obrázku
            public static float NejMax = 0; // Maximální teplota na obrázku
            public static float MinTep = 0;
            public static float MaxTep = 0;

            public static bool Tok = true; // Zobrazit tokiny
            public static bool Pop = false;// Zobrazit popisky měření
            public static string PopS = "°C";// Označit pro zobrazení popisků měření [tepoty | toky]

            public static bool RastrDraw = true; // Vložit rastr do projektu
            public static int ObrazWidth = 600; // Šířka sýtemového PctBoxu.
            public static int ObrazHeight = 272;// Výška systemového PctBoxu.
            public static int ObrazLeft = 100; // Levé umístění obrázku na ekranu.
            public static int ObrazTop = 50; // Horní umístění obrázku na ekranu.
            public static int RastrRozmX = 10; // Rozměr rastru.
            public static int RastrRozmY = 10; // Rozměr rastru.
            public static int RastrPocaX = 20; // Posunutí rastru début.
            public static int RastrPocaY = 50; // Posunutí rastru début.
            public static int RastrPocBX = 127; // Posun souřadnic rastru.
            public static int RastrPocBY = 127; // Posun souřadnic rastru.

            public static bool ZoomNaStred = true; // Zoombudu na střed obrazovky.
            public static int MysDownX = 0;
            public static int MysDownY = 0;
            public static int MysMoveX = 0;
            public static int MysMoveY = 0;
            public static int MysUpX = 0;
            public static int MysUpY = 0;

            public static bool VyberOkno = false;
            public static int VyberTop = 0;
            public static int VyberLeft = 0;
            public static int VyberHeight = 50;
            public static int VyberWidth = 50;
            public static string VyberText = "";

            #endregion
            #region Pole

            public static bool Ali = false;
            /// <summary>
            /// Nine fine points per cell in each direction: cell r covers indices 9r+1 to 9r+9 with
            /// its centre at 9r+5, so 256 cells use up to 2304 and index 0 stays unused.
            /// </summary>
            public static float[,] PoleAli = new float[2305, 2305];
            public static int[,] PoleAliBar = new int[2305, 2305];

            public static void StartAli()
            {
                float Slev, Stre, Sprav, Okrl, Okrp; double Agrad, Bgrad;
                //Nulovat pole
                for (int r = 0; r < 2305; r++)
                {
                    for (int c = 0; c < 2305; c++)
                    {
                        PoleAli[r, c] = 0;
                    }
                }
                for (int r = 0; r < 2305; r++)
                {
                    for (int c = 0; c < 2305; c++)
                    {
                        PoleAliBar[r, c] = 0;
                    }
                }
                // Vyplnit pole
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        // A temperature of exactly 0 counts as no cell here and in both passes, so
                        // such a cell stays blank.
                        Stre = Jadro.PoleTeplo[r, c];
                        if (Stre != 0) { PoleAli[9 * r + 5, 9 * c + 5] = Stre; }
                    }
                }
                // Horizontal pass along each centre row. The slope toward a neighbour is its
                // difference from this cell over 9. An empty neighbour with an ambient temperature
                // uses that temperature, and one with neither gives a flat half.
                for (int r = 0; r < 256; r++)
                {
                    // Columns 0 and 255 lack a neighbour on one side, so their cells keep only the
                    // centre point.
                    for (int c = 1; c < 255; c++)
                    {
                        Okrl = Jadro.PoleOkrTe[r, c - 1];
                        Slev = PoleAli[9 * r + 5, 9 * (c - 1) + 5];
                        Stre = PoleAli[9 * r + 5, 9 * c + 5];
                        Sprav = PoleAli[9 * r + 5, 9 * (c + 1) + 5];
                        Okrp = Jadro.PoleOkrTe[r, c + 1];
                        if (Slev != 0) { Agrad = (Slev - Stre) / 9f; } else { Agrad = 0; }
                        if (Sprav != 0) { Bgrad = (Sprav - Stre) / 9f; } else { Bgrad = 0; }
                        if (Slev == 0 & Okrl != 0) { Agrad = (Okrl - Stre) / 9f; }
                        if (Sprav == 0 & Okrp != 0) { Bgrad = (Okrp - Stre) / 9f; }
                        if (Stre != 0)
                        {
                            // Left half, d from -4 to -1, takes Stre - d·Agrad. With Stre 10 and
                            // Slev 19, Agrad is 1 and d = -4 gives 14.
                            for (int d = -4; d < 0; d++)
                            {
                                PoleAli[9 * r + 5, 9 * c + 5 + d] = (float)(Stre - d * Agrad);
                            }
                            for (int d = 1; d < 5; d++)
                            {
                                PoleAli[9 * r + 5, 9 * c + 5 + d] = (float)(Stre + d * Bgrad);
                            }
                        }
                    }
                }
                // Vertical pass: r picks one of the nine fine columns inside grid column d, and c
                // is the grid row. It reads the centre rows filled by the horizontal pass, so it
                // must run second. Grid rows 0 and 255 keep only their centre row.
                for (int r = 1; r < 10; r++)
                {
                    for (int c = 1; c < 255; c++)
                    {
                        for (int d = 0; d < 256; d++)
                        {
                            Okrl = Jadro.PoleOkrTe[c - 1, d];
                            Slev = PoleAli[9 * (c - 1) + 5, 9 * d + r];
                            Stre = PoleAli[9 * c + 5, 9 * d + r];
                            Sprav = PoleAli[9 * (c + 1) + 5, 9 * d + r];
                            Okrp = Jadro.PoleOkrTe[c + 1, d];
                            if (Slev != 0) { Agrad = (Slev - Stre) / 9f; } else { Agrad = 0; }
                            if (Sprav != 0) { Bgrad = (Sprav - Stre) / 9f; } else { Bgrad = 0; }
                            if (Slev == 0 & Okrl != 0) { Agrad = (Okrl - Stre) / 9f; }
                            if (Sprav == 0 & Okrp != 0) { Bgrad = (Okrp - Stre) / 9f; }
                            if (Stre != 0)
                            {
                                for (int e = -4; e < 0; e++)
                                {
                                    PoleAli[9 * c + 5 + e, 9 * d + r] = (float)(Stre - e * Agrad);
                                }
                                for (int e = 1; e < 5; e++)
                                {
                                    PoleAli[9 * c + 5 + e, 9 * d + r] = (float)(Stre + e * Bgrad);
                                }
                            }
                        }
                    }
                }
                if (RastrVystup) { Duben2008.Screen.Grafika.AliVysledkyCreate(); }
            }

            #endregion

            #region Parametry

            public static void ScreenStart()
            {
                Duben2008.Screen.Grafika.StartGrafika();
            }

            #endregion
            #region Eventy

            public partial class Akce
            {
                #region ZOOM



                /// <summary>
                /// Zooming in doubles both sizes while both are below 256 (10, 20, 40, 80, 160,
                /// 320). Zooming out halves them with truncation while both exceed 2 (10, 5, 2),
                /// and below that resets the origin to (20, 20).
                /// </summary>
                public static void MysZoom(bool Zvetsit)
                {
                    int MaX = Duben2008.Screen.MysMoveX;
                    int MaY = Duben2008.Screen.MysMoveY;
                    // Zooming in always holds the mouse point. Zooming out holds the image centre,
                    // 300 by 136 at the default size, when ZoomNaStred is set.
                    if (ZoomNaStred & Zvetsit == false)
                    {
                        MaX = Duben2008.Screen.ObrazWidth / 2;
                        MaY = Duben2008.Screen.ObrazHeight / 2;
                    }

                    float Moch;
                    if (Zvetsit == true)
                    {
                        Moch = 2;
                        if (Duben2008.Screen.RastrRozmX < 256 & Duben2008.Screen.RastrRozmY < 256)
                        {
                            Duben2008.Screen.RastrRozmX = (int)(Duben2008.Screen.RastrRozmX * Moch);
                            Duben2008.Screen.RastrRozmY = (int)(Duben2008.Screen.RastrRozmY * Moch);
                            // New origin 2P - M keeps screen point M over the same grid spot at
                            // double scale: P 20 and M 120 give -80, and -80 + 2·(120 - 20) = 120.
                            RastrPocaX = RastrPocaX - (MaX - RastrPocaX);
                            RastrPocaY = RastrPocaY - (MaY - RastrPocaY);
                        }
                    }
                    else
                    {
                        Moch = 0.5f;
                        if (Duben2008.Screen.RastrRozmX > 2 & Duben2008.Screen.RastrRozmY > 2)
                        {
                            Duben2008.Screen.RastrRozmX = (int)(Duben2008.Screen.RastrRozmX * Moch);
                            Duben2008.Screen.RastrRozmY = (int)(Duben2008.Screen.RastrRozmY * Moch);
                            // Moving the origin halfway to M keeps M fixed at half scale: P -80
                            // and M 120 give 20. The integer division truncates, so an odd
                            // difference can drift by up to a pixel.
                            RastrPocaX = RastrPocaX + (MaX - RastrPocaX) / 2;
                            RastrPocaY = RastrPocaY + (MaY - RastrPocaY) / 2;
                        }
                        else { Duben2008.Screen.RastrPocaX = 20; Duben2008.Screen.RastrPocaY = 20; }
                    }
                }

                #endregion 


            }
            #endregion
        }
    }
}
