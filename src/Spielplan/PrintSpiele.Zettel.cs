/*
 * Draws one paper score slip for a single game onto the print surface, moving the caller's
 * vertical position Pos down as each row is laid out. It uses the first row of SpieleDT for the
 * game and KlassenDR for class settings such as class type, phase names and set counts. Team
 * classes are passed to PrintZettelTeam. For other classes it draws header rows, the two player
 * blocks, a separator rule, one score row per set, and rows for result and winner, then an
 * optional logo from the templates folder. Horizontal sizes are base units times SizeFactor, and
 * vertical steps are multiples of LineHeight.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using TTTurnier.Global.Data;
using System.IO;

namespace TTTurnier.Funktion.Spielplan
{
    internal partial class PrintSpiele
    {
        /// <summary>
        /// Pos is passed by ref so the caller continues below the slip. On return it sits one and a
        /// half LineHeight under the top of the winner row. The logo is placed at fixed scaled
        /// coordinates and does not move Pos.
        /// </summary>
        private void PrintZettel(ref Graphics g, ref int Pos)
        {
            // Class type "3" gets the team layout and returns at once, so everything below runs
            // for the other class types only.
            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                PrintZettelTeam(ref g, ref Pos);
                return;
            }

            Rectangle R, RR;
            // Label cells are filled silver. In toner-saving mode the fill is transparent, so only
            // the black outlines print.
            Brush B = Brushes.Silver;
            if (TonerSafe)
                B = Brushes.Transparent;
            // Only the first row of SpieleDT is used, so the table must hold at least one row.
            DataRow DR = SpieleDT.Rows[0];
            string Text = "";

            // Three layouts are used: label text centred vertically at the left, column headings
            // centred both ways, and the club line pinned to the bottom-left of the name cell.
            StringFormat SFMiddle = new StringFormat();
            SFMiddle.LineAlignment = StringAlignment.Center;

            StringFormat SFCenter = new StringFormat();
            SFCenter.LineAlignment = StringAlignment.Center;
            SFCenter.Alignment = StringAlignment.Center;

            StringFormat SFBottom = new StringFormat();
            SFBottom.LineAlignment = StringAlignment.Far;
            SFBottom.Alignment = StringAlignment.Near;

            // The small font's size is cut to whole points by the int cast; for a 10 pt FontText this
            // gives 7 pt small, 12 pt bold and 11 pt bold.
            Font FontSmall = new Font("Arial", (int)(FontText.Size / 1.3));
            Font FontTextB = new Font("Arial", FontText.Size + 2, FontStyle.Bold);
            Font FontTextSmallB = new Font("Arial", FontText.Size + 1, FontStyle.Bold);
            // Each header row has a 160-unit label cell with a border, inset by one pixel for its
            // text. The value cell starts at 180 units, is 340 units wide and 5 pixels taller, and
            // has no border.
            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(160 * SizeFactor), LineHeight));
            RR = R; RR.Inflate(-1, -1);
            g.FillRectangle(B, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Spiel", FontText, System.Drawing.Brushes.Black, RR);
            R = new Rectangle(new Point(LeftBorder + (int)(180 * SizeFactor), Pos), new Size((int)(340 * SizeFactor), LineHeight + 5));
            // Without a game designation, the phase and round are appended. For example, game 12,
            // phase 2 with no phase name and round "-3" gives "Nr. 12 (Phase 2, DoKO 3)". A round
            // with a minus sign takes the DoKO wording, with the sign removed.
            Text = "Nr. " + DR[Prefix + "_iSpielnummer"].ToString();
            if (DR[Prefix + "_sSpielbezeichnung"].ToString() != "")
                Text = Text + " (" + DR[Prefix + "_sSpielbezeichnung"].ToString() + ")";
            else
            {
                // The phase name comes from the class column whose suffix is the game's phase
                // number, for example tkl_sName_P2.
                if (KlassenDR["tkl_sName_P" + DR[Prefix + "_iPhase"].ToString()].ToString() != "")
                    Text = Text + " (" + KlassenDR["tkl_sName_P" + DR[Prefix + "_iPhase"].ToString()].ToString();
                else
                    Text = Text + " (Phase " + DR[Prefix + "_iPhase"].ToString();
                if (DR[Prefix + "_iRunde"].ToString().Contains("-"))
                    Text = Text + ", DoKO " + DR[Prefix + "_iRunde"].ToString().Replace("-", "") + ")";
                else
                    Text = Text + ", Runde " + DR[Prefix + "_iRunde"].ToString() + ")";
            }
            g.DrawString(Text, FontTextB, Brushes.Black, R);
            Pos = Pos + LineHeight;

            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(160 * SizeFactor), LineHeight));
            RR = R; RR.Inflate(-1, -1);
            g.FillRectangle(B, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Tisch (Halle)", FontText, System.Drawing.Brushes.Black, RR);
            R = new Rectangle(new Point(LeftBorder + (int)(180 * SizeFactor), Pos), new Size((int)(340 * SizeFactor), LineHeight + 5));
            g.FillRectangle(Brushes.White, R);
            Text = "";
            // Table text has a set order: the on-the-fly value first, then the assigned table and
            // hall, then the planned table in square brackets. If none is set, the cell stays
            // blank.
            if (OnFly_Tisch != "")
                Text = OnFly_Tisch;
            else if (DR["Tisch"].ToString() != "")
                Text = "Tisch " + DR["Tisch"].ToString() + " (Halle " + DR["Halle"].ToString() + ")";
            else if (DR["TischPlan"].ToString() != "")
                Text = "[Tisch " + DR["TischPlan"].ToString() + " (Halle " + DR["HallePlan"].ToString() + ")]";
            g.DrawString(Text, FontTextB, Brushes.Black, R);
            Pos = Pos + LineHeight;

            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(160 * SizeFactor), LineHeight));
            RR = R; RR.Inflate(-1, -1);
            g.FillRectangle(B, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Schiedsrichter", FontText, System.Drawing.Brushes.Black, RR);
            R = new Rectangle(new Point(LeftBorder + (int)(180 * SizeFactor), Pos), new Size((int)(340 * SizeFactor), LineHeight + 5));
            g.FillRectangle(Brushes.White, R);
            Text = "";
            // The on-the-fly umpire overrides the stored one. If neither is set, an empty string
            // is drawn.
            if (OnFly_Schiri != "")
                Text = OnFly_Schiri;
            else if (DR["tsp_sSchiedsrichter"].ToString() != "")
                Text = DR["tsp_sSchiedsrichter"].ToString();
            g.DrawString(Text, FontTextB, Brushes.Black, R);
            Pos = Pos + LineHeight;

            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(160 * SizeFactor), LineHeight));
            RR = R; RR.Inflate(-1, -1);
            g.FillRectangle(B, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Startzeit", FontText, System.Drawing.Brushes.Black, RR);
            R = new Rectangle(new Point(LeftBorder + (int)(180 * SizeFactor), Pos), new Size((int)(340 * SizeFactor), LineHeight + 5));
            g.FillRectangle(Brushes.White, R);
            Text = "";
            if (OnFly_Zeit != "")
                Text = OnFly_Zeit;
            else if (DR["tsp_dSpielStart"].ToString() != "")
                Text = DateTime.Parse(DR["tsp_dSpielStart"].ToString()).ToShortTimeString();
            g.DrawString(Text, FontTextB, Brushes.Black, R);
            // The gap grows by half a line here, which separates the header rows from the taller
            // player blocks.
            Pos = Pos + (int) (LineHeight * 1.5);

            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(160 * SizeFactor), (int)(LineHeight * 1.5)));
            RR = R; RR.Inflate(-1, -1);
            g.FillRectangle(B, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Spieler A", FontText, System.Drawing.Brushes.Black, RR);
            // VereinName stays empty on the team branch, so only a blank club line is drawn there.
            string VereinName = "";
            R = new Rectangle(new Point(LeftBorder + (int)(180 * SizeFactor), Pos), new Size((int)(340 * SizeFactor), (int)(LineHeight * 1.5)));
            g.FillRectangle(Brushes.White, R);
            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                Text = SpielerName.GetTeamName(KlassenDR, SpieleDT, DR, "tst_refTeamA", DR["TeamA"].ToString(), "tst_iPosAPlan");
            }
            else if (KlassenDR["tkl_refKlassentyp"].ToString() == "0")
            {
                // Class type "0" shows one player. The player number is looked up in SpielerDT by
                // ts_ID and put in front of the name when it is neither empty nor "0". For
                // example, number 17 gives "[17] " followed by the name.
                Text = SpielerName.GetSpielerName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerA_1", Prefix + "_iPosAPlan", false);
                VereinName = SpielerName.GetSpielerVereinName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerA_1", Prefix + "_iPosAPlan", false);
                DataRow[] DRS = SpielerDT.Select("ts_ID=" + DR["tsp_refSpielerA_1"].ToString());
                if (DRS.Length > 0)
                    if (DRS[0]["ts_iSpielernummer"].ToString() != "" && DRS[0]["ts_iSpielernummer"].ToString() != "0")
                        Text = "[" + DRS[0]["ts_iSpielernummer"].ToString() + "] " + Text;
            }
            else
            {
                // All other class types are treated as pairs. Each partner gets the same number
                // prefix. Their club names are joined with " / " only when a second partner name
                // exists.
                Text = SpielerName.GetSpielerName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerA_1", Prefix + "_iPosAPlan", true);
                DataRow[] DRS = SpielerDT.Select("ts_ID=" + DR["tsp_refSpielerA_1"].ToString());
                if (DRS.Length > 0)
                    if (DRS[0]["ts_iSpielernummer"].ToString() != "" && DRS[0]["ts_iSpielernummer"].ToString() != "0")
                        Text = "[" + DRS[0]["ts_iSpielernummer"].ToString() + "] " + Text;
                VereinName = SpielerName.GetSpielerVereinName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerA_1", Prefix + "_iPosAPlan", false);
                string T2 = SpielerName.GetSpielerName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerA_2", Prefix + "_iPosAPlan", true);
                DRS = SpielerDT.Select("ts_ID=" + DR["tsp_refSpielerA_2"].ToString());
                if (DRS.Length > 0)
                    if (DRS[0]["ts_iSpielernummer"].ToString() != "" && DRS[0]["ts_iSpielernummer"].ToString() != "0")
                        T2 = "[" + DRS[0]["ts_iSpielernummer"].ToString() + "] " + T2;
                // An empty second name leaves only the first player and their single club.
                if (T2 != "")
                {
                    // For a doubles pair longer than 40 characters, each name is cut at its last
                    // space (a name without a space stays whole) and the result is capped at 45
                    // characters.
                    if ((Text + " / " + T2).Length > 40)
                    {
                        Text = (Text.Contains(" ") ? Text.Substring(0, Text.LastIndexOf(' ')) : Text) + " / " + (T2.Contains(" ") ? T2.Substring(0, T2.LastIndexOf(' ')) : T2);
                        if (Text.Length > 45) Text = Text.Substring(0, 45);
                    }
                    else
                        Text = Text + " / " + T2;
                    VereinName = VereinName + " / " + SpielerName.GetSpielerVereinName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerA_2", Prefix + "_iPosAPlan", false);
                }
            }
            // Font size depends on text length. Over 35 characters uses plain FontText, 31 to 35
            // uses bold one point larger, and up to 30 uses bold two points larger. A shortened
            // 45-character pair therefore prints in the plain font.
            if (Text.Length > 35)
                g.DrawString(Text, FontText, Brushes.Black, R);
            else if (Text.Length > 30)
                g.DrawString(Text, FontTextSmallB, Brushes.Black, R);
            else
                g.DrawString(Text, FontTextB, Brushes.Black, R);
            // The club name goes into the same cell as the player name, aligned to the bottom in
            // the small font. The leading space indents it slightly.
            g.DrawString(" " + VereinName, FontSmall, Brushes.Black, R, SFBottom);
            Pos = Pos + (int) (LineHeight * 1.5);

            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(160 * SizeFactor), (int)(LineHeight * 1.5)));
            RR = R; RR.Inflate(-1, -1);
            g.FillRectangle(B, R);
            g.DrawRectangle(Pens.Black, R);
            // Player B's block mirrors player A's, with the B reference and position columns and
            // the same numbering, shortening and font rules.
            g.DrawString("Spieler B", FontText, System.Drawing.Brushes.Black, RR);
            R = new Rectangle(new Point(LeftBorder + (int)(180 * SizeFactor), Pos), new Size((int)(340 * SizeFactor), (int)(LineHeight * 1.5)));
            g.FillRectangle(Brushes.White, R);
            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                Text = SpielerName.GetTeamName(KlassenDR, SpieleDT, DR, "tst_refTeamB", DR["TeamB"].ToString(), "tst_iPosBPlan");
            }
            else if (KlassenDR["tkl_refKlassentyp"].ToString() == "0")
            {
                Text = SpielerName.GetSpielerName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerB_1", Prefix + "_iPosBPlan", false);
                VereinName = SpielerName.GetSpielerVereinName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerB_1", Prefix + "_iPosBPlan", false);
                DataRow[] DRS = SpielerDT.Select("ts_ID=" + DR["tsp_refSpielerB_1"].ToString());
                if (DRS.Length > 0)
                    if (DRS[0]["ts_iSpielernummer"].ToString() != "" && DRS[0]["ts_iSpielernummer"].ToString() != "0")
                        Text = "[" + DRS[0]["ts_iSpielernummer"].ToString() + "] " + Text;
            }
            else
            {
                Text = SpielerName.GetSpielerName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerB_1", Prefix + "_iPosBPlan", true);
                DataRow[] DRS = SpielerDT.Select("ts_ID=" + DR["tsp_refSpielerB_1"].ToString());
                if (DRS.Length > 0)
                    if (DRS[0]["ts_iSpielernummer"].ToString() != "" && DRS[0]["ts_iSpielernummer"].ToString() != "0")
                        Text = "[" + DRS[0]["ts_iSpielernummer"].ToString() + "] " + Text;
                VereinName = SpielerName.GetSpielerVereinName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerB_1", Prefix + "_iPosBPlan", false);
                string T2 = SpielerName.GetSpielerName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerB_2", Prefix + "_iPosBPlan", true);
                DRS = SpielerDT.Select("ts_ID=" + DR["tsp_refSpielerB_2"].ToString());
                if (DRS.Length > 0)
                    if (DRS[0]["ts_iSpielernummer"].ToString() != "" && DRS[0]["ts_iSpielernummer"].ToString() != "0")
                        T2 = "[" + DRS[0]["ts_iSpielernummer"].ToString() + "] " + T2;
                if (T2 != "")
                {
                    if ((Text + " / " + T2).Length > 40)
                    {
                        Text = (Text.Contains(" ") ? Text.Substring(0, Text.LastIndexOf(' ')) : Text) + " / " + (T2.Contains(" ") ? T2.Substring(0, T2.LastIndexOf(' ')) : T2);
                        if (Text.Length > 45) Text = Text.Substring(0, 45);
                    }
                    else
                        Text = Text + " / " + T2;
                    VereinName = VereinName + " / " + SpielerName.GetSpielerVereinName(KlassenDR, SpieleDT, DR, SpielerDT, Prefix + "_refSpielerB_2", Prefix + "_iPosBPlan", false);
                }
            }

            if (Text.Length > 35)
                g.DrawString(Text, FontText, Brushes.Black, R);
            else if (Text.Length > 30)
                g.DrawString(Text, FontTextSmallB, Brushes.Black, R);
            else
                g.DrawString(Text, FontTextB, Brushes.Black, R);
            g.DrawString(" " + VereinName, FontSmall, Brushes.Black, R, SFBottom);
            // This step is two lines, half a line more than the 1.5-line block height, which
            // leaves space above the separator rule.
            Pos = Pos + LineHeight*2;

            // A 2-pixel black rule runs across the full MaxW width to split the names from the
            // scoring area.
            g.FillRectangle(Brushes.Black, new Rectangle(new Point(LeftBorder, Pos), new Size((int)(MaxW * SizeFactor), 2)));
            Pos = Pos + (int)(LineHeight * 0.5);

            // The column headings for A and B sit at 180 and 360 units, each 150 wide. These are
            // the same positions and widths as the score boxes below them.
            R = new Rectangle(new Point(LeftBorder + (int)(180 * SizeFactor), Pos), new Size((int)(150 * SizeFactor), LineHeight));
            RR = R; RR.Inflate(-1, -1);
            g.FillRectangle(B, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Spieler A", FontText, System.Drawing.Brushes.Black, RR, SFCenter);
            R = new Rectangle(new Point(LeftBorder + (int)(360 * SizeFactor), Pos), new Size((int)(150 * SizeFactor), LineHeight));
            RR = R; RR.Inflate(-1, -1);
            g.FillRectangle(B, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Spieler B", FontText, System.Drawing.Brushes.Black, RR, SFCenter);
            Pos = Pos + LineHeight;
            // Write-in rows are one and a half lines tall, leaving room for handwriting.
            int SchreibLine = (int)(LineHeight * 1.5);


            // The set count starts at 5 and is replaced by the class value. When the phase is not
            // "0" and a phase value exists, that value is used as an absolute number. From round
            // AbRunde onward, the AbSaetze value applies instead. For example, with a phase value
            // of 3, AbSaetze 5 and AbRunde 4, round 4 gets 5 rows and round 2 gets 3. Any parse
            // failure inside the try block keeps the phase value.
            int Saetze = 5;
            if (KlassenDR["tkl_iSaetze"].ToString() != "")
                Saetze = int.Parse(KlassenDR["tkl_iSaetze"].ToString());
            if (DR[Prefix + "_iPhase"].ToString() != "0" && KlassenDR["tkl_iSaetze_P" + DR["tsp_iPhase"].ToString()].ToString() != "")
            {
                Saetze = Math.Abs(int.Parse(KlassenDR["tkl_iSaetze_P" + DR["tsp_iPhase"].ToString()].ToString()));
                if (KlassenDR["tkl_iSaetze_P" + DR["tsp_iPhase"].ToString() + "_AbSaetze"].ToString() != "")
                {
                    try
                    {
                        if (int.Parse(DR["tsp_iRunde"].ToString()) >= int.Parse(KlassenDR["tkl_iSaetze_P" + DR["tsp_iPhase"].ToString() + "_AbRunde"].ToString()))
                            Saetze = Math.Abs(int.Parse(KlassenDR["tkl_iSaetze_P" + DR["tsp_iPhase"].ToString() + "_AbSaetze"].ToString()));
                    } catch { }
                }
            }
            // Each set row draws a shaded "Satz n" label, two empty score boxes, and a colon
            // between them at 340 units, lowered a quarter line. Pos moves only between rows, so
            // after the loop it still points at the top of the last set row. With zero sets, no
            // rows are drawn.
            for (int Zaehler = 1; Zaehler <= Saetze; Zaehler++)
            {
                R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(160 * SizeFactor) + 1, SchreibLine));
                RR = R; RR.Inflate(-1, -1);
                g.FillRectangle(B, R);
                g.DrawRectangle(Pens.Black, R);
                g.DrawString("Satz " + Zaehler.ToString(), FontText, System.Drawing.Brushes.Black, RR, SFMiddle);

                R = new Rectangle(new Point(LeftBorder + (int)(180 * SizeFactor), Pos), new Size((int)(150 * SizeFactor), SchreibLine));
                g.DrawRectangle(Pens.Black, R);
                R = new Rectangle(new Point(LeftBorder + (int)(360 * SizeFactor), Pos), new Size((int)(150 * SizeFactor), SchreibLine));
                g.DrawRectangle(Pens.Black, R);
                R = new Rectangle(new Point(LeftBorder + (int)(340 * SizeFactor), Pos + LineHeight / 4), new Size((int)(15 * SizeFactor), SchreibLine));
                g.DrawString(":", FontText, System.Drawing.Brushes.Black, R);

                if (Zaehler < Saetze)
                    Pos = Pos + SchreibLine;
            }
            // Moving one and a half write-in rows from the top of the last set row clears that row
            // and adds a half-row gap.
            Pos = Pos + (int)(SchreibLine * 1.5);
            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(160 * SizeFactor) + 1, SchreibLine));
            RR = R; RR.Inflate(-1, -1);
            g.FillRectangle(B, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Spielergebnis", FontText, System.Drawing.Brushes.Black, RR, SFMiddle);

            // The result row uses the same two boxes and colon as a set row. Here the colon is
            // lowered by a quarter of SchreibLine instead of LineHeight.
            R = new Rectangle(new Point(LeftBorder + (int)(180 * SizeFactor), Pos), new Size((int)(150 * SizeFactor), SchreibLine));
            g.DrawRectangle(Pens.Black, R);
            R = new Rectangle(new Point(LeftBorder + (int)(360 * SizeFactor), Pos), new Size((int)(150 * SizeFactor), SchreibLine));
            g.DrawRectangle(Pens.Black, R);
            R = new Rectangle(new Point(LeftBorder + (int)(340 * SizeFactor), Pos + SchreibLine / 4), new Size((int)(15 * SizeFactor), SchreibLine));
            g.DrawString(":", FontText, System.Drawing.Brushes.Black, R);

            Pos = Pos + (int)(SchreibLine * 1.5);
            R = new Rectangle(new Point(LeftBorder, Pos), new Size((int)(160 * SizeFactor) + 1, SchreibLine));
            RR = R; RR.Inflate(-1, -1);
            g.FillRectangle(B, R);
            g.DrawRectangle(Pens.Black, R);
            g.DrawString("Sieger", FontText, System.Drawing.Brushes.Black, RR, SFMiddle);

            // The winner box spans 330 units from 180, covering both score columns up to 510.
            R = new Rectangle(new Point(LeftBorder + (int)(180 * SizeFactor), Pos), new Size((int)(330 * SizeFactor), SchreibLine));
            g.DrawRectangle(Pens.Black, R);

            Pos = Pos + (int)(LineHeight * 1.5);

            // The logo folder is built from the user's Personal folder plus the configured
            // program-data subfolder and Templates.
            string TemplatePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + ConfigData.ProgramDataFolder + "\\Templates";
            string LogoPath = "";
            // The formats are checked in the order gif, png, jpg, bmp, and each match overwrites
            // the path. If several exist, the last one found wins, with bmp first in priority.
            if (System.IO.File.Exists(TemplatePath + "\\Logo.gif"))
                LogoPath = TemplatePath + "\\Logo.gif";
            if (System.IO.File.Exists(TemplatePath + "\\Logo.png"))
                LogoPath = TemplatePath + "\\Logo.png";
            if (System.IO.File.Exists(TemplatePath + "\\Logo.jpg"))
                LogoPath = TemplatePath + "\\Logo.jpg";
            if (System.IO.File.Exists(TemplatePath + "\\Logo.bmp"))
                LogoPath = TemplatePath + "\\Logo.bmp";
            if (LogoPath != "")
            {
                Image I = Image.FromFile(LogoPath);
                // The logo is fitted into a 110 by 110 unit box while keeping its aspect ratio.
                // For example, a 200×100 image gives a ratio of 2 and draws at 110×55, while
                // 100×200 gives 0.5 and draws at 55×110.
                float Quo = (float)I.Width / I.Height;
                float ImgWidth = 110 * SizeFactor;
                float ImgHeight = 110 * SizeFactor;
                if (Quo > 1.0)
                    ImgHeight = ImgHeight / Quo;
                else if (Quo < 1.0)
                    ImgWidth = ImgWidth * Quo;
                // The position is fixed at 460 and 100 scaled units. It does not depend on
                // LeftBorder or Pos.
                g.DrawImage(I, (int)(460 * SizeFactor), (int)(100 * SizeFactor), (int)ImgWidth, (int)ImgHeight);
                // Disposing the image releases the file handle that Image.FromFile keeps open.
                I.Dispose();
            }
            // Only the fonts and string formats created in this method are disposed. FontText and
            // the stock brushes and pens are left alone.
            FontSmall.Dispose(); FontTextB.Dispose(); FontTextSmallB.Dispose(); SFMiddle.Dispose(); SFCenter.Dispose(); SFBottom.Dispose();
        }
    }
}
