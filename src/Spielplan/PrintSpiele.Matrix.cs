/*
 * Draws one group's results as a cross-table on a Graphics surface. It writes a header row, then
 * one row per group entry with its name, one cell per opponent and summary columns for ball
 * difference, sets, games and placing. For one print type it then adds a grid of round pairings.
 * Each cell's result is looked up in SpieleDT in both orientations, with TabelleDTMatrix mapping
 * row and column positions to participant IDs. State is shared through fields: Pos advances as
 * rows are drawn, LineHeight is enlarged for the body and restored, and each drawn row is removed
 * from TabelleDT. When the page fills, NeedNewPage is set and drawing stops, so a later call for
 * the same group starts at the first undrawn row with its numbering intact.
 */
using System;
using System.Drawing;

namespace TTTurnier.Funktion.Spielplan
{
    partial class PrintSpiele
    {
        /// <summary>
        /// Pos is passed by reference so the caller gets the vertical position below the drawn
        /// table. GruppenID is concatenated straight into DataTable filter expressions, so it has
        /// to be a value those expressions accept as a number.
        /// </summary>
        private void PrintTabellenMatrix(ref Graphics g, ref int Pos, string GruppenID)
        {
            // Nothing is left to draw for this group: it has no table rows, or an earlier call
            // already printed and removed all of them.
            if (TabelleDT.Select("tta_refGruppenID=" + GruppenID).Length == 0)
                return;

            // AnzahlSpl sets the number of opponent columns and is the base for numbering rows.
            // int.Parse throws on an empty value, and indexing [0] throws if the group row is not
            // found.
            int Count = int.Parse(GruppenDT.Select("tgr_ID=" + GruppenID)[0]["AnzahlSpl"].ToString());
            // The cell lookups below index TabelleDTMatrix by position up to Count, so the table
            // is skipped unless it holds at least Count rows for this group.
            if (TabelleDTMatrix.Select("tta_refGruppenID=" + GruppenID).Length < Count) { return; }

            Rectangle rect, inner;
            // Header and diagonal cells are shaded silver; with TonerSafe they get a transparent
            // fill and keep only their black outline.
            Brush background = Brushes.Silver;
            if (TonerSafe) { background = Brushes.Transparent; }

            Font FontVerein = new Font("Arial", FontText.Size - 3);
            Font FontSaetze = new Font("Arial", FontText.Size - 5);
            Font FontSaetzeLang = new Font("Arial", FontText.Size - 5);
            // FontSaetze draws set details that fit on one line. Groups under nine positions get
            // wider cells below, so this font is one point larger. The old font is disposed before
            // it is replaced, because only the final three fonts are disposed at the end.
            if (Count < 9) { FontSaetze.Dispose(); FontSaetze = new Font("Arial", FontText.Size - 4); }

            StringFormat drawFormatCenter = new StringFormat();
            drawFormatCenter.Alignment = StringAlignment.Center;



            // Default column names refer to the first player of each side of a tsp game; with the
            // tst prefix the team references are used instead. The game filters combine these
            // names with Prefix, so both must name columns of the same table.
            string SpielerA = "tsp_refSpielerA_1";
            string SpielerB = "tsp_refSpielerB_1";
            if (Prefix == "tst")
            {
                SpielerA = "tst_refTeamA";
                SpielerB = "tst_refTeamB";
            }

            // Each cell is filled and outlined one pixel wider than its step (the +1), so
            // neighbouring outlines overlap rather than leave a gap. Text goes into a copy shrunk
            // by one pixel on every side.
            rect = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(25 * SizeFactor) + 1, LineHeight));
            inner = rect;
            inner.Inflate(-1, -1);
            g.FillRectangle(background, rect);
            g.DrawRectangle(Pens.Black, rect);
            g.DrawString("Pos", FontText, Brushes.Black, inner);

