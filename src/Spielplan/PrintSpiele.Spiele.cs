/*
 * Draws a table of games onto a GDI+ page row by row, using the class's shared fields for the data
 * tables, the page limits, the print type (DT) and the range type (BT). PrintAllSpiele filters and
 * sorts the rows of SpieleDT and draws a row of cells for each game. Before the first row, and
 * again after each phase heading, it calls PrintSpieleHeadline, which draws the matching column
 * headers. Both methods advance the shared Pos by LineHeight. Each printed game, and each printed
 * team sub-game, is removed from its table, so when the page is full the method sets NeedNewPage
 * and a later call starts with the rows not yet printed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;

namespace TTTurnier.Funktion.Spielplan
{
    partial class PrintSpiele
    {
        /// <summary>
        /// Pos is the vertical pen position and comes back advanced. Printing stops at MaxH.
        /// LineHeight may be enlarged while the method runs, and every exit after that point
        /// restores it.
        /// </summary>
        private void PrintAllSpiele(ref Graphics g, ref Int32 Pos)
        {
            // With no rows there is nothing to print. LineHeight has not been changed yet, so
            // returning here needs no restore.
            if (SpieleDT.Select().Length == 0)
                return;

            // This is a backup, because the matrix-entry branch below increases LineHeight. The
            // backup is written back at both exits further down.
            Int32 BkLineHeight = LineHeight;
            Rectangle r, r2;
            string zeile = "";
            // "0" means no phase is known yet. For a phase print it is fixed to ID. For a class
            // print it follows the phase of the rows as they are drawn.
            string Phase = "0";
            if (BT == BereichTypen.Phase)
                Phase = ID.ToString();
            // Starting with false makes the column header print before the first row.
            bool HeadLinePrinted = false;

            // alle Spiele klonen
            DataTable SpieleKloneDT = SpieleDT.Clone();
            // The clone keeps every game row, even while the printed rows are removed from
            // SpieleDT below. It is the table passed to the name helpers.
            foreach (DataRow SpielDR in SpieleDT.Rows)
                SpieleKloneDT.ImportRow(SpielDR);

            // Textformat erstellen
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            // Sätze bestimmen, bei Phasenspez. Sätzen aber nur, wenn auch so viele da sind, dass Satz richtig aufgeführt wird
            int MaxSaetze = 5;
            // The class's set count overrides the default of 5. int.Parse throws if the column
            // holds text that is not a number.
            if (KlassenDR["tkl_iSaetze"].ToString() != "")
                MaxSaetze = int.Parse(KlassenDR["tkl_iSaetze"].ToString());
            // PSaetze is the number of set columns in data rows. SatzW is the unscaled width of
            // one set column.
            int PSaetze = 0, SatzW = 0;
            // The phase-specific count is used, raised to its _AbSaetze value if that one is
            // larger in magnitude. Negative stored values count by their absolute value. Example:
            // P2 = -3 and P2_AbSaetze = 5 give PSaetze = 5. Without a phase, or with an empty
            // phase value, the class count is used instead.
            if (Phase != "0" && KlassenDR["tkl_iSaetze_P" + Phase].ToString() != "")
            {
                PSaetze = Math.Abs(int.Parse(KlassenDR["tkl_iSaetze_P" + Phase].ToString()));
                if (KlassenDR["tkl_iSaetze_P" + Phase + "_AbSaetze"].ToString() != "" && Math.Abs(int.Parse(KlassenDR["tkl_iSaetze_P" + Phase + "_AbSaetze"].ToString())) > PSaetze)
                    PSaetze = Math.Abs(int.Parse(KlassenDR["tkl_iSaetze_P" + Phase + "_AbSaetze"].ToString()));
            }
            else
                PSaetze = Math.Abs(MaxSaetze);
            // More sets mean narrower columns. With 5 sets each column is 45 units wide (225 in
            // total), and with 7 sets it is 35. In matrix entry, 5 sets give 30 units each.
            SatzW = 70 - (PSaetze * 5);
            if (DT == DruckTypen.MatrixEingabe)
                SatzW = 55 - (PSaetze * 5);

            // Wenn spezielle Phase drucken, muss query angepasst werden, dass nur diese geladen wird
            string Select = "";
            // An empty filter selects all rows. A phase print only loads that phase's rows.
            if (BT == BereichTypen.Phase)
                Select = Prefix + "_iPhase=" + ID.ToString();

            // Sortierung herstellen
            string Sort = "";
            // Matrix entry is ordered by game number. Other prints use the table's default row
            // order, because Sort stays empty. The extra line height depends on the count of all
            // rows in SpieleDT, not only the filtered ones.
            if (DT == DruckTypen.MatrixEingabe)
            {
                Sort = Prefix + "_iSpielnummer";
                if (SpieleDT.Rows.Count < 27)
                    LineHeight += 5;
                else
                    LineHeight += 2;
            }

            // Alle Spiele bearbeiten
            foreach (DataRow SpielDR in SpieleDT.Select(Select, Sort))
            {
                // At least 10 units must remain for a row. Team prints need 80, because sub-game
                // lines follow the row. Both breaks lead to the LineHeight restore after the loop.
                if (Pos + 10 > MaxH)
                {
                    NeedNewPage = true;
                    break;
                }
                if (Pos + 80 > MaxH && DT == DruckTypen.SpieleTeam)
                {
                    NeedNewPage = true;
                    break;
                }
                // Matrix-Drucken überspringt noch nicht aufgelaufene Spiele
                if (DT == DruckTypen.MatrixEingabe && KlassenDR["tkl_refKlassentyp"].ToString() == "3" && (SpielDR["tst_refTeamA"].ToString() == "-1" || SpielDR["tst_refTeamB"].ToString() == "-1"))
                    continue;
                else if (DT == DruckTypen.MatrixEingabe && KlassenDR["tkl_refKlassentyp"].ToString() != "3" && (SpielDR["tsp_refSpielerA_1"].ToString() == "-1" || SpielDR["tsp_refSpielerB_1"].ToString() == "-1"))
                    continue;

                // Phase Headline drucken
                if ((SpielDR[Prefix + "_iPhase"].ToString() != "1" || KlassenDR["tkl_iPhaseTyp2"].ToString() != "") && Phase != SpielDR[Prefix + "_iPhase"].ToString() && BT == BereichTypen.Klasse)
                {
                    // A phase heading is drawn only in class prints, and only when the row's phase
                    // differs from the current one. Phase 1 is skipped unless tkl_iPhaseTyp2 is
                    // set, so a class with only phase 1 gets no heading. The heading needs 80
                    // units of room.
                    if (Pos + 80 > MaxH)
                    {
                        NeedNewPage = true;
                        break;
                    }
                    // Storing the new phase stops later rows of the same phase from repeating the
                    // heading. It also gives the header its set count.
                    Phase = SpielDR[Prefix + "_iPhase"].ToString();
                    string text = "Phase " + SpielDR[Prefix + "_iPhase"].ToString();
                    if (Phase != "5" && KlassenDR["tkl_sName_P" + Phase].ToString() != "")
                        text += " - " + KlassenDR["tkl_sName_P" + Phase].ToString();
                    // Phase 5 is always titled this way, replacing any phase name set above.
                    if (Phase == "5")
                        text = "Platzierungsspiele";
                    g.DrawString(text, FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos + 5, MaxW, 20));
                    Pos += 25;
                    // Clearing the flag puts a fresh column header under the new phase heading.
                    HeadLinePrinted = false;
                }
                // bei Gruppen einmalig die Spiel-Headline drucken
                if (!HeadLinePrinted)
                {
                    PrintSpieleHeadline(ref g, ref Pos, Phase);
                    HeadLinePrinted = true;
                }

                // Spielnr.
                r = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(80 * SizeFactor + 1), LineHeight));
                // r2 is an inset copy of the cell, used so the text does not touch the border. In
                // this cell it is only shrunk vertically.
                r2 = r;
                r2.Inflate(0, -1);
                g.FillRectangle(Brushes.White, r);
                g.DrawRectangle(Pens.Black, r);
                // In phase 5 only the game designation is shown, in shortened form. For example,
                // "Spiel um Platz 3" becomes "Sp. um P. 3".
                if (Phase == "5")
                    zeile = SpielDR[Prefix + "_sSpielbezeichnung"].ToString().Replace("Spiel", "Sp.").Replace("Platz", "P.");
                else if (SpielDR[Prefix + "_sSpielbezeichnung"].ToString() != "")
                    zeile = SpielDR[Prefix + "_iSpielnummer"].ToString() + " - " + SpielDR[Prefix + "_sSpielbezeichnung"].ToString();
                else
                {
                    // Without a designation, the game number gets a suffix. Outside a group print
                    // it shows the group name. Otherwise it shows the round, where a "-" in the
                    // round marks a DoKO round: "-2" gives "DoKO 2" and "3" gives "Ru 3".
                    zeile = SpielDR[Prefix + "_iSpielnummer"].ToString();
                    if (BT != BereichTypen.Gruppe && SpielDR["tgr_sGruppenName"].ToString() != "")
                        zeile += " - Gr " + SpielDR["tgr_sGruppenName"].ToString();
                    else if (SpielDR[Prefix + "_iRunde"].ToString().Contains("-"))
                        zeile += " - DoKO " + SpielDR[Prefix + "_iRunde"].ToString().Replace("-", "");
                    else
                        zeile += " - Ru " + SpielDR[Prefix + "_iRunde"].ToString();
                }
                g.DrawString(zeile, FontText, Brushes.Black, r2);

                // Spieler oder Doppel
                r = new Rectangle(new Point(LeftBorder + (int)(80 * SizeFactor), Pos), new Size((int)(140 * SizeFactor) + 1, LineHeight));
                r2 = r;
                r2.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, r);
                g.DrawRectangle(Pens.Black, r);
                // Class type 3 shows team names. Type 0 shows one player, called with false. All
                // other types show up to two players, joined with " / " when the second name is
                // not empty.
                if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                    zeile = SpielerName.GetTeamName(KlassenDR, SpieleKloneDT, SpielDR, "tst_refTeamA", SpielDR["TeamA"].ToString(), "tst_iPosAPlan");
                else
                {
                    if (KlassenDR["tkl_refKlassentyp"].ToString() == "0")
                    {
                        zeile = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, SpielDR, SpielerDT, Prefix + "_refSpielerA_1", Prefix + "_iPosAPlan", false);
                    }
                    else
                    {
                        zeile = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, SpielDR, SpielerDT, Prefix + "_refSpielerA_1", Prefix + "_iPosAPlan", true);
                        string zeile2 = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, SpielDR, SpielerDT, Prefix + "_refSpielerA_2", Prefix + "_iPosAPlan", true);
                        if (zeile2 != "")
                            zeile += " / " + zeile2;
                    }
                }
                g.DrawString(zeile, FontText, Brushes.Black, r2);

                // Side B is drawn the same way as side A, at x = 220.
                r = new Rectangle(new Point(LeftBorder + (int)(220 * SizeFactor), Pos), new Size((int)(140 * SizeFactor) + 1, LineHeight));
                r2 = r;
                r2.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, r);
                g.DrawRectangle(Pens.Black, r);
                if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                    zeile = SpielerName.GetTeamName(KlassenDR, SpieleKloneDT, SpielDR, "tst_refTeamB", SpielDR["TeamB"].ToString(), "tst_iPosBPlan");
                else
                {
                    if (KlassenDR["tkl_refKlassentyp"].ToString() == "0")
                    {
                        zeile = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, SpielDR, SpielerDT, Prefix + "_refSpielerB_1", Prefix + "_iPosBPlan", false);
                    }
                    else
                    {
                        zeile = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, SpielDR, SpielerDT, Prefix + "_refSpielerB_1", Prefix + "_iPosBPlan", true);
                        string zeile2 = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, SpielDR, SpielerDT, Prefix + "_refSpielerB_2", Prefix + "_iPosBPlan", true);
                        if (zeile2 != "")
                            zeile += " / " + zeile2;
                    }
                }
                g.DrawString(zeile, FontText, Brushes.Black, r2);

                // Tisch (bei Gruppe und bei Spielen, welche nicht beendet sind)
                if (DT != DruckTypen.MatrixEingabe)
                {
                    // The table/time column exists only outside matrix entry.
                    r = new Rectangle(new Point(LeftBorder + (int)(360 * SizeFactor), Pos), new Size((int)(130 * SizeFactor) + 5, LineHeight));
                    r2 = r;
                    r2.Inflate(-1, -1);
                    g.FillRectangle(Brushes.White, r);
                    g.DrawRectangle(Pens.Black, r);
                    zeile = "";
                    // In a group matrix, or for any game whose status is not 3, the cell shows
                    // where and when the game is played. Otherwise it shows the set scores. An
                    // assigned table gives "Tisch4 (H1)", and a planned table gives a bracketed
                    // "[Tisch4-H1".
                    if ((DT == DruckTypen.SpieleMatrix && BT == BereichTypen.Gruppe) || SpielDR[Prefix + "_iStatus"].ToString() != "3")
                    {
                        if (SpielDR["Tisch"].ToString() != "")
                            zeile = "Tisch" + SpielDR["Tisch"].ToString() + " (H" + SpielDR["Halle"].ToString() + ")";
                        else if (SpielDR["TischPlan"].ToString() != "")
                            zeile = "[Tisch" + SpielDR["TischPlan"].ToString() + "-H" + SpielDR["HallePlan"].ToString();
                        if (SpielDR[Prefix + "_dGeplanterStart"].ToString() != "")
                        {
                            // A start time on today's date shows only the short time. Any other
                            // date also shows day and month.
                            if (DateTime.Parse(SpielDR[Prefix + "_dGeplanterStart"].ToString()).Date == DateTime.Now.Date)
                                zeile += ", " + string.Format("{0:t}", SpielDR[Prefix + "_dGeplanterStart"]);
                            else
                                zeile += ", " + string.Format("{0:dd.MM. HH:mm}", SpielDR[Prefix + "_dGeplanterStart"]);
                        }
                        // The closing bracket is added only when the planned-table text opened
                        // one.
                        if (SpielDR["Tisch"].ToString() == "" && SpielDR["TischPlan"].ToString() != "")
                            zeile += "]";
                    }
                    // bei beendeten Spielen dann die Sätze anhängen
                    else
                    {
                        // Up to 7 sets are listed, but none for class type 3. Empty and "0"
                        // entries are skipped. Stored values are offset by one: 1 prints "+0", 8
                        // prints "+7", -1 prints "-0" and -12 prints "-11".
                        for (int i = 0; i < 7; i++)
                        {
                            if (KlassenDR["tkl_refKlassentyp"].ToString() != "3" && SpielDR[Prefix + "_iSatz" + (i + 1).ToString()].ToString() != "" && SpielDR[Prefix + "_iSatz" + (i + 1).ToString()].ToString() != "0")
                            {
                                int Satz = int.Parse(SpielDR[Prefix + "_iSatz" + (i + 1).ToString()].ToString());
                                if (Satz > 0)
                                    zeile = zeile + "+" + (Satz - 1).ToString() + " ";
                                else if (Satz < -1)
                                    zeile = zeile + (Satz + 1).ToString() + " ";
                                else
                                    zeile += "-0 ";
                            }
                        }
                    }
                    g.DrawString(zeile, FontText, Brushes.Black, r2);
                }

                // LeftPos is the unscaled x where the set columns start. It is 490 after the table
                // column, and 360 in matrix entry, where that column is left out.
                int LeftPos = 490;
                if (DT == DruckTypen.MatrixEingabe)
                    LeftPos = 360;
                // Per-set cells exist only in a group matrix or in matrix entry. Afterwards
                // LeftPos moves past them, so the result cell follows directly. Example: 5 sets of
                // width 45 give 490 + 225 = 715.
                if ((DT == DruckTypen.SpieleMatrix && BT == BereichTypen.Gruppe) || DT == DruckTypen.MatrixEingabe)
                {
                    // Sätze 1-5
                    for (int i = 0; i < PSaetze; i++)
                    {
                        r = new Rectangle(new Point(LeftBorder + (int)((LeftPos + i * SatzW) * SizeFactor), Pos), new Size((int)(SatzW * SizeFactor) + 5, LineHeight));
                        r2 = r;
                        r2.Inflate(-1, -1);
                        g.FillRectangle(Brushes.White, r);
                        g.DrawRectangle(Pens.Black, r);
                        // Every set cell is framed, but it only gets text when the set holds a
                        // nonzero value. The offset is the same as in the set list above, and the
                        // text is centered through sf.
                        if (KlassenDR["tkl_refKlassentyp"].ToString() != "3" && SpielDR[Prefix + "_iSatz" + (i + 1).ToString()].ToString() != "" && SpielDR[Prefix + "_iSatz" + (i + 1).ToString()].ToString() != "0")
                        {
                            int Satz = int.Parse(SpielDR[Prefix + "_iSatz" + (i + 1).ToString()].ToString());
                            if (Satz > 0)
                                zeile = "+" + (Satz - 1).ToString();
                            else if (Satz < -1)
                                zeile = (Satz + 1).ToString();
                            else
                                zeile = "-0";

                            g.DrawString(zeile, FontText, Brushes.Black, r2, sf);
                        }
                    }
                    LeftPos += PSaetze * SatzW;
                }

                // Ergebniss
                int CellWidth = 50;
                if (DT == DruckTypen.MatrixEingabe)
                    CellWidth = 35;
                r = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(CellWidth * SizeFactor), LineHeight));
                r2 = r;
                r2.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, r);
                g.DrawRectangle(Pens.Black, r);
                zeile = "";
                // Status 3 shows the final score. Class type 3 uses the counts of team games won,
                // and other types use the set counts. A "0:0" result is left out. Two empty counts
                // produce ":", and that case, like an empty text, becomes "Beendet". Status 1 and
                // 2 show "Aufruf" and "Start".
                if (SpielDR[Prefix + "_iStatus"].ToString() == "3")
                {
                    if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                    {
                        if (SpielDR["tst_iSpieleA"].ToString() != "0" || SpielDR["tst_iSpieleB"].ToString() != "0")
                            zeile = SpielDR["tst_iSpieleA"].ToString() + ":" + SpielDR["tst_iSpieleB"].ToString();
                    }
                    else
                    {
                        if (SpielDR[Prefix + "_iSatzA"].ToString() != "0" || SpielDR[Prefix + "_iSatzB"].ToString() != "0")
                            zeile = SpielDR[Prefix + "_iSatzA"].ToString() + ":" + SpielDR[Prefix + "_iSatzB"].ToString();
                    }
                    // The kl and Ü markers are added after the score, or after an empty text.
                    if (SpielDR[Prefix + "_bKampflos"].ToString() == "True")
                        zeile += " kl";
                    if (SpielDR[Prefix + "_bUbernommen"].ToString() == "True")
                        zeile += " Ü";
                    if (zeile == ":" || zeile == "")
                        zeile = "Beendet";
                }
                else if (SpielDR[Prefix + "_iStatus"].ToString() == "1")
                    zeile = "Aufruf";
                else if (SpielDR[Prefix + "_iStatus"].ToString() == "2")
                    zeile = "Start";
                else
                    zeile = "";
                g.DrawString(zeile, FontText, Brushes.Black, r2, sf);

                // nächste Zeile
                Pos += LineHeight;

                // Team-Spiele drucken
                if (DT == DruckTypen.SpieleTeam)
                {
                    // The sub-games of a team game are found through its tst_ID. Each sub-game
                    // line is filled but not framed, and one frame is drawn around the whole block
                    // afterwards.
                    DataRow[] TeamSpieleDR = SpieleTeamDT.Select("tsp_refTeamSpiel=" + SpielDR["tst_ID"].ToString());
                    if (TeamSpieleDR.Length != 0)
                    {
                        Int32 FirstLine = Pos;
                        foreach (DataRow TSpielDR in TeamSpieleDR)
                        {
                            r = new Rectangle(new Point(LeftBorder + (int)(80 * SizeFactor), Pos), new Size((int)(140 * SizeFactor) + 1, LineHeight));
                            r2 = r;
                            r2.Inflate(-1, -1);
                            g.FillRectangle(Brushes.White, r);
                            if (TSpielDR["tsp_refSpielerA_2"].ToString() == "")
                                zeile = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, TSpielDR, SpielerTeamDT, "tsp_refSpielerA_1", "tsp_iPosAPlan", false);
                            else
                            {
                                zeile = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, TSpielDR, SpielerTeamDT, "tsp_refSpielerA_1", "tsp_iPosAPlan", true);
                                string zeile2 = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, TSpielDR, SpielerTeamDT, "tsp_refSpielerA_2", "tsp_iPosAPlan", true);
                                if (zeile2 != "")
                                    zeile += " / " + zeile2;
                            }
                            // Names are cut to 35 characters so they fit the column.
                            if (zeile.Length > 35)
                                zeile = zeile.Substring(0, 35);
                            g.DrawString(zeile, FontText, Brushes.Black, r2);

                            r = new Rectangle(new Point(LeftBorder + (int)(220 * SizeFactor), Pos), new Size((int)(140 * SizeFactor) + 1, LineHeight));
                            r2 = r;
                            r2.Inflate(-1, -1);
                            g.FillRectangle(Brushes.White, r);
                            if (TSpielDR["tsp_refSpielerB_2"].ToString() == "")
                                zeile = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, TSpielDR, SpielerTeamDT, "tsp_refSpielerB_1", "tsp_iPosBPlan", false);
                            else
                            {
                                zeile = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, TSpielDR, SpielerTeamDT, "tsp_refSpielerB_1", "tsp_iPosBPlan", true);
                                string zeile2 = SpielerName.GetSpielerName(KlassenDR, SpieleKloneDT, TSpielDR, SpielerTeamDT, "tsp_refSpielerB_2", "tsp_iPosBPlan", true);
                                if (zeile2 != "")
                                    zeile += " / " + zeile2;
                            }
                            if (zeile.Length > 35)
                                zeile = zeile.Substring(0, 35);
                            g.DrawString(zeile, FontText, Brushes.Black, r2);

                            // Set scores and the result are drawn only for finished sub-games that
                            // have a set count. The loop runs over MaxSaetze sets, not PSaetze.
                            if (TSpielDR["tsp_iStatus"].ToString() == "3" && TSpielDR["tsp_iSatzA"].ToString() != "")
                            {
                                // Sätze
                                zeile = "";
                                for (int i = 1; i <= MaxSaetze; i++)
                                {
                                    if (TSpielDR["tsp_iSatz" + i.ToString()].ToString() != "" && TSpielDR["tsp_iSatz" + i.ToString()].ToString() != "0")
                                    {
                                        // The sign is read from the text. "-1" prints "-0", while
                                        // other negative values and all positive values shift
                                        // toward zero by one, as in the main rows.
                                        if (!TSpielDR["tsp_iSatz" + i.ToString()].ToString().Contains("-"))
                                            zeile = zeile + "+" + (int.Parse(TSpielDR["tsp_iSatz" + i.ToString()].ToString()) - 1).ToString() + " ";
                                        else if (TSpielDR["tsp_iSatz" + i.ToString()].ToString() == "-1")
                                            zeile += "-0 ";
                                        else
                                            zeile = zeile + (int.Parse(TSpielDR["tsp_iSatz" + i.ToString()].ToString()) + 1).ToString() + " ";
                                        // Each set entry ends up followed by two spaces.
                                        zeile += " ";
                                    }
                                }
                                r = new Rectangle(new Point(LeftBorder + (int)(360 * SizeFactor), Pos), new Size((int)(130 * SizeFactor) + 5, LineHeight));
                                r2 = r;
                                r2.Inflate(-1, -1);
                                g.FillRectangle(Brushes.White, r);
                                g.DrawString(zeile, FontText, Brushes.Black, r2);
                                
                                // Ergebnis
                                r = new Rectangle(new Point(LeftBorder + (int)(490 * SizeFactor), Pos), new Size((int)(50 * SizeFactor), LineHeight));
                                r2 = r;
                                r2.Inflate(-1, -1);
                                g.FillRectangle(Brushes.White, r);
                                g.DrawString(TSpielDR["tsp_iSatzA"].ToString() + ":" + TSpielDR["tsp_iSatzB"].ToString(), FontText, Brushes.Black, r2, sf);
                            }
                            // Removing the printed sub-game means a later call only finds the
                            // sub-games still missing.
                            SpieleTeamDT.Rows.Remove(TSpielDR);

                            // A page break here returns without drawing the frame and without
                            // removing the parent game. A later call therefore draws the team row
                            // again, followed by the remaining sub-games. LineHeight is restored
                            // first.
                            if (Pos + 10 > MaxH)
                            {
                                NeedNewPage = true;
                                LineHeight = BkLineHeight;
                                return;
                            }
                            else
                                Pos += LineHeight;
                        }
                        // Rahmen
                        r = new Rectangle(new Point(LeftBorder, FirstLine), new Size((int)(539 * SizeFactor), Pos - FirstLine));
                        r2 = r;
                        r2.Inflate(-1, -1);
                        g.DrawRectangle(Pens.Black, r);
                    }
                }
                // Removing the row from the table being walked is possible because Select returned
                // an array. The printed game is then gone for later calls.
                SpieleDT.Rows.Remove(SpielDR);
            }

            // The normal exit, and every break above, restores the line height that was saved at
            // the start.
            LineHeight = BkLineHeight;
            return;
        }

        /// <summary>
        /// Draws one header row with the same column positions as the data rows, then advances Pos
        /// by LineHeight. The Phase argument chooses the number of set columns.
        /// </summary>
        private void PrintSpieleHeadline(ref Graphics g, ref Int32 Pos, string Phase)
        {
            Rectangle r, r2;
            Brush HeadBrush = Brushes.Silver;
            // In toner-saving mode the header cells are left unfilled instead of being grey.
            if (TonerSafe)
                HeadBrush = Brushes.Transparent;

            r = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(80 * SizeFactor) + 1, LineHeight));
            r2 = r;
            r2.Inflate(-1, -1);
            g.FillRectangle(HeadBrush, r);
            g.DrawRectangle(Pens.Black, r);
            g.DrawString("Spiel", FontText, Brushes.Black, r2);

            r = new Rectangle(new Point(LeftBorder + (int)(80 * SizeFactor), Pos), new Size((int)(140 * SizeFactor) + 1, LineHeight));
            r2 = r;
            r2.Inflate(-1, -1);
            g.FillRectangle(HeadBrush, r);
            g.DrawRectangle(Pens.Black, r);
            g.DrawString("Spieler 1", FontText, Brushes.Black, r2);

            r = new Rectangle(new Point(LeftBorder + (int)(220 * SizeFactor), Pos), new Size((int)(140 * SizeFactor) + 1, LineHeight));
            r2 = r;
            r2.Inflate(-1, -1);
            g.FillRectangle(HeadBrush, r);
            g.DrawRectangle(Pens.Black, r);
            g.DrawString("Spieler 2", FontText, Brushes.Black, r2);

            if (DT != DruckTypen.MatrixEingabe)
            {
                r = new Rectangle(new Point(LeftBorder + (int)(360 * SizeFactor), Pos), new Size((int)(130 * SizeFactor) + 1, LineHeight));
                r2 = r;
                r2.Inflate(-1, -1);
                g.FillRectangle(HeadBrush, r);
                g.DrawRectangle(Pens.Black, r);
                if (DT == DruckTypen.SpieleMatrix && BT == BereichTypen.Gruppe)
                    g.DrawString("Tisch(Halle)+Zeit / Sätze", FontText, Brushes.Black, r2);
                else
                    g.DrawString("Tisch(Halle)+Zeit / Sätze", FontText, Brushes.Black, r2); ;
            }

            // Sätze 1-5
            int Start = 0, SatzW = 0;
            int LeftPos = 490;
            if (DT == DruckTypen.MatrixEingabe)
                LeftPos = 360;
            if ((DT == DruckTypen.SpieleMatrix && BT == BereichTypen.Gruppe) || DT == DruckTypen.MatrixEingabe)
            {
                // The set count comes from the phase value. If that is missing, it comes from the
                // class value, and if that is missing too, it is 5. Unlike the data rows, the
                // _AbSaetze value is not consulted here.
                if (Phase != "0" && KlassenDR["tkl_iSaetze_P" + Phase].ToString() != "")
                    Start = Math.Abs(int.Parse(KlassenDR["tkl_iSaetze_P" + Phase].ToString()));
                else
                {
                    Start = 5;
                    if (KlassenDR["tkl_iSaetze"].ToString() != "")
                        Start = Math.Abs(int.Parse(KlassenDR["tkl_iSaetze"].ToString()));
                }
                // The same width formula as the data rows is used, so header cells line up with
                // set cells of the same count.
                SatzW = 70 - (Start * 5);
                if (DT == DruckTypen.MatrixEingabe)
                    SatzW = 55 - (Start * 5);
                // The label defaults to "Sa", or "Sp" for teams. The full word is used with up to
                // 5 columns outside matrix entry, and "S" with more than 5 columns in matrix
                // entry. Example: 4 sets in a normal print give "Satz 1" to "Satz 4", while 5 sets
                // in matrix entry give "Sa1" to "Sa5".
                string text = "Sa";
                if (KlassenDR["tkl_refKlassentyp"].ToString() != "3")
                {
                    if (Start < 6 && DT != DruckTypen.MatrixEingabe)
                        text = "Satz ";
                    if (Start > 5 && DT == DruckTypen.MatrixEingabe)
                        text = "S";
                }
                else
                {
                    text = "Sp";
                    if (Start < 6 && DT != DruckTypen.MatrixEingabe)
                        text = "Spiel ";
                    if (Start > 5 && DT == DruckTypen.MatrixEingabe)
                        text = "S";
                }
                for (int i = 0; i < Start; i++)
                {
                    r = new Rectangle(new Point(LeftBorder + (int)((LeftPos + i * SatzW) * SizeFactor), Pos), new Size((int)(SatzW * SizeFactor) + 5, LineHeight));
                    r2 = r;
                    r2.Inflate(-1, -1);
                    g.FillRectangle(HeadBrush, r);
                    g.DrawRectangle(Pens.Black, r);
                    g.DrawString(text + (i + 1).ToString(), FontText, Brushes.Black, r2);

                }
                // Start is reused as the total width of the set columns, for example 5 × 45 = 225,
                // so the result header moves past them.
                Start = SatzW * Start;
            }

            // Ergebnis
            int CellWidth = 50;
            if (DT == DruckTypen.MatrixEingabe)
                CellWidth = 35;
            // Without set columns Start stays 0, so the result header sits directly at LeftPos.
            r = new Rectangle(new Point(LeftBorder + (int)((LeftPos + Start) * SizeFactor), Pos), new Size((int)(CellWidth * SizeFactor), LineHeight));
            r2 = r;
            r2.Inflate(-1, -1);
            g.FillRectangle(HeadBrush, r);
            g.DrawRectangle(Pens.Black, r);
            g.DrawString("Ergeb.", FontText, Brushes.Black, r2);

            Pos += LineHeight;
        }
    }
}
