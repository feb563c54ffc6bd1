/*
 * Draws a team-match score sheet, a row of signature boxes and a knockout-bracket export onto a
 * GDI+ Graphics, and applies per-computer printer settings to a PrintDocument. The drawing methods
 * share the partial class's layout state (LeftBorder, SizeFactor, LineHeight, FontText, TonerSafe,
 * OnlyPlayedSpiele) and its loaded data (db, KlassenID, KlassenDR, SpieleDT). They take the
 * vertical cursor Pos by reference and return it below what they drew, so a following call starts
 * underneath. Sheet data is read from the database with direct queries and then looked up in
 * memory with DataTable.Select. Printer settings are keyed by computer name and by the print type,
 * grouped as described at LoadSettings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using TTTurnier.Global;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Spielplan
{
    partial class PrintSpiele
    {
        /// <summary>
        /// Draws one team-match sheet for the first row of SpieleDT. From top to bottom it draws a
        /// header with the match number and table, the lineup grid of singles and doubles, a grid
        /// of games by sets, and the winner, games and sets rows. Every row height is LineHeight
        /// times Faktor. With OnlyPlayedSpiele set, recorded lineups and results are filled in;
        /// otherwise the result fields are left blank or shown as underlined templates for
        /// handwriting. The lineup names are filled in either way.
        /// </summary>
        private void PrintZettelTeam(ref Graphics g, ref int Pos)
        {
            Rectangle R;
            Rectangle R2;

            // Label cells are shaded silver; TonerSafe swaps the shading for a transparent brush
            // so only outlines and text are printed.
            Brush LightShading = Brushes.Silver;
            if (TonerSafe)
            {
                LightShading = Brushes.Transparent;
            }

            // Only the first row is read, so SpieleDT must hold at least one row, the team match
            // being printed.
            DataRow SpielDR = SpieleDT.Rows[0];

            StringFormat SFBottom = new StringFormat();
            SFBottom.LineAlignment = StringAlignment.Far;

            StringFormat SFCenter = new StringFormat();
            SFCenter.LineAlignment = StringAlignment.Center;
            SFCenter.Alignment = StringAlignment.Center;

            StringFormat SFRight = new StringFormat();
            SFRight.Alignment = StringAlignment.Far;

            // The class's team matrix gives the counts dmt_iSpiele, dmt_iEinzel and dmt_iDoppel,
            // and one pairing string per game in dmt_sSpiel1, dmt_sSpiel2 and so on. These counts
            // drive every loop below.
            DataRow MatrixDR = db.getDataRow("SELECT def_Matrix_Team.* FROM def_Matrix_Team INNER JOIN tbl_Klassen ON def_Matrix_Team.dmt_refMatrix = tbl_Klassen.tkl_refTeamMatrix WHERE (tbl_Klassen.tkl_ID = " + KlassenID.ToString() + ")");

            // These two fonts are 2 and 4 points smaller than FontText and are used only for long
            // doubles names. Both are disposed at the end of the method.
            Font FontTextSmaller = new Font("Arial", FontText.Size - 2, FontStyle.Bold);
            Font FontTextLongName = new Font("Arial", FontText.Size - 4, FontStyle.Bold);

            // Lineup rows for this match are keyed by tsta_refPos. Positions 1 to AnzEinzel are
            // the singles players and the doubles follow directly after them.
            DataTable AufstellungDT = db.getDataTable("SELECT tbl_Spiele_TeamAuf.* FROM tbl_Spiele_TeamAuf WHERE (tsta_refTeamSpiel = " + SpielDR["tst_ID"].ToString() + ")");

            // All players of the tournament are loaded once so each lineup id can be resolved in
            // memory instead of by one query per cell.
            DataTable SpielerDT = db.getDataTable("SELECT ts_ID, ts_sVorname, ts_sNachname, ts_sKurzZusatz FROM tbl_Spieler WHERE (ts_refTurnierID = " + TurnierID.ToString() + ")");

            DataTable SpieleEinzelDoppelDT = null;
            // The individual game results are loaded only when played results are printed. Every
            // later read of SpieleEinzelDoppelDT sits under the same flag.
            if (OnlyPlayedSpiele)
            {
                SpieleEinzelDoppelDT = db.getDataTable("SELECT tbl_Spiele.* FROM tbl_Spiele WHERE(tsp_refTeamSpiel = " + SpielDR["tst_ID"].ToString() + ")");
            }

            // The more rows the matrix needs, the flatter each row is drawn. For example, 9 games,
            // 6 singles and 3 doubles sum to 18, giving Faktor 2 - 1 = 1. A matrix with 6 games, 3
            // singles and 0 doubles sums to 9, giving 2 - 0.5 = 1.5, so rows are half again as
            // tall. A sum above 18 makes rows shorter than LineHeight.
            float Faktor = 2 - ((1f * (int.Parse(MatrixDR["dmt_iSpiele"].ToString()) + int.Parse(MatrixDR["dmt_iEinzel"].ToString()) + int.Parse(MatrixDR["dmt_iDoppel"].ToString())) / 18));

            // The match number sits one LineHeight above Pos and is right-aligned in the team B
            // column, which spans 330 to 540 times SizeFactor.
            R = new Rectangle(new Point(LeftBorder + (int)(330 * SizeFactor), Pos - LineHeight), new Size((int)(210 * SizeFactor), (int)(LineHeight * Faktor)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.DrawString("Spiel " + SpieleDT.Rows[0][Prefix + "_iSpielnummer"].ToString(), FontText, Brushes.Black, R, SFRight);

            R = new Rectangle(new Point(LeftBorder, Pos - LineHeight), new Size((int)(250 * SizeFactor), (int)(LineHeight * Faktor)));
            // An assigned table wins over the planned one, which is prefixed "Geplant für". A
            // second table is appended after either, or alone if neither of the first two is set.
            string Tisch = "";
            if (SpielDR["Tisch"].ToString() != "")
            {
                Tisch = "Tisch " + SpielDR["Tisch"].ToString() + " (H" + SpielDR["Halle"].ToString() + ")";
            }
            else if (SpielDR["TischPlan"].ToString() != "")
            {
                Tisch = "Geplant für Tisch " + SpielDR["TischPlan"].ToString() + " (H" + SpielDR["HallePlan"].ToString() + ")";
            }
            if (SpielDR["Tisch2"].ToString() != "")
            {
                Tisch += " / Tisch " + SpielDR["Tisch2"].ToString() + " (H" + SpielDR["Halle2"].ToString() + ")";
            }
            g.DrawString(Tisch, FontText, Brushes.Black, R);

            // A half-row gap separates the header text from the lineup grid.
            Pos += (int)(LineHeight * Faktor * 0.5);
            // The lineup grid has three columns, scaled by SizeFactor: label from 0 to 120, team A
            // from 120 to 330 and team B from 330 to 540.
            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(120 * SizeFactor), (int)(LineHeight * Faktor)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.FillRectangle(LightShading, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Aufstellung", FontText, Brushes.Black, R2);

            R = new Rectangle(new Point(LeftBorder + (int)(120 * SizeFactor), Pos), new Size((int)(210 * SizeFactor), (int)(LineHeight * Faktor)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.FillRectangle(LightShading, R);
            g.DrawRectangle(Pens.Black, R);
            // GetTeamName receives the team reference column and the planned-position column of
            // side A; side B below passes the matching B columns.
            g.DrawString("A) " + SpielerName.GetTeamName(KlassenDR, SpieleDT, SpielDR, "tst_refTeamA", SpielDR["TeamA"].ToString(), "tst_iPosAPlan"), FontText, Brushes.Black, R2);

            R = new Rectangle(new Point(LeftBorder + (int)(330 * SizeFactor), Pos), new Size((int)(210 * SizeFactor), (int)(LineHeight * Faktor)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.FillRectangle(LightShading, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("B) " + SpielerName.GetTeamName(KlassenDR, SpieleDT, SpielDR, "tst_refTeamB", SpielDR["TeamB"].ToString(), "tst_iPosBPlan"), FontText, Brushes.Black, R2);

            Pos += (int)(LineHeight * Faktor);

            int AnzEinzel = int.Parse(MatrixDR["dmt_iEinzel"].ToString());
            // One row per singles position. The "(SpN)" code in the label is the same code the
            // pairing column of the results grid shows, so a reader can match games to players.
            for (int EINo = 1; EINo <= AnzEinzel; EINo++)
            {
                // If no lineup row exists for this position, both player cells are drawn as empty
                // boxes.
                DataRow[] EinzelDR = AufstellungDT.Select("tsta_refPos=" + EINo.ToString());

                R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(120 * SizeFactor), (int)(LineHeight * Faktor)));
                R2 = R;
                R2.Inflate(-1, -1);
                g.FillRectangle(LightShading, R);
                g.DrawRectangle(Pens.Black, R);
                g.DrawString("Spieler " + EINo.ToString() + " (Sp" + EINo.ToString() + ")", FontText, Brushes.Black, R2);

                R = new Rectangle(new Point(LeftBorder + (int)(120 * SizeFactor), Pos), new Size((int)(210 * SizeFactor), (int)(LineHeight * Faktor)));
                R2 = R;
                R2.Inflate(-1, -1);
                g.DrawRectangle(Pens.Black, R);
                R2 = R;
                R2.Inflate(-1, -1);
                // A player name is "Vorname Nachname", with the trimmed short suffix added in
                // parentheses when present. An id that is not found in SpielerDT leaves the cell
                // empty.
                if (EinzelDR.Length > 0 && EinzelDR[0]["tsta_refSpielerA1"].ToString() != "")
                {
                    DataRow[] SpielerDR = SpielerDT.Select("ts_ID=" + EinzelDR[0]["tsta_refSpielerA1"].ToString());
                    if (SpielerDR.Length > 0)
                    {
                        string Name = SpielerDR[0]["ts_sVorname"].ToString() + " " + SpielerDR[0]["ts_sNachname"].ToString();
                        if (SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() != "")
                        {
                            Name += " (" + SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() + ")";
                        }
                        g.DrawString(Name, FontText, Brushes.Black, R2);
                    }
                }

                R = new Rectangle(new Point(LeftBorder + (int)(330 * SizeFactor), Pos), new Size((int)(210 * SizeFactor), (int)(LineHeight * Faktor)));
                R2 = R;
                R2.Inflate(-1, -1);
                g.DrawRectangle(Pens.Black, R);
                if (EinzelDR.Length > 0 && EinzelDR[0]["tsta_refSpielerB1"].ToString() != "")
                {
                    DataRow[] SpielerDR = SpielerDT.Select("ts_ID=" + EinzelDR[0]["tsta_refSpielerB1"].ToString());
                    if (SpielerDR.Length > 0)
                    {
                        string Name = SpielerDR[0]["ts_sVorname"].ToString() + " " + SpielerDR[0]["ts_sNachname"].ToString();
                        if (SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() != "")
                        {
                            Name += " (" + SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() + ")";
                        }
                        g.DrawString(Name, FontText, Brushes.Black, R2);
                    }
                }

                Pos += (int)(LineHeight * Faktor);
            }

            int AnzDoppel = int.Parse(MatrixDR["dmt_iDoppel"].ToString());
            for (int DOPno = 1; DOPno <= AnzDoppel; DOPno++)
            {
                // Doubles positions follow the singles in tsta_refPos. With 4 singles, doubles 1
                // is read from position 5 and doubles 2 from position 6.
                DataRow[] DoppelDR = AufstellungDT.Select("tsta_refPos=" + (DOPno + AnzEinzel).ToString());

                R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(120 * SizeFactor), (int)(LineHeight * Faktor)));
                R2 = R;
                R2.Inflate(-1, -1);
                g.FillRectangle(LightShading, R);
                g.DrawRectangle(Pens.Black, R);
                g.DrawString("Doppel " + DOPno.ToString() + " (Do" + DOPno.ToString() + ")", FontText, Brushes.Black, R2);

                R = new Rectangle(new Point(LeftBorder + (int)(120 * SizeFactor), Pos), new Size((int)(210 * SizeFactor), (int)(LineHeight * Faktor)));
                R2 = R;
                R2.Inflate(-1, -1);
                g.DrawRectangle(Pens.Black, R);
                // Names are drawn only when both partner ids are set. If one id is not found in
                // SpielerDT, its half is empty but the " / " separator is still drawn.
                if (DoppelDR.Length > 0 && DoppelDR[0]["tsta_refSpielerA1"].ToString() != "" && DoppelDR[0]["tsta_refSpielerA2"].ToString() != "")
                {
                    string Namen = "";
                    DataRow[] SpielerDR = SpielerDT.Select("ts_ID=" + DoppelDR[0]["tsta_refSpielerA1"].ToString());
                    if (SpielerDR.Length > 0)
                    {
                        Namen = SpielerDR[0]["ts_sVorname"].ToString() + " " + SpielerDR[0]["ts_sNachname"].ToString();
                        if (SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() != "")
                        {
                            Namen += " (" + SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() + ")";
                        }
                    }
                    Namen += " / ";
                    SpielerDR = SpielerDT.Select("ts_ID=" + DoppelDR[0]["tsta_refSpielerA2"].ToString());
                    if (SpielerDR.Length > 0)
                    {
                        Namen += SpielerDR[0]["ts_sVorname"].ToString() + " " + SpielerDR[0]["ts_sNachname"].ToString();
                        if (SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() != "")
                        {
                            Namen += " (" + SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() + ")";
                        }
                    }

                    // Names are fitted by length. Below 29 characters they use FontText, below 35
                    // the 2-point-smaller font, and otherwise the 4-point-smaller font on two
                    // lines. For example, a 31-character pair is drawn in the smaller font on one
                    // line.
                    if (Namen.Length < 13 * 2 + 3)
                    {
                        g.DrawString(Namen, FontText, Brushes.Black, R2);
                    }
                    else if (Namen.Length < 16 * 2 + 3)
                    {
                        g.DrawString(Namen, FontTextSmaller, Brushes.Black, R2);
                    }
                    else
                    {
                        // For the longest names the separator becomes a line break, so each
                        // partner gets a line of the cell.
                        g.DrawString(Namen.Replace(" / ", "\n"), FontTextLongName, Brushes.Black, R2);
                    }
                }

                R = new Rectangle(new Point(LeftBorder + (int)(330 * SizeFactor), Pos), new Size((int)(210 * SizeFactor), (int)(LineHeight * Faktor)));
                R2 = R;
                R2.Inflate(-1, -1);
                g.DrawRectangle(Pens.Black, R);
                if (DoppelDR.Length > 0 && DoppelDR[0]["tsta_refSpielerB1"].ToString() != "" && DoppelDR[0]["tsta_refSpielerB2"].ToString() != "")
                {
                    string Namen = "";
                    DataRow[] SpielerDR = SpielerDT.Select("ts_ID=" + DoppelDR[0]["tsta_refSpielerB1"].ToString());
                    if (SpielerDR.Length > 0)
                    {
                        Namen = SpielerDR[0]["ts_sVorname"].ToString() + " " + SpielerDR[0]["ts_sNachname"].ToString();
                        if (SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() != "")
                        {
                            Namen += " (" + SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() + ")";
                        }
                    }
                    Namen += " / ";
                    SpielerDR = SpielerDT.Select("ts_ID=" + DoppelDR[0]["tsta_refSpielerB2"].ToString());
                    if (SpielerDR.Length > 0)
                    {
                        Namen += SpielerDR[0]["ts_sVorname"].ToString() + " " + SpielerDR[0]["ts_sNachname"].ToString();
                        if (SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() != "")
                        {
                            Namen += " (" + SpielerDR[0]["ts_sKurzZusatz"].ToString().Trim() + ")";
                        }
                    }
                    if (Namen.Length < 13 * 2 + 3)
                    {
                        g.DrawString(Namen, FontText, Brushes.Black, R2);
                    }
                    else if (Namen.Length < 16 * 2 + 3)
                    {
                        g.DrawString(Namen, FontTextSmaller, Brushes.Black, R2);
                    }
                    else
                    {
                        g.DrawString(Namen.Replace(" / ", "\n"), FontTextLongName, Brushes.Black, R2);
                    }
                }

                Pos += (int)(LineHeight * Faktor);
            }

            // An empty row separates the lineup grid from the results grid.
            Pos += (int)(LineHeight * Faktor);

            // Results grid columns, scaled by SizeFactor: Nr from 0 to 30, side A from 30 to 70,
            // side B from 70 to 110, then the set columns from 110 and finally the game result
            // column.
            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(30 * SizeFactor), (int)(LineHeight * Faktor)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.FillRectangle(LightShading, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Nr", FontText, Brushes.Black, R2);

            R = new Rectangle(new Point(LeftBorder + (int)(30 * SizeFactor), Pos), new Size((int)(40 * SizeFactor), (int)(LineHeight * Faktor)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.FillRectangle(LightShading, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("A", FontText, Brushes.Black, R2);

            R = new Rectangle(new Point(LeftBorder + (int)(70 * SizeFactor), Pos), new Size((int)(40 * SizeFactor), (int)(LineHeight * Faktor)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.FillRectangle(LightShading, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("B", FontText, Brushes.Black, R2);

            // The set count starts at 5 and is overridden by the class value. In a phase other
            // than 0 it is replaced by the phase value tkl_iSaetze_P{phase}, and from round
            // _AbRunde onward by _AbSaetze. Both phase values are taken as absolute values.
            int Sätze = 5;
            if (KlassenDR["tkl_iSaetze"].ToString() != "")
            {
                Sätze = int.Parse(KlassenDR["tkl_iSaetze"].ToString());
            }
            if (SpielDR[Prefix + "_iPhase"].ToString() != "0")
            {
                if (KlassenDR["tkl_iSaetze_P" + SpielDR[Prefix + "_iPhase"].ToString()].ToString() != "")
                {
                    Sätze = Math.Abs(int.Parse(KlassenDR["tkl_iSaetze_P" + SpielDR[Prefix + "_iPhase"].ToString()].ToString()));
                    if (KlassenDR["tkl_iSaetze_P" + SpielDR[Prefix + "_iPhase"].ToString() + "_AbSaetze"].ToString() != "")
                    {
                        // If the round or the _AbRunde value does not parse, the exception is
                        // swallowed and the phase set count stays in effect.
                        try
                        {
                            if (int.Parse(SpielDR[Prefix + "_iRunde"].ToString()) >= int.Parse(KlassenDR["tkl_iSaetze_P" + SpielDR[Prefix + "_iPhase"].ToString() + "_AbRunde"].ToString()))
                            {
                                Sätze = Math.Abs(int.Parse(KlassenDR["tkl_iSaetze_P" + SpielDR[Prefix + "_iPhase"].ToString() + "_AbSaetze"].ToString()));
                            }
                        }
                        catch { }
                    }
                }
            }

            int Width = 70;
            string Head = "Satz";
            // With more than 5 sets the columns narrow from 70 to 50 and the header shortens to
            // "Sa" so the grid keeps its width.
            if (Sätze > 5)
            {
                Head = "Sa";
                Width = 50;
            }

            for (int SA = 1; SA <= Sätze; SA++)
            {
                R = new Rectangle(new Point(LeftBorder + (int)((110 + (SA - 1) * Width) * SizeFactor), Pos), new Size((int)(Width * SizeFactor), (int)(LineHeight * Faktor)));
                R2 = R;
                R2.Inflate(-1, -1);
                g.FillRectangle(LightShading, R);
                g.DrawRectangle(Pens.Black, R);
                g.DrawString(Head + " " + SA.ToString(), FontText, Brushes.Black, R2);
            }
            // The game column follows the last set column. With 5 sets it starts at 110 + 5 * 70 =
            // 460, and with 7 sets at 110 + 7 * 50 = 460, so in both cases it ends at 530 times
            // SizeFactor.
            R = new Rectangle(new Point(LeftBorder + (int)((110 + (Sätze) * Width) * SizeFactor), Pos), new Size((int)(70 * SizeFactor), (int)(LineHeight * Faktor)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.FillRectangle(LightShading, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Spiel", FontText, Brushes.Black, R2);


            // AnzEinzel is reused here for the number of games in the matrix, not the number of
            // singles.
            AnzEinzel = int.Parse(MatrixDR["dmt_iSpiele"].ToString());
            for (int SPLno = 1; SPLno <= AnzEinzel; SPLno++)
            {
                // Pos is advanced before each row, so the header row drawn above stays at its own
                // Pos and the last game row ends where Pos points after the loop.
                Pos += (int)(LineHeight * Faktor);

                R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(30 * SizeFactor), (int)(LineHeight * Faktor)));
                R2 = R;
                R2.Inflate(-1, -1);
                g.DrawRectangle(Pens.Black, R);
                g.DrawString(SPLno.ToString(), FontText, Brushes.Black, R2);

                // A pairing such as "E1#E2" becomes "Sp1" and "Sp2", and "D1#D1" becomes "Do1" and
                // "Do1", matching the lineup labels. Any value that does not split into exactly
                // two parts shows "?" on both sides.
                string[] Einzelpaarung = MatrixDR["dmt_sSpiel" + SPLno.ToString()].ToString().Replace("E", "Sp").Replace("D", "Do").Split('#');
                string A = "?";
                string B = "?";
                if (Einzelpaarung.Length == 2)
                {
                    A = Einzelpaarung[0];
                    B = Einzelpaarung[1];
                }

                R = new Rectangle(new Point(LeftBorder + (int)(30 * SizeFactor), Pos), new Size((int)(40 * SizeFactor), (int)(LineHeight * Faktor)));
                R2 = R;
                R2.Inflate(-1, -1);
                g.DrawRectangle(Pens.Black, R);
                g.DrawString(A, FontText, Brushes.Black, R2);

                R = new Rectangle(new Point(LeftBorder + (int)(70 * SizeFactor), Pos), new Size((int)(40 * SizeFactor), (int)(LineHeight * Faktor)));
                R2 = R;
                R2.Inflate(-1, -1);
                g.DrawRectangle(Pens.Black, R);
                g.DrawString(B, FontText, Brushes.Black, R2);

                for (int SA = 1; SA <= Sätze; SA++)
                {
                    R = new Rectangle(new Point(LeftBorder + (int)((110 + (SA - 1) * Width) * SizeFactor), Pos), new Size((int)(Width * SizeFactor), (int)(LineHeight * Faktor)));
                    R2 = R;
                    R2.Inflate(-1, -1);
                    g.DrawRectangle(Pens.Black, R);
                    if (OnlyPlayedSpiele)
                    {
                        // Played games are matched by tsp_iSpielnummer against the row number of
                        // the matrix.
                        DataRow[] EinzelDR = SpieleEinzelDoppelDT.Select("tsp_iSpielnummer=" + SPLno.ToString());
                        if (EinzelDR.Length > 0 && EinzelDR[0]["tsp_iSatz" + SA.ToString()].ToString() != "")
                        {
                            // The stored set value is decoded as follows: a positive n shows
                            // "+(n-1)", below -1 shows n+1, -1 shows "-0" and 0 shows nothing. For
                            // example, 12 gives "+11", 1 gives "+0" and -8 gives "-7".
                            int Diff = int.Parse(EinzelDR[0]["tsp_iSatz" + SA.ToString()].ToString());
                            string DiffText = "";
                            if (Diff > 0)
                            {
                                DiffText = "+" + (Diff - 1).ToString();
                            }
                            else if (Diff < -1)
                            {
                                DiffText = (Diff + 1).ToString();
                            }
                            else if (Diff == -1)
                            {
                                DiffText = "-0";
                            }
                            g.DrawString(DiffText, FontText, Brushes.Black, R2, SFCenter);
                        }
                    }
                }
                R = new Rectangle(new Point(LeftBorder + (int)((110 + (Sätze) * Width) * SizeFactor), Pos), new Size((int)(70 * SizeFactor), (int)(LineHeight * Faktor)));
                R2 = R;
                R2.Inflate(-1, -1);
                g.DrawRectangle(Pens.Black, R);

                if (OnlyPlayedSpiele)
                {
                    DataRow[] EinzelDR = SpieleEinzelDoppelDT.Select("tsp_iSpielnummer=" + SPLno.ToString());
                    if (EinzelDR.Length > 0 && EinzelDR[0]["tsp_iSatzA"].ToString() != "" && EinzelDR[0]["tsp_iSatzB"].ToString() != "")
                    {
                        // The game result shows the set count as "A : B" and only when both sides
                        // are set.
                        g.DrawString(EinzelDR[0]["tsp_iSatzA"].ToString() + " : " + EinzelDR[0]["tsp_iSatzB"].ToString(), FontText, Brushes.Black, R2, SFCenter);
                    }
                }
            }

            // Two rows of space separate the results grid from the summary rows.
            Pos += (int)(LineHeight * Faktor * 2);

            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(110 * SizeFactor), (int)(LineHeight * Faktor)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.FillRectangle(LightShading, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Sieger", FontText, Brushes.Black, R2);

            R = new Rectangle(new Point(LeftBorder + (int)(120 * SizeFactor), Pos), new Size((int)(420 * SizeFactor), (int)(LineHeight * Faktor)));
            g.DrawRectangle(Pens.Black, R);
            if (OnlyPlayedSpiele)
            {
                if (SpielDR["tst_iSpieleA"].ToString() != "" && SpielDR["tst_iSpieleB"].ToString() != "")
                {
                    R2 = R;
                    R2.Inflate(-1, -1);
                    // Equal values are compared as strings first and print a draw. Only unequal
                    // values are parsed to choose the winning team's name.
                    if (SpielDR["tst_iSpieleA"].ToString() == SpielDR["tst_iSpieleB"].ToString())
                    {
                        g.DrawString("-- Unentschieden --", FontText, Brushes.Black, R2, SFCenter);
                    }
                    else if (int.Parse(SpielDR["tst_iSpieleA"].ToString()) > int.Parse(SpielDR["tst_iSpieleB"].ToString()))
                    {
                        g.DrawString(SpielerName.GetTeamName(KlassenDR, SpieleDT, SpielDR, "tst_refTeamA", SpielDR["TeamA"].ToString(), "tst_iPosAPlan"), FontText, Brushes.Black, R2, SFCenter);
                    }
                    else
                    {
                        g.DrawString(SpielerName.GetTeamName(KlassenDR, SpieleDT, SpielDR, "tst_refTeamB", SpielDR["TeamB"].ToString(), "tst_iPosBPlan"), FontText, Brushes.Black, R2, SFCenter);
                    }
                }
            }

            Pos += (int)(LineHeight * Faktor);
            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(110 * SizeFactor), (int)(LineHeight * Faktor)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.FillRectangle(LightShading, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Spiele", FontText, Brushes.Black, R2);

            R = new Rectangle(new Point(LeftBorder + (int)(120 * SizeFactor), Pos), new Size((int)(420 * SizeFactor), (int)(LineHeight * Faktor)));
            g.DrawRectangle(Pens.Black, R);
            R2 = R;
            R2.Inflate(-1, -1);
            if (OnlyPlayedSpiele)
            {
                g.DrawString(SpielDR["tst_iSpieleA"].ToString() + " : " + SpielDR["tst_iSpieleB"].ToString(), FontText, Brushes.Black, R2, SFCenter);
            }
            else
            {
                // On a blank sheet the games field is an underlined template with an example
                // score, bottom-aligned so the lines sit at the foot of the cell.
                g.DrawString("    (A) _____ : _____ (B)      (z.B. 3:1)", FontText, Brushes.Black, R2, SFBottom);
            }

            Pos += (int)(LineHeight * Faktor);
            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(110 * SizeFactor), (int)(LineHeight * Faktor)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.FillRectangle(LightShading, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Sätze", FontText, Brushes.Black, R2);

            R = new Rectangle(new Point(LeftBorder + (int)(120 * SizeFactor), Pos), new Size((int)(420 * SizeFactor), (int)(LineHeight * Faktor)));
            g.DrawRectangle(Pens.Black, R);
            R2 = R;
            R2.Inflate(-1, -1);
            if (OnlyPlayedSpiele)
            {
                g.DrawString(SpielDR["tst_iSaetzeA"].ToString() + " : " + SpielDR["tst_iSaetzeB"].ToString(), FontText, Brushes.Black, R2, SFCenter);
            }
            else
            {
                g.DrawString("    (A) _____ : _____ (B)      (z.B. 10:6)", FontText, Brushes.Black, R2, SFBottom);
            }

            Pos += (int)(LineHeight * Faktor);
            // Only the objects created in this method are disposed; FontText belongs to the class
            // and stays open.
            FontTextSmaller.Dispose(); FontTextLongName.Dispose(); SFBottom.Dispose(); SFCenter.Dispose(); SFRight.Dispose();
        }
        /// <summary>
        /// Applies the saved printer, paper source and paper size for this computer and print type
        /// to pd. If no setting exists for the group, pd keeps its current settings. An unknown or
        /// missing printer shows an error and returns before paper settings are touched.
        /// </summary>
        private void LoadSettings(DruckTypen DT, ref PrintDocument pd)
        {
            string comp = SystemInformation.ComputerName;
            string type = DT.ToString();
            // Several print types share one settings group: Tab, SpielGrup and SpielTab read
            // "Spiele", Queue reads "Zettel", and every other type reads its own enum name.
            if ((type == DruckTypen.Tab.ToString()) || (type == DruckTypen.SpielGrup.ToString()) || (type == DruckTypen.SpielTab.ToString()))
            {
                type = "Spiele";
            }
            if (type == DruckTypen.Queue.ToString())
            {
                type = "Zettel";
            }

            // One query fetches every key that starts with "Prt {computer} {type}"; the individual
            // keys (Head, Dev, Fa, Fo) are then picked from it in memory.
            DataTable SettingsDT = db.getDataTable("Select * from conf_Settings where Parameter like 'Prt " + comp + " " + type + "%'");
            if (SettingsDT.Rows.Count > 0)
            {
                DataRow[] SetDR;
                SetDR = SettingsDT.Select("Parameter = 'Prt " + comp + " " + type + " Head'");
                if (SetDR.Length > 0)
                {
                    // TryParse writes 0 into PrintHeadSpace when the stored value is not a number.
                    int.TryParse(SetDR[0]["Wert"].ToString(), out PrintHeadSpace);
                }
                // The stored head space is multiplied by ten, so a stored 5 yields 50.
                PrintHeadSpace *= 10;

                SetDR = SettingsDT.Select("Parameter = 'Prt " + comp + " " + type + " Dev'");
                if (SetDR.Length > 0)
                {
                    // Assigning the name selects the printer. IsValid then reports whether a
                    // printer of that name is installed.
                    pd.PrinterSettings.PrinterName = SetDR[0]["Wert"].ToString();
                    if (!pd.PrinterSettings.IsValid)
                    {
                        MessageBox.Show("Der eingerichtete Drucker konnte nicht gefunden werden.\nBitte überprüfen sie die Druckeinstellungen.", "Fehlermeldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    SetDR = SettingsDT.Select("Parameter = 'Prt " + comp + " " + type + " Fa'");
                    if (SetDR.Length > 0)
                    {
                        // The first paper source whose name equals the stored text is used; if
                        // none matches, the default source is kept.
                        foreach (PaperSource ps in pd.PrinterSettings.PaperSources)
                        {
                            if (ps.SourceName == SetDR[0]["Wert"].ToString())
                            {
                                pd.DefaultPageSettings.PaperSource = ps;
                                break;
                            }
                        }
                    }
                    SetDR = SettingsDT.Select("Parameter = 'Prt " + comp + " " + type + " Fo'");
                    if (SetDR.Length > 0)
                    {
                        // Paper sizes are matched by name in the same way, and the first match
                        // wins.
                        foreach (PaperSize ps in pd.PrinterSettings.PaperSizes)
                        {
                            if (ps.PaperName == SetDR[0]["Wert"].ToString())
                            {
                                pd.DefaultPageSettings.PaperSize = ps;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Settings exist for this group but name no printer, so only the head space
                    // has been applied.
                    MessageBox.Show("Der gespeicherte Drucker konnte nicht gefunden werden.\nBitte überprüfen sie die Druckeinstellungen.", "Fehlermeldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }
        /// <summary>
        /// Draws one row of three equal signature boxes, for side A, side B and the umpire, across
        /// the scaled page width MaxW times SizeFactor. It first adds one LineHeight of space and
        /// leaves Pos below the 1.5-line-high boxes.
        /// </summary>
        private void Unterschriften(ref Graphics g, ref int Pos)
        {
            Pos += LineHeight;
            Rectangle R;
            Rectangle R2;
            StringFormat SFBottom = new StringFormat();
            SFBottom.LineAlignment = StringAlignment.Far;

            // The label font is about half the text size; for example, a 12-point FontText gives
            // (int)6 + 1 = 7 points.
            Font smallFont = new Font("Arial", (int)(FontText.Size / 2) + 1);

            // The class type picks the word in the labels: Doppel, Mixed or Team, and Spieler for
            // any other type.
            string Typ = "Spieler";
            if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)KlassenTypen.Doppel).ToString())
            {
                Typ = "Doppel";
            }
            else if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)KlassenTypen.Mixed).ToString())
            {
                Typ = "Mixed";
            }
            else if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)KlassenTypen.Team).ToString())
            {
                Typ = "Team";
            }
            // Integer division splits the width into thirds. For example, a scaled width of 540
            // gives boxes 180 wide at offsets 0, 180 and 360, and any remainder is left uncovered
            // at the right.
            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(MaxW * SizeFactor) / 3, (int)(LineHeight * 1.5)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Unterschrift " + Typ + " A", smallFont, Brushes.Black, R2, SFBottom);

            R = new Rectangle(new Point(LeftBorder + (int)(MaxW * SizeFactor) / 3, Pos), new Size((int)(MaxW * SizeFactor) / 3, (int)(LineHeight * 1.5)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Unterschrift " + Typ + " B", smallFont, Brushes.Black, R2, SFBottom);

            R = new Rectangle(new Point(LeftBorder + (int)(MaxW * SizeFactor) / 3 * 2, Pos), new Size((int)(MaxW * SizeFactor) / 3, (int)(LineHeight * 1.5)));
            R2 = R;
            R2.Inflate(-1, -1);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Unterschrift Schiedsrichter", smallFont, Brushes.Black, R2, SFBottom);

            // Pos moves past the boxes by the same 1.5 LineHeight used for their height.
            Pos += (int)(LineHeight * 1.5);
            smallFont.Dispose(); SFBottom.Dispose();
        }
        /// <summary>
        /// Draws the knockout bracket of class KlassenID onto g at zoom KOZoom. Wid and Hei are
        /// passed through by reference to PrintKO.
        /// </summary>
        public void ExportKO(ref Graphics g, ref int Wid, ref int Hei, float KOZoom)
        {
            // KlassenDR is loaded here, together with its class type, before LoadData runs.
            this.KlassenDR = this.db.getDataRow("SELECT tbl_Klassen.*, def_KlassenTyp.* FROM tbl_Klassen INNER JOIN def_KlassenTyp ON tbl_Klassen.tkl_refKlassentyp = def_KlassenTyp.dkt_ID where tkl_ID=" + KlassenID.ToString());
            this.LoadData();
            // The zoom is stored on the instance before PrintKO runs.
            KO_Zoom = KOZoom;

            // Drawing starts 20 units from the top.
            int Pos = 20;
            this.PrintKO(ref g, ref Pos, ref Wid, ref Hei, true);
        }
    }
}
