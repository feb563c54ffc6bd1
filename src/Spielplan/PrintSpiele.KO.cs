/*
 * Draws a knockout bracket for one class and phase onto a Graphics page. It starts with a dated
 * header box and the first-round entries from SpieleDT, then draws each later round centred
 * between the two slots that feed it, and ends with the winner's line. When the phase type is not
 * plain KO, the last round is treated as a second final. In that case the rows with negative round
 * numbers are drawn as a further tree below the main one, and that tree is linked to the winner's
 * position, where the second-final row is labelled. Every coordinate lives on one virtual canvas
 * scaled by KO_Zoom and shifted by KO_ActivePageX/Y times 70 % of the printable area, so each call
 * places the part meant for the active page inside it. Slot y positions are handed from column to
 * column through the sorted lists TmpY and tmpV, and Wid and Hei are raised to the largest
 * page-relative x and y reached.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using TTTurnier.Global;


namespace TTTurnier.Funktion.Spielplan
{

    internal partial class PrintSpiele
    {

        /// <summary>
        /// Pos, Wid and Hei are passed by reference: Pos is moved down before drawing, and Wid and
        /// Hei only ever grow to the largest page-relative x and y seen. NoLimit selects fonts two
        /// points smaller.
        /// </summary>
        private void PrintKO(ref Graphics g, ref int Pos, ref int Wid, ref int Hei, bool NoLimit)
        {

            // One page tile is 70 % of the printable area. Every x is later shifted left by
            // KO_ActivePageX * PapierBreit and every y up by KO_ActivePageY * PapierHoch.
            int PapierBreit = (int)(pd.DefaultPageSettings.PrintableArea.Width * 0.7);
            int PapierHoch = (int)(pd.DefaultPageSettings.PrintableArea.Height * 0.7);
            // In landscape the printable width and height are taken crosswise, so PapierBreit and
            // PapierHoch are assigned from the swapped dimensions.
            if (pd.DefaultPageSettings.Landscape)
            {
                PapierBreit = (int)(pd.DefaultPageSettings.PrintableArea.Height * 0.7);
                PapierHoch = (int)(pd.DefaultPageSettings.PrintableArea.Width * 0.7);
            }
            // Highest round number stored for this class and phase. It is only queried when
            // SpieleDT has rows, because an empty table returns below anyway.
            int MaxRunde = 1;
            if (SpieleDT.Rows.Count > 0)
            {
                // Class type "3" keeps its games in the team table with the fixed tst_ prefix; all
                // other types use tbl_Spiele with the current Prefix.
                if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                {
                    MaxRunde = int.Parse(db.getDataScalar("SELECT MAX(tst_iRunde) AS MaxRudne FROM tbl_Spiele_Team WHERE (tst_refKlasse = " + KlassenID.ToString() + ") AND (tst_iPhase = " + ID.ToString() + ")"));
                }
                else
                {
                    MaxRunde = int.Parse(db.getDataScalar("SELECT MAX(" + Prefix + "_iRunde) AS MaxRudne FROM tbl_Spiele WHERE (" + Prefix + "_refKlasse = " + KlassenID.ToString() + ") AND (" + Prefix + "_iPhase = " + ID.ToString() + ")"));
                }
            }

            // With no games there is nothing to draw. The method returns before any pen, font or
            // string format is created, so nothing needs disposing on this path.
            if (SpieleDT.Rows.Count == 0)
            {
                MessageBox.Show("Es wurden noch keine Spiele festgelegt", "KO Baum", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool SpielFinale2;
            SortedList TmpY = new SortedList();
            DataRow LastDR = null;

            SpielFinale2 = false;
            // Any phase type other than KO for this phase marks the highest round as a second
            // final. That lowers the column count, changes how the winner label is chosen and
            // enables the lower tree further down.
            if (KlassenDR["tkl_iPhaseTyp" + ID.ToString()].ToString() != ((int)Phasentyp.KO).ToString())
            {
                SpielFinale2 = true;
            }

            // The caller sees these shifts through the ref parameter: 10 units always, plus 70
            // more when the active page is not in the top row.
            Pos += 10;
            int tmpX = LeftBorder;
            if (KO_ActivePageY > 0) Pos += 70;

            int posX = 0;
            int posY = 0;
            Pen onePen = new Pen(Color.Black);
            // Base font sizes scale with KO_Zoom: 8 for names and results, 6 for club names.
            Font FontFett = new Font("Arial", 8 * KO_Zoom - 0, FontStyle.Bold);
            Font FontVerein = new Font("Arial", 6 * KO_Zoom - 0);
            Font FontErgebnis = new Font("Arial", 8 * KO_Zoom - 0);
            // The first set of fonts is disposed before being replaced by the smaller set, so only
            // one set is alive at the end.
            if (NoLimit)
            {
                FontFett.Dispose(); FontVerein.Dispose(); FontErgebnis.Dispose();
                FontFett = new Font("Arial", 8 * KO_Zoom - 2, FontStyle.Bold);
                FontVerein = new Font("Arial", 6 * KO_Zoom - 2);
                FontErgebnis = new Font("Arial", 8 * KO_Zoom - 2);
            }
            StringFormat sfRechts = new StringFormat();
            sfRechts.Alignment = StringAlignment.Far;

            int SiegerX = 0;
            int tmpPosY = 0;
            int SiegerY = 0;
            Rectangle r = new Rectangle();
            int LetztePosY = 0;
            // Unscaled row pitch for first-round slots, combined with AZ to compute each slot's Up
            // offset.
            int Zeilenhoehe = 30;
            int AZ = 0;
            // With AZ still 0, Up = 0*30 + 4 - 30 = -26, so the round-1 date box sits 26 unscaled
            // units above the first entry.
            int Up = AZ * Zeilenhoehe + 4 - Zeilenhoehe;
            // UpKopf keeps that -26 offset so the date boxes of later rounds line up with the
            // round-1 box.
            int UpKopf = Up;
            Brush brSilver = Brushes.Silver;
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;

            // Earliest and latest planned start among round-1 games. Rows with an empty start are
            // skipped, and if minTime stays at MaxValue no date box is drawn.
            DateTime minTime = DateTime.MaxValue;
            DateTime maxTime = DateTime.MinValue;
            foreach (DataRow dr in SpieleDT.Select(Prefix + "_iRunde=1"))
            {
                if (dr[Prefix + "_dGeplanterStart"].ToString() != "")
                {
                    DateTime time1 = DateTime.Parse(dr[Prefix + "_dGeplanterStart"].ToString());
                    if (time1 < minTime) minTime = time1;
                    if (time1 > maxTime) maxTime = time1;
                }
            }
            if (minTime < DateTime.MaxValue)
            {
                // The box starts 25 units right of tmpX, the same column as the slot names, and is
                // 140 by 10 units.
                posX = tmpX + (int)(25 * KO_Zoom) - KO_ActivePageX * PapierBreit;
                posY = (int)(Up * KO_Zoom) + Pos - KO_ActivePageY * PapierHoch;
                r = new Rectangle(new Point(posX, posY), new Size((int)(140 * KO_Zoom), (int)(10 * KO_Zoom)));

                g.FillRectangle(brSilver, r);
                // One timestamp when all starts are equal; date and time plus the last time when
                // they fall on one day; two full date-times when they span several days.
                if (minTime == maxTime)
                {
                    g.DrawString(String.Format("{0:d.MM.   H:mm}", minTime), FontFett, Brushes.Black, r, stringFormat);
                }
                else
                {
                    if (minTime.Date == maxTime.Date)
                    {
                        g.DrawString(String.Format("{0:d.MM.   H:mm}", minTime)
                            + " / " + maxTime.ToShortTimeString(), FontFett, Brushes.Black, r, stringFormat);
                    }
                    else
                    {
                        g.DrawString(String.Format("{0:d.MM.  H:mm}", minTime)
                            + "   /   " + String.Format("{0:d.MM.  H:mm}", maxTime), FontFett, Brushes.Black, r, stringFormat);
                    }
                }

            }

            // KO Phase einlesen
            foreach (DataRow dr in SpieleDT.Select(Prefix + "_iRunde=1"))
            {
                // Each game row yields two slots, numbered consecutively by AZ across the round:
                // game 1 gives slots 1 and 2, game 2 gives slots 3 and 4.
                for (int i = 0; i < 2; i++)
                {
                    AZ++;
                    // Odd slots get 4 extra units, so the two slots of a game sit 26 units apart
                    // and pairs sit 34 apart. For example AZ 1 gives 4, AZ 2 gives 30, AZ 3 gives
                    // 64 and AZ 4 gives 90.
                    Up = AZ * Zeilenhoehe + 4 - Zeilenhoehe;
                    if (AZ % 2 == 0) Up = AZ * Zeilenhoehe - Zeilenhoehe;
                    posX = tmpX + (int)(25 * KO_Zoom) - KO_ActivePageX * PapierBreit;
                    posY = (int)(Up * KO_Zoom) + Pos - KO_ActivePageY * PapierHoch;
                    LetztePosY = posY;
                    // TmpY maps the slot number, as a string key, to the y of that slot's
                    // underline. The next round looks up slots 2n-1 and 2n here to centre its slot
                    // n between them.
                    TmpY.Add(AZ.ToString(), posY + (int)(10 * KO_Zoom));

                    // Slot number AZ tells LabelKOSpielerName which side of the game row to label:
                    // odd slots are the first side, even slots the second.
                    string str = LabelKOSpielerName(AZ, SpieleDT, SpielerDT, dr);
                    r = new Rectangle(new Point(posX, posY), new Size((int)(140 * KO_Zoom), (int)(10 * KO_Zoom)));
                    g.DrawString(str, FontFett, Brushes.Black, r);

                    str = LabelKOSpielerVereinName(AZ, SpieleDT, SpielerDT, dr);
                    // The club name goes 11 units below the name and 1 unit further right, inside
                    // the 34-unit gap kept to the next slot.
                    r = new Rectangle(new Point(posX + 1, posY + (int)(11 * KO_Zoom)), new Size((int)(140 * KO_Zoom), (int)(10 * KO_Zoom)));
                    g.DrawString(str, FontVerein, Brushes.Black, r);

                    // The slot number itself is printed in a 20-unit column at the left edge,
                    // ahead of the name column that starts at 25.
                    posX = tmpX + (int)(0 * KO_Zoom) - KO_ActivePageX * PapierBreit;
                    posY = (int)(Up * KO_Zoom) + Pos - KO_ActivePageY * PapierHoch;
                    r = new Rectangle(new Point(posX, posY), new Size((int)(20 * KO_Zoom), (int)(10 * KO_Zoom)));
                    g.DrawString(AZ.ToString() + ".", FontFett, Brushes.Black, r);

                    posX = tmpX + (int)(0 * KO_Zoom) - KO_ActivePageX * PapierBreit;
                    posY = (int)(Up * KO_Zoom) + Pos - KO_ActivePageY * PapierHoch;
                    // The underline runs from x 20 to x 180 relative to the original tmpX. Once
                    // tmpX has moved 30 units right, the round-2 connector lands exactly at this
                    // right end.
                    g.DrawLine(onePen
                         , new Point(posX + (int)(20 * KO_Zoom), posY + (int)(10 * KO_Zoom))
                         , new Point(posX + (int)(180 * KO_Zoom), posY + (int)(10 * KO_Zoom)));

                    // Every drawing step raises Wid and Hei to the largest page-relative position
                    // reached so far.
                    if (posX > Wid) Wid = posX;
                    if (posY > Hei) Hei = posY;
                    // The game number and result are drawn once per game, on its second slot, 8
                    // units above that slot. For slots at Up 4 and 30 this gives 22, between the
                    // first underline at 14 and the second name at 30.
                    if (i == 1)
                    {
                        posX = tmpX + (int)(160 * KO_Zoom) - KO_ActivePageX * PapierBreit;
                        posY = (int)((Up - 8) * KO_Zoom) + Pos - KO_ActivePageY * PapierHoch;
                        r = new Rectangle(new Point(posX, posY), new Size((int)(20 * KO_Zoom), (int)(10 * KO_Zoom)));
                        g.DrawString(dr[Prefix + "_iSpielnummer"].ToString(), FontFett, Brushes.Black, r, sfRechts);

                        // The result box is 130 wide and ends 10 units left of the right-aligned
                        // game-number column, so both read right-aligned against the underline's
                        // end.
                        r = new Rectangle(new Point(posX - (int)(140 * KO_Zoom), posY), new Size((int)(130 * KO_Zoom), (int)(10 * KO_Zoom)));
                        string ss = GetSpielResult(dr, false);
                        // When no result is available yet but a table is planned, the table is
                        // shown in brackets instead.
                        if (ss == "" && dr["TischPlan"].ToString() != "")
                        {
                            ss = "[Tisch " + dr["TischPlan"].ToString() + "]";
                        }
                        g.DrawString(ss, FontErgebnis, Brushes.Black, r, sfRechts);
                        if (posX > Wid) Wid = posX;
                        if (posY > Hei) Hei = posY;
                    }
                }
                // LastDR tracks the most recent game drawn. If no later round replaces it, the
                // winner label is taken from it.
                LastDR = dr;

            }

            // Later columns are measured from a base 30 units further right. With zoom 1, round
            // i's connector at tmpX + (i*150 - 150) sits at original x 180 for round 2, which is
            // where the round-1 underlines end.
            tmpX += (int)(30 * KO_Zoom);

            int tmpV1 = 0;
            int tmpV2 = 0;
            // tmpV collects the y of each slot drawn in the current round. After the round it
            // replaces TmpY as the input for the next.
            SortedList tmpV = new SortedList();
            // With a second final, the highest round is left out of the bracket columns. It is
            // drawn beside the winner position as round MaxRunde + 1 instead.
            if (SpielFinale2)
            {
                MaxRunde -= 1;
            }
            if (MaxRunde > 1)
            {

                // Rounds 2 to MaxRunde each become one column 150 units wide. Every slot in a
                // column is derived from two slots of the column before it.
                for (int i = 2; i <= MaxRunde; i++)
                {
                    minTime = DateTime.MaxValue;
                    maxTime = DateTime.MinValue;
                    foreach (DataRow dr in SpieleDT.Select(Prefix + "_iRunde=" + i.ToString()))
                    {
                        if (dr[Prefix + "_dGeplanterStart"].ToString() != "")
                        {
                            DateTime time1 = DateTime.Parse(dr[Prefix + "_dGeplanterStart"].ToString());
                            if (time1 < minTime) minTime = time1;
                            if (time1 > maxTime) maxTime = time1;
                        }
                    }
                    if (minTime < DateTime.MaxValue)
                    {
                        // The date box of round i starts 10 units right of that round's connector.
                        // For i = 2 it is 160 units right of the moved base, and its vertical
                        // placement reuses UpKopf.
                        posX = tmpX + (int)(((i * 150) - 140) * KO_Zoom) - KO_ActivePageX * PapierBreit;
                        posY = (int)(UpKopf * KO_Zoom) + Pos - KO_ActivePageY * PapierHoch;
                        r = new Rectangle(new Point(posX, posY), new Size((int)(140 * KO_Zoom), (int)(10 * KO_Zoom)));

                        g.FillRectangle(brSilver, r);
                        if (minTime == maxTime)
                        {
                            g.DrawString(String.Format("{0:d.MM.   H:mm}", minTime), FontFett, Brushes.Black, r, stringFormat);
                        }
                        else
                        {
                            if (minTime.Date == maxTime.Date)
                            {
                                g.DrawString(String.Format("{0:d.MM.   H:mm}", minTime)
                                    + " / " + maxTime.ToShortTimeString(), FontFett, Brushes.Black, r, stringFormat);
                            }
                            else
                            {
                                g.DrawString(String.Format("{0:d.MM.  H:mm}", minTime)
                                    + "   /   " + String.Format("{0:d.MM.  H:mm}", maxTime), FontFett, Brushes.Black, r, stringFormat);
                            }
                        }

                    }

                    // The round name is taken from the first row of the round and printed above
                    // the column. It is drawn only on pages in the top row and only when it is not
                    // empty.
                    if ((SpieleDT.Select(Prefix + "_iRunde=" + i.ToString()).Length > 0)
                        && KO_ActivePageY == 0)
                    {
                        string RName = SpieleDT.Select(Prefix + "_iRunde=" + i.ToString())[0][Prefix + "_sSpielbezeichnung"].ToString();
                        if (RName != "")
                        {
                            posX = tmpX + (int)(((i * 150) - 140) * KO_Zoom) - KO_ActivePageX * PapierBreit;
                            // This y ignores the page offset because the name is drawn only when
                            // KO_ActivePageY is 0.
                            posY = Pos - (int)(10 * KO_Zoom);
                            r = new Rectangle(new Point(posX, posY), new Size((int)(150 * KO_Zoom), (int)(10 * KO_Zoom)));
                            g.DrawString(RName, FontFett, Brushes.Black, r);

                            if (posX > Wid) Wid = posX;
                            if (posY > Hei) Hei = posY;
                        }
                    }


                    // AZ restarts for each round and now counts that round's slots. The previous
                    // round's slots are reached through TmpY keys 2*AZ-1 and 2*AZ.
                    AZ = 0;
                    foreach (DataRow dr in SpieleDT.Select(Prefix + "_iRunde=" + i.ToString()))
                    {
                        int posYA = 0;
                        tmpPosY = 0;
                        LastDR = dr;
                        for (int j = 0; j < 2; j++)
                        {
                            AZ++;
                            // If either key is missing, IndexOfKey returns -1 and GetByIndex
                            // throws, so the previous column must hold at least twice as many
                            // slots as this one. int.Parse(ToString()) accepts both the ints
                            // stored for round 1 and the strings stored for later rounds.
                            tmpV1 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey(((AZ * 2) - 1).ToString())).ToString());
                            tmpV2 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey(((AZ * 2)).ToString())).ToString());
                            // The new slot sits midway between its two feeders. With zoom 1, Pos 0
                            // and the top page, slots 1 and 2 at 14 and 40 give (14 + 40) / 2 =
                            // 27.
                            tmpPosY = (tmpV1 + tmpV2) / 2;
                            // posYA keeps the first slot's y so the game number can be centred
                            // between both slots of this game.
                            if (j == 0)
                            {
                                posYA = tmpPosY;
                            }
                            posX = tmpX + (int)((((i) * 150) - 140) * KO_Zoom) - KO_ActivePageX * PapierBreit;

                            string str = LabelKOSpielerName(AZ, SpieleDT, SpielerDT, dr);
                            // The name box ends exactly at the slot's line, so the name sits on
                            // it.
                            r = new Rectangle(new Point(posX, tmpPosY - (int)(10 * KO_Zoom)), new Size((int)(140 * KO_Zoom), (int)(10 * KO_Zoom)));
                            g.DrawString(str, FontFett, Brushes.Black, r);

                            posX = tmpX + (int)((((i) * 150) - 150) * KO_Zoom) - KO_ActivePageX * PapierBreit;
                            // The vertical connector joins the two feeding underlines at the right
                            // end of the previous column.
                            g.DrawLine(onePen
                                , new Point(posX, tmpV1)
                                , new Point(posX, tmpV2));

                            // The horizontal line is 150 units long, so its right end is where the
                            // next round's connector will be drawn.
                            g.DrawLine(onePen
                                 , new Point(posX, tmpPosY)
                                 , new Point(posX + (int)(150 * KO_Zoom), tmpPosY));

                            // Keys are this round's slot numbers. A SortedList with string keys
                            // orders "10" before "2", but every later access goes by key, so that
                            // order does not change which y is fetched.
                            tmpV.Add(AZ.ToString(), tmpPosY.ToString());
                            if (posX > Wid) Wid = posX;
                            if (posY > Hei) Hei = posY;
                        }

                        // The game-number box spans connector x + 130 to + 150, ending where the
                        // game's horizontal lines end.
                        posX = tmpX + (int)((((i) * 150) - 150) * KO_Zoom) - KO_ActivePageX * PapierBreit + (int)(130 * KO_Zoom);
                        // The box is centred vertically between the game's two slots: their mean
                        // minus half its 10-unit height.
                        r = new Rectangle(new Point(posX, (posYA + tmpPosY) / 2 - (int)(5 * KO_Zoom)), new Size((int)(20 * KO_Zoom), (int)(10 * KO_Zoom)));
                        g.DrawString(dr[Prefix + "_iSpielnummer"].ToString(), FontFett, Brushes.Black, r, sfRechts);

                        r = new Rectangle(new Point(posX - (int)(140 * KO_Zoom), (posYA + tmpPosY) / 2 - (int)(5 * KO_Zoom)), new Size((int)(130 * KO_Zoom), (int)(10 * KO_Zoom)));
                        string ss = GetSpielResult(dr, false);
                        if (ss == "" && dr["TischPlan"].ToString() != "")
                        {
                            ss = "[Tisch " + dr["TischPlan"].ToString() + "]";
                        }

                        g.DrawString(ss, FontErgebnis, Brushes.Black, r, sfRechts);

                        if (posX > Wid) Wid = posX;
                        if (posY > Hei) Hei = posY;
                    }

                    // TmpY is rebuilt from tmpV, keys included, so the next round's lookups see
                    // only this round's slots. tmpV is then emptied for reuse.
                    TmpY.Clear();
                    for (int j = 0; j < tmpV.Count; j++)
                    {
                        TmpY.Add(tmpV.GetKey(j).ToString(), tmpV.GetByIndex(j).ToString());
                    }
                    tmpV.Clear();
                }
            }

            // After the last bracket column, TmpY holds the final's two slots under keys "1" and
            // "2". When MaxRunde is 1, these are the two slots of the first round-1 game.
            tmpV1 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey("1")).ToString());
            tmpV2 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey("2")).ToString());
            tmpPosY = (tmpV1 + tmpV2) / 2;
            // This x is the right end of the last column. For MaxRunde 3 it is 30 + 3*150 = 480
            // from the original tmpX, which matches 30 + 300 + 150 for round 3's lines.
            posX = tmpX + (int)(MaxRunde * 150 * KO_Zoom) - KO_ActivePageX * PapierBreit;

            g.DrawLine(onePen
                 , new Point(posX, tmpV1)
                 , new Point(posX, tmpV2));

            g.DrawLine(onePen
                 , new Point(posX, tmpPosY)
                 , new Point(posX + (int)(150 * KO_Zoom), tmpPosY));

            if (LastDR != null)
            {
                String Spielerstring = "";

                // Scores are compared on sets for individual classes and on the tst_iSpieleA/B
                // columns for team class "3".
                String SpalteA = Prefix + "_iSatzA";
                String SpalteB = Prefix + "_iSatzB";
                if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                {
                    SpalteA = "tst_iSpieleA";
                    SpalteB = "tst_iSpieleB";
                }

                // A winner is named only when the game's status is "3" and both score columns are
                // filled. Otherwise a placeholder names the game whose winner goes here.
                if (!SpielFinale2)
                {
                    if (LastDR[Prefix + "_iStatus"].ToString() == "3"
                        && LastDR[SpalteA].ToString() != ""
                        && LastDR[SpalteB].ToString() != "")
                    {
                        if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                        {
                            // Side A wins only with a strictly higher score; an equal score names
                            // side B.
                            if (int.Parse(LastDR[SpalteA].ToString()) > int.Parse(LastDR[SpalteB].ToString()))
                            {
                                Spielerstring = LastDR["TeamA"].ToString();
                            }
                            else
                            {
                                Spielerstring = LastDR["TeamB"].ToString();
                            }
                        }
                        else
                        {
                            DataRow[] TmpDRs = null;
                            DataRow[] TmpDRs2 = null;
                            // Player rows for the winning side are looked up by ID; the _2 column
                            // holds the partner.
                            if (int.Parse(LastDR[SpalteA].ToString()) > int.Parse(LastDR[SpalteB].ToString()))
                            {
                                TmpDRs = SpielerDT.Select("ts_ID=" + LastDR[Prefix + "_refSpielerA_1"].ToString());
                                TmpDRs2 = SpielerDT.Select("ts_ID=" + LastDR[Prefix + "_refSpielerA_2"].ToString());
                            }
                            else
                            {
                                TmpDRs = SpielerDT.Select("ts_ID=" + LastDR[Prefix + "_refSpielerB_1"].ToString());
                                TmpDRs2 = SpielerDT.Select("ts_ID=" + LastDR[Prefix + "_refSpielerB_2"].ToString());
                            }
                            if (TmpDRs.Length > 0)
                            {
                                // Class type "0" shows first and last name plus the short suffix
                                // in brackets. Other types show "surname / surname" for the pair,
                                // and only when the partner row is found; otherwise Spielerstring
                                // stays empty.
                                if (KlassenDR["tkl_refKlassentyp"].ToString() == "0")
                                {
                                    String Sname = TmpDRs[0]["ts_sVorname"].ToString()
                                        + " "
                                        + TmpDRs[0]["ts_sNachname"].ToString();
                                    if (TmpDRs[0]["ts_sKurzZusatz"].ToString() != "")
                                    {
                                        Sname += " (" + TmpDRs[0]["ts_sKurzZusatz"].ToString() + ")";
                                    }

                                    Spielerstring = Sname;
                                }
                                else if (TmpDRs2.Length > 0)
                                {
                                    String Sname = TmpDRs[0]["ts_sNachname"].ToString();
                                    if (TmpDRs[0]["ts_sKurzZusatz"].ToString() != "")
                                    {
                                        Sname += " (" + TmpDRs[0]["ts_sKurzZusatz"].ToString() + ")";
                                    }
                                    Sname += " / ";
                                    Sname += TmpDRs2[0]["ts_sNachname"].ToString();
                                    if (TmpDRs2[0]["ts_sKurzZusatz"].ToString() != "")
                                    {
                                        Sname += " (" + TmpDRs2[0]["ts_sKurzZusatz"].ToString() + ")";
                                    }

                                    Spielerstring = Sname;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Placeholder text built from the game number of LastDR.
                        Spielerstring = "[Gewinner von Spiel " + LastDR[Prefix + "_iSpielnummer"].ToString() + "]";
                    }
                }
                else
                {
                    // MaxRunde has already been reduced, so round MaxRunde + 1 is the second-final
                    // round. Its first row's slot 1 label is shown at the winner position, and the
                    // label stays empty if that round has no rows.
                    if (SpieleDT.Select(Prefix + "_iRunde=" + (MaxRunde + 1).ToString()).Length > 0)
                    {
                        Spielerstring = LabelKOSpielerName(1, SpieleDT, SpielerDT, SpieleDT.Select(Prefix + "_iRunde=" + (MaxRunde + 1).ToString())[0]);
                    }
                }
                // The winner's name sits 10 units right of the final connector, on the last
                // horizontal line.
                r = new Rectangle(new Point(posX + (int)(10 * KO_Zoom), tmpPosY - (int)(10 * KO_Zoom)), new Size((int)(140 * KO_Zoom), (int)(10 * KO_Zoom)));
                g.DrawString(Spielerstring, FontFett, Brushes.Black, r);

                // The "Finale 2" title appears above the winner column, but only on pages in the
                // top row.
                if (SpielFinale2)
                {
                    if (KO_ActivePageY == 0)
                    {
                        r = new Rectangle(new Point(posX + (int)(10 * KO_Zoom), Pos - (int)(10 * KO_Zoom)), new Size((int)(150 * KO_Zoom), (int)(10 * KO_Zoom)));
                        g.DrawString("Finale 2", FontFett, Brushes.Black, r);
                    }
                }
                // SiegerX and SiegerY store the winner label's position with the page offsets
                // added back, so they are virtual-canvas coordinates. The lower tree subtracts the
                // offsets again when it links to this point.
                SiegerX = posX + (int)(10 * KO_Zoom) + KO_ActivePageX * PapierBreit;
                SiegerY = tmpPosY - (int)(10 * KO_Zoom) + KO_ActivePageY * PapierHoch;

                if (posX > Wid) Wid = posX;
                if (posY > Hei) Hei = posY;
            }

            // The lower tree is drawn only with a second final and only when more than one bracket
            // column remains after the reduction.
            if (MaxRunde > 1)
            {

                if (SpielFinale2)
                {
                    // StartPos is the canvas y of the last round-1 slot plus 50 units, divided by
                    // KO_Zoom so it is in the same unscaled units as Up. For example zoom 1, page
                    // row 0 and LetztePosY 400 give StartPos 450.
                    int StartPos = (int)((LetztePosY + (KO_ActivePageY * PapierHoch) + (int)(50 * KO_Zoom)) / KO_Zoom);
                    posX = tmpX + (int)(MaxRunde * 150 * KO_Zoom) - KO_ActivePageX * PapierBreit;
                    // This separator line is drawn 20 units above StartPos and runs 130 units per
                    // bracket column.
                    g.DrawLine(onePen
                     , new Point(tmpX + (int)(0 * KO_Zoom) - KO_ActivePageX * PapierBreit, (int)(StartPos * KO_Zoom) - KO_ActivePageY * PapierHoch - 20)
                     , new Point(tmpX + (int)(MaxRunde * 130 * KO_Zoom) - KO_ActivePageX * PapierBreit, (int)(StartPos * KO_Zoom) - KO_ActivePageY * PapierHoch - 20));

                    // TmpY is emptied and reused to hold the lower tree's slot positions.
                    TmpY.Clear();
                    AZ = 0;
                    // Rows of round -1 form the first lower column. They are laid out like round
                    // 1, without club names or slot numbers.
                    foreach (DataRow dr in SpieleDT.Select(Prefix + "_iRunde=-1"))
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            AZ++;
                            // The pitch is 24 here: AZ 1 gives StartPos + 4, AZ 2 gives + 24, AZ 3
                            // gives + 52 and AZ 4 gives + 72. Pos is not added because StartPos
                            // already contains it through LetztePosY.
                            Up = StartPos + (AZ * 24) + 4 - 24;
                            if (AZ % 2 == 0) Up = StartPos + (AZ * 24) - 24;
                            posX = tmpX + (int)(25 * KO_Zoom) - KO_ActivePageX * PapierBreit;
                            posY = (int)(Up * KO_Zoom) - KO_ActivePageY * PapierHoch;
                            TmpY.Add(AZ.ToString(), posY + (int)(10 * KO_Zoom));


                            string str = LabelKOSpielerName(AZ, SpieleDT, SpielerDT, dr);
                            r = new Rectangle(new Point(posX, posY), new Size((int)(140 * KO_Zoom), (int)(10 * KO_Zoom)));
                            g.DrawString(str, FontFett, Brushes.Black, r);


                            posX = tmpX + (int)(0 * KO_Zoom) - KO_ActivePageX * PapierBreit;
                            posY = (int)(Up * KO_Zoom) - KO_ActivePageY * PapierHoch;
                            // These underlines run from 20 to 150, ending at tmpX + 150, where the
                            // next lower column's connector is drawn.
                            g.DrawLine(onePen
                                 , new Point(posX + (int)(20 * KO_Zoom), posY + (int)(10 * KO_Zoom))
                                 , new Point(posX + (int)(150 * KO_Zoom), posY + (int)(10 * KO_Zoom)));

                            if (posX > Wid) Wid = posX;
                            if (posY > Hei) Hei = posY;

                            if (j == 1)
                            {
                                // The game number goes at x 130 to 150, 3 units above the second
                                // slot, with the result right-aligned to its left.
                                posX = tmpX + (int)(130 * KO_Zoom) - KO_ActivePageX * PapierBreit;
                                posY = (int)((Up - 3) * KO_Zoom) - KO_ActivePageY * PapierHoch;
                                r = new Rectangle(new Point(posX, posY), new Size((int)(20 * KO_Zoom), (int)(10 * KO_Zoom)));
                                g.DrawString(dr[Prefix + "_iSpielnummer"].ToString(), FontFett, Brushes.Black, r, sfRechts);

                                r = new Rectangle(new Point(posX - (int)(140 * KO_Zoom), posY - (int)(5 * KO_Zoom)), new Size((int)(130 * KO_Zoom), (int)(10 * KO_Zoom)));
                                // Unlike the main bracket, there is no table fallback here when
                                // the result is empty.
                                g.DrawString(GetSpielResult(dr, false), FontErgebnis, Brushes.Black, r, sfRechts);
                                if (posX > Wid) Wid = posX;
                                if (posY > Hei) Hei = posY;
                            }
                        }
                    }

                    tmpV1 = 0;
                    tmpV2 = 0;
                    tmpV.Clear();
                    // LastDR is cleared so the lower tree's own rows fill it in.
                    LastDR = null;

                    int StartRunde;
                    // StartRunde is the negated lowest round number. A lowest round of -3 gives 3,
                    // so columns -2 and -3 are drawn; if no round is negative, StartRunde is 0 or
                    // less and the rest is skipped.
                    if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                    {
                        StartRunde = -int.Parse(db.getDataScalar("SELECT MIN(tst_iRunde) AS MaxRudne FROM tbl_Spiele_Team WHERE (tst_refKlasse = " + KlassenID.ToString() + ") AND (tst_iPhase = " + ID.ToString() + ")"));
                    }
                    else
                    {
                        StartRunde = -int.Parse(db.getDataScalar("SELECT MIN(" + Prefix + "_iRunde) AS MaxRudne FROM tbl_Spiele WHERE (" + Prefix + "_refKlasse = " + KlassenID.ToString() + ") AND (" + Prefix + "_iPhase = " + ID.ToString() + ")"));
                    }

                    if (StartRunde > 0)
                    {
                        // PaarungsAnzahl is the number of slot pairs, that is games, in the
                        // previous lower column.
                        int PaarungsAnzahl = TmpY.Count / 2;
                        DataRow[] Zeilen;
                        // Round -i is drawn in column i, using the same x formulas as the main
                        // bracket.
                        for (int i = 2; i <= StartRunde; i++)
                        {
                            int SpielNr = 0;
                            AZ = 0;
                            Zeilen = SpieleDT.Select(Prefix + "_iRunde=-" + i.ToString());
                            foreach (DataRow dr in Zeilen)
                            {
                                int posYA = 0;
                                tmpPosY = 0;
                                LastDR = dr;
                                for (int j = 0; j < 2; j++)
                                {
                                    // SpielNr counts this column's slots and becomes the key in
                                    // tmpV, while AZ counts the previous pairs consumed.
                                    SpielNr++;
                                    string strSpielerBeschriftung = "";
                                    // When the previous column has more pairs than this round has
                                    // rows, the halving is normal: each slot takes one previous
                                    // pair, as in the main bracket. For example 4 pairs and 2 rows
                                    // give 4 slots, one per pair.
                                    if (PaarungsAnzahl > Zeilen.Length)
                                    {
                                        AZ++;
                                        tmpV1 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey(((AZ * 2) - 1).ToString())).ToString());
                                        tmpV2 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey(((AZ * 2)).ToString())).ToString());
                                        strSpielerBeschriftung = LabelKOSpielerName(SpielNr, SpieleDT, SpielerDT, dr);
                                    }
                                    else if (j == 0) // Buy
                                    {
                                        // When the counts are equal, the first slot of each game
                                        // continues the next previous pair at its midpoint and is
                                        // labelled with slot SpielNr + 1. For game 1 that is label
                                        // 2.
                                        AZ++;
                                        tmpV1 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey(((AZ * 2) - 1).ToString())).ToString());
                                        tmpV2 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey(((AZ * 2)).ToString())).ToString());
                                        strSpielerBeschriftung = LabelKOSpielerName(SpielNr + 1, SpieleDT, SpielerDT, dr);
                                    }
                                    else
                                    {
                                        // The second slot reuses the same pair, because AZ is not
                                        // increased, and is lifted 15*zoom + 10 units, 25 at zoom
                                        // 1. It carries label SpielNr - 1, so slot 1's label
                                        // appears above slot 2's.
                                        tmpV1 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey(((AZ * 2) - 1).ToString())).ToString()) - (int)(15 * KO_Zoom) - 10;
                                        tmpV2 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey(((AZ * 2)).ToString())).ToString()) - (int)(15 * KO_Zoom) - 10;
                                        strSpielerBeschriftung = LabelKOSpielerName(SpielNr - 1, SpieleDT, SpielerDT, dr);
                                    }

                                    // The slot y is the midpoint of the chosen feeders, lifted as
                                    // above for the second slot of an equal-count column.
                                    tmpPosY = (tmpV1 + tmpV2) / 2;
                                    if (j == 0)
                                    {
                                        posYA = tmpPosY;
                                    }
                                    posX = tmpX + (int)((((i) * 150) - 140) * KO_Zoom) - KO_ActivePageX * PapierBreit;
                                    r = new Rectangle(new Point(posX, tmpPosY - (int)(10 * KO_Zoom)), new Size((int)(140 * KO_Zoom), (int)(10 * KO_Zoom)));
                                    g.DrawString(strSpielerBeschriftung, FontFett, Brushes.Black, r);

                                    posX = tmpX + (int)((((i) * 150) - 150) * KO_Zoom) - KO_ActivePageX * PapierBreit;
                                    // Connectors are drawn only for slots that continue a previous
                                    // pair. An entering slot gets just a stub from x + 10 to x +
                                    // 150.
                                    if (PaarungsAnzahl > Zeilen.Length || j == 0)
                                    {
                                        g.DrawLine(onePen
                                            , new Point(posX, tmpV1)
                                            , new Point(posX, tmpV2));

                                        g.DrawLine(onePen
                                             , new Point(posX, tmpPosY)
                                             , new Point(posX + (int)(150 * KO_Zoom), tmpPosY));
                                    }
                                    else
                                    {
                                        g.DrawLine(onePen
                                             , new Point(posX + (int)(10 * KO_Zoom), tmpPosY)
                                             , new Point(posX + (int)(150 * KO_Zoom), tmpPosY));
                                    }

                                    // The next column finds this slot under SpielNr.
                                    tmpV.Add(SpielNr.ToString(), tmpPosY.ToString());
                                    if (posX > Wid) Wid = posX;
                                    if (posY > Hei) Hei = posY;
                                }

                                // The game-number and result boxes are placed as in the main
                                // bracket, centred between the game's two slots.
                                posX = tmpX + (int)((((i) * 150) - 150) * KO_Zoom) - KO_ActivePageX * PapierBreit + (int)(130 * KO_Zoom);
                                r = new Rectangle(new Point(posX, (posYA + tmpPosY) / 2 - (int)(5 * KO_Zoom)), new Size((int)(20 * KO_Zoom), (int)(10 * KO_Zoom)));
                                g.DrawString(dr[Prefix + "_iSpielnummer"].ToString(), FontFett, Brushes.Black, r, sfRechts);

                                r = new Rectangle(new Point(posX - (int)(140 * KO_Zoom), (posYA + tmpPosY) / 2 - (int)(5 * KO_Zoom)), new Size((int)(130 * KO_Zoom), (int)(10 * KO_Zoom)));
                                g.DrawString(GetSpielResult(dr, false), FontErgebnis, Brushes.Black, r, sfRechts);
                                if (posX > Wid) Wid = posX;
                                if (posY > Hei) Hei = posY;
                            }

                            // This column's slots replace TmpY and the pair count is refreshed for
                            // the next column's branch choice.
                            TmpY.Clear();
                            for (int j = 0; j < tmpV.Count; j++)
                            {
                                TmpY.Add(tmpV.GetKey(j).ToString(), tmpV.GetByIndex(j).ToString());
                            }
                            tmpV.Clear();
                            PaarungsAnzahl = TmpY.Count / 2;
                        }

                        // The last lower column's two slots are keys "1" and "2". posX is still
                        // the number column (+130), so the vertical lands at +150, the right end
                        // of that column's lines.
                        tmpV1 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey("1")).ToString());
                        tmpV2 = int.Parse(TmpY.GetByIndex(TmpY.IndexOfKey("2")).ToString());
                        g.DrawLine(onePen
                        , new Point(posX + (int)(20 * KO_Zoom), tmpV1)
                        , new Point(posX + (int)(20 * KO_Zoom), tmpV2));

                        // posX is recomputed for column StartRunde plus 135, so posX + 15 is that
                        // same +150 x.
                        posX = tmpX + (int)((((StartRunde) * 150) - 150) * KO_Zoom) - KO_ActivePageX * PapierBreit + (int)(135 * KO_Zoom);
                        // With fewer than three lower columns, the link runs 180 units right
                        // before turning; from three columns on it turns after 30. It then goes
                        // vertically to 60 units below the winner label's top and horizontally to
                        // SiegerX.
                        if (StartRunde < 3)
                        {
                            g.DrawLine(onePen
                             , new Point(posX + (int)(15 * KO_Zoom), (tmpV1 + tmpV2) / 2)
                             , new Point(posX + (int)(180 * KO_Zoom), (tmpV1 + tmpV2) / 2));

                            // The vertical leg ends at SiegerY + 60, converted back to page
                            // coordinates, which is the line the second-final opponent is written
                            // on.
                            g.DrawLine(onePen
                             , new Point(posX + (int)(180 * KO_Zoom), (tmpV1 + tmpV2) / 2)
                             , new Point(posX + (int)(180 * KO_Zoom), SiegerY - KO_ActivePageY * PapierHoch + (int)(60 * KO_Zoom)));

                            g.DrawLine(onePen
                                 , new Point(posX + (int)(180 * KO_Zoom), SiegerY - KO_ActivePageY * PapierHoch + (int)(60 * KO_Zoom))
                                 , new Point(SiegerX - KO_ActivePageX * PapierBreit, SiegerY - KO_ActivePageY * PapierHoch + (int)(60 * KO_Zoom)));
                        }
                        else
                        {
                            g.DrawLine(onePen
                             , new Point(posX + (int)(15 * KO_Zoom), (tmpV1 + tmpV2) / 2)
                             , new Point(posX + (int)(30 * KO_Zoom), (tmpV1 + tmpV2) / 2));

                            g.DrawLine(onePen
                             , new Point(posX + (int)(30 * KO_Zoom), (tmpV1 + tmpV2) / 2)
                             , new Point(posX + (int)(30 * KO_Zoom), SiegerY - KO_ActivePageY * PapierHoch + (int)(60 * KO_Zoom)));

                            g.DrawLine(onePen
                                 , new Point(posX + (int)(30 * KO_Zoom), SiegerY - KO_ActivePageY * PapierHoch + (int)(60 * KO_Zoom))
                                 , new Point(SiegerX - KO_ActivePageX * PapierBreit, SiegerY - KO_ActivePageY * PapierHoch + (int)(60 * KO_Zoom)));
                        }

                        // The vertical at SiegerX + 140 joins the main winner's line at SiegerY +
                        // 10 (the label top is 10 above it) with the lower tree's line at SiegerY
                        // + 60. Together these form the second final.
                        g.DrawLine(onePen
                             , new Point(SiegerX - KO_ActivePageX * PapierBreit + (int)(140 * KO_Zoom), SiegerY - KO_ActivePageY * PapierHoch + (int)(10 * KO_Zoom))
                             , new Point(SiegerX - KO_ActivePageX * PapierBreit + (int)(140 * KO_Zoom), SiegerY - KO_ActivePageY * PapierHoch + (int)(60 * KO_Zoom)));

                        // The horizontal at SiegerY + 30, from + 140 to + 300, is the line that
                        // carries the name of the second final's winner.
                        g.DrawLine(onePen
                             , new Point(SiegerX - KO_ActivePageX * PapierBreit + (int)(140 * KO_Zoom), SiegerY - KO_ActivePageY * PapierHoch + (int)(30 * KO_Zoom))
                             , new Point(SiegerX - KO_ActivePageX * PapierBreit + (int)(300 * KO_Zoom), SiegerY - KO_ActivePageY * PapierHoch + (int)(30 * KO_Zoom)));

                        // This is the second-final row: round MaxRunde + 1, because MaxRunde was
                        // reduced earlier.
                        Zeilen = SpieleDT.Select(Prefix + "_iRunde=" + (MaxRunde + 1).ToString());
                        if (Zeilen.Length > 0)
                        {
                            // Slot 2 of that row is the lower tree's side. Its label box top is at
                            // SiegerY + 50, so it sits on the + 60 line.
                            string strChampInfo = LabelKOSpielerName(2, SpieleDT, SpielerDT, Zeilen[0]);
                            r = new Rectangle(new Point(SiegerX - KO_ActivePageX * PapierBreit, SiegerY - KO_ActivePageY * PapierHoch + (int)(50 * KO_Zoom)), new Size((int)(140 * KO_Zoom), (int)(10 * KO_Zoom)));
                            g.DrawString(strChampInfo, FontFett, Brushes.Black, r);

                            // The game number and result are right-aligned at SiegerY + 25, just
                            // left of the joining vertical.
                            r = new Rectangle(new Point(SiegerX - KO_ActivePageX * PapierBreit + (int)(120 * KO_Zoom), SiegerY - KO_ActivePageY * PapierHoch + (int)(25 * KO_Zoom)), new Size((int)(20 * KO_Zoom), (int)(10 * KO_Zoom)));
                            g.DrawString(Zeilen[0][Prefix + "_iSpielnummer"].ToString(), FontFett, Brushes.Black, r, sfRechts);

                            r = new Rectangle(new Point(SiegerX - KO_ActivePageX * PapierBreit + (int)(125 * KO_Zoom) - (int)(140 * KO_Zoom), SiegerY - KO_ActivePageY * PapierHoch + (int)(25 * KO_Zoom)), new Size((int)(130 * KO_Zoom), (int)(10 * KO_Zoom)));
                            g.DrawString(GetSpielResult(Zeilen[0], false), FontErgebnis, Brushes.Black, r, sfRechts);

                            // The winner is decided the same way as for the main final, now for
                            // the second-final row. Zeilen is reused below to hold the winning
                            // player's rows.
                            LastDR = Zeilen[0];
                            String SpalteA = Prefix + "_iSatzA";
                            String SpalteB = Prefix + "_iSatzB";
                            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                            {
                                SpalteA = "tst_iSpieleA";
                                SpalteB = "tst_iSpieleB";
                            }
                            String Spielerstring = "";
                            if (LastDR[Prefix + "_iStatus"].ToString() == "3"
                                && LastDR[SpalteA].ToString() != ""
                                && LastDR[SpalteB].ToString() != "")
                            {
                                if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                                {
                                    // Side A wins only with a strictly higher score; an equal
                                    // score names side B.
                                    if (int.Parse(LastDR[SpalteA].ToString()) > int.Parse(LastDR[SpalteB].ToString()))
                                    {
                                        Spielerstring = LastDR["TeamA"].ToString();
                                    }
                                    else
                                    {
                                        Spielerstring = LastDR["TeamB"].ToString();
                                    }
                                }
                                else
                                {
                                    DataRow[] TmpDRs2 = null;
                                    if (int.Parse(LastDR[SpalteA].ToString()) > int.Parse(LastDR[SpalteB].ToString()))
                                    {
                                        Zeilen = SpielerDT.Select("ts_ID=" + LastDR[Prefix + "_refSpielerA_1"].ToString());
                                        TmpDRs2 = SpielerDT.Select("ts_ID=" + LastDR[Prefix + "_refSpielerA_2"].ToString());
                                    }
                                    else
                                    {
                                        Zeilen = SpielerDT.Select("ts_ID=" + LastDR[Prefix + "_refSpielerB_1"].ToString());
                                        TmpDRs2 = SpielerDT.Select("ts_ID=" + LastDR[Prefix + "_refSpielerB_2"].ToString());
                                    }

                                    // The name is built with the same rules as above: full name
                                    // for class type "0", otherwise "surname / surname" when the
                                    // partner row exists.
                                    if (Zeilen.Length > 0)
                                    {
                                        if (KlassenDR["tkl_refKlassentyp"].ToString() == "0")
                                        {
                                            String Sname = Zeilen[0]["ts_sVorname"].ToString()
                                                    + " "
                                                    + Zeilen[0]["ts_sNachname"].ToString();
                                            if (Zeilen[0]["ts_sKurzZusatz"].ToString() != "")
                                            {
                                                Sname += " (" + Zeilen[0]["ts_sKurzZusatz"].ToString() + ")";
                                            }

                                            Spielerstring = Sname;
                                        }
                                        else if (TmpDRs2.Length > 0)
                                        {
                                            String Sname = Zeilen[0]["ts_sNachname"].ToString();
                                            if (Zeilen[0]["ts_sKurzZusatz"].ToString() != "")
                                            {
                                                Sname += " (" + Zeilen[0]["ts_sKurzZusatz"].ToString() + ")";
                                            }
                                            Sname += " / ";
                                            Sname += TmpDRs2[0]["ts_sNachname"].ToString();
                                            if (TmpDRs2[0]["ts_sKurzZusatz"].ToString() != "")
                                            {
                                                Sname += " (" + TmpDRs2[0]["ts_sKurzZusatz"].ToString() + ")";
                                            }

                                            Spielerstring = Sname;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Placeholder text naming the second-final game until its result
                                // is complete.
                                Spielerstring = "[Gewinner von Spiel " + LastDR[Prefix + "_iSpielnummer"].ToString() + "]";
                            }
                            // The box top is at SiegerY + 20, so the overall winner's name sits on
                            // the + 30 line.
                            r = new Rectangle(new Point(SiegerX - KO_ActivePageX * PapierBreit + (int)(145 * KO_Zoom), SiegerY - KO_ActivePageY * PapierHoch + (int)(20 * KO_Zoom)), new Size((int)(140 * KO_Zoom), (int)(10 * KO_Zoom)));
                            g.DrawString(Spielerstring, FontFett, Brushes.Black, r);

                            if (posX > Wid) Wid = posX;
                            if (posY > Hei) Hei = posY;
                        }

                    }
                }
            }
            // Only objects created in this method are disposed. Brushes.Silver and Brushes.Black
            // are shared static brushes and are left alone.
            onePen.Dispose(); FontFett.Dispose(); FontVerein.Dispose(); FontErgebnis.Dispose(); sfRechts.Dispose(); stringFormat.Dispose();
        }
    }
}
