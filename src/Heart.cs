/*
 * Collects the project save and export actions and a summary of heat flows and source power taken
 * from the solver grids in Jadro. The three project methods each open a save dialog seeded from
 * FileNazev and pass a confirmed path to DataSave, PicSave or ObrSave. SumTepTok first gathers the
 * distinct pairs of ambient temperature and surface coefficient into MemT and MemA, and the
 * distinct source values into MemY. It then fills MemQ and MemZ, whose entries line up by index
 * with those lists. The static lists and flags keep this state between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

namespace CalA
{
    public partial class Duben2008
    {
        public partial class Heart
        {

            #region Projekt
            public static void ProjektSaveAs()
            {
                SaveFileDialog sfdUlozit = new SaveFileDialog();
                sfdUlozit.Filter = "Projekty|*.dat|Všechny soubory|*.*";
                sfdUlozit.Title = "Uložit projekt...";
                // The dialog opens on the current project name, which is Projekt.dat until
                // FileNazev is changed.
                sfdUlozit.FileName = FileNazev;
                // The file is written only when the dialog is confirmed with OK.
                if (sfdUlozit.ShowDialog() == DialogResult.OK)
                {
                    DataSave(sfdUlozit.FileName);
                }
            }
            public static void ProjektExpBmp()
            {
                SaveFileDialog sfdUlozit = new SaveFileDialog();
                sfdUlozit.Filter = "24-bit Bitmap (*.bmp)|*.bmp|Všechny soubory|*.*";
                sfdUlozit.Title = "Uložit obrázek...";
                // Drops the last four characters, the extension, so Projekt.dat is offered as
                // Projekt; FileNazev needs at least four characters for Remove to succeed.
                sfdUlozit.FileName = FileNazev.Remove(FileNazev.Length - 4, 4);
                if (sfdUlozit.ShowDialog() == DialogResult.OK)
                {
                    PicSave(sfdUlozit.FileName);
                }
            }

            /// <summary>
            /// Offers the same bitmap dialog as ProjektExpBmp, but passes the chosen path to
            /// ObrSave instead of PicSave.
            /// </summary>
            public static void ProjektPrint()
            {
                SaveFileDialog sfdUlozit = new SaveFileDialog();
                sfdUlozit.Filter = "24-bit Bitmap (*.bmp)|*.bmp|Všechny soubory|*.*";
                sfdUlozit.Title = "Uložit obrázek...";
                sfdUlozit.FileName = FileNazev.Remove(FileNazev.Length - 4, 4);
                if (sfdUlozit.ShowDialog() == DialogResult.OK)
                {
                    ObrSave(sfdUlozit.FileName);
                }
            }

            #endregion
            #region Tokisty

            public static void SumTepTok()
            {
                // All five lists start empty on each call, so results from an earlier run never
                // mix with new ones.
                MemQ.Clear();

                MemA.Clear();
                MemT.Clear();
                MemZ.Clear();
                MemY.Clear();

                for (int r = 0; r < 256; r++)
                {
                    // umístění okolních teplot
                    for (int c = 0; c < 256; c++)
                    {
                        // Zero in PoleOkrTe means the cell has no ambient temperature, so an
                        // ambient temperature of exactly 0 is never recorded as a pair.
                        if (Jadro.PoleOkrTe[r, c] != 0)
                        {
                            float tTePol = Jadro.PoleOkrTe[r, c];
                            float tAlPol = Jadro.PoleOkrAl[r, c];
                            int nIndex1 = MemT.IndexOf(tTePol);
                            // Looks on for an index where the alpha matches too, so the pair is
                            // added when it is not yet recorded, and MemT[i] and MemA[i] always
                            // belong to the same cell.
                            while (nIndex1 >= 0 && !MemA[nIndex1].Equals(tAlPol)) { nIndex1 = MemT.IndexOf(tTePol, nIndex1 + 1); }
                            if (nIndex1 < 0)
                            {
                                MemT.Add(tTePol);
                                MemA.Add(tAlPol);
                            }
                        }
                    }
                }

                for (int r = 0; r < 256; r++)
                {
                    // umístění zdrojů
                    for (int c = 0; c < 256; c++)
                    {
                        // Zero again means no source; each distinct nonzero value is stored once,
                        // in the order first met row by row.
                        if (Jadro.PoleZdroj[r, c] != 0)
                        {
                            float tZdrPol = Jadro.PoleZdroj[r, c];
                            int nIndex1 = MemY.IndexOf(tZdrPol);
                            if (nIndex1 < 0)
                            {
                                MemY.Add(tZdrPol);
                            }
                        }
                    }
                }

                // For each recorded pair, sums the heat crossing from every ambient cell with that
                // temperature and alpha into its four neighbours, so MemQ[t] belongs to MemT[t]
                // and MemA[t].
                for (int t = 0; t < MemT.Count; t++)
                {
                    //Zjištění tomků
                    double dSumaTok = 0.0;
                    // Refreshes rX and rY from the current size settings, because KoefOkr_ALP and
                    // KoefOkr_AUD read them.
                    Jadro.AktualRozm();
                    for (int r = 0; r < 256; r++)
                    {
                        for (int c = 0; c < 256; c++)
                        {
                            if (Jadro.PoleOkrTe[r, c] == float.Parse(MemT[t].ToString()) & Jadro.PoleOkrAl[r, c] == float.Parse(MemA[t].ToString()))
                            {
                                float tTePol = float.Parse(MemT[t].ToString());
                                float tAlPol = float.Parse(MemA[t].ToString());
                                // An ambient cell on the outer row or column of the 256 grid
                                // has no neighbour outside it, and reads 0 there.
                                float fLamL = c > 0 ? Jadro.PoleLambd[r, c - 1] : 0; float fLamP = c < 255 ? Jadro.PoleLambd[r, c + 1] : 0;
                                float fLamU = r > 0 ? Jadro.PoleLambd[r - 1, c] : 0; float fLamD = r < 255 ? Jadro.PoleLambd[r + 1, c] : 0;
                                float fTepL = c > 0 ? Jadro.PoleTeplo[r, c - 1] : 0; float fTepP = c < 255 ? Jadro.PoleTeplo[r, c + 1] : 0;
                                float fTepU = r > 0 ? Jadro.PoleTeplo[r - 1, c] : 0; float fTepD = r < 255 ? Jadro.PoleTeplo[r + 1, c] : 0;
                                // A neighbour with nonzero lambda is material. Its term uses the
                                // same KoefOkr formula that VypocetKoef gives that cell for its
                                // ambient side, times the temperature drop, so flow into the
                                // material is positive. Example: coefficient 0.5, ambient 20,
                                // neighbour 15 gives 0.5 * 5 = 2.5.
                                if (fLamL != 0)
                                {
                                    float fAlfPoL = Jadro.KoefOkr_ALP(tAlPol, fLamL);
                                    double dTokPol = fAlfPoL * (tTePol - fTepL);
                                    dSumaTok = dSumaTok + dTokPol;
                                }
                                if (fLamP != 0)
                                {
                                    float fAlfPoP = Jadro.KoefOkr_ALP(tAlPol, fLamP);
                                    double dTokPop = fAlfPoP * (tTePol - fTepP);
                                    dSumaTok = dSumaTok + dTokPop;
                                }
                                if (fLamU != 0)
                                {
                                    // Up and down use the AUD form, with rX and rY in swapped
                                    // roles, as the solver does for vertical sides.
                                    float fAlfPoU = Jadro.KoefOkr_AUD(tAlPol, fLamU);
                                    double dTokPou = fAlfPoU * (tTePol - fTepU);
                                    dSumaTok = dSumaTok + dTokPou;
                                }
                                if (fLamD != 0)
                                {
                                    float fAlfPoD = Jadro.KoefOkr_AUD(tAlPol, fLamD);
                                    double dTokPod = fAlfPoD * (tTePol - fTepD);
                                    dSumaTok = dSumaTok + dTokPod;
                                }
                            }
                        }
                    }
                    MemQ.Add(dSumaTok);
                }
                // Adds a source value once for each cell holding it, so MemZ[y] is that value
                // times its count: three cells of 5 give 15.
                for (int y = 0; y < MemY.Count; y++)
                {
                    //Zjištění Q výkonu
                    double dSumaVyk = 0.0;
                    for (int r = 0; r < 256; r++)
                    {
                        for (int c = 0; c < 256; c++)
                        {
                            if (Jadro.PoleZdroj[r, c] == float.Parse(MemY[y].ToString()))
                            {
                                float tZdrPol = float.Parse(MemY[y].ToString());
                                dSumaVyk += tZdrPol;
                            }
                        }
                    }
                    MemZ.Add(dSumaVyk);
                }
            }
            #endregion
            #region Parametry

            public static string FileNazev = "Projekt.dat";

            /// <summary>
            /// MemT and MemA hold boxed floats in matching pairs, MemQ one double flow per pair,
            /// MemY distinct source values and MemZ one double total per MemY entry.
            /// </summary>
            public static ArrayList MemQ = new ArrayList();
            public static ArrayList MemA = new ArrayList();
            public static ArrayList MemT = new ArrayList();
            public static ArrayList MemZ = new ArrayList();
            public static ArrayList MemY = new ArrayList();

            public static ArrayList MatName = new ArrayList();
            public static ArrayList MatLamb = new ArrayList();
            public static ArrayList MatColo = new ArrayList();

            /// <summary>
            /// Logo sets RePaint to true when the splash form closes.
            /// </summary>
            public static bool RePaint = false;
            public static bool ReDraw = false;

            #endregion
        }
    }
}