            int x = LeftBorder;
            // SpielZelleWeite is the opponent cell width in unscaled units. MaxZeichenWeite is the
            // character count at which set details wrap to two lines. Both change only for the two
            // print types that show set details.
            int SpielZelleWeite = 25;
            int MaxZeichenWeite = 14;
            if (DT == DruckTypen.TabMatrixAnsetzung || DT == DruckTypen.TabMatrixErweitert)
            {
                rect = new Rectangle(new Point(LeftBorder + (int)(25 * SizeFactor), Pos), new Size((int)(150 * SizeFactor) + 1, LineHeight));
                inner = rect;
                inner.Inflate(-1, -1);
                g.FillRectangle(background, rect);
                g.DrawRectangle(Pens.Black, rect);
                if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                {
                    g.DrawString("Team", FontText, Brushes.Black, inner);
                }
                else
                {
                    g.DrawString("Spieler / Verein", FontText, Brushes.Black, inner);
                }

                // The width checks run in order, so the last match wins: Count of 13 or more keeps
                // 25, 9 to 12 gives 30, and under 9 gives 40. TabMatrixErweitert with exactly six
                // positions goes back to 30 with a wrap length of 12. For example, Count=6 first
                // gets 30, then 40, then 30.
                SpielZelleWeite = 25;

                if (Count < 13)
                {
                    SpielZelleWeite = 30;
                }

                if (Count < 9)
                {
                    SpielZelleWeite = 40;
                    MaxZeichenWeite = 14;
                }

                if (DT == DruckTypen.TabMatrixErweitert && Count == 6)
                {
                    SpielZelleWeite = 30;
                    MaxZeichenWeite = 12;
                }
            }
            else
            {
                // Other print types use the same name column geometry with a shorter heading and
                // keep the default cell width of 25.
                rect = new Rectangle(new Point(LeftBorder + (int)(25 * SizeFactor), Pos), new Size((int)(150 * SizeFactor) + 1, LineHeight));
                inner = rect;
                inner.Inflate(-1, -1);
                g.FillRectangle(background, rect);
                g.DrawRectangle(Pens.Black, rect);
                if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                {
                    g.DrawString("Team", FontText, Brushes.Black, inner);
                }
                else
                {
                    g.DrawString("Spieler", FontText, Brushes.Black, inner);
                }
            }

            // The horizontal layout is fixed in unscaled units, each multiplied by SizeFactor:
            // position 0–25, name 25–175, ST 175–200, and opponent cells from 200 onward.
            rect = new Rectangle(new Point(LeftBorder + (int)(175 * SizeFactor), Pos), new Size((int)(25 * SizeFactor) + 1, LineHeight));
            inner = rect;
            inner.Inflate(-1, -1);
            g.FillRectangle(background, rect);
            g.DrawRectangle(Pens.Black, rect);
            g.DrawString("ST", FontText, Brushes.Black, inner, drawFormatCenter);


            x = LeftBorder + (int)(200 * SizeFactor);
            // One heading P1…PCount is drawn per opponent column. Afterwards x points just right
            // of the last opponent cell, where the summary columns begin.
            for (int ColCount = 1; ColCount <= Count; ColCount++)
            {
                rect = new Rectangle(new Point(x, Pos), new Size((int)(SpielZelleWeite * SizeFactor) + 1, LineHeight));
                inner = rect;
                inner.Inflate(-1, -1);
                g.FillRectangle(background, rect);
                g.DrawRectangle(Pens.Black, rect);
                g.DrawString("P" + ColCount.ToString(), FontText, Brushes.Black, inner, drawFormatCenter);

                x = x + (int)(SpielZelleWeite * SizeFactor);
            }

            rect = new Rectangle(new Point(x, Pos), new Size((int)(45 * SizeFactor) + 1, LineHeight));
            inner = rect;
            inner.Inflate(-1, -1);
            g.FillRectangle(background, rect);
            g.DrawRectangle(Pens.Black, rect);
            if (Prefix == "tst")
            {
                g.DrawString("Ball", FontText, Brushes.Black, inner, drawFormatCenter);
            }
            else
            {
                g.DrawString("Ball", FontText, Brushes.Black, inner, drawFormatCenter);
            }

            // x advances by 40, the width of the Ball cells in the body rows.
            x = x + (int)(40 * SizeFactor);
            rect = new Rectangle(new Point(x, Pos), new Size((int)(45 * SizeFactor) + 1, LineHeight));
            inner = rect;
            inner.Inflate(-1, -1);
            g.FillRectangle(background, rect);
            g.DrawRectangle(Pens.Black, rect);
            if (Prefix == "tst")
            {
                g.DrawString("Spiel", FontText, Brushes.Black, inner, drawFormatCenter);
            }
            else
            {
                g.DrawString("Satz", FontText, Brushes.Black, inner, drawFormatCenter);
            }

