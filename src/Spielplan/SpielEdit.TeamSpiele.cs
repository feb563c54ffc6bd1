/*
 * Builds the lineup and per-game score pickers of a team match inside the edit form, from a team
 * matrix row that fixes the number of singles, doubles and games. TeamSetup runs first: it loads
 * the matrix and both teams, fills the result list, and creates one picker per lineup slot,
 * preselecting stored players. It then calls TeamSpiele, which reads the slot pickers to label
 * each game and builds total and per-set score pickers from the stored single games. Both methods
 * share TeamMatrixDR and the Team_* control arrays, and TeamSatzChange later recomputes the match
 * sums from those pickers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TTTurnier.Global.Combo;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Spielplan
{
    public partial class SpielEdit : Form
    {
        /// <summary>
        /// Turns a value into a SQL number literal: 42 or "42" gives "42", while null, "" or any
        /// non-integer text gives "NULL". Comparing a column with "= NULL" matches no row in SQL.
        /// </summary>
        private static string IdLiteral(object value)
        {
            long id;
            return long.TryParse(Convert.ToString(value), out id) ? id.ToString() : "NULL";
        }

        private void TeamSetup()
        {
            // Finds the matrix assigned to this class by joining the class's matrix reference to
            // the matrix table.
            TeamMatrixDR = db.getDataRow("SELECT def_Matrix_Team.* FROM def_Matrix_Team INNER JOIN tbl_Klassen ON def_Matrix_Team.dmt_refMatrix = tbl_Klassen.tkl_refTeamMatrix WHERE (tbl_Klassen.tkl_ID = " + IdLiteral(KlassenID) + ")");
            if (TeamMatrixDR == null)
            {
                // Fallback: the unfiltered matrix query, used when the class points to no existing
                // matrix.
                TeamMatrixDR = db.getDataRow("SELECT def_Matrix_Team.* FROM def_Matrix_Team");

                if (TeamMatrixDR == null)
                {
                    MessageBox.Show("Es wurde keine Matrix für die Team-Spiele gefunden.\nEs scheint sie müssen die Datenbank neu installieren.");
                    // On this path TeamMatrixDR stays null and no Team_* array is allocated, and
                    // TeamSpiele is not called.
                    return;
                }
                else MessageBox.Show("Die eingestellte Teammatrix wurde nicht gefunden. Daher wurde die Standard-Matrix geladen. Bitte überprüfen sie die Eistellungen zur Klasse.");
            }

            // One slot per singles and per doubles plus one. Example: 4 singles and 2 doubles give
            // 7, so the slot arrays get length 8 and are used at indexes 1..6, with index 0 left
            // empty.
            int MaxSpiele = int.Parse(TeamMatrixDR["dmt_iEinzel"].ToString()) + int.Parse(TeamMatrixDR["dmt_iDoppel"].ToString()) + 1;
            Team_AufA = new ComboBox[MaxSpiele + 1];
            Team_AufB = new ComboBox[MaxSpiele + 1];
            Team_SplA = new ComboBox[MaxSpiele + 1];
            Team_SplB = new ComboBox[MaxSpiele + 1];
            // Indexed by game number 1..dmt_iSpiele and by set number, so set columns 1..7 are
            // usable.
            Team_Satz = new ComboBox[int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString()) + 1, 8];
            Team_SatzGes = new ComboBox[int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString()) + 1];
            Team_SatzPic = new PictureBox[int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString()) + 1];
            Team_DopA = new ComboBox[MaxSpiele + 1];
            Team_DopB = new ComboBox[MaxSpiele + 1];

            // A value of 1 means the matrix has neither singles nor doubles, so no slot pickers
            // are built. TeamSpiele still runs to lay out the games.
            if (MaxSpiele == 1)
            {
                label_TeamError.Visible = true;
                label_TeamError.Text = "Sie haben keine Einzel und Doppel in der Matrix festgelegt.";
                panel6.Enabled = false;
                TeamSpiele();
                return;
            }

            // The match result list starts locked; TeamSpiele enables it only when a manual result
            // applies. Entry 0 is the blank "no result" choice.
            comboBox_Ergebnis.Enabled = false;

            int AnzahlSpiele = int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString());
            comboBox_Ergebnis.Items.Clear();
            comboBox_Ergebnis.Items.Add("");
            comboBox_Ergebnis.SelectedIndex = 0;

            // When every game is played out, each split of the N games is listed. Example with N =
            // 9: "9 : 0", "8 : 1" … "0 : 9".
            if (TeamMatrixDR["dmt_bDurchspielen"].ToString() == "True")
            {
                for (int i = 0; i <= AnzahlSpiele; i++) comboBox_Ergebnis.Items.Add((AnzahlSpiele - i).ToString() + " : " + i.ToString());
            }
            else
            {
                // Otherwise the winner needs half + 1 games (integer division). Example with N =
                // 9: half 4 and win 5 give "5 : 0" … "5 : 4", then "4 : 4", then "4 : 5" … "0 :
                // 5".
                for (int i = 0; i < Math.Abs(AnzahlSpiele / 2) + 1; i++) comboBox_Ergebnis.Items.Add((Math.Abs(AnzahlSpiele / 2) + 1).ToString() + " : " + i.ToString());
                comboBox_Ergebnis.Items.Add((Math.Abs(AnzahlSpiele / 2)).ToString() + " : " + (Math.Abs(AnzahlSpiele / 2)).ToString());
                for (int i = Math.Abs(AnzahlSpiele / 2); i >= 0; i--) comboBox_Ergebnis.Items.Add(i.ToString() + " : " + (Math.Abs(AnzahlSpiele / 2) + 1).ToString());
            }

            // Team rows come from the first row of SpielDT. A missing reference becomes NULL and
            // finds no team.
            DataRow TeamADR = db.getDataRow("Select * from tbl_Teams where tte_ID=" + IdLiteral(SpielDT.Rows[0]["tst_refTeamA"]));
            DataRow TeamBDR = db.getDataRow("Select * from tbl_Teams where tte_ID=" + IdLiteral(SpielDT.Rows[0]["tst_refTeamB"]));

            // Without both teams, no slot pickers are created and the arrays stay full of nulls.
            // TeamSpiele then shows its placeholder texts for every game.
            if ((TeamADR == null) || (TeamBDR == null))
            {
                panel6.Enabled = false;
                TeamSpiele();
                return;
            }

            string In_SpielerA = "";
            string In_SpielerB = "";
            // Builds a filter such as "ts_ID=5 or ts_ID=7 or " from the ten player slots of each
            // team, skipping empty slots.
            for (int i = 1; i <= 10; i++)
            {
                if (TeamADR["tte_iSpieler" + i.ToString()].ToString() != "") In_SpielerA += "ts_ID=" + IdLiteral(TeamADR["tte_iSpieler" + i.ToString()]) + " or ";
                if (TeamBDR["tte_iSpieler" + i.ToString()].ToString() != "") In_SpielerB += "ts_ID=" + IdLiteral(TeamBDR["tte_iSpieler" + i.ToString()]) + " or ";
            }

            if ((In_SpielerA == "") || (In_SpielerB == ""))
            {
                label_TeamError.Visible = true;
                label_TeamError.Text = "Nicht beide Teams haben Spieler eingetragen.";
                panel6.Enabled = false;
                TeamSpiele();
                return;
            }

            // Removing three characters drops the final "or " and leaves a trailing space, which
            // SQL ignores.
            DataTable SpielerA_DT = db.getDataTable("Select ts_sVorname+' '+ts_sNachname AS SpName, ts_ID from tbl_Spieler where " + In_SpielerA.Substring(0, In_SpielerA.Length - 3));
            DataTable SpielerB_DT = db.getDataTable("Select ts_sVorname+' '+ts_sNachname AS SpName, ts_ID from tbl_Spieler where " + In_SpielerB.Substring(0, In_SpielerB.Length - 3));
            if ((SpielerA_DT.Rows.Count == 0) || (SpielerB_DT.Rows.Count == 0))
            {
                label_TeamError.Visible = true;
                label_TeamError.Text = "Es konnten keine Spieler ermittelt werden.";
                panel6.Enabled = false;
                TeamSpiele();
                return;
            }

            // Stored lineup rows are matched to slots by position only: row k-1 serves slot k, in
            // the order the query returns the rows.
            DataTable SpieleAuf_DT = db.getDataTable("Select * from tbl_Spiele_TeamAuf where tsta_refTeamSpiel = " + IdLiteral(SpielID));

            // k numbers the slots across both loops: singles get 1..Einzel and doubles continue
            // from Einzel + 1. TeamSpiele relies on this numbering.
            int k = 0;
            for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iEinzel"].ToString()); i++)
            {
                k++;
                Label EinzelText = new Label();
                EinzelText.Parent = panel_TeamAuf;
                EinzelText.TextAlign = ContentAlignment.MiddleCenter;
                EinzelText.Width = 70;
                EinzelText.Height = 20;
                EinzelText.Left = 225;
                // One 22-pixel row per single: k = 1 is placed at 7 and k = 2 at 29. Team A's
                // column is at x = 10, the label at 225 and team B's column at 310.
                EinzelText.Top = (k * 22) - 15;
                EinzelText.Text = "Einzel " + i.ToString();

                Team_AufA[k] = new ComboBox();
                Team_AufA[k].DropDownStyle = ComboBoxStyle.DropDownList;
                Team_AufA[k].Parent = panel_TeamAuf;
                Team_AufA[k].Left = 10;
                Team_AufA[k].Top = (k * 22) - 15;
                Team_AufA[k].Width = 200;
                Team_AufA[k].BackColor = System.Drawing.Color.White;
                Team_AufA[k].SelectedIndexChanged += new System.EventHandler(TeamAufChange);
                // Entry 0 is the "not set" placeholder, so a slot with no stored row, or with a
                // stored player no longer on the team, stays on it.
                string SpielerID = "0";
                Team_AufA[k].Items.Add(new ComboboxItem("[Nicht festgelegt]", 0));
                Team_AufA[k].SelectedIndex = 0;
                if (SpieleAuf_DT.Rows.Count >= k)
                {
                    SpielerID = SpieleAuf_DT.Rows[k - 1]["tsta_refSpielerA1"].ToString();
                }

                // The team's players are offered in slot order 1..10. Each is looked up in the
                // loaded names and skipped when no row was found for it.
                for (int j = 1; j <= 10; j++)
                {
                    if (TeamADR["tte_iSpieler" + j.ToString()].ToString() != "")
                    {
                        DataRow[] SDR = SpielerA_DT.Select("ts_ID=" + TeamADR["tte_iSpieler" + j.ToString()].ToString());
                        if (SDR.Length != 0)
                        {
                            Team_AufA[k].Items.Add(new ComboboxItem(SDR[0]["SpName"].ToString(), int.Parse(SDR[0]["ts_ID"].ToString())));
                            // Selects the player whose ID equals the stored one. The comparison is
                            // between the two IDs as strings.
                            if (SDR[0]["ts_ID"].ToString() == SpielerID) Team_AufA[k].SelectedIndex = Team_AufA[k].Items.Count - 1;
                        }
                    }
                }

                Team_AufB[k] = new ComboBox();
                Team_AufB[k].DropDownStyle = ComboBoxStyle.DropDownList;
                Team_AufB[k].Parent = panel_TeamAuf;
                Team_AufB[k].Left = 310;
                Team_AufB[k].Top = (k * 22) - 15;
                Team_AufB[k].Width = 200;
                Team_AufB[k].BackColor = System.Drawing.Color.White;
                Team_AufB[k].SelectedIndexChanged += new System.EventHandler(TeamAufChange);
                SpielerID = "0";
                Team_AufB[k].Items.Add(new ComboboxItem("[Nicht festgelegt]", 0));
                Team_AufB[k].SelectedIndex = 0;
                if (SpieleAuf_DT.Rows.Count >= k)
                {
                    SpielerID = SpieleAuf_DT.Rows[k - 1]["tsta_refSpielerB1"].ToString();
                }

                for (int j = 1; j <= 10; j++)
                {
                    if (TeamBDR["tte_iSpieler" + j.ToString()].ToString() != "")
                    {
                        DataRow[] SDR = SpielerB_DT.Select("ts_ID=" + TeamBDR["tte_iSpieler" + j.ToString()].ToString());
                        if (SDR.Length != 0)
                        {
                            Team_AufB[k].Items.Add(new ComboboxItem(SDR[0]["SpName"].ToString(), int.Parse(SDR[0]["ts_ID"].ToString())));
                            if (SDR[0]["ts_ID"].ToString() == SpielerID) Team_AufB[k].SelectedIndex = Team_AufB[k].Items.Count - 1;
                        }
                    }
                }
            }

            // Each double takes two screen rows: the first player above, the partner 22 pixels
            // below.
            for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iDoppel"].ToString()); i++)
            {
                k++;
                Label DoppelText = new Label();
                DoppelText.Parent = panel_TeamAuf;
                DoppelText.TextAlign = ContentAlignment.MiddleCenter;
                DoppelText.Width = 70;
                DoppelText.Height = 20;
                DoppelText.Left = 225;
                // The extra 25 pixels per earlier double leave room for the partner row. Example
                // with 4 singles: double 1 (k = 5) is placed at 100 with its partner at 122, and
                // double 2 (k = 6) at 147 with its partner at 169.
                DoppelText.Top = (k * 22) - 10 + (i * 25) - 25;
                DoppelText.Text = "Doppel " + i.ToString();

                Team_AufA[k] = new ComboBox();
                Team_AufA[k].DropDownStyle = ComboBoxStyle.DropDownList;
                Team_AufA[k].Parent = panel_TeamAuf;
                Team_AufA[k].Left = 10;
                Team_AufA[k].Top = (k * 22) - 10 + (i * 25) - 25;
                Team_AufA[k].Width = 200;
                Team_AufA[k].BackColor = System.Drawing.Color.White;
                Team_AufA[k].SelectedIndexChanged += new System.EventHandler(TeamAufChange);
                string SpielerID = "0";
                Team_AufA[k].Items.Add(new ComboboxItem("[Nicht festgelegt]", 0));
                Team_AufA[k].SelectedIndex = 0;
                if (SpieleAuf_DT.Rows.Count >= k)
                {
                    // For doubles, Team_AufA[k] holds the first player (A1) and Team_DopA[k] holds
                    // the partner (A2). Team_DopA and Team_DopB stay null at singles indexes.
                    SpielerID = SpieleAuf_DT.Rows[k - 1]["tsta_refSpielerA1"].ToString();
                }

                for (int j = 1; j <= 10; j++)
                {
                    if (TeamADR["tte_iSpieler" + j.ToString()].ToString() != "")
                    {
                        DataRow[] SDR = SpielerA_DT.Select("ts_ID=" + TeamADR["tte_iSpieler" + j.ToString()].ToString());
                        if (SDR.Length != 0)
                        {
                            Team_AufA[k].Items.Add(new ComboboxItem(SDR[0]["SpName"].ToString(), int.Parse(SDR[0]["ts_ID"].ToString())));
                            if (SDR[0]["ts_ID"].ToString() == SpielerID) Team_AufA[k].SelectedIndex = Team_AufA[k].Items.Count - 1;
                        }
                    }
                }

                // Offers the same team A player list as the first player's picker, preselected
                // from tsta_refSpielerA2.
                Team_DopA[k] = new ComboBox();
                Team_DopA[k].DropDownStyle = ComboBoxStyle.DropDownList;
                Team_DopA[k].Parent = panel_TeamAuf;
                Team_DopA[k].Left = 10;
                Team_DopA[k].Top = (k * 22) - 10 + (i * 25) - 25 + 22;
                Team_DopA[k].Width = 200;
                Team_DopA[k].BackColor = System.Drawing.Color.White;
                Team_DopA[k].SelectedIndexChanged += new System.EventHandler(TeamAufChange);
                SpielerID = "0";
                Team_DopA[k].Items.Add(new ComboboxItem("[Nicht festgelegt]", 0));
                Team_DopA[k].SelectedIndex = 0;
                if (SpieleAuf_DT.Rows.Count >= k)
                {
                    SpielerID = SpieleAuf_DT.Rows[k - 1]["tsta_refSpielerA2"].ToString();
                }

                for (int j = 1; j <= 10; j++)
                {
                    if (TeamADR["tte_iSpieler" + j.ToString()].ToString() != "")
                    {
                        DataRow[] SDR = SpielerA_DT.Select("ts_ID=" + TeamADR["tte_iSpieler" + j.ToString()].ToString());
                        if (SDR.Length != 0)
                        {
                            Team_DopA[k].Items.Add(new ComboboxItem(SDR[0]["SpName"].ToString(), int.Parse(SDR[0]["ts_ID"].ToString())));
                            if (SDR[0]["ts_ID"].ToString() == SpielerID) Team_DopA[k].SelectedIndex = Team_DopA[k].Items.Count - 1;
                        }
                    }
                }

                // Team B's first doubles player comes from tsta_refSpielerB1, the same column its
                // singles slots use.
                Team_AufB[k] = new ComboBox();
                Team_AufB[k].DropDownStyle = ComboBoxStyle.DropDownList;
                Team_AufB[k].Parent = panel_TeamAuf;
                Team_AufB[k].Left = 310;
                Team_AufB[k].Top = (k * 22) - 10 + (i * 25) - 25;
                Team_AufB[k].Width = 200;
                Team_AufB[k].BackColor = System.Drawing.Color.White;
                Team_AufB[k].SelectedIndexChanged += new System.EventHandler(TeamAufChange);
                SpielerID = "0";
                Team_AufB[k].Items.Add(new ComboboxItem("[Nicht festgelegt]", 0));
                Team_AufB[k].SelectedIndex = 0;
                if (SpieleAuf_DT.Rows.Count >= k)
                {
                    SpielerID = SpieleAuf_DT.Rows[k - 1]["tsta_refSpielerB1"].ToString();
                }

                for (int j = 1; j <= 10; j++)
                {
                    if (TeamBDR["tte_iSpieler" + j.ToString()].ToString() != "")
                    {
                        DataRow[] SDR = SpielerB_DT.Select("ts_ID=" + TeamBDR["tte_iSpieler" + j.ToString()].ToString());
                        if (SDR.Length != 0)
                        {
                            Team_AufB[k].Items.Add(new ComboboxItem(SDR[0]["SpName"].ToString(), int.Parse(SDR[0]["ts_ID"].ToString())));
                            if (SDR[0]["ts_ID"].ToString() == SpielerID) Team_AufB[k].SelectedIndex = Team_AufB[k].Items.Count - 1;
                        }
                    }
                }

                // Team B's partner picker, preselected from tsta_refSpielerB2.
                Team_DopB[k] = new ComboBox();
                Team_DopB[k].DropDownStyle = ComboBoxStyle.DropDownList;
                Team_DopB[k].Parent = panel_TeamAuf;
                Team_DopB[k].Left = 310;
                Team_DopB[k].Top = (k * 22) - 10 + (i * 25) - 25 + 22;
                Team_DopB[k].Width = 200;
                Team_DopB[k].BackColor = System.Drawing.Color.White;
                Team_DopB[k].SelectedIndexChanged += new System.EventHandler(TeamAufChange);
                SpielerID = "0";
                Team_DopB[k].Items.Add(new ComboboxItem("[Nicht festgelegt]", 0));
                Team_DopB[k].SelectedIndex = 0;
                if (SpieleAuf_DT.Rows.Count >= k)
                {
                    SpielerID = SpieleAuf_DT.Rows[k - 1]["tsta_refSpielerB2"].ToString();
                }

                for (int j = 1; j <= 10; j++)
                {
                    if (TeamBDR["tte_iSpieler" + j.ToString()].ToString() != "")
                    {
                        DataRow[] SDR = SpielerB_DT.Select("ts_ID=" + TeamBDR["tte_iSpieler" + j.ToString()].ToString());
                        if (SDR.Length != 0)
                        {
                            Team_DopB[k].Items.Add(new ComboboxItem(SDR[0]["SpName"].ToString(), int.Parse(SDR[0]["ts_ID"].ToString())));
                            if (SDR[0]["ts_ID"].ToString() == SpielerID) Team_DopB[k].SelectedIndex = Team_DopB[k].Items.Count - 1;
                        }
                    }
                }
            }

            // Game rows can be built only now, because their labels read the slot pickers created
            // above.
            TeamSpiele();
        }

        private void TeamSpiele()
        {
            // Clearing removes the game rows of an earlier call, including the set panel, which is
            // also a child of this panel.
            panel_TeamSpiele.Controls.Clear();
            if (TeamMatrixDR == null) return;
            // Saetze is the set format: a positive value such as "5" means best of 5, and a value
            // containing "-" such as "-4" means exactly 4 sets are played.
            if (Saetze == "") Saetze = "1";

            // Sets needed to win a game. Example: "5" gives 5 / 2 + 1 = 3.
            int MaxSatz = Math.Abs(int.Parse(Saetze) / 2) + 1;
            int SpieleA = 0;
            int SpieleB = 0;
            int SaetzeA = 0;
            int SaetzeB = 0;

            // The single games stored for this team match. Their tsp_iSpielnummer links each one
            // to a game row.
            DataTable SpieleDT = db.getDataTable("Select * from tbl_Spiele where tsp_refTeamSpiel=" + IdLiteral(SpielID));
            // Without stored single games, no game rows are built and the match sums below show "0
            // : 0".
            if (SpieleDT.Rows.Count == 0)
            {
                label_NoTeamSpiel.Visible = true;
                button_TeamSpiel.Enabled = false;
                panel_SatzCheck.Visible = false;
                button_TeamBerichtResult.Visible = false;
                button_JanovaTeam.Visible = false;
            }
            else
            {
                button_TeamSpiel.Enabled = true;
                label_NoTeamSpiel.Visible = false;
                panel_SatzCheck.Visible = true;
                button_TeamBerichtResult.Visible = true;
                button_JanovaTeam.Visible = true;

                // A hidden panel holds the per-set pickers: a 20-pixel column for the warning
                // icons plus 50 pixels per set, and 23 pixels per game.
                TeamSatzPan = new Panel();
                TeamSatzPan.Parent = panel_TeamSpiele;
                TeamSatzPan.Left = 570;
                TeamSatzPan.Top = 1;
                TeamSatzPan.Width = (int.Parse(Saetze) * 50) + 20;
                TeamSatzPan.Height = int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString()) * 23;
                TeamSatzPan.Visible = false;

                for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString()); i++)
                {
                    Label SpielText = new Label();
                    SpielText.Parent = panel_TeamSpiele;
                    SpielText.TextAlign = ContentAlignment.MiddleLeft;
                    SpielText.Width = 45;
                    SpielText.Height = 20;
                    SpielText.Left = 1;
                    SpielText.Top = (i * 23) - 20;
                    SpielText.Text = "Spiel " + i.ToString();

                    // A matrix entry has the form "<team A slot>#<team B slot>", such as "E3#E1"
                    // or "D1#D1". Entries without exactly one '#' get only the "Spiel i" label and
                    // no pickers, so Team_SatzGes[i] stays null.
                    string[] Sp = TeamMatrixDR["dmt_sSpiel" + i.ToString()].ToString().Split(new char[] { '#' });
                    if (Sp.Length == 2)
                    {
                        SpielText = new Label();
                        SpielText.Parent = panel_TeamSpiele;
                        SpielText.TextAlign = ContentAlignment.MiddleLeft;
                        SpielText.Width = 200;
                        SpielText.Height = 20;
                        SpielText.Left = 50;
                        SpielText.Top = (i * 23) - 20;
                        if (Sp[0].Contains("E"))
                        {
                            // "E3" means singles slot 3, which is Team_AufA[3].
                            int j = int.Parse(Sp[0].Replace("E", ""));
                            // A null picker means TeamSetup stopped before creating the slots.
                            // Once a picker exists, its placeholder keeps SelectedItem non-null.
                            if ((Team_AufA[j] != null) && (Team_AufA[j].SelectedItem != null)) SpielText.Text = Team_AufA[j].SelectedItem.ToString();
                            else SpielText.Text = "-- Keine Person festgelegt --";
                        }
                        else if (Sp[0].Contains("D"))
                        {
                            // Doubles slots come after the singles. Example: "D1" with 4 singles
                            // refers to index 5, shown as first player / partner.
                            int j = int.Parse(Sp[0].Replace("D", "")) + int.Parse(TeamMatrixDR["dmt_iEinzel"].ToString());
                            if ((Team_AufA[j] != null) && (Team_DopA[j] != null) && (Team_AufA[j].SelectedItem != null) && (Team_DopA[j].SelectedItem != null)) SpielText.Text = Team_AufA[j].SelectedItem.ToString() + " / " + Team_DopA[j].SelectedItem.ToString();
                            else SpielText.Text = "-- Doppel nicht festgelegt --";
                        }
                        else SpielText.Text = "-- Spiel nicht festgelegt --";

                        SpielText = new Label();
                        SpielText.Parent = panel_TeamSpiele;
                        SpielText.TextAlign = ContentAlignment.MiddleLeft;
                        SpielText.Width = 190;
                        SpielText.Height = 20;
                        SpielText.Left = 270;
                        SpielText.Top = (i * 23) - 20;
                        if (Sp[1].Contains("E"))
                        {
                            int j = int.Parse(Sp[1].Replace("E", ""));
                            if ((Team_AufB[j] != null) && (Team_AufB[j].SelectedItem != null)) SpielText.Text = Team_AufB[j].SelectedItem.ToString();
                            else SpielText.Text = "-- Keine Person festgelegt --";
                        }
                        else if (Sp[1].Contains("D"))
                        {
                            int j = int.Parse(Sp[1].Replace("D", "")) + int.Parse(TeamMatrixDR["dmt_iEinzel"].ToString());
                            if ((Team_AufB[j] != null) && (Team_DopB[j] != null) && (Team_AufB[j].SelectedItem != null) && (Team_DopB[j].SelectedItem != null)) SpielText.Text = Team_AufB[j].SelectedItem.ToString() + " / " + Team_DopB[j].SelectedItem.ToString();
                            else SpielText.Text = "-- Doppel nicht festgelegt --";
                        }
                        else SpielText.Text = "-- Spiel nicht festgelegt --";

                        // The stored single game for game i, if there is one. Its values preselect
                        // the pickers below.
                        DataRow[] RowS = SpieleDT.Select("tsp_iSpielnummer=" + i.ToString());

                        Team_SatzGes[i] = new ComboBox();
                        Team_SatzGes[i].DropDownStyle = ComboBoxStyle.DropDownList;
                        Team_SatzGes[i].Parent = panel_TeamSpiele;
                        Team_SatzGes[i].Left = 510;
                        Team_SatzGes[i].Top = (i * 23) - 20;
                        Team_SatzGes[i].Width = 55;
                        Team_SatzGes[i].BackColor = System.Drawing.Color.White;
                        Team_SatzGes[i].Items.Clear();
                        Team_SatzGes[i].Items.Add("");
                        Team_SatzGes[i].SelectedIndex = 0;

                        // For a fixed number of sets G, every split is listed. Example with "-4":
                        // "4 : 0", "3 : 1", "2 : 2", "1 : 3", "0 : 4".
                        if (Saetze.Contains("-"))
                        {
                            int SaetzeG = Math.Abs(int.Parse(Saetze));
                            for (int j = SaetzeG; j >= 0; j--)
                            {
                                Team_SatzGes[i].Items.Add(j.ToString() + " : " + (SaetzeG - j).ToString());
                                if (RowS.Length != 0)
                                {
                                    if (RowS[0]["tsp_iSatzA"].ToString() == j.ToString())
                                    {
                                        if (RowS[0]["tsp_iSatzB"].ToString() == (SaetzeG - j).ToString())
                                        {
                                            Team_SatzGes[i].SelectedIndex = Team_SatzGes[i].Items.Count - 1;
                                            // Team A gets the game only when its set count is
                                            // higher; otherwise team B gets it. The sets are added
                                            // to both totals.
                                            if (j > SaetzeG - j) SpieleA++; else SpieleB++;
                                            SaetzeA += j;
                                            SaetzeB += SaetzeG - j;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For best of n, team A's wins are listed first, then team B's.
                            // Example with "5" and MaxSatz 3: "3 : 0", "3 : 1", "3 : 2", then "2 :
                            // 3", "1 : 3", "0 : 3".
                            for (int j = 0; j < MaxSatz; j++)
                            {
                                Team_SatzGes[i].Items.Add(MaxSatz.ToString() + " : " + j.ToString());
                                if (RowS.Length != 0)
                                {
                                    if ((RowS[0]["tsp_iSatzA"].ToString() == MaxSatz.ToString()) && (RowS[0]["tsp_iSatzB"].ToString() == j.ToString()))
                                    {
                                        Team_SatzGes[i].SelectedIndex = Team_SatzGes[i].Items.Count - 1;
                                        SpieleA++;
                                        SaetzeA += MaxSatz;
                                        SaetzeB += j;
                                    }
                                }
                            }
                            for (int j = MaxSatz - 1; j >= 0; j--)
                            {
                                Team_SatzGes[i].Items.Add(j.ToString() + " : " + MaxSatz.ToString());
                                if (RowS.Length != 0)
                                {
                                    if ((RowS[0]["tsp_iSatzA"].ToString() == j.ToString()) && (RowS[0]["tsp_iSatzB"].ToString() == MaxSatz.ToString()))
                                    {
                                        Team_SatzGes[i].SelectedIndex = Team_SatzGes[i].Items.Count - 1;
                                        SpieleB++;
                                        SaetzeA += j;
                                        SaetzeB += MaxSatz;
                                    }
                                }
                            }
                        }
                        // The handler is attached only after the stored score has been selected,
                        // so that preselection raises no change event.
                        Team_SatzGes[i].SelectedIndexChanged += new System.EventHandler(TeamOneSatzChange);

                        // Warning icon for game i in the set panel's first column. It starts
                        // hidden.
                        Team_SatzPic[i] = new PictureBox();
                        Team_SatzPic[i].Parent = TeamSatzPan;
                        Team_SatzPic[i].Left = 0;
                        Team_SatzPic[i].Top = (i * 23) - 20;
                        Team_SatzPic[i].Width = 20;
                        Team_SatzPic[i].Height = 20;
                        Team_SatzPic[i].Image = Properties.Resources.warning;
                        toolTip1.SetToolTip(Team_SatzPic[i], "Unstimmigkeit zwischen Sätzen und Gesamtergebnis");
                        Team_SatzPic[i].Visible = false;

                        for (int j = 1; j <= int.Parse(Saetze); j++)
                        {
                            Team_Satz[i, j] = new ComboBox();
                            Team_Satz[i, j].DropDownStyle = ComboBoxStyle.DropDownList;
                            Team_Satz[i, j].Parent = TeamSatzPan;
                            // Set j is placed at 21 + (j - 1) × 50: set 1 at 21 and set 2 at 71,
                            // to the right of the icon column.
                            Team_Satz[i, j].Left = (j * 50) - 49 + 20;
                            Team_Satz[i, j].Top = (i * 23) - 22;
                            Team_Satz[i, j].Width = 45;
                            Team_Satz[i, j].BackColor = System.Drawing.Color.White;
                            Team_Satz[i, j].Items.Clear();
                            Team_Satz[i, j].Items.Add("");
                            Team_Satz[i, j].SelectedIndex = 0;
                            Team_Satz[i, j].SelectedIndexChanged += new System.EventHandler(TeamOneSatzChange);
                            Team_Satz[i, j].Leave += new System.EventHandler(TeamOneSatzInputCheck);
                            if (RowS.Length != 0)
                            {
                                // Only games with a stored row get scores: "+0", "-0", "+1", "-1"
                                // … "+19", "-19". A game without a row offers just the blank
                                // entry.
                                for (int k = 0; k < 20; k++)
                                {
                                    Team_Satz[i, j].Items.Add("+" + k.ToString());
                                    // Stored values are shifted by one from the labels so that 0
                                    // is never a score: 3 selects "+2" and -12 selects "-11". A
                                    // stored 0 or empty value leaves the blank entry selected.
                                    if (RowS[0]["tsp_iSatz" + j.ToString()].ToString() == (k + 1).ToString())
                                    {
                                        Team_Satz[i, j].SelectedIndex = Team_Satz[i, j].Items.Count - 1;
                                    }
                                    Team_Satz[i, j].Items.Add("-" + k.ToString());
                                    if (RowS[0]["tsp_iSatz" + j.ToString()].ToString() == (-k - 1).ToString())
                                    {
                                        Team_Satz[i, j].SelectedIndex = Team_Satz[i, j].Items.Count - 1;
                                    }
                                }
                            }
                            Team_Satz[i, j].TextChanged += new System.EventHandler(TeamOneSatzChange);
                        }
                    }
                }
            }

            // Both labels use the "a : b" form of the result list, so the text comparisons below
            // can match them.
            label_TeamSum.Text = SpieleA.ToString() + " : " + SpieleB.ToString();
            label_TeamSumSatz.Text = "(" + SaetzeA.ToString() + ":" + SaetzeB.ToString() + ")";
            TakeTeamErgebnis(false);

            // When the stored match result is empty or zero for both teams, the computed sums are
            // used and manual entry is switched off.
            if ((SpielDT.Rows[0]["tst_iSpieleA"].ToString() == "") || (SpielDT.Rows[0]["tst_iSpieleA"].ToString() == "0"))
            {
                if ((SpielDT.Rows[0]["tst_iSpieleB"].ToString() == "") || (SpielDT.Rows[0]["tst_iSpieleB"].ToString() == "0"))
                {
                    checkBox_ManuTeamErgeb.Checked = false;
                    comboBox_Ergebnis.Enabled = false;
                    return;
                }
            }

            // When the shown result equals the computed game sum, no manual override is needed.
            if (comboBox_Ergebnis.Text == label_TeamSum.Text)
            {
                checkBox_ManuTeamErgeb.Checked = false;
                comboBox_Ergebnis.Enabled = false;
                return;
            }

            // A non-empty result together with any computed game score other than "0 : 0" also
            // keeps the automatic mode.
            if (comboBox_Ergebnis.Text != "") if (label_TeamSum.Text != "0 : 0")
                {
                    checkBox_ManuTeamErgeb.Checked = false;
                    comboBox_Ergebnis.Enabled = false;
                    return;
                }

            // Every other case is treated as a manually entered result: the list is unlocked and
            // the stored score is selected.
            checkBox_ManuTeamErgeb.Checked = true;
            comboBox_Ergebnis.Enabled = true;
            comboBox_Ergebnis.SelectedIndex = 0;
            // Picks the entry whose text equals the stored "A : B". With no match, the blank entry
            // 0 stays selected.
            for (int i = 0; i < comboBox_Ergebnis.Items.Count; i++) if (comboBox_Ergebnis.Items[i].ToString() == SpielDT.Rows[0]["tst_iSpieleA"].ToString() + " : " + SpielDT.Rows[0]["tst_iSpieleB"].ToString()) comboBox_Ergebnis.SelectedIndex = i;
        }

        private void TeamAufChange(object sender, EventArgs e)
        {
            // Any lineup change puts the warning icon on the lineup button.
            button_TeamAuf.Image = Properties.Resources.warning;
        }

        private void TeamSatzChange(object sender, EventArgs e)
        {
            // Returns when the pickers were never built, or when the last game has no total
            // picker.
            if (Team_SatzGes == null) return;
            if (Team_SatzGes[int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString())] == null) return;
            int SpieleA = 0;
            int SpieleB = 0;
            int SaetzeA = 0;
            int SaetzeB = 0;
            for (int i = 1; i <= int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString()); i++)
            {
                // Entries are read back from their "a : b" text. The blank entry splits into one
                // part and is skipped, as is a game without a picker (scheme entry without '#').
                if (Team_SatzGes[i] == null) continue;
                string[] Sp = Team_SatzGes[i].Text.Split(new char[] { ':' });
                if (Sp.Length == 2)
                {
                    // A game counts for team A only when a > b; otherwise it counts for team B.
                    // Both set counts are added to the totals.
                    if (int.Parse(Sp[0].Trim()) > int.Parse(Sp[1].Trim())) SpieleA++;
                    else SpieleB++;

                    SaetzeA += int.Parse(Sp[0].Trim());
                    SaetzeB += int.Parse(Sp[1].Trim());
                }
            }

            label_TeamSum.Text = SpieleA.ToString() + " : " + SpieleB.ToString();
            label_TeamSumSatz.Text = "(" + SaetzeA.ToString() + ":" + SaetzeB.ToString() + ")";
            // A changed score flags the games button with the warning icon and disables the report
            // result button.
            button_TeamSpiel.Image = Properties.Resources.warning;
            button_TeamBerichtResult.Enabled = false;
        }
    }
}
