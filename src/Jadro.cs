/*
 * Solves a steady heat balance on a 256 by 256 grid of cells and writes the resulting temperatures
 * back into PoleTeplo. Setup runs the steps in order: scale the cell size, clear the work arrays,
 * number the material cells, compute the conductance to each cell's four neighbours, and build one
 * linear equation per numbered cell in a banded matrix. It then eliminates, back-substitutes and
 * copies the result out. The public Pole arrays carry the model in and the result out. PolePozic
 * links grid cells to equation numbers, and rows and columns 0 and 255 never get an equation, only
 * serving as neighbours.
 */
using System;


using System.Windows.Forms;

namespace CalA
{
    public partial class Duben2008
    {
        public class Jadro
        {
            #region Koeficienty
            /// <summary>
            /// Conductance between horizontal neighbours: face height rY over the series resistance
            /// of two half-cells of width rX. With rX = rY = 0.1 and both lambdas 1 this gives 0.1
            /// / (0.05 + 0.05) = 1. Callers pass only nonzero lambdas.
            /// </summary>
            private static float Koef_ALP(float Lam, float LamC)
            {
                return rY / (rX / (2 * Lam) + rX / (2 * LamC)); 
            }
            /// <summary>
            /// One side is an ambient surface with resistance 1/Alfa instead of a half-cell. Alfa
            /// 8, LamC 1 and rX = rY = 0.1 give 0.1 / 0.175 ≈ 0.571. A zero Alfa makes 1/Alfa
            /// infinite in float arithmetic, so the result is 0.
            /// </summary>
            public static float KoefOkr_ALP(float Alfa, float LamC)
            {
                return rY / (1 / Alfa + rX / (2 * LamC));
            }

            /// <summary>
            /// Vertical counterpart of Koef_ALP: face width rX over two half-cells of height rY.
            /// </summary>
            private static float Koef_AUD(float Lam, float LamC)
            {
                return rX / (rY / (2 * Lam) + rY / (2 * LamC));
            }
            public static float KoefOkr_AUD(float Alfa, float LamC)
            {
                return rX / (1 / Alfa + rY / (2 * LamC));
            }
            /// <summary>
            /// SelRozmX 25 with NastavMiru 3 gives rX = 0.025. The field initializer takes the
            /// sizes unscaled, so this must run before any coefficient is computed.
            /// </summary>
            public static void AktualRozm()
            {
                rX = Convert.ToSingle((double)Duben2008.Tool.SelRozmX / Math.Pow(10, Duben2008.Tool.NastavMiru));
                rY = Convert.ToSingle((double)Duben2008.Tool.SelRozmY / Math.Pow(10, Duben2008.Tool.NastavMiru));
            }
            #endregion

