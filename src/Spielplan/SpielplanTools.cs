/*
 * Resets tournament match results for a class, a phase or a group, and fills byes into the draw.
 * SpieleReset asks the user to confirm. When the main form holds a token and a tournament UUID, it
 * withdraws matches already sent to the external results service. It then clears match rows in
 * tbl_Spiele or tbl_Spiele_Team and standings in tbl_Tabelle, calls EvalFreilose for every phase
 * and tells the frame to reload. EvalFreilose loads each phase's matches, marks empty unplanned
 * slots as byes (-1), moves the remaining side into the matches that refer to the match, and
 * writes back changed rows. Team classes use team references and game counts in place of players
 * and sets.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TTTurnier.Global;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Spielplan
{
    /// <summary>
    /// Stateless helpers: each method creates its own Database object, and the class ID string is
    /// all the two methods pass between them.
    /// </summary>
    public static class SpielplanTools
    {
        /// <summary>
        /// Asks for confirmation, then resets results for the whole class or, for
        /// BereichTypen.Phase, from phase ID onward, or for BereichTypen.Gruppe group ID and the
        /// phases after its own. Byes are re-applied afterwards.
        /// </summary>
        public static void SpieleReset(BereichTypen BT, DataRow KlassenDR,int ID, Frame FrameCopy)
        {
            string KlassenID = KlassenDR["tkl_ID"].ToString();
            long KlassenNr;
            // Normalises the ID so only a number, or "0" when parsing fails, is concatenated into
            // the SQL below; a non-numeric tkl_ID therefore targets class 0.
            KlassenID = long.TryParse(KlassenID, out KlassenNr) ? KlassenNr.ToString() : "0";
            string Msg = "Sind sie sicher, dass die Spiele zurückgesetzt werden sollen?";
            // Each known area replaces the generic text with a warning naming what is lost; any
            // other BT keeps the generic question.
            if (BT == BereichTypen.Klasse)
            {
                Msg = "Sind sie sicher, dass die Spiele zurückgesetzt werden sollen?\n" +
                    "Alle Spielergebnisse der KLASSE gehen verloren!";
            }
            if (BT == BereichTypen.Phase)
            {
                Msg = "Sind sie sicher, dass die Spiele zurückgesetzt werden sollen?\n" +
                    "Alle Spielergebnisse der PHASE gehen verloren!";
            }
            if (BT == BereichTypen.Gruppe)
            {
                Msg = "Sind sie sicher, dass die Spiele zurückgesetzt werden sollen?\n" +
                    "Alle Spielergebnisse der GRUPPE gehen verloren!";
            }
            // Answering No returns without touching the database or the results service.
            if (MessageBox.Show(Msg, "Wirklich zurücksetzen?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Database DB = new Database();
                bool Team = false;
                // The class type is compared as text against the numeric value of
                // KlassenTypen.Team, and this flag then picks tbl_Spiele_Team over tbl_Spiele
                // throughout the method.
                if (KlassenDR["tkl_refKlassentyp"].ToString() == ((int)KlassenTypen.Team).ToString())
                {
                    Team = true;

                }
                if (BT == BereichTypen.Klasse)
                {
                    // A null FrameCopy, or an empty token or tournament UUID, skips the withdrawal
                    // and only resets locally.
                    if (FrameCopy != null && FrameCopy.CopyMainForm.Janova_Instance.Token != "" && FrameCopy.CopyMainForm.Janova_Instance.TurnierUUID != "")
                    {
                        // This has to run before the updates below, because it selects on
                        // tsp_dSendtoJanova, which the non-team reset sets back to null;
                        // FinishMatch(id, true) is called once per sent match.
                        foreach (DataRow SDR in DB.getDataTable("SELECT tsp_ID FROM tbl_Spiele WHERE " +
                        "tsp_dSendtoJanova IS NOT NULL and tsp_refKlasse=" + KlassenID).Rows)
                        {
                            FrameCopy.CopyMainForm.Janova_Instance.FinishMatch(SDR["tsp_ID"].ToString(), true);
                        }

                    }
                    if (Team)
                    {
                        DB.setSQLData("Update tbl_Spiele_Team set " +
                        "tst_iStatus=0, tst_iSpieleA=0, tst_iSpieleB=0, tst_iSaetzeA=0, tst_iSaetzeB=0, tst_iBallDif=0, " +
                        "tst_refTisch=null, tst_dSpielStart=null, tst_dSpielende=null, tst_refTischZusatz=null, " +
                        "tst_sSchiedsrichter=null, tst_iAufrufe_Spieler1=null, tst_iAufrufe_Spieler2=null, " +
                        "tst_iAufrufe_Schiri=null, tst_bKampflos=null, tst_bUbernommen=null where tst_refKlasse=" + KlassenID);
                        // AND binds tighter than OR, so this means (group 0 and round > 1) or
                        // phase > 1: knock-out matches after round 1 and all matches of later
                        // phases lose their teams, while group and first-round matches keep
                        // theirs.
                        DB.setSQLData("Update tbl_Spiele_Team set tst_refTeamA=0, tst_refTeamB=0 where " +
                        "(tst_refGruppe=0 and tst_iRunde>1 or tst_iPhase>1) and tst_refKlasse=" + KlassenID);
                        // Removes every individual match of the class; in team classes these rows
                        // hang under team matches through tsp_refTeamSpiel (see the group reset
                        // below).
                        DB.setSQLData("Delete from tbl_Spiele where tsp_refKlasse=" + KlassenID);
                    }
                    else
                    {
                        DB.setSQLData("Update tbl_Spiele set " +
                        "tsp_iStatus=0, tsp_iSatzA=0, tsp_iSatzB=0, tsp_iSatz1=0, tsp_iSatz2=0, tsp_iSatz3=0, " +
                        "tsp_iSatz4=0, tsp_iSatz5=0, tsp_iSatz6=0, tsp_iSatz7=0, " +
                        "tsp_refTisch=null, tsp_dSpielStart=null, tsp_dSpielende=null, tsp_sSchiedsrichter=null, " +
                        "tsp_iAufrufe_Spieler1=null, tsp_iAufrufe_Spieler2=null, tsp_iAufrufe_Schiri=null, " +
                        "tsp_bKampflos=null, tsp_bUbernommen=null, tsp_dSendtoJanova=null, tsp_dLastJanovaResults=null " +
                        "where tsp_refKlasse=" + KlassenID);
                        // Same precedence as the team case: later knock-out rounds and phases 2
                        // and up lose both players of each side.
                        DB.setSQLData("Update tbl_Spiele set tsp_refSpielerA_1=0, tsp_refSpielerA_2=0, tsp_refSpielerB_1=0, " +
                        "tsp_refSpielerB_2=0 where (tsp_refGruppe=0 and tsp_iRunde>1 or tsp_iPhase>1) and tsp_refKlasse=" + KlassenID);
                    }
                    // Zeroes place, points, games, sets and ball difference in every standings row
                    // of the class, but keeps the entries.
                    DB.setSQLData("Update tbl_Tabelle set tta_iPlatz=NULL, tta_iST=0, tta_iSpielePlus=0, " +
                    "tta_iSpieleMinus=0, tta_iSaetzePlus=0, tta_iSaetzeMinus=0, tta_iBalleDif=0 " +
                    "where tta_refKlassenID=" + KlassenID);
                    // The subquery filters only by phase; the outer tta_refKlassenID condition
                    // keeps this to the current class.
                    DB.setSQLData("Update tbl_Tabelle set tta_refSpieler=0, tta_refSpieler2=0 where " +
                    "tta_refGruppenID IN (SELECT tgr_ID FROM tbl_Gruppen WHERE (tgr_iPhase > 1)) " +
                    "and tta_refKlassenID=" + KlassenID);
                }
                // A group reset also resets the phases after the group's phase, as a phase reset
                // does: ID becomes that phase, and results go from the next phase (Ab) onward.
                SQLParameters SQLP = new SQLParameters();
                // Bound before ID may be overwritten below, so @Gruppe keeps the group ID passed
                // in.
                SQLP.setParameter("@Gruppe", ID);
                // For a phase reset Ab stays equal to ID, so results are reset from that phase
                // itself.
                int Ab = ID;
                if (BT == BereichTypen.Gruppe)
                {
                    // Example: group 7 lying in phase 2 gives ID = 2 and Ab = 3.
                    ID = int.Parse(DB.getDataScalar("SELECT tgr_iPhase FROM tbl_Gruppen WHERE tgr_ID=@Gruppe", SQLP.getParameters()));
                    Ab = ID + 1;
                }
                if (BT == BereichTypen.Phase || BT == BereichTypen.Gruppe)
                { // Phase
                    // ID is the phase number here. The matches of phase Ab and later, and a reset
                    // group's own matches, whose results are reset below, are withdrawn from the
                    // results service.
                    if (FrameCopy != null && FrameCopy.CopyMainForm.Janova_Instance.Token != "" && FrameCopy.CopyMainForm.Janova_Instance.TurnierUUID != "")
                    {
                        // For a phase reset with ID = 2 this selects sent matches of phase 2 and
                        // later; for a group reset it adds the group's own matches with " or
                        // tsp_refGruppe=@Gruppe".
                        foreach (DataRow SDR in DB.getDataTable("SELECT tsp_ID FROM tbl_Spiele WHERE " +
                       "tsp_dSendtoJanova IS NOT NULL and (tsp_iPhase>=" + Ab.ToString() + (BT == BereichTypen.Gruppe ? " or tsp_refGruppe=@Gruppe" : "") + ") and tsp_refKlasse=" + KlassenID, SQLP.getParameters()).Rows)
                        {
                            FrameCopy.CopyMainForm.Janova_Instance.FinishMatch(SDR["tsp_ID"].ToString(), true);
                        }

                    }
                    if (Team)
                    {
                        // Results are reset for phase Ab and every later phase.
                        DB.setSQLData("Update tbl_Spiele_Team set " +
                        "tst_iStatus=0, tst_iSpieleA=0, tst_iSpieleB=0, tst_iSaetzeA=0, tst_iSaetzeB=0, " +
                        "tst_iBallDif=0, tst_refTisch=null, tst_dSpielStart=null, tst_dSpielende=null, tst_refTischZusatz=null, " +
                        "tst_sSchiedsrichter=null, tst_iAufrufe_Spieler1=null, tst_iAufrufe_Spieler2=null, " +
                        "tst_iAufrufe_Schiri=null, tst_bKampflos=null, tst_bUbernommen=null " +
                        "where tst_iPhase>=" + Ab.ToString() + " and tst_refKlasse=" + KlassenID);
                        // Example, phase reset with ID = Ab = 2: knock-out matches of phase 2 with
                        // round > 1 or a negative round lose their teams, as does every match of
                        // phase 3 and later; group and round-1 matches of phase 2 keep theirs. For
                        // a group in phase 1 (ID = 1), knock-out rounds of phase 1 are cleared
                        // too.
                        DB.setSQLData("Update tbl_Spiele_Team set tst_refTeamA=0, tst_refTeamB=0 where " +
                        "(tst_refGruppe=0 and (tst_iRunde>1 or tst_iRunde<0) AND tst_iPhase=" + ID.ToString() + " or tst_iPhase>" + ID.ToString() + ") " +
                        "and tst_refKlasse=" + KlassenID);
                        // Individual matches are deleted only from phase Ab onward, which for a
                        // group reset leaves its own phase untouched here.
                        DB.setSQLData("Delete from tbl_Spiele where tsp_iPhase>=" + Ab.ToString() + " and tsp_refKlasse=" + KlassenID);
                    }
                    else
                    {
                        DB.setSQLData("Update tbl_Spiele set " +
                        "tsp_iStatus=0, tsp_iSatzA=0, tsp_iSatzB=0, tsp_iSatz1=0, tsp_iSatz2=0, tsp_iSatz3=0, " +
                        "tsp_iSatz4=0, tsp_iSatz5=0, tsp_iSatz6=0, tsp_iSatz7=0, " +
                        "tsp_refTisch=null, tsp_dSpielStart=null, tsp_dSpielende=null, tsp_sSchiedsrichter=null, " +
                        "tsp_iAufrufe_Spieler1=null, tsp_iAufrufe_Spieler2=null, tsp_iAufrufe_Schiri=null, " +
                        "tsp_bKampflos=null, tsp_bUbernommen=null, tsp_dSendtoJanova=null, tsp_dLastJanovaResults=null " +
                        "where tsp_iPhase>=" + Ab.ToString() + " and " +
                        "tsp_refKlasse=" + KlassenID);
                        // Same selection as for teams: players are removed from later knock-out
                        // rounds of phase ID and from every phase after ID.
                        DB.setSQLData("Update tbl_Spiele set tsp_refSpielerA_1=0, tsp_refSpielerA_2=0, tsp_refSpielerB_1=0, tsp_refSpielerB_2=0 where " +
                        "(tsp_refGruppe=0 and (tsp_iRunde>1 or tsp_iRunde<0) AND tsp_iPhase=" + ID.ToString() + " or tsp_iPhase>" + ID.ToString() + ") " +
                        "and tsp_refKlasse=" + KlassenID);
                    }
                    // Statistics are reset from phase Ab, but players below only after phase ID,
                    // so a phase reset zeroes its own tables yet keeps their players; for a group
                    // reset both start at the phase after the group's.
                    DB.setSQLData("Update tbl_Tabelle set tta_iPlatz=NULL, tta_iST=0, tta_iSpielePlus=0, " +
                    "tta_iSpieleMinus=0, tta_iSaetzePlus=0, tta_iSaetzeMinus=0, tta_iBalleDif=0 where " +
                    "tta_refGruppenID IN (SELECT tgr_ID FROM tbl_Gruppen WHERE tgr_iPhase >= " + Ab.ToString() + ") and " +
                    "tta_refKlassenID=" + KlassenID);
                    DB.setSQLData("Update tbl_Tabelle set tta_refSpieler=0, tta_refSpieler2=0 where " +
                    "tta_refGruppenID IN (SELECT tgr_ID FROM tbl_Gruppen WHERE tgr_iPhase > " + ID.ToString() + ") and " +
                    "tta_refKlassenID=" + KlassenID);
                }
                if (BT == BereichTypen.Gruppe)
                {
                    // The group's own results and standings are reset, its players stay.
                    if (Team)
                    {
                        // The group's team matches keep their team references; only results,
                        // table, times, umpire and call counts are cleared.
                        DB.setSQLData("Update tbl_Spiele_Team set " +
                        "tst_iStatus=0, tst_iSpieleA=0, tst_iSpieleB=0, tst_iSaetzeA=0, tst_iSaetzeB=0, " +
                        "tst_iBallDif=0, tst_refTisch=null, tst_dSpielStart=null, tst_dSpielende=null, tst_refTischZusatz=null, " +
                        "tst_sSchiedsrichter=null, tst_iAufrufe_Spieler1=null, tst_iAufrufe_Spieler2=null, " +
                        "tst_iAufrufe_Schiri=null, tst_bKampflos=null, tst_bUbernommen=null where tst_refGruppe=@Gruppe", SQLP.getParameters());
                        // Deletes the individual matches of the group's team matches, found
                        // through tsp_refTeamSpiel.
                        DB.setSQLData("Delete from tbl_Spiele where tsp_refTeamSpiel IN (SELECT tst_ID FROM tbl_Spiele_Team WHERE tst_refGruppe=@Gruppe)", SQLP.getParameters());
                    }
                    else
                    {
                        DB.setSQLData("Update tbl_Spiele set " +
                        "tsp_iStatus=0, tsp_iSatzA=0, tsp_iSatzB=0, tsp_iSatz1=0, tsp_iSatz2=0, tsp_iSatz3=0, " +
                        "tsp_iSatz4=0, tsp_iSatz5=0, tsp_iSatz6=0, tsp_iSatz7=0, " +
                        "tsp_refTisch=null, tsp_dSpielStart=null, tsp_dSpielende=null, tsp_sSchiedsrichter=null, " +
                        "tsp_iAufrufe_Spieler1=null, tsp_iAufrufe_Spieler2=null, tsp_iAufrufe_Schiri=null, " +
                        "tsp_bKampflos=null, tsp_bUbernommen=null, tsp_dSendtoJanova=null, tsp_dLastJanovaResults=null " +
                        "where tsp_refGruppe=@Gruppe", SQLP.getParameters());
                    }
                    // Only this group's standings are zeroed here; later phases were handled in
                    // the block above.
                    DB.setSQLData("Update tbl_Tabelle set tta_iPlatz=NULL, tta_iST=0, tta_iSpielePlus=0, " +
                    "tta_iSpieleMinus=0, tta_iSaetzePlus=0, tta_iSaetzeMinus=0, tta_iBalleDif=0 where tta_refGruppenID=@Gruppe", SQLP.getParameters());
                }
                // Clearing references to 0 also removes the -1 bye markers, so byes are worked out
                // again for phases 1 to 5 before the frame reloads.
                EvalFreilose(0, KlassenID);
                if (FrameCopy != null)
                {
                    // Only called when a frame was passed; the final message box is shown either
                    // way.
                    FrameCopy.returnFromAuslosung();
                }
                MessageBox.Show("Die Spiele wurden zurückgesetzt");
            }
        }

        /// <summary>
        /// Marks byes and carries their effects through the draw: Phase 0 handles phases 1 to 5,
        /// any other value only that phase. Returns true in every case.
        /// </summary>
        public static Boolean EvalFreilose(int Phase, string KlassenID)
        {
            Database DB = new Database();

            long KlassenNr;
            KlassenID = long.TryParse(KlassenID, out KlassenNr) ? KlassenNr.ToString() : "0";

            // Example: EvalFreilose(3, id) loops once with i = 3; EvalFreilose(0, id) loops 1..5,
            // so a phase above 5 is handled only when passed directly.
            int FirstPhase = 1;
            int LastPhase = 5;
            if (Phase != 0)
            {
                FirstPhase = Phase;
                LastPhase = Phase;
            }
            bool Team;
            // These defaults address the individual match table; the team branch below swaps in
            // team table, team columns and game counts.
            string UpdateSql="";
            string prefix = "tsp_";
            string tablespiele = "tbl_Spiele";
            string refspielerA = "tsp_refSpielerA_1";
            string refspielerB = "tsp_refSpielerB_1";
            string satz = "iSatz";

            if (DB.getDataScalar("Select tkl_refKlassentyp from tbl_Klassen where tkl_ID=" + KlassenID) == ((int)KlassenTypen.Team).ToString())
            {
                Team = true;
                prefix = "tst_";
                tablespiele += "_Team";
                refspielerA = "tst_refTeamA";
                refspielerB = "tst_refTeamB";
                satz = "iSpiele";
            }
            else
            {
                Team = false;
            }

            for (int i = FirstPhase; i <= LastPhase; i++)
            {
                // Ordering by ID matters: changes are made in memory, so a bye pushed forward
                // reaches a match in this same pass only if that match has a higher ID and comes
                // later in the loop.
                DataTable DTSpiele = DB.getDataTable("Select * from " + tablespiele + " where " + prefix + "refKlasse=" + KlassenID + 
                    " and " + prefix + "iPhase=" + i.ToString() + " order by " + prefix + "ID");
                if (Team)
                {
                    // The team table is given these columns so that the writes to prefix +
                    // "refSpielerA_2"/"refSpielerB_2" below find a column; they are never written
                    // back for teams.
                    DTSpiele.Columns.Add("tst_refSpielerA_2", typeof(int));
                    DTSpiele.Columns.Add("tst_refSpielerB_2", typeof(int));
                }
                foreach (DataRow DRSpiel in DTSpiele.Rows)
                {

                    // A side with no participant (0) and no source match (iPosAPlan 0) can never
                    // be filled, so it becomes a bye (-1).
                    if (DRSpiel[refspielerA].ToString() == "0" && DRSpiel[prefix + "iPosAPlan"].ToString() == "0")
                    {
                        DRSpiel[refspielerA] = -1;
                        DRSpiel[prefix + "refSpielerA_2"] = 0;
                    }
                    if (DRSpiel[refspielerB].ToString() == "0" && DRSpiel[prefix + "iPosBPlan"].ToString() == "0")
                    {
                        DRSpiel[refspielerB] = -1;
                        DRSpiel[prefix + "refSpielerB_2"] = 0;
                    }

                    // Two byes: no score, status 3, and every match that refers to this one by ID
                    // or by its negative ID gets a bye on that side.
                    if (DRSpiel[refspielerA].ToString() == "-1" && DRSpiel[refspielerB].ToString() == "-1")
                    {
                        DRSpiel[prefix + satz + "A"] = System.DBNull.Value;
                        DRSpiel[prefix + satz + "B"] = System.DBNull.Value;
                        DRSpiel[prefix + "iStatus"] = 3;
                        string ID = DRSpiel[prefix + "ID"].ToString();
                        // Select searches only this phase's table, so matches of other phases that
                        // refer to this one are not updated.
                        foreach (DataRow DR in DTSpiele.Select(prefix + "iPosAPlan=" + ID + " or " + prefix + "iPosAPlan=-" + ID))
                        {
                            DR[refspielerA] = -1;
                        }
                        foreach (DataRow DR in DTSpiele.Select(prefix + "iPosBPlan=" + ID + " or " + prefix + "iPosBPlan=-" + ID))
                        {
                            DR[refspielerB] = -1;
                        }
                    }
                    else
                    {
                        // A bye only on side A: rows referring with the positive ID receive side
                        // B's participant, and rows referring with the negative ID receive a bye.
                        if (DRSpiel[refspielerA].ToString() == "-1")
                        {
                            DRSpiel[prefix + satz + "A"] = System.DBNull.Value;
                            DRSpiel[prefix + satz + "B"] = System.DBNull.Value;
                            // Status 3 is set only once B is known; if B is still 0 the match
                            // stays open and that 0 is copied forward.
                            if (DRSpiel[refspielerB].ToString() != "0")
                            {
                                DRSpiel[prefix + "iStatus"] = 3;
                            }
                            string ID = DRSpiel[prefix + "ID"].ToString();
                            foreach (DataRow DR in DTSpiele.Select(prefix + "iPosAPlan=" + ID))
                            {
                                DR[refspielerA] = DRSpiel[refspielerB].ToString();
                                if (!Team)
                                {
                                    DR[prefix + "refSpielerA_2"] = DRSpiel[prefix + "refSpielerB_2"].ToString();
                                }
                            }
                            foreach (DataRow DR in DTSpiele.Select(prefix + "iPosBPlan=" + ID))
                            {
                                DR[refspielerB] = DRSpiel[refspielerB].ToString();
                                if (!Team)
                                {
                                    DR[prefix + "refSpielerB_2"] = DRSpiel[prefix + "refSpielerB_2"].ToString();
                                }
                            }
                            foreach (DataRow DR in DTSpiele.Select(prefix + "iPosAPlan=-" + ID))
                            {
                                DR[refspielerA] = -1;
                            }
                            foreach (DataRow DR in DTSpiele.Select(prefix + "iPosBPlan=-" + ID))
                            {
                                DR[refspielerB] = -1;
                            }
                        }
                        else
                        {
                            // Mirror of the case above with the bye on side B, so side A's
                            // participant and partner move on.
                            if (DRSpiel[refspielerB].ToString() == "-1")
                            {
                                DRSpiel[prefix + satz + "A"] = System.DBNull.Value;
                                DRSpiel[prefix + satz + "B"] = System.DBNull.Value;
                                if (DRSpiel[refspielerA].ToString() != "0")
                                {
                                    DRSpiel[prefix + "iStatus"] = 3;
                                }
                                string ID = DRSpiel[prefix + "ID"].ToString();
                                foreach (DataRow DR in DTSpiele.Select(prefix + "iPosAPlan=" + ID))
                                {
                                    DR[refspielerA] = DRSpiel[refspielerA].ToString();
                                    if (!Team)
                                    {
                                        DR[prefix + "refSpielerA_2"] = DRSpiel[prefix + "refSpielerA_2"].ToString();
                                    }
                                }
                                foreach (DataRow DR in DTSpiele.Select(prefix + "iPosBPlan=" + ID))
                                {
                                    DR[refspielerB] = DRSpiel[refspielerA].ToString();
                                    if (!Team)
                                    {
                                        DR[prefix + "refSpielerB_2"] = DRSpiel[prefix + "refSpielerA_2"].ToString();
                                    }
                                }
                                foreach (DataRow DR in DTSpiele.Select(prefix + "iPosAPlan=-" + ID))
                                {
                                    DR[refspielerA] = -1;
                                }
                                foreach (DataRow DR in DTSpiele.Select(prefix + "iPosBPlan=-" + ID))
                                {
                                    DR[refspielerB] = -1;
                                }
                            }
                        }
                    }
                }
               // Statement for individual matches: both set counts, status, and both players of
               // each side, with parameters named @ plus the column name; the team case replaces
               // it below.
               UpdateSql = "Update " + tablespiele + " set " + prefix + "iSatzA=@"+prefix+"iSatzA, " + prefix + "iSatzB=@" + prefix + "iSatzB, " +
                (Team ?
                 "" : prefix + "iStatus=@" + prefix + "iStatus, ") + refspielerA+"=@" + refspielerA + ", " +
                (Team ?
                 "" : prefix + "refSpielerA_2=@" + prefix + "refSpielerA_2, ") + prefix + "refSpielerB_1=@" + prefix + "refSpielerB_1, " +
                (Team ?
                 "" : prefix + "refSpielerB_2=@" + prefix + "refSpielerB_2") + 
                " where " + prefix + "ID=@" + prefix + "ID";

                if (Team)
                {
                    // Team statement: game counts, status and the two team references, with the
                    // same @column naming.
                    UpdateSql = "Update " + tablespiele + " set " + prefix + satz + "A=@" + prefix + satz + "A, " + prefix + satz + "B=@" + prefix + satz + "B, " +
                      prefix + "iStatus=@" + prefix + "iStatus, " + 
                      refspielerA + "=@" + refspielerA + ", " +
                      refspielerB + "=@" + refspielerB + " where " + prefix + "ID=@" + prefix + "ID";
                }
                foreach (DataRow DRSpiel in DTSpiele.Rows)
                {
                  
                    // Only rows changed by the pass above are sent, one UPDATE per row.
                    if (DRSpiel.RowState == DataRowState.Modified)
                    {
                        SQLParameters SQLP = new SQLParameters();
                        // A null score reads as "", and then both scores are written as NULL.
                        if (DRSpiel[prefix + satz + "A"].ToString() == "")
                        {
                            SQLP.setParameter("@" + prefix + satz + "A", System.DBNull.Value);
                            SQLP.setParameter("@" + prefix + satz + "B", System.DBNull.Value);
                        }
                        else
                        {
                            SQLP.setParameter("@" + prefix + satz + "A", DRSpiel[prefix + satz + "A"].ToString());
                            SQLP.setParameter("@" + prefix + satz + "B", DRSpiel[prefix + satz + "B"].ToString());
                        }
                        SQLP.setParameter("@" + prefix + "iStatus", DRSpiel[prefix + "iStatus"].ToString());
                        SQLP.setParameter("@" + refspielerA , DRSpiel[refspielerA].ToString());
                        if (!Team)
                        {
                            SQLP.setParameter("@" + prefix + "refSpielerA_2", DRSpiel[prefix + "refSpielerA_2"].ToString());
                        }
                        SQLP.setParameter("@" + refspielerB , DRSpiel[refspielerB].ToString());
                        if (!Team)
                        {
                            SQLP.setParameter("@" + prefix + "refSpielerB_2", DRSpiel[prefix + "refSpielerB_2"].ToString());
                        }
                        SQLP.setParameter("@" + prefix + "ID", DRSpiel[prefix + "ID"].ToString());
                        DB.setSQLData(UpdateSql, SQLP.getParameters());
                    }
                }
            }
            // Nothing above reports failure, so callers always get true back.
            return true;
        }

    }

}
