/*
 * Handles two jobs for the match-edit form: entering set results of a team match in per-set combo
 * boxes, and sending the current match to the Janova scoreboard, or finishing or resetting it
 * there. The radio buttons and their picture icons switch the combos between free typing and
 * list-only picking. TeamOneSatzChange checks each single game's sets against its "won:lost"
 * field, toggles that game's warning picture and then calls TeamSatzChange. SendToJanova and
 * Janova_FinishMatch work the same way: for class type "3" they look up every single game that
 * references this team game and call the Janova instance once per row, counting successes;
 * otherwise they act on SpielID alone. Each failure is logged through AddMessage, shown in a box
 * only when ShowMessageBox is set, and LastErrorMessage is then cleared.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TTTurnier.Global.ConfigFiles;
using TTTurnier.Global.Data;
using TTTurnier.Global.Janova;

namespace TTTurnier.Funktion.Spielplan
{
    public partial class SpielEdit : Form
    {
        #region TeamSatzChanges

        private void Radio_TeamInput_Hand_CheckedChanged(object sender, EventArgs e)
        {
            // Value 2 means keyboard entry: Change_TeamSatzModus turns every set combo into a
            // DropDown, which accepts typed text. The choice is also written to the saved
            // settings.
            TeamSatzPerKey = 2;
            CopyMainForm.SaveSettings.ErgebSave.Ergebnis_TeamEingabeKey = true;

            Change_TeamSatzModus();
        }

        private void Radio_TeamInput_Maus_CheckedChanged(object sender, EventArgs e)
        {
            // Value 1 means mouse entry: the combos become DropDownList, so a set can only be
            // picked from the list.
            TeamSatzPerKey = 1;
            CopyMainForm.SaveSettings.ErgebSave.Ergebnis_TeamEingabeKey = false;

            Change_TeamSatzModus();
        }

        /// <summary>
        /// Applies the current TeamSatzPerKey to every set combo. It loops over games
        /// 1..dmt_iSpiele from TeamMatrixDR and sets 1..Saetze, because the arrays are indexed from
        /// 1.
        /// </summary>
        private void Change_TeamSatzModus()
        {
            // combo leicht bedienbar machen.
            for (int SpielZähler = 1; SpielZähler <= int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString());
                SpielZähler++)
            {
                // A game without pickers (scheme entry without '#') is skipped.
                if (Team_SatzGes[SpielZähler] == null) continue;
                for (int SatzZähler = 1; SatzZähler <= int.Parse(Saetze); SatzZähler++)
                {
                    if (TeamSatzPerKey == 2)
                    {
                        Team_Satz[SpielZähler, SatzZähler].DropDownStyle = ComboBoxStyle.DropDown;
                    }
                    else
                    {
                        Team_Satz[SpielZähler, SatzZähler].DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                }
            }
        }

        /// <summary>
        /// The picture boxes act as clickable icons. Setting Checked raises the radio button's
        /// CheckedChanged handler, which switches the mode.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            Radio_TeamInput_Maus.Checked = true;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Radio_TeamInput_Hand.Checked = true;
        }

        private void TeamOneSatzChange(object sender, EventArgs e)
        {
            // Events raised while the form is still being set up are ignored until initdone is
            // true.
            if (initdone == false)
            {
                return;
            }

            for (int SpielZähler = 1; SpielZähler <= int.Parse(TeamMatrixDR["dmt_iSpiele"].ToString());
                SpielZähler++)
            {
                // Team_SatzGes holds the overall result of a single match as "won:lost". Any other
                // shape hides the warning marker and skips the check for that match. A game
                // without pickers (scheme entry without '#') is skipped.
                if (Team_SatzGes[SpielZähler] == null) continue;
                string[] SplitStr = Team_SatzGes[SpielZähler].Text.Split(':');
                if (SplitStr.Length != 2)
                {
                    Team_SatzPic[SpielZähler].Visible = false;
                    continue;
                }

                bool satzGefunden = false;
                bool FehlerFound = false;
                // If either side is not a number, for example "3:x", int.Parse throws here.
                int MaxGew = int.Parse(SplitStr[0].Trim());
                int MaxVerl = int.Parse(SplitStr[1].Trim());
                // MatchGw and MatchVl count the sets entered as won and lost. A set is entered as
                // a signed number, and a minus sign marks a lost set.
                int MatchGw = 0;
                int MatchVl = 0;
                for (int SatzZähler = 1; SatzZähler <= int.Parse(Saetze); SatzZähler++)
                {
                    // Once the counts reach the overall result, the remaining empty sets are
                    // expected and skipped. Example: with "3:1", after four filled sets the empty
                    // fifth set is fine.
                    if (MaxGew == MatchGw && MaxVerl == MatchVl && Team_Satz[SpielZähler, SatzZähler].Text == "")
                    {
                        continue;
                    }

                    // Empty sets before the first filled one only hide the marker and do not count
                    // as an error.
                    if (satzGefunden == false && Team_Satz[SpielZähler, SatzZähler].Text == "")
                    {
                        Team_SatzPic[SpielZähler].Visible = false;
                        continue;
                    }

                    // An empty set after a filled one, while the overall result is not yet
                    // reached, is a gap. Example: with "3:1", sets 1 and 2 filled and set 3 empty
                    // sets FehlerFound.
                    if (satzGefunden == true && Team_Satz[SpielZähler, SatzZähler].Text == "")
                    {
                        FehlerFound = true;
                        continue;
                    }

                    satzGefunden = true;
                    int result = 0;
                    // Text that does not parse as an integer marks the game as faulty.
                    if (!int.TryParse(Team_Satz[SpielZähler, SatzZähler].Text, out result))
                    {
                        FehlerFound = true;
                        continue;
                    }

                    // "-9" counts as a lost set; "9", and also "0", count as won.
                    if (Team_Satz[SpielZähler, SatzZähler].Text.Contains("-"))
                    {
                        MatchVl++;
                        continue;
                    }

                    MatchGw++;
                }

                if (FehlerFound == true)
                {
                    Team_SatzPic[SpielZähler].Visible = true;
                    continue;
                }

                // The warning shows only if at least one set was counted and the totals differ.
                // Example: "3:1" with sets 11, -9, 11 gives 2:1, so the marker shows. With no sets
                // entered at all, the marker is hidden.
                if ((MatchGw > 0 || MatchVl > 0) && (MaxGew != MatchGw || MaxVerl != MatchVl))
                {
                    Team_SatzPic[SpielZähler].Visible = true;
                    continue;
                }

                Team_SatzPic[SpielZähler].Visible = false;
            }

            // Runs only after every game's marker has been updated, and passes on the same sender.
            TeamSatzChange(sender, e);
        }


        private void TeamOneSatzInputCheck(object sender, EventArgs e)
        {
            // Any text that is not an integer, including empty text, is cleared and the whole
            // validation is run again.
            string wert = ((ComboBox)sender).Text;
            int Num = 0;
            if (!int.TryParse(wert, out Num))
            {
                ((ComboBox)sender).Text = "";
                TeamOneSatzChange(sender, e);
            }
        }

        #endregion

        #region Janova

        private void button_Janova_Click(object sender, EventArgs e)
        {
            // Refuses to send only when the match is not a team match (type "3"), no table is
            // chosen (index 0), and Janova has both a token and a tournament UUID. Without a token
            // or UUID, sending goes ahead without a table.
            if (KlassenDR["tkl_refKlassentyp"].ToString() != "3" && Combo_Tisch.SelectedIndex == 0 &&
                CopyMainForm.Janova_Instance.Token != "" &&
                CopyMainForm.Janova_Instance.TurnierUUID != "")
            {
                MessageBox.Show(
                    "Für die Übermittlung an ein Janova Scoreboard muss ein Tisch zugeordnet werden. " +
                    "Wenn sie keinen Tisch zuordnen, kann die Übermittlung nicht vorgenommen werden.",
                    "Janova Scoreboard", MessageBoxButtons.OK);
                return;
            }

            string JanovaOptMessage = "";
            // ToJanova 1 or 2 appends a note that the match is also sent automatically when it is
            // opened or started. Other values add no note.
            if (CopyMainForm.Janova_Instance.ToJanova == 1)
            {
                JanovaOptMessage = "\r\nDas Spiel wird ebenfalls automatisch übermittelt, wenn sie es aufrufen.";
            }
            else if (CopyMainForm.Janova_Instance.ToJanova == 2)
            {
                JanovaOptMessage = "\r\nDas Spiel wird ebenfalls automatisch übermittelt, wenn sie es starten.";
            }

            SendToJanova(true, JanovaOptMessage);
        }

        private void SendToJanova(bool ShowMessageBox, string AddMessage)
        {
            // Type "3" is a team match: each of its single games is sent separately.
            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                int Num = 0;
                long TeamSpielID;
                // If SpielID does not parse, TeamSpielID stays 0 and that value is used in the
                // query.
                long.TryParse(SpielID, out TeamSpielID);
                // The ordering by tsp_ID makes the single games go out in ascending ID order.
                string strSQL = "SELECT tsp_ID FROM tbl_Spiele WHERE (tsp_refTeamSpiel = " + TeamSpielID + ") order by tsp_ID";
                foreach (DataRow dr1 in db.getDataTable(strSQL).Rows)
                {
                    // A failed game does not stop the loop. It is logged, and the remaining games
                    // are still sent.
                    if (!CopyMainForm.Janova_Instance.SetMatch(dr1["tsp_ID"].ToString()))
                    {
                        CopyMainForm.Janova_Instance.AddMessage(CopyMainForm.Janova_Instance.LastErrorMessage, true,
                            !ShowMessageBox);
                        if (ShowMessageBox)
                        {
                            MessageBox.Show("Es trat ein Fehler auf:\r\n" + CopyMainForm.Janova_Instance.LastErrorMessage,
                                "Janova Spielübermittlung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        // Cleared so that the next failure does not report this error text again.
                        CopyMainForm.Janova_Instance.LastErrorMessage = "";
                    }
                    else
                    {
                        Num += 1;
                    }
                }

                // The summary is given only if at least one game succeeded. If all fail, only the
                // error entries remain.
                if (Num > 0)
                {
                    if (ShowMessageBox)
                    {
                        MessageBox.Show(Num.ToString() + " Spiele wurden an Janova übermittelt.");
                    }

                    CopyMainForm.Janova_Instance.AddMessage(Num.ToString() + " Spiele wurden an Janova übermittelt.",
                        false,
                        !ShowMessageBox);
                }
            }
            else
            {
                if (!CopyMainForm.Janova_Instance.SetMatch(SpielID))
                {
                    CopyMainForm.Janova_Instance.AddMessage(CopyMainForm.Janova_Instance.LastErrorMessage, true,
                        !ShowMessageBox);
                    if (ShowMessageBox)
                    {
                        MessageBox.Show("Es trat ein Fehler auf:\r\n" + CopyMainForm.Janova_Instance.LastErrorMessage,
                            "Janova Spielübermittlung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    CopyMainForm.Janova_Instance.LastErrorMessage = "";
                    // Returns early so that a failed send is not also logged as a success.
                    return;
                }
                else if (ShowMessageBox)
                {
                    MessageBox.Show("Das Spiel wurde an Janova übermittelt." + AddMessage);
                }

                // The success entry is logged even when a message box was shown; the third
                // argument of AddMessage differs with ShowMessageBox.
                CopyMainForm.Janova_Instance.AddMessage("Das Spiel (" + label_Spiel.Text + ") wurde an Janova übermittelt.", false,
                    !ShowMessageBox);
            }
        }

        /// <summary>
        /// Has the same structure as SendToJanova but calls FinishMatch. Cancel is passed through
        /// to Janova and only picks between "reset" and "finished" in the messages.
        /// </summary>
        private void Janova_FinishMatch(bool ShowMessageBox, string AddMessage, bool Cancel)
        {
            if (KlassenDR["tkl_refKlassentyp"].ToString() == "3")
            {
                int Num = 0;
                long TeamSpielID;
                long.TryParse(SpielID, out TeamSpielID);
                // The same lookup of the single games as in SendToJanova; an unparsable SpielID
                // again yields 0.
                string strSQL = "SELECT tsp_ID FROM tbl_Spiele WHERE (tsp_refTeamSpiel = " + TeamSpielID + ") order by tsp_ID";
                foreach (DataRow dr1 in db.getDataTable(strSQL).Rows)
                {
                    // Each single game is finished or reset on its own; one failure does not stop
                    // the others.
                    if (!CopyMainForm.Janova_Instance.FinishMatch(dr1["tsp_ID"].ToString(), Cancel))
                    {
                        CopyMainForm.Janova_Instance.AddMessage(CopyMainForm.Janova_Instance.LastErrorMessage, true,
                            !ShowMessageBox);
                        if (ShowMessageBox)
                        {
                            MessageBox.Show("Es trat ein Fehler auf:\r\n" + CopyMainForm.Janova_Instance.LastErrorMessage,
                                "Janova Spiel beenden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        CopyMainForm.Janova_Instance.LastErrorMessage = "";
                    }
                    else
                    {
                        Num += 1;
                    }
                }

                // Success text appears only when at least one game was finished or reset; its
                // wording depends on Cancel.
                if (Num > 0)
                {
                    if (Cancel)
                    {
                        if (ShowMessageBox)
                        {
                            MessageBox.Show(Num.ToString() + " Spiele wurden bei Janova zurückgesetzt.");
                        }

                        CopyMainForm.Janova_Instance.AddMessage(
                            Num.ToString() + " Spiele wurden bei Janova zurückgesetzt.", false,
                            !ShowMessageBox);
                    }
                    else
                    {
                        if (ShowMessageBox)
                        {
                            MessageBox.Show(Num.ToString() + " Spiele bei Janova beendet.");
                        }

                        CopyMainForm.Janova_Instance.AddMessage(
                            Num.ToString() + " Spiele wurden bei Janova beendet.", false, !ShowMessageBox);
                    }
                }
            }
            else
            {
                // A single match uses SpielID directly. Unlike SendToJanova, the success and
                // failure branches both fall through to the end of the method.
                if (!CopyMainForm.Janova_Instance.FinishMatch(SpielID, Cancel))
                {
                    CopyMainForm.Janova_Instance.AddMessage(CopyMainForm.Janova_Instance.LastErrorMessage, true,
                        !ShowMessageBox);
                    if (ShowMessageBox)
                    {
                        MessageBox.Show("Es trat ein Fehler auf:\r\n" + CopyMainForm.Janova_Instance.LastErrorMessage,
                            "Janova Spiel beenden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    CopyMainForm.Janova_Instance.LastErrorMessage = "";
                }
                else
                {
                    if (ShowMessageBox)
                    {
                        MessageBox.Show("Das Spiel wurde bei Janova " + (Cancel ? "zurückgesetzt" : "beendet") + ". " + AddMessage);
                    }

                    CopyMainForm.Janova_Instance.AddMessage("Das Spiel (" + label_Spiel.Text + ") wurde bei Janova " + (Cancel ? "zurückgesetzt" : "beendet") + ".",
                        false,
                        !ShowMessageBox);
                }
            }
        }

        private void button_JanovaTeam_Click(object sender, EventArgs e)
        {
            // Unlike button_Janova_Click, there is no class-type condition and no note about
            // automatic sending. Without a table, it is blocked whenever a token and UUID are set.
            if (Combo_Tisch.SelectedIndex == 0 && CopyMainForm.Janova_Instance.Token != "" &&
                CopyMainForm.Janova_Instance.TurnierUUID != "")
            {
                MessageBox.Show("Für die Übermittlung an ein Janova Scoreboard muss ein Tisch zugeordnet werden.",
                    "Janova Scoreboard", MessageBoxButtons.OK);
                return;
            }

            SendToJanova(true, "");
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer call with
            // disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