            #region Pole
            /// <summary>
            /// Returns every model grid to empty: the placeholder name in PoleNazvu and zero
            /// elsewhere, so no cell has a material, ambient, source or result.
            /// </summary>
            public static void MemNulujPole()
            {
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleNazvu[r, c] = "Není";
                    }
                }
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleMater[r, c] = 0;
                    }
                }
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleBarev[r, c] = 0;
                    }
                }
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleLambd[r, c] = 0;
                    }
                }
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleOkrTe[r, c] = 0;
                    }
                }
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleOkrAl[r, c] = 0;
                    }
                }
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleZdroj[r, c] = 0;
                    }
                }
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleTeplo[r, c] = 0;
                    }
                }
            }

            //---------------------------------------------------//
            private static void NulujPole()
            {
                // Clears the numbering, the four coefficient grids and PocetR, so a later Setup
                // starts from nothing left by an earlier one.
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PolePozic[r, c] = 0;
                    }
                }
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleAL[r, c] = 0;
                    }
                }
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleAP[r, c] = 0;
                    }
                }
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleAU[r, c] = 0;
                    }
                }
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleAD[r, c] = 0;
                    }
                }
                PocetR = 0;
            }

            /// <summary>
            /// Numbers the material cells 1, 2, 3… row by row. Number 0 stays reserved for "no
            /// cell", and PocetR is one more than the count, so the loops 1..PocetR-1 cover every
            /// equation. Like the equations, the numbers skip the borders 0 and 255.
            /// </summary>
            private static void CislujPrvky()
            {
                int Cislo = 0;
                for (int r = 1; r < 255; r++)
                {
                    for (int c = 1; c < 255; c++)
                    {
                        if (PoleMater[r, c] != 0)
                        {
                            Cislo += 1;
                            PolePozic[r, c] = Cislo;
                        }
                    }
                }
                PocetR = Cislo + 1;
            }
            /// <summary>
            /// For each cell with nonzero lambda away from the border, every side gets one of three
            /// values. A material neighbour gives the Koef form and an ambient neighbour with
            /// nonzero alpha gives the KoefOkr form. A side with neither gets 0 and so passes no
            /// heat.
            /// </summary>
            private static void VypocetKoef()
            {
                float fLamL; float fLamP; float fLamU; float fLamD;
                float fLamC;
                float fOkrL; float fOkrP; float fOkrU; float fOkrD;
                for (int r = 1; r < 255; r++)
                {
                    for (int c = 1; c < 255; c++)
                    {
                        fLamC = PoleLambd[r, c];
                        if (fLamC != 0)
                        {
                            fLamL = PoleLambd[r, c - 1];
                            fOkrL = PoleOkrAl[r, c - 1];
                            if (fLamL != 0) { PoleAL[r, c] = Koef_ALP(fLamL, fLamC); }
                            else if (fOkrL != 0) { PoleAL[r, c] = KoefOkr_ALP(fOkrL, fLamC); }
                            else { PoleAL[r, c] = 0; }

                            fLamP = PoleLambd[r, c + 1];
                            fOkrP = PoleOkrAl[r, c + 1];
                            if (fLamP != 0) { PoleAP[r, c] = Koef_ALP(fLamP, fLamC); }
                            else if (fOkrP != 0) { PoleAP[r, c] = KoefOkr_ALP(fOkrP, fLamC); }
                            else { PoleAP[r, c] = 0; }

                            fLamU = PoleLambd[r - 1, c];
                            fOkrU = PoleOkrAl[r - 1, c];
                            if (fLamU != 0) { PoleAU[r, c] = Koef_AUD(fLamU, fLamC); }
                            else if (fOkrU != 0) { PoleAU[r, c] = KoefOkr_AUD(fOkrU, fLamC); }
                            else { PoleAU[r, c] = 0; }

                            fLamD = PoleLambd[r + 1, c];
                            fOkrD = PoleOkrAl[r + 1, c];
                            if (fLamD != 0) { PoleAD[r, c] = Koef_AUD(fLamD, fLamC); }
                            else if (fOkrD != 0) { PoleAD[r, c] = KoefOkr_AUD(fOkrD, fLamC); }
                            else { PoleAD[r, c] = 0; }
                        }
                    }
                }
            }
            #endregion
            #region Matice
            /// <summary>
            /// Band storage: row Row keeps columns Row-254 to Row+254 at positions 0 to 508, with
            /// the diagonal at 254. For row 10, column 264 sits at 508 and column 265 falls outside
            /// and reads 0. Row 0 means the right-hand side, held in column 509 of row Col.
            /// </summary>
            private static double MaticeRead(int Row, int Col)
            {
                if (Row == 0) { return Matice[Col, 509]; }
                else
                {
                    // The half-width 254 fits because a grid row holds at most 254 numbered cells,
                    // so vertically adjacent cells differ in number by at most 254.
                    int IndexCOL = Col - Row + 254;
                    if (IndexCOL >= 0 & IndexCOL < 509) { return Matice[Row, IndexCOL]; } 
                    else { return 0; }
                }
            }
            /// <summary>
            /// A write outside the band is dropped, matching the 0 that MaticeRead returns there.
            /// </summary>
            private static void MaticeWrite(double Hodnota, int Row, int Col)
            {
                if (Row == 0) { Matice[Col, 509] = Hodnota;  }
                else
                {
                    int IndexCOL = Col - Row + 254;
                    if (IndexCOL >= 0 & IndexCOL < 509) { Matice[Row, IndexCOL] = Hodnota; } 
                }
            }
            //------------------------------------------------//
            private static void SestavMatici()
            {
                double mSUM;
                int mAL, mAU, mAD, mAP, mBS;
                float pAL, pAP, pAU, pAD, pOTL, pOTP, pOTU, pOTD, pIZM;
                // 64517 rows cover every equation number up to 254 × 254; 510 columns are the 509
                // band positions plus the right-hand side.
                for (int r = 0; r < 64517; r++)
                {
                    for (int c = 0; c < 510; c++)
                    {
                        Matice[r, c] = 0;
                    }
                }
                for (int r = 1; r < 255; r++)
                {
                    for (int c = 1; c < 255; c++)
                    {
                        mBS = PolePozic[r, c];
                        if (mBS != 0)
                        {
                            mAL = PolePozic[r, c - 1];
                            mAP = PolePozic[r, c + 1];
                            mAU = PolePozic[r - 1, c];
                            mAD = PolePozic[r + 1, c];

                            pAL = PoleAL[r, c];
                            pAP = PoleAP[r, c];
                            pAU = PoleAU[r, c];
                            pAD = PoleAD[r, c];
                            

                            pOTL = PoleOkrTe[r, c - 1];
                            pOTP = PoleOkrTe[r, c + 1];
                            pOTU = PoleOkrTe[r - 1, c];
                            pOTD = PoleOkrTe[r + 1, c];

                            // The diagonal is the sum of the four conductances, less each side
                            // that is neither a numbered cell nor ambient. Example: a left
                            // material neighbour at 2 and a right ambient of 20 at 3 give diagonal
                            // 5, -2 in the left cell's column and right-hand side 60 plus the
                            // source.
                            mSUM = pAL + pAP + pAU + pAD;
                            if (mAL == 0 & pOTL == 0) { mSUM = mSUM - pAL; }
                            if (mAP == 0 & pOTP == 0) { mSUM = mSUM - pAP; }
                            if (mAU == 0 & pOTU == 0) { mSUM = mSUM - pAU; }
                            if (mAD == 0 & pOTD == 0) { mSUM = mSUM - pAD; }
                            MaticeWrite(mSUM, mBS, mBS);

                            if (mAL != 0) { MaticeWrite(-pAL, mBS, mAL); }
                            if (mAP != 0) { MaticeWrite(-pAP, mBS, mAP); }
                            if (mAU != 0) { MaticeWrite(-pAU, mBS, mAU); }
                            if (mAD != 0) { MaticeWrite(-pAD, mBS, mAD); }

                            // An ambient temperature of exactly 0 adds nothing here and also
                            // removes its side from the diagonal above.
                            pIZM = PoleZdroj[r, c];
                            mSUM = 0;
                            if (pIZM != 0) { mSUM = pIZM; }
                            if (pOTL != 0) { mSUM = mSUM + (pAL * pOTL); }
                            if (pOTP != 0) { mSUM = mSUM + (pAP * pOTP); }
                            if (pOTU != 0) { mSUM = mSUM + (pAU * pOTU); }
                            if (pOTD != 0) { mSUM = mSUM + (pAD * pOTD); }
                            MaticeWrite(mSUM, 0, mBS);
                        }
                    }
                }
            }
            /// <summary>
            /// Forward elimination in place. Each row r is divided by its diagonal, so the re-read
            /// Pivot is 1. Every later row h with a nonzero column-r entry fp is replaced by row r
            /// minus row h / fp, which makes that entry 1 - fp/fp = 0; the right-hand side follows.
            /// The result is upper triangular with unit diagonal. A zero diagonal yields infinities
            /// or NaN, not an exception.
            /// </summary>
            public static void Gem()
            {
                double Temp = 0;
                double Pivot = 0;
                double koef = 0;
                for (int r = 1; r < PocetR; r++)
                {
                    Pivot = MaticeRead(r, r);
                    for (int c = 1; c < PocetR; c++)
                    {
                        Temp = MaticeRead(r, c) / Pivot;
                        MaticeWrite(Temp, r, c);
                    }
                    Temp = MaticeRead(0, r) / Pivot;
                    MaticeWrite(Temp, 0, r);

                    Pivot = MaticeRead(r, r);
                    // Rows more than 254 below r read 0 in column r and are skipped.
                    for (int h = r + 1; h < PocetR; h++)
                    {
                        double fp = MaticeRead(h, r);
                        if (fp != 0)
                        {
                            koef = -Pivot / fp;
                            for (int c = 1; c < PocetR; c++)
                            {
                                Temp = MaticeRead(r, c) + koef * MaticeRead(h, c);
                                MaticeWrite(Temp, h, c);
                            }
                            Temp = MaticeRead(0, r) + koef * MaticeRead(0, h);
                            MaticeWrite(Temp, 0, h);
                        }
                    }
                }
            }
            //vypocAT---------------------------//
            private static double[] Vysledek = new double[64517];
            /// <summary>
            /// Back substitution from equation PocetR-1 down to 1. Vysledek starts zeroed, so the
            /// sum over all columns counts only unknowns already solved. With two equations, x2 =
            /// b2 / a22 first, then x1 = (b1 - a12·x2) / a11.
            /// </summary>
            public static void Reseni()
            {
                for (int r = 0; r < 64517; r++) { Vysledek[r] = 0; }
                for (int r = PocetR, h = 1; h < r; h++)
                {
                    double Temp = 0;
                    for (int c = 0; c < PocetR; c++) { Temp = Temp + Vysledek[c] * MaticeRead(r - h, c);}
                    Vysledek[r - h] = (MaticeRead(0, r - h) - Temp) / MaticeRead(r - h, r - h);
                }
            }
            /// <summary>
            /// A cell without a number reads Vysledek[0], which stays 0, so only numbered cells get
            /// a temperature and the border rows and columns stay 0.
            /// </summary>
            public static void Vystup()
            {
                for (int r = 0; r < 256; r++)
                {
                    for (int c = 0; c < 256; c++)
                    {
                        PoleTeplo[r, c] = 0;
                    }
                }
                for (int r = 1; r < 255; r++)
                {
                    for (int c = 1; c < 255; c++)
                    {
                        int TabCis = PolePozic[r, c];
                        PoleTeplo[r, c] = (float)(Vysledek[TabCis]);
                    }
                }
            }
            #endregion
            #region Výpočet
            /// <summary>
            /// With Krok set, a message box before each step waits for confirmation. The duration
            /// uses whole wall-clock seconds.
            /// </summary>
            public static void Setup()
            {
                int StartH = DateTime.Now.Hour;
                int StartM = DateTime.Now.Minute;
                int StartS = DateTime.Now.Second;

                if (Krok) { MessageBox.Show("Krok 1.\nSpuštěn výpočet " + Duben2008.Heart.SumaBunek().ToString() + " rovnic.", Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information); }
                AktualRozm();
                if (Krok) { MessageBox.Show("Krok 2.\nNulování polí.", Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information); }
                NulujPole();
                if (Krok) { MessageBox.Show("Krok 3.\nČíslování prvků konstrukce.", Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information); }
                CislujPrvky();
                if (Krok) { MessageBox.Show("Krok 4.\nVýpočet koeficientů.", Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information); }
                VypocetKoef();
                if (Krok) { MessageBox.Show("Krok 5.\nSestavení rovnic v matici.", Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information); }
                SestavMatici();
                if (Krok) { MessageBox.Show("Krok 6.\nGaussova eliminace matice.", Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information); }
                Gem();
                if (Krok) { MessageBox.Show("Krok 7.\nNalezení řešení.", Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information); }
                Reseni();
                if (Krok) { MessageBox.Show("Krok 8.\nVýstup dat.", Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information); }
                Vystup();

                // StartAli checks RastrVystup and runs before RastrVystup is set below, so it sees
                // the value from before this call.
                Duben2008.Screen.StartAli();
                Duben2008.Screen.Grafika.TepMinMax();
                Duben2008.Screen.Grafika.VysledkyCreate();
                Duben2008.Screen.RastrVystup = true;
                Duben2008.Screen.RastrPoVystupu = true;

                int KonecH = DateTime.Now.Hour;
                int KonecM = DateTime.Now.Minute;
                int KonecS = DateTime.Now.Second;
                float Doba = KonecS - StartS + 60 * (KonecM - StartM) + 3600 * (KonecH - StartH);
                // A calculation that runs past midnight adds the day it crossed.
                if (Doba < 0) { Doba = Doba + 86400; }
                MessageBox.Show("Doba výpočtu " + Duben2008.Heart.SumaBunek().ToString() + " rovnic byla " + Doba.ToString() + " vteřin.", Duben2008.Firma, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion
            #region Jádro
            public static bool Krok = false;
            //-----------------------------//
            public static string[,] PoleNazvu = new string[256, 256];// Nazvy matreriálu v sytemu
            public static int[,] PoleMater = new int[256, 256];// Materiály
            public static int[,] PoleBarev = new int[256, 256];// Barvy materiálů
            public static float[,] PoleLambd = new float[256, 256];// Lambdy
            public static float[,] PoleOkrTe = new float[256, 256];// Okolní teploty
            public static float[,] PoleOkrAl = new float[256, 256];// Hodnoty prostupu tepla
            public static float[,] PoleZdroj = new float[256, 256];// Zdroje
            public static float[,] PoleTeplo = new float[256, 256];// Tepla
            //-----------------------------//
            public static int[,] PolePozic = new int[256, 256];// Pozice v poli pro výpočet
            /// <summary>
            /// Conductances to the left, right, upper and lower neighbour, from VypocetKoef.
            /// </summary>
            private static float[,] PoleAL = new float[256, 256];
            private static float[,] PoleAP = new float[256, 256];
            private static float[,] PoleAU = new float[256, 256];
            private static float[,] PoleAD = new float[256, 256];
            //-0-0-0-0-0------------------------//
            private static float rX = (float)Duben2008.Tool.SelRozmX, rY = (float)Duben2008.Tool.SelRozmY;
            private static int PocetR = 0;
            private static double[,] Matice = new double[64517, 510];
            #endregion
        }
    }
}
