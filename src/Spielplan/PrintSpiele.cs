/*
 * Draws the printed pages of a class's match schedule, once per call, picking the layout from DT.
 * Possible layouts include a queue, knockout pages, a single-match sheet with signatures and
 * barcode, group tables (plain or matrix) and per-group game lists. State is shared across calls:
 * PageNo counts pages, NeedNewPage tells the caller whether to print again, and ExecOneDone marks
 * a finished pass. Multi-page layouts work by consuming rows. A group's row is removed from
 * GruppenDT only after the group fits on the page, and unprinted games return to SpielBackupDT, so
 * the next call resumes where the last one stopped. PrintHeadline draws the shared page header
 * with the class title and the phase or group heading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Data;
using BarcodeLib;
using TTTurnier.Global.Data;
using TTTurnier.Global;

namespace TTTurnier.Funktion.Spielplan
{
    partial class PrintSpiele
    {
        /// <summary>
        /// Renders the current page. Each call handles one page, so LoadData runs only on the first
        /// call. Every layout branch sets ExecOneDone and returns, except the matrix size abort,
        /// and MatrixEingabe, which continues on to the game list at the end.
        /// </summary>
        private void PaintDocument(Graphics g)
        {
            // Cleared on every page, so only a space check or a callee during this call can
            // request another page.
            NeedNewPage = false;

            if (PageNo == 0)
            {
                this.LoadData();
            }
            PageNo++;

            // Pos is the running vertical cursor for this page. Every drawing helper receives it
            // by ref and advances it past what it drew.
            int Pos = TopBorder - PrintHeadSpace;

            // From here on, all coordinates, including Pos, LineHeight, MaxH and the borders, are
            // measured in points.
            g.PageUnit = GraphicsUnit.Point;
            if (DT == DruckTypen.Queue)
            {
                this.CreateQueue(ref g, ref Pos);
                ExecOneDone = true;
                return;
            }
            // The headline appears only on the first page, except in two cases. Knockout output
            // repeats it on every page whose vertical index is 0, and TabMatrixAnsetzung repeats
            // it on every page, matching its one-group-per-page layout.
            if ((PageNo == 1) || (DT == DruckTypen.KO && KO_ActivePageY == 0) || DT == DruckTypen.TabMatrixAnsetzung)
            {
                this.PrintHeadline(ref g, ref Pos);                
            }

            if (DT == DruckTypen.KO)
            {
                // The extents drawn are kept across the pages of a run; the page handler steps
                // KO_ActivePageX/Y over them.
                this.PrintKO(ref g, ref Pos, ref KO_Wid, ref KO_Hei, false);
                ExecOneDone = true;
                return;
            }
            if (DT == DruckTypen.Zettel)
            {

                this.PrintZettel(ref g, ref Pos);
                this.Unterschriften(ref g, ref Pos);

                //Barcode
                if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                {
                    // The barcode runs from LeftBorder to x = 510 scaled by SizeFactor and is 1.5
                    // lines tall, starting half a line below the signatures. For class type "3" it
                    // encodes tst_ID, otherwise tsp_ID, both taken from the first row of SpieleDT.
                    this.PrintBarcode(ref g, LeftBorder, Pos + (int)(LineHeight * .5), (int)((510 - LeftBorder) * SizeFactor), (int)(LineHeight * 1.5), SpieleDT.Rows[0]["tst_ID"].ToString());
                }
                else
                {
                    this.PrintBarcode(ref g, LeftBorder, Pos + (int)(LineHeight * .5), (int)((510 - LeftBorder) * SizeFactor), (int)(LineHeight * 1.5), SpieleDT.Rows[0]["tsp_ID"].ToString());
                }

                ExecOneDone = true;
                return;
            }

            if (DT == DruckTypen.Tab)
            {
                // Fixed from the full group count on the first page, before any rows are removed.
                // This keeps the single-group layout decision the same on every later page.
                if (AnzahlGruppen == 0) AnzahlGruppen = GruppenDT.Rows.Count;
                // Select() returns an array snapshot of the rows, so removing finished groups
                // inside the loop does not disturb the enumeration.
                foreach (DataRow Gruppe in GruppenDT.Select())
                {
                    // Each group needs at least 100 points left on the page. If it doesn't fit,
                    // the group row stays in GruppenDT and is printed first on the next page.
                    if ((Pos + 100) > MaxH)
                    {
                        NeedNewPage = true;
                        break;
                    }

                    if (AnzahlGruppen > 1)
                    {
                        g.DrawString("Gruppe " + Gruppe["tgr_sGruppenName"].ToString(), FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos - 5, MaxW, 20));
                    }
                    else
                    {
                        // With a single group no "Gruppe" caption is drawn, so the table moves up
                        // 10 points into the space the caption would have used.
                        Pos -= 10;
                    }
                    if (Gruppe["tti_sTischName"].ToString() != "")
                    {
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Far;
                        string str = "Tisch " + Gruppe["tti_sTischName"].ToString();
                        if (Gruppe["tti_iHalle"].ToString() != "1") str = str + " - Halle " + Gruppe["tti_iHalle"].ToString();
                        // The table name goes in a right-aligned box 130 points wide (scaled)
                        // whose right edge lines up with the headline bar at LeftBorder + MaxW *
                        // SizeFactor.
                        g.DrawString(str, FontHeadline, Brushes.Black, new Rectangle(LeftBorder + (int)(MaxW * SizeFactor) - (int)(130 * SizeFactor), Pos - 5, (int)(130 * SizeFactor), 20), sf);
                    }

                    Pos += 20;
                    this.PrintTabelle(ref g, ref Pos, Gruppe["tgr_ID"].ToString());
                    // PrintTabelle may set NeedNewPage itself. The group row is then kept, so the
                    // whole group is drawn again on the next page.
                    if (NeedNewPage) break;

                    // Removing the row is how a finished group is marked as done for the following
                    // pages.
                    GruppenDT.Rows.Remove(Gruppe);
                }
                ExecOneDone = true;
                return;
            }

            if (DT == DruckTypen.TabMatrix || DT == DruckTypen.TabMatrixAnsetzung || DT == DruckTypen.TabMatrixErweitert || DT == DruckTypen.MatrixEingabe)
            {
                // The added column stays on GruppenDT, so the player counting and the size limits
                // run only on the first page of a run.
                if (!GruppenDT.Columns.Contains("AnzahlSpl"))
                {
                    GruppenDT.Columns.Add("AnzahlSpl", typeof(string));
                    foreach (DataRow Gruppe in GruppenDT.Select())
                    {
                        // Player count per group, taken as the number of TabelleDT rows that
                        // reference the group's ID.
                        Gruppe["AnzahlSpl"] = TabelleDT.Select("tta_refGruppenID=" + Gruppe["tgr_ID"].ToString()).Length;
                        if (int.Parse(Gruppe["AnzahlSpl"].ToString()) > 8 && DT == DruckTypen.TabMatrix)
                        {
                            System.Windows.Forms.MessageBox.Show("Die Matrixtabelle (Standard) kann nur bis maximal 8 Spieler pro Gruppe angezeigt werden.\nDer Vorgang wird abgebrochen.");
                            // Aborts without setting ExecOneDone and with NeedNewPage still false,
                            // so no further page is requested.
                            return;
                        }
                        if (int.Parse(Gruppe["AnzahlSpl"].ToString()) > 6 && DT == DruckTypen.TabMatrixErweitert)
                        {
                            System.Windows.Forms.MessageBox.Show("Die Matrixtabelle (Erweitert) kann nur bis maximal 6 Spieler pro Gruppe angezeigt werden.\nDer Vorgang wird abgebrochen.");
                            return;
                        }
                    }
                    TabelleDTMatrix = TabelleDT.Copy();
                }
                if (DT == DruckTypen.TabMatrixAnsetzung)
                {
                    string Matrix = db.getDataScalar("SELECT ttd_sWert FROM tbl_Turnierdaten WHERE (ttd_refTurnierID = " + TurnierID.ToString() + ") AND (ttd_sParameter = 'Setting_DefaultMatrix')");
                    // An empty setting falls back to matrix 1.
                    if (Matrix == "") Matrix = "1";

                    string SpAnzahl = db.getDataScalar("SELECT tge_iAnzahlSpieler FROM tbl_GruppenEinstellung WHERE (tge_refKlassenID = " + KlassenID.ToString() + ") AND (tge_iPhase = " + ID.ToString() + ")");
                    if (SpAnzahl == "") SpAnzahl = "1";

                    // The pairing lookup always uses an even team count, e.g. 5 players reads the
                    // definition for 6 and 7 reads the one for 8.
                    if ((int.Parse(SpAnzahl) % 2) == 1) SpAnzahl = (int.Parse(SpAnzahl) + 1).ToString();

                    // MatrixAnsetzung holds the pairing definition ordered by round and then game,
                    // for the matrix drawing to use.
                    MatrixAnsetzung = db.getDataTable("Select * from def_Matrix_Gruppen where dmg_iMatrixID=" + Matrix + " and dmg_iTeamZahl=" + SpAnzahl + " order by dmg_iRunde, dmg_iSpiel");
                }

                foreach (DataRow Gruppe in GruppenDT.Select())
                {
                    if ((Pos + 100) > MaxH)
                    {
                        NeedNewPage = true;
                        break;
                    }
                    int AktSpAnzahl = int.Parse(GruppenDT.Select("tgr_ID=" + Gruppe["tgr_ID"].ToString())[0]["AnzahlSpl"].ToString());
                    if (AktSpAnzahl > 6) AktSpAnzahl = 4;

                    if (DT == DruckTypen.TabMatrixAnsetzung || DT == DruckTypen.TabMatrixErweitert || DT == DruckTypen.MatrixEingabe)
                    {
                        // The extended layouts need LineHeight + 5 per player plus 40. For
                        // example, with LineHeight 12 and 6 players a group needs 6 * 17 + 40 =
                        // 142 points below Pos.
                        if ((Pos + (AktSpAnzahl * (LineHeight + 5)) + 40) > MaxH)
                        {
                            NeedNewPage = true;
                            break;
                        }
                    }
                    else
                    {
                        if ((Pos + (AktSpAnzahl * LineHeight) + 40) > MaxH)
                        {
                            NeedNewPage = true;
                            break;
                        }
                    }

                    g.DrawString("Gruppe " + Gruppe["tgr_sGruppenName"].ToString(), FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos - 5, MaxW, 20));
                    if (Gruppe["tti_sTischName"].ToString() != "")
                    {
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Far;
                        string str = "Tisch " + Gruppe["tti_sTischName"].ToString();
                        if (Gruppe["tti_iHalle"].ToString() != "1") str = str + " - Halle " + Gruppe["tti_iHalle"].ToString();
                        g.DrawString(str, FontHeadline, Brushes.Black, new Rectangle(LeftBorder + (int)(MaxW * SizeFactor) - (int)(130 * SizeFactor), Pos - 5, (int)(130 * SizeFactor), 20), sf);
                    }

                    Pos += 20;
                    this.PrintTabellenMatrix(ref g, ref Pos, Gruppe["tgr_ID"].ToString());
                    if (NeedNewPage) break;

                    GruppenDT.Rows.Remove(Gruppe);
                    if (DT == DruckTypen.TabMatrixAnsetzung)
                    {
                        // Moving the cursor far down makes the next group's space check fail
                        // whenever MaxH is below 2000, so each group in this layout gets its own
                        // page.
                        Pos = 2000;
                    }
                }
                ExecOneDone = true;
                // MatrixEingabe does not return here. It continues to the end of the method, where
                // the contents of SpieleDT are printed below the matrix on the same page.
                if (DT != DruckTypen.MatrixEingabe) return;
            }

            if (DT == DruckTypen.SpielTab)
            {
                if (AnzahlGruppen == 0) AnzahlGruppen = GruppenDT.Rows.Count;
                foreach (DataRow Gruppe in GruppenDT.Select())
                {
                    if ((Pos + 100) > MaxH)
                    {
                        NeedNewPage = true;
                        break;
                    }
                    if (AnzahlGruppen > 1)
                    {
                        g.DrawString("Gruppe " + Gruppe["tgr_sGruppenName"].ToString(), FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos - 7, MaxW, 20));
                        // The caption here is drawn 7 points above Pos instead of 5, and the
                        // 11-point advance replaces the 20-point step the other layouts use.
                        Pos += 11;
                    }
                    else
                    {
                        Pos -= 5;
                    }
                    if (Gruppe["tti_sTischName"].ToString() != "")
                    {
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Far;
                        string str = "Tisch " + Gruppe["tti_sTischName"].ToString();
                        if (Gruppe["tti_iHalle"].ToString() != "1") str = str + " - Halle " + Gruppe["tti_iHalle"].ToString();
                        g.DrawString(str, FontHeadline, Brushes.Black, new Rectangle(LeftBorder + (int)(MaxW * SizeFactor) - (int)(130 * SizeFactor), Pos - 5, (int)(130 * SizeFactor), 20), sf);
                    }

                    this.PrintTabelle(ref g, ref Pos, Gruppe["tgr_ID"].ToString());
                    if (NeedNewPage) break;

                    // After the table, at least 80 points must remain for the game list. Otherwise
                    // the group is kept and restarts, table included, on the next page.
                    if ((Pos + 80) > MaxH)
                    {
                        NeedNewPage = true;
                        break;

                    }
                    // SpieleDT is refilled with only this group's games, which are taken out of
                    // SpielBackupDT. The filter column name depends on Prefix.
                    this.SpieleDT.Rows.Clear();
                    foreach (DataRow AktDR in SpielBackupDT.Select(Prefix + "_refGruppe=" + Gruppe["tgr_ID"].ToString()))
                    {
                        SpieleDT.ImportRow(AktDR);
                        SpielBackupDT.Rows.Remove(AktDR);
                    }

                    PrintAllSpiele(ref g, ref Pos);

                    // Games still left in SpieleDT after printing go back into SpielBackupDT. If
                    // NeedNewPage then breaks the loop, the group row is still in GruppenDT and
                    // its games are fetched again on the next page.
                    foreach (DataRow AktDR in SpieleDT.Select())
                    {
                        SpielBackupDT.ImportRow(AktDR);
                    }

                    if (NeedNewPage) break;

                    Pos += 20;
                    // Only a group whose table and games both fit is removed. Pos then gets a
                    // 20-point gap before the next group.
                    GruppenDT.Rows.Remove(Gruppe);
                }

                ExecOneDone = true;
                return;
            }

            if (DT == DruckTypen.SpielGrup)
            {
                foreach (DataRow Gruppe in GruppenDT.Select())
                {
                    if ((Pos + 100) > MaxH)
                    {
                        NeedNewPage = true;
                        break;
                    }

                    g.DrawString("Gruppe " + Gruppe["tgr_sGruppenName"].ToString(), FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos - 5, MaxW, 20));
                    if (Gruppe["tti_sTischName"].ToString() != "")
                    {
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Far;
                        string str = "Tisch " + Gruppe["tti_sTischName"].ToString();
                        if (Gruppe["tti_iHalle"].ToString() != "1") str = str + " - Halle " + Gruppe["tti_iHalle"].ToString();
                        g.DrawString(str, FontHeadline, Brushes.Black, new Rectangle(LeftBorder + (int)(MaxW * SizeFactor) - (int)(130 * SizeFactor), Pos - 5, (int)(130 * SizeFactor), 20), sf);
                    }
                    Pos += 20;
                    // Same hand-off as in the table-and-games layout: the group's games move from
                    // SpielBackupDT into SpieleDT for printing, and the rest move back afterwards.
                    this.SpieleDT.Rows.Clear();
                    foreach (DataRow AktDR in SpielBackupDT.Select(Prefix + "_refGruppe=" + Gruppe["tgr_ID"].ToString()))
                    {
                        SpieleDT.ImportRow(AktDR);
                        SpielBackupDT.Rows.Remove(AktDR);
                    }

                    PrintAllSpiele(ref g, ref Pos);

                    foreach (DataRow AktDR in SpieleDT.Select())
                    {
                        SpielBackupDT.ImportRow(AktDR);
                    }

                    if (NeedNewPage) break;

                    Pos += 20;
                    GruppenDT.Rows.Remove(Gruppe);
                }

                ExecOneDone = true;
                return;
            }

            if (DT == DruckTypen.SpielTab)
            {
                PrintTabelle(ref g, ref Pos, ID.ToString());
            }

            // Reached by the layouts not handled above and by MatrixEingabe. These print whatever
            // games LoadData placed in SpieleDT.
            if (SpieleDT.Rows.Count > 0)
            {
                PrintAllSpiele(ref g, ref Pos);
            }

            ExecOneDone = true;

        }

        /// <summary>
        /// Draws the page header and advances Pos past it. The class title goes on the left. On the
        /// right goes a match label for a single-match sheet, or otherwise the current date and
        /// time. A separator bar follows, then a phase or group heading depending on BT.
        /// </summary>
        private void PrintHeadline(ref Graphics g, ref int Pos)
        {
            g.DrawString(KlassenDR["dkt_sTitel"].ToString() + " - " + KlassenDR["tkl_sKlassenname"].ToString(), FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos, (int)(MaxW * SizeFactor), 25));

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;

            // For a single-match sheet the first game's label is used in priority order: its
            // description, then "Gruppe" plus the group name, then "Spiel" plus the game number.
            if (DT == DruckTypen.Zettel && SpieleDT.Rows.Count > 0)
            {
                if (SpieleDT.Rows[0][Prefix + "_sSpielbezeichnung"].ToString() != "")
                {
                    g.DrawString(SpieleDT.Rows[0][Prefix + "_sSpielbezeichnung"].ToString(), FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos, (int)(MaxW * SizeFactor), 25), sf);
                }
                else if (SpieleDT.Rows[0]["tgr_sGruppenName"].ToString() != "")
                {
                    g.DrawString("Gruppe " + SpieleDT.Rows[0]["tgr_sGruppenName"].ToString(), FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos, (int)(MaxW * SizeFactor), 25), sf);
                }
                else
                {
                    g.DrawString("Spiel " + SpieleDT.Rows[0][Prefix + "_iSpielnummer"].ToString(), FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos, (int)(MaxW * SizeFactor), 25), sf);
                }
            }
            else
            {
                g.DrawString(DateTime.Now.ToString(), FontText, Brushes.Black, new Rectangle(LeftBorder + (int)(MaxW * SizeFactor) - (int)(130 * SizeFactor), Pos + 5, (int)(130 * SizeFactor), 15), sf);
            }

            if (KlassenDR["tkl_sFarbeKennzeichnung"].ToString() != "" && !TonerSafe)
            {
                SolidBrush brush = new SolidBrush(Color.Red);

                // The colour is stored as three underscore-separated integers. For example,
                // "255_128_0" gives Color.FromArgb(255, 128, 0). Any other number of parts leaves
                // the bar red.
                string[] parts = KlassenDR["tkl_sFarbeKennzeichnung"].ToString().Split('_');
                if (parts.Length == 3)
                {
                    brush.Color = Color.FromArgb(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]));
                }

                // The coloured bar is 10 points high. When the class has no colour, or TonerSafe
                // is set, a 5-point black bar is drawn instead.
                g.FillRectangle(brush, new Rectangle(new Point(LeftBorder, Pos + LineHeight + 5), new Size((int)(MaxW * SizeFactor), 10)));
                brush.Dispose();
            }
            else
            {
                g.FillRectangle(Brushes.Black, new Rectangle(new Point(LeftBorder, Pos + LineHeight + 5), new Size((int)(MaxW * SizeFactor), 5)));
            }
            // The header block takes 2.8 line heights, e.g. 28 points when LineHeight is 10. The
            // phase or group heading starts below that.
            Pos += (int)(LineHeight * 2.8);

            if (BT == BereichTypen.Phase)
            {
                // Here ID is a phase number. Phase 5 is always titled "Platzierungsspiele"; other
                // phases append their class-specific name when one is set.
                string str = "Phase " + ID.ToString();
                if (ID == 5)
                {
                    str = "Platzierungsspiele";
                }
                else if (KlassenDR["tkl_sName_P" + ID.ToString()].ToString() != "")
                {
                    str = str + " - " + KlassenDR["tkl_sName_P" + ID.ToString()].ToString();
                }
                // When the class has no second phase type, the phase prefix is dropped and only
                // the layout name remains. Otherwise the layout name is appended, e.g. phase 2
                // named "Endrunde" printed as tables gives "Phase 2 - Endrunde - Tabellen".
                // MatrixEingabe gets no layout name in either case.
                if (ID == 1 && KlassenDR["tkl_iPhaseTyp2"].ToString() == "")
                {
                    str = "";

                    if (DT == DruckTypen.SpielGrup) str = "Gruppenspielplan"; else if (DT == DruckTypen.Plan) str = "Spielplan"; else if (DT == DruckTypen.SpielTab) str = "Tabellen und Spiele"; else if (DT == DruckTypen.Tab) str = "Tabellen"; else if (DT == DruckTypen.TabMatrix || DT == DruckTypen.TabMatrixAnsetzung || DT == DruckTypen.TabMatrixErweitert) str = "Spielplan-Matrix";
                }
                else
                {
                    if (DT == DruckTypen.SpielGrup) str += " - Gruppenspielplan"; else if (DT == DruckTypen.Plan) str += " - Spielplan"; else if (DT == DruckTypen.SpielTab) str += " - Tabellen und Spiele"; else if (DT == DruckTypen.Tab) str += " - Tabellen"; else if (DT == DruckTypen.TabMatrix || DT == DruckTypen.TabMatrixAnsetzung || DT == DruckTypen.TabMatrixErweitert) str += " - Spielplan-Matrix";
                }

                g.DrawString(str, FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos - 8, MaxW, 20));
                Pos += (LineHeight + 5);
            }
            else if (BT == BereichTypen.Gruppe)
            {
                // Here ID is a group ID. One row combines the group with its table, the phase's
                // group settings and all class columns, so the heading can use the phase name and
                // the group count.
                DataRow GruppenDR = db.getDataRow("SELECT tbl_Gruppen.tgr_ID, tbl_Gruppen.tgr_refTurnierID, tbl_Gruppen.tgr_refKlassenID, tbl_Gruppen.tgr_iPhase, tbl_Gruppen.tgr_iPos, tbl_Gruppen.tgr_sGruppenName, tbl_Gruppen.tgr_refTisch, tbl_Tische.tti_sTischName, tbl_Tische.tti_iHalle, tbl_GruppenEinstellung.tge_iAnzahlGruppen, tbl_Klassen.* FROM (tbl_GruppenEinstellung RIGHT JOIN (tbl_Gruppen LEFT JOIN tbl_Tische ON tbl_Gruppen.tgr_refTisch = tbl_Tische.tti_ID) ON tbl_GruppenEinstellung.tge_refKlassenID = tbl_Gruppen.tgr_refKlassenID AND tbl_GruppenEinstellung.tge_iPhase = tbl_Gruppen.tgr_iPhase) INNER JOIN tbl_Klassen ON tbl_Gruppen.tgr_refKlassenID = tbl_Klassen.tkl_ID WHERE (tgr_ID = " + ID.ToString() + ")");
                string str = "Phase " + GruppenDR["tgr_iPhase"].ToString() + " - ";
                if (GruppenDR["tkl_sName_P" + GruppenDR["tgr_iPhase"].ToString()].ToString() != "")
                {
                    str = str + GruppenDR["tkl_sName_P" + GruppenDR["tgr_iPhase"].ToString()].ToString() + " - ";
                }
                // This clears only the phase part. If the phase has more than one group, the group
                // name is still appended by the next check.
                if (GruppenDR["tgr_iPhase"].ToString() == "1" && KlassenDR["tkl_iPhaseTyp2"].ToString() == "")
                {
                    str = "";
                }
                // The group name is shown only when the phase's group count is not "1". The
                // heading is skipped entirely if nothing remains.
                if (GruppenDR["tge_iAnzahlGruppen"].ToString() != "1")
                {
                    str = str + "Gruppe " + GruppenDR["tgr_sGruppenName"].ToString();
                }
                if (str != "")
                {
                    g.DrawString(str, FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos - 8, MaxW, 20));
                }
                if (GruppenDR["tti_sTischName"].ToString() != "")
                {
                    str = "Tisch " + GruppenDR["tti_sTischName"].ToString();
                    if (GruppenDR["tti_iHalle"].ToString() != "1") str = str + " - Halle " + GruppenDR["tti_iHalle"].ToString();
                    // Uses the right-aligned format from above, so the table name sits at the
                    // right edge of the header line. A hall is added only when it is not "1".
                    g.DrawString(str, FontHeadline, Brushes.Black, new Rectangle(LeftBorder + (int)(MaxW * SizeFactor) - (int)(130 * SizeFactor), Pos - 5, (int)(130 * SizeFactor), 20), sf);
                }
                Pos += (LineHeight + 5);
            }
        }
    }
}