            x = x + (int)(45 * SizeFactor);
            rect = new Rectangle(new Point(x, Pos), new Size((int)(35 * SizeFactor) + 1, LineHeight));
            inner = rect;
            inner.Inflate(-1, -1);
            g.FillRectangle(background, rect);
            g.DrawRectangle(Pens.Black, rect);
            g.DrawString("Pkte", FontText, Brushes.Black, inner, drawFormatCenter);

            x = x + (int)(35 * SizeFactor);
            rect = new Rectangle(new Point(x, Pos), new Size((int)(30 * SizeFactor) + 1, LineHeight));
            inner = rect;
            inner.Inflate(-1, -1);
            g.FillRectangle(background, rect);
            g.DrawRectangle(Pens.Black, rect);
            g.DrawString("Platz", FontText, Brushes.Black, inner);

            Pos += LineHeight;

            // LineHeight is a shared field. For these three print types, body rows get five extra
            // pixels so the club line or set details fit under the main text. The saved value is
            // restored after the loop.
            int tempLineHeight = LineHeight;
            if (DT == DruckTypen.TabMatrixAnsetzung || DT == DruckTypen.TabMatrixErweitert || DT == DruckTypen.MatrixEingabe)
            {
                LineHeight = LineHeight + 5;
            }

            // Body rows are drawn in ascending tta_iLosPos. A row's position number is not read
            // from the row; it is counted from how many rows of the group remain in TabelleDT.
            System.Data.DataRow[] TabZeilen = TabelleDT.Select("tta_refGruppenID=" + GruppenID, "tta_iLosPos");
            foreach (System.Data.DataRow TabZeile in TabZeilen)
            {
                // Each drawn row is removed at the end of its iteration, so the remaining count
                // drops by one per row. With Count=4 and four rows, the first gets row 1, the next
                // row 2, and so on. After a page break the removed rows stay removed, so the next
                // call resumes the numbering. row also selects the diagonal cell and the row
                // player in TabelleDTMatrix.
                int row = (Count - TabelleDT.Select("tta_refGruppenID=" + GruppenID).Length) + 1;

                // A new page is needed once fewer than 25 pixels remain above MaxH. This row is
                // not drawn and stays in TabelleDT, and the pairing schema at the end is skipped
                // because NeedNewPage is set.
                if ((Pos + 25) > MaxH)
                {
                    NeedNewPage = true;
                    break;
                }

                //Laufende Nr
                rect = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(25 * SizeFactor) + 1, LineHeight));
                inner = rect;
                inner.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, rect);
                g.DrawRectangle(Pens.Black, rect);
                g.DrawString("P" + row.ToString(), FontText, Brushes.Black, inner);

                //Mannschaft/Spieler/Teilnehmername
                string SpielerVerein = "";
                rect = new Rectangle(new Point(LeftBorder + (int)(25 * SizeFactor), Pos), new Size((int)(150 * SizeFactor) + 1, LineHeight));
                inner = rect;
                inner.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, rect);
                g.DrawRectangle(Pens.Black, rect);
                // Bezeichnung is the main text of the name cell; SpielerVerein collects the club
                // text that some print types draw beneath it.
                string Bezeichnung = "";
                // A reference of "0" means the slot has no participant yet, so it is labelled by
                // its lot position, e.g. "Spieler 3 der vorherigen Runde".
                if (TabZeile["tta_refSpieler"].ToString() == "0")
                {
                    //Indirekter Gruppe
                    if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                    {
                        Bezeichnung = "Team " + TabZeile["tta_iLosPos"].ToString() + " der vorherigen Runde";
                    }
                    else
                    {
                        Bezeichnung = "Spieler " + TabZeile["tta_iLosPos"].ToString() + " der vorherigen Runde";
                    }
                }
                else if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                {
                    // Klassentyp "3" resolves the reference against tte_ID and shows the team name
                    // with no club line. If no row matches, the name stays blank.
                    System.Data.DataRow[] Dr = SpielerDT.Select("tte_ID=" + TabZeile["tta_refSpieler"].ToString());
                    if (Dr.Length != 0)
                    {
                        Bezeichnung = Dr[0]["tte_sTeamname"].ToString();
                    }
                }
                else if (KlassenDR["tkl_refKlassentyp"].ToString() == "0")
                {
                    // Klassentyp "0" shows first and last name, adds the KurzZusatz in brackets
                    // when it is not empty, and records the club.
                    System.Data.DataRow[] Dr = SpielerDT.Select("ts_ID=" + TabZeile["tta_refSpieler"].ToString());
                    if (Dr.Length != 0)
                    {
                        Bezeichnung = Dr[0]["ts_sVorname"].ToString() + " " + Dr[0]["ts_sNachname"].ToString();
                        if (Dr[0]["ts_sKurzZusatz"].ToString() != "")
                        {
                            Bezeichnung = Bezeichnung + " (" + Dr[0]["ts_sKurzZusatz"].ToString() + ")";
                        }
                        SpielerVerein = Dr[0]["ts_sVereinName"].ToString();
                    }
                }
                else
                {
                    // Any other Klassentyp resolves both tta_refSpieler and tta_refSpieler2,
                    // giving "Nachname1 / Nachname2" and "Verein1/Verein2". If only the second is
                    // found, the text starts with " / ".
                    System.Data.DataRow[] Dr = SpielerDT.Select("ts_ID=" + TabZeile["tta_refSpieler"].ToString());
                    if (Dr.Length != 0)
                    {
                        Bezeichnung = Dr[0]["ts_sNachname"].ToString(); if (Dr[0]["ts_sKurzZusatz"].ToString() != "") { Bezeichnung = Bezeichnung + " (" + Dr[0]["ts_sKurzZusatz"].ToString() + ")"; }
                        SpielerVerein = Dr[0]["ts_sVereinName"].ToString();
                    }
                    Dr = SpielerDT.Select("ts_ID=" + TabZeile["tta_refSpieler2"].ToString());
                    if (Dr.Length != 0)
                    {
                        Bezeichnung = Bezeichnung + " / " + Dr[0]["ts_sNachname"].ToString(); if (Dr[0]["ts_sKurzZusatz"].ToString() != "") { Bezeichnung = Bezeichnung + " (" + Dr[0]["ts_sKurzZusatz"].ToString() + ")"; }
                        SpielerVerein = SpielerVerein + "/" + Dr[0]["ts_sVereinName"].ToString();
                    }
                }

                g.DrawString(Bezeichnung, FontText, Brushes.Black, inner);

                if (DT == DruckTypen.TabMatrixAnsetzung
                    || DT == DruckTypen.TabMatrixErweitert
                    || DT == DruckTypen.MatrixEingabe
                    )
                {
                    // The club line goes into a 10-pixel strip at the bottom of the name cell,
                    // which uses the five extra pixels added to LineHeight.
                    rect = new Rectangle(new Point(rect.Left + 2, (rect.Top + LineHeight - 10)), new Size(rect.Width, 10));
                    rect.Inflate(-1, -1);
                    g.DrawString(SpielerVerein, FontVerein, Brushes.Black, rect);
                }


                //Sätze
                rect = new Rectangle(new Point(LeftBorder + (int)(175 * SizeFactor), Pos), new Size((int)(25 * SizeFactor) + 1, LineHeight));
                inner = rect;
                inner.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, rect);
                g.DrawRectangle(Pens.Black, rect);
                // An empty ST value is written back into the DataRow as "0", not just replaced for
                // display.
                if (TabZeile["tta_iST"].ToString() == "")
                {
                    TabZeile["tta_iST"] = "0";
                }
                // MatrixEingabe draws the grid and names but leaves all value cells blank; the
                // same check recurs for each value column below.
                if (DT != DruckTypen.MatrixEingabe)
                {
                    g.DrawString(TabZeile["tta_iST"].ToString(), FontText, Brushes.Black, inner, drawFormatCenter);
                }

                //Spielfelder
                x = LeftBorder + (int)(200 * SizeFactor);
                // Each opponent cell pairs the row player (index row-1 in TabelleDTMatrix) with
                // the column player (index ColCount-1).
                for (int ColCount = 1; ColCount <= Count; ColCount++)
                {
                    rect = new Rectangle(new Point(x, Pos), new Size((int)(SpielZelleWeite * SizeFactor) + 1, LineHeight));
                    inner = rect;
                    inner.Inflate(-1, -1);
                    // The diagonal cell, where a player would meet itself, is shaded and gets no
                    // text.
                    if (ColCount == row)
                    {
                        g.FillRectangle(background, rect);
                    }
                    else
                    {
                        g.FillRectangle(Brushes.White, rect);
                    }
                    g.DrawRectangle(Pens.Black, rect);

                    string SpielTabText = "";
                    string EinzelErg = "";
                    if (ColCount != row)
                    {
                        // Any exception in the lookup or parsing is swallowed, such as a missing
                        // TabelleDTMatrix index or a non-numeric set count. The cell then shows
                        // whatever text was built before the failure.
                        try
                        {
                            // The first lookup puts the row player on side A, so scores already
                            // read from the row player's view.
                            string Where = Prefix + "_refGruppe=" + GruppenID;
                            Where = Where + " and " + SpielerA + "=" + TabelleDTMatrix.Select("tta_refGruppenID=" + GruppenID)[row - 1]["tta_refSpieler"].ToString();
                            Where = Where + " and " + SpielerB + "=" + TabelleDTMatrix.Select("tta_refGruppenID=" + GruppenID)[ColCount - 1]["tta_refSpieler"].ToString();

                            System.Data.DataRow[] Dr = SpieleDT.Select(Where);
                            if (Dr.Length != 0)
                            {
                                if (Prefix == "tst")
                                {
                                    // Only games with status "3" get a score. A matching game with
                                    // another status leaves the cell empty, while a game that is
                                    // not found at all shows "-".
                                    if (Dr[0]["tst_iStatus"].ToString() == "3") { SpielTabText = Dr[0]["tst_iSpieleA"].ToString() + ":" + Dr[0]["tst_iSpieleB"].ToString(); }
                                }
                                else
                                {
                                    if (Dr[0]["tsp_iStatus"].ToString() == "3")
                                    {
                                        SpielTabText = Dr[0]["tsp_iSatzA"].ToString() + ":" + Dr[0]["tsp_iSatzB"].ToString();
                                        // Set results come from the columns _iSatz1, _iSatz2, … up
                                        // to the number of sets played (SatzA+SatzB). Empty and
                                        // "0" values are skipped.
                                        for (int SZ = 0; SZ < int.Parse(Dr[0]["tsp_iSatzA"].ToString()) + int.Parse(Dr[0]["tsp_iSatzB"].ToString()); SZ++)
                                        {
                                            if (Dr[0][Prefix + "_iSatz" + (SZ + 1).ToString()].ToString() != "")
                                            {
                                                if (Dr[0][Prefix + "_iSatz" + (SZ + 1).ToString()].ToString() != "0")
                                                {
                                                    int Dif = int.Parse(Dr[0][Prefix + "_iSatz" + (SZ + 1).ToString()].ToString());
                                                    // A stored set value is shifted one step toward zero
                                                    // for display. Dif>0 prints "+" with Dif-1, Dif<-1
                                                    // prints Dif+1, and -1 prints "-0". So 12 gives
                                                    // "+11", 1 gives "+0", -9 gives "-8" and -1 gives
                                                    // "-0". Each entry ends with a space, which is
                                                    // trimmed before drawing.
                                                    if (Dif > 0)
                                                    {
                                                        EinzelErg = EinzelErg + "+" + Math.Abs((Dif - 1)).ToString() + " ";
                                                    }
                                                    else if (Dif < -1)
                                                    {
                                                        EinzelErg = EinzelErg + (Dif + 1).ToString() + " ";
                                                    }
                                                    else
                                                    {
                                                        EinzelErg = EinzelErg + "-0" + " ";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No game has the row player on side A, so the reverse pairing is
                                // tried. If it is found, the scores are swapped to keep the row
                                // player first.
                                Dr = SpieleDT.Select(Prefix + "_refGruppe=" + GruppenID +
                                    " and " + SpielerB + "=" + TabelleDTMatrix.Select("tta_refGruppenID=" + GruppenID)[row - 1]["tta_refSpieler"].ToString() +
                                    " and " + SpielerA + "=" + TabelleDTMatrix.Select("tta_refGruppenID=" + GruppenID)[ColCount - 1]["tta_refSpieler"].ToString());
                                if (Dr.Length != 0)
                                {
                                    if (Prefix == "tst")
                                    {
                                        if (Dr[0]["tst_iStatus"].ToString() == "3") { SpielTabText = Dr[0]["tst_iSpieleB"].ToString() + ":" + Dr[0]["tst_iSpieleA"].ToString(); }
                                    }
                                    else
                                    {
                                        if (Dr[0]["tsp_iStatus"].ToString() == "3")
                                        {
                                            SpielTabText = Dr[0]["tsp_iSatzB"].ToString() + ":" + Dr[0]["tsp_iSatzA"].ToString();
                                            for (int SZ = 0; SZ < int.Parse(Dr[0]["tsp_iSatzA"].ToString()) + int.Parse(Dr[0]["tsp_iSatzB"].ToString()); SZ++)
                                            {
                                                if (Dr[0][Prefix + "_iSatz" + (SZ + 1).ToString()].ToString() != "")
                                                {
                                                    if (Dr[0][Prefix + "_iSatz" + (SZ + 1).ToString()].ToString() != "0")
                                                    {
                                                        // The stored value is negated before the same
                                                        // mapping, so the detail also reads from the row
                                                        // player's side; a stored 12 becomes "-11".
                                                        int Dif = -int.Parse(Dr[0][Prefix + "_iSatz" + (SZ + 1).ToString()].ToString());
                                                        if (Dif > 0)
                                                        {
                                                            EinzelErg = EinzelErg + "+" + Math.Abs((Dif - 1)).ToString() + " ";
                                                        }
                                                        else if (Dif < -1)
                                                        {
                                                            EinzelErg = EinzelErg + (Dif + 1).ToString() + " ";
                                                        }
                                                        else
                                                        {
                                                            EinzelErg = EinzelErg + "-0" + " ";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // No game exists in either orientation, so the cell shows "-".
                                    SpielTabText = "-";
                                }
                            }
                        }
                        catch { }

                        if (DT != DruckTypen.MatrixEingabe)
                        {
                            g.DrawString(SpielTabText, FontText, Brushes.Black, inner, drawFormatCenter);
                        }
                        if (DT == DruckTypen.TabMatrixAnsetzung || DT == DruckTypen.TabMatrixErweitert)
                        {
                            // Wrapping is decided by character count, not measured width. Text
                            // longer than MaxZeichenWeite splits into two 5-pixel lines. Text
                            // longer than MaxZeichenWeite-2 stays on one line in FontSaetzeLang,
                            // and shorter text uses FontSaetze.
                            EinzelErg = EinzelErg.Trim();
                            if (EinzelErg.Length != 0)
                            {
                                if (EinzelErg.Length > MaxZeichenWeite)
                                {
                                    // The split is at the last space within the first Length/2+2
                                    // characters. For "+11 -8 +9 +7 -0" (15 characters, limit 14),
                                    // the first 9 characters are "+11 -8 +" with the last space at
                                    // 6. That gives the lines "+11 -8" and "+9 +7 -0".
                                    int Pos1 = EinzelErg.Substring(0, EinzelErg.Length / 2 + 2).LastIndexOf(" ");
                                    rect = new Rectangle(new Point(rect.Left, (rect.Top + LineHeight - 10)), new Size(rect.Width, 5));
                                    g.DrawString(EinzelErg.Substring(0, Pos1).Trim(), FontSaetzeLang, Brushes.Black, rect, drawFormatCenter);

                                    rect = new Rectangle(new Point(rect.Left, rect.Top + 5), new Size(rect.Width, 5));
                                    g.DrawString(EinzelErg.Substring(Pos1, (EinzelErg.Length - Pos1)).Trim(), FontSaetzeLang, Brushes.Black, rect, drawFormatCenter);
                                }
                                else if (EinzelErg.Length > MaxZeichenWeite - 2)
                                {
                                    rect = new Rectangle(new Point(rect.Left, (rect.Top + LineHeight - 7)), new Size(rect.Width, 7));
                                    g.DrawString(EinzelErg, FontSaetzeLang, Brushes.Black, rect, drawFormatCenter);
                                }
                                else
                                {
                                    rect = new Rectangle(new Point(rect.Left, (rect.Top + LineHeight - 7)), new Size(rect.Width, 7));
                                    g.DrawString(EinzelErg, FontSaetze, Brushes.Black, rect, drawFormatCenter);
                                }
                            }
                        }
                    }
                    // x steps by the cell width, so after the last column it points at the Ball
                    // cell.
                    x = x + (int)(SpielZelleWeite * SizeFactor);
                }


                //Ballpunkte
                if (TabZeile["tta_iSpielePlus"].ToString() == "") { TabZeile["tta_iSpielePlus"] = "0"; }
                // Empty game counts are written back as "0". The summary columns below compare
                // them with "0" to decide whether the row has any result yet.
                if (TabZeile["tta_iSpieleMinus"].ToString() == "") { TabZeile["tta_iSpieleMinus"] = "0"; }

                rect = new Rectangle(new Point(x, Pos), new Size((int)(40 * SizeFactor) + 1, LineHeight));
                inner = rect;
                inner.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, rect);
                g.DrawRectangle(Pens.Black, rect);
                // Ball difference, sets and games are shown only when the row has at least one
                // game won or lost; with 0 and 0 these cells stay blank.
                if (TabZeile["tta_iSpielePlus"].ToString() != "0" || TabZeile["tta_iSpieleMinus"].ToString() != "0")
                {
                    if (DT != DruckTypen.MatrixEingabe)
                    {
                        if (TabZeile["tta_iBalleDif"].ToString() == "") { TabZeile["tta_iBalleDif"] = "0"; }
                        // The ball difference gets an explicit sign: "0" is printed as is, a value
                        // containing "-" unchanged, and anything else with a "+" in front, e.g. 7
                        // becomes "+7".
                        if (TabZeile["tta_iBalleDif"].ToString() == "0")
                        {
                            g.DrawString("0", FontText, Brushes.Black, inner, drawFormatCenter);
                        }
                        else if (TabZeile["tta_iBalleDif"].ToString().Contains("-"))
                        {
                            g.DrawString(TabZeile["tta_iBalleDif"].ToString(), FontText, Brushes.Black, inner, drawFormatCenter);
                        }
                        else
                        {
                            g.DrawString("+" + TabZeile["tta_iBalleDif"].ToString(), FontText, Brushes.Black, inner, drawFormatCenter);
                        }
                    }
                }

                //Sätze-Plus/Minus
                x = x + (int)(40 * SizeFactor);
                rect = new Rectangle(new Point(x, Pos), new Size((int)(45 * SizeFactor) + 1, LineHeight));
                inner = rect;
                inner.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, rect);
                g.DrawRectangle(Pens.Black, rect);
                // Empty set counts are stored back as "0" so the cell prints "0:0" rather than
                // ":".
                if (TabZeile["tta_iSaetzePlus"].ToString() == "") { TabZeile["tta_iSaetzePlus"] = "0"; }
                if (TabZeile["tta_iSaetzeMinus"].ToString() == "") { TabZeile["tta_iSaetzeMinus"] = "0"; }
                if (TabZeile["tta_iSpielePlus"].ToString() != "0" || TabZeile["tta_iSpieleMinus"].ToString() != "0")
                {
                    if (DT != DruckTypen.MatrixEingabe)
                    {
                        g.DrawString(TabZeile["tta_iSaetzePlus"].ToString() + ":" + TabZeile["tta_iSaetzeMinus"].ToString(), FontText, Brushes.Black, inner, drawFormatCenter);
                    }
                }

                //Spiele-Plus/Minus
                x = x + (int)(45 * SizeFactor);
                rect = new Rectangle(new Point(x, Pos), new Size((int)(35 * SizeFactor) + 1, LineHeight));
                inner = rect;
                inner.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, rect);
                g.DrawRectangle(Pens.Black, rect);
                if (TabZeile["tta_iSpielePlus"].ToString() != "0" || TabZeile["tta_iSpieleMinus"].ToString() != "0")
                {
                    if (DT != DruckTypen.MatrixEingabe)
                    {
                        g.DrawString(TabZeile["tta_iSpielePlus"].ToString() + ":" + TabZeile["tta_iSpieleMinus"].ToString(), FontText, Brushes.Black, inner, drawFormatCenter);
                    }
                }


                //Platz
                x = x + (int)(35 * SizeFactor);
                rect = new Rectangle(new Point(x, Pos), new Size((int)(30 * SizeFactor) + 1, LineHeight));
                inner = rect;
                inner.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, rect);
                g.DrawRectangle(Pens.Black, rect);
                if (DT != DruckTypen.MatrixEingabe)
                {
                    // tta_iAV values "1" and "2" replace the placing with "Auf" and "Vlz"; any
                    // other value prints tta_iPlatz.
                    if (TabZeile["tta_iAV"].ToString() == "1")
                    {
                        g.DrawString("Auf", FontText, Brushes.Black, inner, drawFormatCenter);
                    }
                    else if (TabZeile["tta_iAV"].ToString() == "2")
                    {
                        g.DrawString("Vlz", FontText, Brushes.Black, inner, drawFormatCenter);
                    }
                    else
                    {
                        g.DrawString(TabZeile["tta_iPlatz"].ToString(), FontText, Brushes.Black, inner, drawFormatCenter);
                    }
                }

                // Removing the drawn row drives the numbering at the top of the loop and keeps the
                // row from being drawn again after a page break. This is possible during the loop
                // because Select returned a separate array.
                Pos += LineHeight;
                TabelleDT.Rows.Remove(TabZeile);

            }

            //Ansetzungstabelle
            LineHeight = tempLineHeight;
            // The pairing schema is drawn only for TabMatrixAnsetzung and only when every row
            // fitted on this page. LineHeight is back to its normal value here.
            if (DT == DruckTypen.TabMatrixAnsetzung && !NeedNewPage)
            {
                Pos += LineHeight;
                // Sorting by dmg_iRunde in descending order puts the highest round first, and its
                // value is used as the number of round columns.
                System.Data.DataRow[] Dr = MatrixAnsetzung.Select("", "dmg_iRunde desc");
                if (Dr.Length == 0)
                {
                    // MatrixAnsetzung has no rows, so a message replaces the schema.
                    g.DrawString("Es wurde kein passendes Ansetzungsschema gefunden.", FontText, Brushes.Black, new Rectangle(LeftBorder, Pos - 5, MaxW, 20));
                }
                else
                {
                    string AnzahlRunden = Dr[0]["dmg_iRunde"].ToString();
                    if (AnzahlRunden != "" && AnzahlRunden != "0")
                    {
                        g.DrawString("Ansetzungsschema", FontHeadline, Brushes.Black, new Rectangle(LeftBorder, Pos - 5, MaxW, 20));

                        Pos += LineHeight;
                        for (int Runde = 1; Runde <= int.Parse(AnzahlRunden); Runde++)
                        {
                            // Round columns are 50 units apart scaled by SizeFactor, but each cell
                            // is a fixed 51 pixels wide.
                            rect = new Rectangle(new Point((int)(LeftBorder + ((Runde - 1) * 50 * SizeFactor)), Pos), new Size(51, LineHeight));
                            inner = rect;
                            inner.Inflate(-1, -1);
                            g.FillRectangle(Brushes.Silver, rect);
                            g.DrawRectangle(Pens.Black, rect);
                            g.DrawString("Runde " + Runde.ToString(), FontText, Brushes.Black, inner);
                        }


                        foreach (System.Data.DataRow Paarung in MatrixAnsetzung.Rows)
                        {
                            // Each pairing is placed by its round (column) and its dmg_iSpiel
                            // number (rows below the heading). For round 2, game 3, the cell sits
                            // 50*SizeFactor to the right and 3*LineHeight below the heading row.
                            int TopX = (int)((int.Parse(Paarung["dmg_iRunde"].ToString()) - 1) * 50 * SizeFactor);
                            int TopY = int.Parse(Paarung["dmg_iSpiel"].ToString()) * LineHeight;

                            rect = new Rectangle(new Point(LeftBorder + TopX, Pos + TopY), new Size(51, LineHeight));
                            inner = rect;
                            inner.Inflate(-1, -1);
                            g.FillRectangle(Brushes.White, rect);
                            g.DrawRectangle(Pens.Black, rect);
                            g.DrawString(Paarung["dmg_iTeam_A"].ToString() + " : " + Paarung["dmg_iTeam_B"].ToString(), FontText, Brushes.Black, inner, drawFormatCenter);
                        }
                    }
                }
            }
            Pos += LineHeight;
            // Only the fonts and the StringFormat created in this method are disposed; FontText
            // and FontHeadline are not created here and are left alone.
            FontVerein.Dispose(); FontSaetze.Dispose(); FontSaetzeLang.Dispose(); drawFormatCenter.Dispose();
        }

    }
}
