/*
 * Prints a group's standings table onto a page: one shaded header row, then one bordered row per
 * table entry of the group, with each cell placed by adding up column widths from the left border.
 * The partial class supplies the state used here: the standings rows in TabelleDT, player or team
 * rows in SpielerDT, the class row KlassenDR, the cached Buchholz flag, and the page layout
 * values. Each printed row is removed from TabelleDT, and NeedNewPage is set when space runs out.
 * A later call for the same group therefore resumes with the rows not yet printed, while Pos,
 * passed by reference, carries the vertical position on to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Spielplan
{
    partial class PrintSpiele
    {
        /// <summary>
        /// Draws the table for GruppenID starting at vertical position Pos and leaves Pos below the
        /// table plus one blank line. GruppenID is inserted directly into the DataTable filter
        /// expression, so it must be a valid numeric literal for that filter.
        /// </summary>
        private void PrintTabelle(ref Graphics g, ref int Pos, string GruppenID)
        {
            // A group with no rows left, either none at all or all printed on earlier pages, draws
            // nothing and leaves Pos unchanged.
            if (TabelleDT.Select("tta_refGruppenID=" + GruppenID).Length == 0)
            {
                // no table available
                return;
            }

            // IsBuchholz acts as a lazy cache: -1 means the tournament setting has not been read
            // yet, so the database is queried only on the first call and 0 or 1 is reused
            // afterwards.
            if (IsBuchholz == -1)
            {
                // Only the exact string "1" turns the Buchholz columns on; any other result from
                // the setting lookup counts as off.
                if (db.getDataScalar("Select ttd_sWert from tbl_Turnierdaten where ttd_refTurnierID=" + TurnierID.ToString() + " and ttd_sParameter='Setting_TabBuchholz'") == "1")
                {
                    IsBuchholz = 1;
                }
                else
                {
                    IsBuchholz = 0;
                }
            }

            // Akt is the full cell used for fill and border; AktZ is the same cell shrunk by one
            // pixel on every side so the text does not touch the border lines.
            Rectangle Akt;
            Rectangle AktZ;
            // Header cells are filled silver, or left unfilled when TonerSafe is set, so that less
            // ink is used.
            var BrushToner = Brushes.Silver;
            if (TonerSafe)
            {
                BrushToner = Brushes.Transparent;
            }
            // SFRight right-aligns numbers and SFCenter centres them; the Platz and Spieler columns
            // use the default left alignment.
            var SFRight = new StringFormat();
            SFRight.Alignment = StringAlignment.Far;
            var SFCenter = new StringFormat();
            SFCenter.Alignment = StringAlignment.Center;

            // LeftPos and LWidth are in unscaled units and are multiplied by SizeFactor only when
            // a rectangle is built. Without Buchholz the widths are 50+190+40+50+65+40+65+40 =
            // 545; with Buchholz they are 40+170+40+40+55+35+40+35+50+35 = 540, so both layouts
            // span almost the same total width. The header and data loops repeat these widths and
            // must be changed together, or the header and the rows will no longer line up.
            float LeftPos = 0;
            float LWidth = 50;
            if (IsBuchholz == 1)
            {
                LWidth = 40;
            }
            // The +1 on the scaled width makes up for the truncation by the int cast, so a cell
            // reaches the start of the next cell, which is computed from the running sum. For
            // example, with SizeFactor 1.5 and width 50, the cell is 76 pixels wide.
            Akt = new Rectangle(new Point(LeftBorder, Pos),new Size((int)(LWidth * SizeFactor)+1, LineHeight));
            AktZ = Akt;
            AktZ.Inflate(-1, -1);
            g.FillRectangle(BrushToner, Akt);
            g.DrawRectangle(Pens.Black, Akt);
            g.DrawString("Platz", FontText, Brushes.Black, AktZ);

            LeftPos = LeftPos + LWidth;
            LWidth = 190;
            if (IsBuchholz == 1)
            {
                LWidth = 170;
            }
            Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor)+1, LineHeight));
            AktZ = Akt;
            AktZ.Inflate(-1, -1);
            g.FillRectangle(BrushToner, Akt);
            g.DrawRectangle(Pens.Black, Akt);
            g.DrawString("Spieler", FontText, Brushes.Black, AktZ);

            LeftPos = LeftPos + LWidth;
            LWidth = 40;
            if (IsBuchholz == 1)
            {
                LWidth = 40;
            }
            Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor)+1, LineHeight));
            AktZ = Akt;
            AktZ.Inflate(-1, -1);
            g.FillRectangle(BrushToner, Akt);
            g.DrawRectangle(Pens.Black, Akt);
            g.DrawString("ST", FontText, Brushes.Black, AktZ, SFCenter);

            LeftPos = LeftPos + LWidth;
            LWidth = 50;
            if (IsBuchholz == 1)
            {
                LWidth = 40;
            }
            Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor)+1, LineHeight));
            AktZ = Akt;
            AktZ.Inflate(-1, -1);
            g.FillRectangle(BrushToner, Akt);
            g.DrawRectangle(Pens.Black, Akt);

            // For class type "3", the headers of the fourth and fifth columns read "Sätze" and
            // "Spiele"; for other types they read "Bälle" and "Sätze". In both cases the rows
            // below are filled from the same fields, tta_iBalleDif and tta_iSaetze.
            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                g.DrawString("Sätze", FontText, Brushes.Black, AktZ, SFRight);
            }
            else
            {
                g.DrawString("Bälle", FontText, Brushes.Black, AktZ, SFRight);
            }


            LeftPos = LeftPos + LWidth;
            LWidth = 65;
            if (IsBuchholz == 1)
            {
                LWidth = 55;
            }
            Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor)+1, LineHeight));
            AktZ = Akt;
            AktZ.Inflate(-1, -1);
            g.FillRectangle(BrushToner, Akt);
            g.DrawRectangle(Pens.Black, Akt);

            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                g.DrawString("Spiele", FontText, Brushes.Black, AktZ, SFCenter);
            }
            else
            {
                g.DrawString("Sätze", FontText, Brushes.Black, AktZ, SFCenter);
            }

            LeftPos = LeftPos + LWidth;
            LWidth = 40;
            if (IsBuchholz == 1)
            {
                LWidth = 35;
            }
            Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor)+1, LineHeight));
            AktZ = Akt;
            AktZ.Inflate(-1, -1);
            g.FillRectangle(BrushToner, Akt);
            g.DrawRectangle(Pens.Black, Akt);
            g.DrawString("+/-", FontText, Brushes.Black, AktZ, SFRight);


            // The Buchholz layout adds two extra columns between the first difference column and
            // the Punkte column: fBH, filled from tta_iBuchholz2, and BHZ, filled from
            // tta_iBuchholz1.
            if (IsBuchholz == 1)
            {
                LeftPos = LeftPos + LWidth;
                LWidth = 40;
                Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor)+1, LineHeight));
                AktZ = Akt;
                AktZ.Inflate(-1, -1);
                g.FillRectangle(BrushToner, Akt);
                g.DrawRectangle(Pens.Black, Akt);
                g.DrawString("fBH", FontText, Brushes.Black, AktZ, SFCenter);

                LeftPos = LeftPos + LWidth;
                LWidth = 35;
                Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor), LineHeight));
                AktZ = Akt;
                AktZ.Inflate(-1, -1);
                g.FillRectangle(BrushToner, Akt);
                g.DrawRectangle(Pens.Black, Akt);
                g.DrawString("BHZ", FontText, Brushes.Black, AktZ, SFRight);
            }

            LeftPos = LeftPos + LWidth;
            LWidth = 65;
            if (IsBuchholz == 1)
            {
                LWidth = 50;
            }
            Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor)+1, LineHeight));
            AktZ = Akt;
            AktZ.Inflate(-1, -1);
            g.FillRectangle(BrushToner, Akt);
            g.DrawRectangle(Pens.Black, Akt);
            g.DrawString("Punkte", FontText, Brushes.Black, AktZ, SFCenter);

            LeftPos = LeftPos + LWidth;
            LWidth = 40;
            if (IsBuchholz == 1)
            {
                LWidth = 35;
            }
            Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor), LineHeight));
            AktZ = Akt;
            AktZ.Inflate(-1, -1);
            g.FillRectangle(BrushToner, Akt);
            g.DrawRectangle(Pens.Black, Akt);
            g.DrawString("+/-", FontText, Brushes.Black, AktZ, SFRight);

            // The header occupies one LineHeight, and the rows start directly below it.
            Pos = Pos + LineHeight;
            // Select returns an array that is separate from the Rows collection, so removing the
            // current row at the end of each pass does not disturb this loop.
            foreach (DataRow TabelleDR in TabelleDT.Select("tta_refGruppenID=" + GruppenID))
            {
                // Check for new page
                if (Pos + 25 > MaxH)
                {
                    // not enough space for row => stop output to next page.
                    NeedNewPage = true;
                    break;
                }

                LeftPos = 0;
                LWidth = 50;
                if (IsBuchholz == 1)
                {
                    LWidth = 40;
                }
                Akt = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(LWidth * SizeFactor) + 1, LineHeight));
                AktZ = Akt;
                AktZ.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, Akt);
                g.DrawRectangle(Pens.Black, Akt);
                // tta_iAV values 1 and 2 replace the place number with the fixed labels "Auf" and
                // "Vlz"; any other value prints tta_iPlatz.
                if (TabelleDR["tta_iAV"].ToString() == "1")
                {
                    g.DrawString("Auf", FontText, Brushes.Black, AktZ);
                }
                else if (TabelleDR["tta_iAV"].ToString() == "2")
                {
                    g.DrawString("Vlz", FontText, Brushes.Black, AktZ);
                }
                else
                {
                    g.DrawString(TabelleDR["tta_iPlatz"].ToString(), FontText, Brushes.Black, AktZ);
                }

                LeftPos = LeftPos + LWidth;
                LWidth = 190;
                if (IsBuchholz == 1)
                {
                    LWidth = 170;
                }
                Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor) + 1, LineHeight));
                AktZ = Akt;
                AktZ.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, Akt);
                g.DrawRectangle(Pens.Black, Akt);
                string Text = "";
                // A player reference of "0" means no participant has been assigned yet, so the
                // cell shows a placeholder built from tta_iLosPos. For example, tta_iLosPos 3 in a
                // type "3" class prints "Team 3 der vorherigen Runde".
                if (TabelleDR["tta_refSpieler"].ToString() == "0")
                {
                    if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                    {
                        Text = "Team " + TabelleDR["tta_iLosPos"].ToString() + " der vorherigen Runde";
                    }
                    else
                    {
                        Text = "Spieler " + TabelleDR["tta_iLosPos"].ToString() + " der vorherigen Runde";
                    }
                }
                else if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
                {
                    // Team classes look up the entry by tte_ID and print its team name; if the ID
                    // is not found, Text stays empty and the cell is left blank.
                    DataRow[] DRCSpieler = SpielerDT.Select("tte_ID=" + TabelleDR["tta_refSpieler"].ToString());
                    if (DRCSpieler.Length > 0)
                    {
                        Text = DRCSpieler[0]["tte_sTeamname"].ToString();
                    }
                }
                else if (KlassenDR["tkl_refKlassentyp"].ToString() == "0")
                {
                    // Type "0" classes look up ts_ID and print first and last name, followed by
                    // ts_sKurzZusatz in parentheses only when that field is not empty.
                    DataRow[] DRCSpieler = SpielerDT.Select("ts_ID=" + TabelleDR["tta_refSpieler"].ToString());
                    if (DRCSpieler.Length > 0)
                    {
                        Text = DRCSpieler[0]["ts_sVorname"].ToString() + " " + DRCSpieler[0]["ts_sNachname"].ToString();
                        if (DRCSpieler[0]["ts_sKurzZusatz"].ToString() != "")
                        {
                            Text = Text + " (" + DRCSpieler[0]["ts_sKurzZusatz"].ToString() + ")";
                        }
                    }
                }
                else
                {
                    // All other class types build the names through SpielerName for both player
                    // references. The second name is appended after " / " only when it is not
                    // empty, so an entry with one player shows just that name.
                    Text = SpielerName.GetSpielerName(KlassenDR, null, TabelleDR, SpielerDT, "tta_refSpieler", "", true);
                    string Spieler2 = SpielerName.GetSpielerName(KlassenDR, null, TabelleDR, SpielerDT, "tta_refSpieler2", "", true);
                    if (Spieler2 != "")
                    {
                        Text = Text + " / " + Spieler2;
                    }
                }

                g.DrawString(Text, FontText, Brushes.Black, AktZ);

                LeftPos = LeftPos + LWidth;
                LWidth = 40;
                if (IsBuchholz == 1)
                {
                    LWidth = 40;
                }
                Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor) + 1, LineHeight));
                AktZ = Akt;
                AktZ.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, Akt);
                g.DrawRectangle(Pens.Black, Akt);
                // Empty values, which include DBNull because its ToString gives an empty string,
                // are written back into the row as "0". This changes the DataRow itself, just
                // before the row is removed from the table.
                if (TabelleDR["tta_iST"].ToString() == "")
                {
                    TabelleDR["tta_iST"] = "0";
                }
                g.DrawString(TabelleDR["tta_iST"].ToString(), FontText, Brushes.Black, AktZ, SFCenter);

                LeftPos = LeftPos + LWidth;
                LWidth = 50;
                if (IsBuchholz == 1)
                {
                    LWidth = 40;
                }
                Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor) + 1, LineHeight));
                AktZ = Akt;
                AktZ.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, Akt);
                g.DrawRectangle(Pens.Black, Akt);
                if (TabelleDR["tta_iBalleDif"].ToString() == "")
                {
                    TabelleDR["tta_iBalleDif"] = "0";
                }
                // Ball difference formatting: a stored 0 prints "0", a value that already contains
                // a minus sign prints as it is, and anything else gets a leading "+". For example,
                // 12 prints "+12" and -7 prints "-7".
                if (TabelleDR["tta_iBalleDif"].ToString() == "0")
                {
                    Text = "0";
                }
                else if (TabelleDR["tta_iBalleDif"].ToString().Contains("-"))
                {
                    Text = TabelleDR["tta_iBalleDif"].ToString();
                }
                else
                {
                    Text = "+" + TabelleDR["tta_iBalleDif"].ToString();
                }
                g.DrawString(Text, FontText, Brushes.Black, AktZ, SFRight);

                LeftPos = LeftPos + LWidth;
                LWidth = 65;
                if (IsBuchholz == 1)
                {
                    LWidth = 55;
                }
                Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor) + 1, LineHeight));
                AktZ = Akt;
                AktZ.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, Akt);
                g.DrawRectangle(Pens.Black, Akt);
                // Both set counts are set to "0" when empty, because the difference column below
                // parses them with int.Parse, which throws on an empty string.
                if (TabelleDR["tta_iSaetzePlus"].ToString() == "")
                {
                    TabelleDR["tta_iSaetzePlus"] = "0";
                }

                if (TabelleDR["tta_iSaetzeMinus"].ToString() == "")
                {
                    TabelleDR["tta_iSaetzeMinus"] = "0";
                }

                g.DrawString(TabelleDR["tta_iSaetzePlus"].ToString() + ":" + TabelleDR["tta_iSaetzeMinus"].ToString(), FontText, Brushes.Black, AktZ, SFCenter);

                LeftPos = LeftPos + LWidth;
                LWidth = 40;
                if (IsBuchholz == 1)
                {
                    LWidth = 35;
                }
                Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor) + 1, LineHeight));
                AktZ = Akt;
                AktZ.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, Akt);
                g.DrawRectangle(Pens.Black, Akt);
                // Set difference is computed from the two counts instead of being read from a
                // stored field. For example, 9:4 prints "+5", 3:7 prints "-4", and 5:5 prints "0".
                Text = (int.Parse(TabelleDR["tta_iSaetzePlus"].ToString()) - int.Parse(TabelleDR["tta_iSaetzeMinus"].ToString())).ToString();
                if (Text != "0" && !(Text.Contains("-")))
                {
                    Text = "+" + Text;
                }
                g.DrawString(Text, FontText, Brushes.Black, AktZ, SFRight);

                if (IsBuchholz == 1)
                {
                    LeftPos = LeftPos + LWidth;
                    LWidth = 40;
                    Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor) + 1, LineHeight));
                    AktZ = Akt;
                    AktZ.Inflate(-1, -1);
                    g.FillRectangle(Brushes.White, Akt);
                    g.DrawRectangle(Pens.Black, Akt);
                    // The fBH cell shows tta_iBuchholz2 and the BHZ cell shows tta_iBuchholz1, as
                    // raw strings without defaults or signs; an empty value leaves the cell blank.
                    g.DrawString(TabelleDR["tta_iBuchholz2"].ToString(), FontText, Brushes.Black, AktZ, SFRight);

                    LeftPos = LeftPos + LWidth;
                    LWidth = 35;
                    Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor), LineHeight));
                    AktZ = Akt;
                    AktZ.Inflate(-1, -1);
                    g.FillRectangle(Brushes.White, Akt);
                    g.DrawRectangle(Pens.Black, Akt);
                    g.DrawString(TabelleDR["tta_iBuchholz1"].ToString(), FontText, Brushes.Black, AktZ, SFRight);
                }

                LeftPos = LeftPos + LWidth;
                LWidth = 65;
                if (IsBuchholz == 1)
                {
                    LWidth = 50;
                }
                Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor) + 1, LineHeight));
                AktZ = Akt;
                AktZ.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, Akt);
                g.DrawRectangle(Pens.Black, Akt);
                // Game counts get the same "0" defaulting as the set counts, because the last
                // column parses them as well.
                if (TabelleDR["tta_iSpielePlus"].ToString() == "")
                {
                    TabelleDR["tta_iSpielePlus"] = "0";
                }

                if (TabelleDR["tta_iSpieleMinus"].ToString() == "")
                {
                    TabelleDR["tta_iSpieleMinus"] = "0";
                }

                g.DrawString(TabelleDR["tta_iSpielePlus"].ToString() + ":" + TabelleDR["tta_iSpieleMinus"].ToString(), FontText, Brushes.Black, AktZ, SFCenter);

                LeftPos = LeftPos + LWidth;
                LWidth = 40;
                if (IsBuchholz == 1)
                {
                    LWidth = 35;
                }
                Akt = new Rectangle(new Point(LeftBorder + (int)(LeftPos * SizeFactor), Pos), new Size((int)(LWidth * SizeFactor), LineHeight));
                AktZ = Akt;
                AktZ.Inflate(-1, -1);
                g.FillRectangle(Brushes.White, Akt);
                g.DrawRectangle(Pens.Black, Akt);
                // Uses the same sign rule as the set difference: positive values get "+", zero
                // stays "0", and negative values keep their minus sign. For example, 4:2 prints
                // "+2".
                Text = (int.Parse(TabelleDR["tta_iSpielePlus"].ToString()) - int.Parse(TabelleDR["tta_iSpieleMinus"].ToString())).ToString();
                if (Text != "0" && !(Text.Contains("-")))
                {
                    Text = "+" + Text;
                }

                g.DrawString(Text, FontText, Brushes.Black, AktZ, SFRight);

                // Pos moves down one line per printed row, so the page-space check at the top of
                // the next pass sees the updated position.
                Pos = Pos + LineHeight;
                // Removing the printed row lets a later call for the same group continue from the
                // first unprinted row after a page break. Once every row of a group has been
                // printed, the check at the top of the method makes further calls return
                // immediately.
                TabelleDT.Rows.Remove(TabelleDR); // Eintrag aus der DATA Tabelle löschen
            }

            // Adds an empty line below the table, also after a page-break stop, so that whatever
            // is printed next is set apart from the table.
            Pos = Pos + LineHeight;
            // The two StringFormat objects are created on every call and released here. The early
            // return for an empty group happens before they are created, so it has nothing to
            // release.
            SFRight.Dispose(); SFCenter.Dispose();
        }
    }
}
