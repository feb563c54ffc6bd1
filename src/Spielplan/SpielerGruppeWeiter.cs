/*
 * Moves the placed entrants of phase Phase into the empty slots of phase Phase+1. The constructor
 * runs two queries: the places of the finished phase in list order, and the empty slots of the
 * next phase, taken from group tables and from matches of groups or round 1. OkayToLoad tells the
 * caller whether any empty slot exists. When the form loads, it lists the places and writes each
 * slot's entrant into tbl_Tabelle, tbl_Spiele or tbl_Spiele_Team. A slot with no matching place
 * gets -1. Last, it calls SpielplanTools.EvalFreilose for phase Phase+1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TTTurnier.Global;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Spielplan
{
    /// <summary>
    /// Carries the placed players of a finished group phase into the empty slots of the next phase.
    /// The list of places runs all 1st places (groups in order), then all 2nd places, and so on; an
    /// empty slot (tbl_Tabelle: tta_refSpieler 0, "Spieler N der vorherigen Runde" with N = tta_iLosPos;
    /// a group match or first-round match: side 0 with iPosAPlan/iPosBPlan = N) takes the N-th of it,
    /// or a bye if there is none.
    /// </summary>
    public class SpielerGruppeWeiter : Form
    {
        /// <summary>
        /// True when LeerDT has at least one row. It is set in the constructor, before the form can
        /// be shown.
        /// </summary>
        public bool OkayToLoad;
        /// <summary>
        /// Places of the finished phase in list order. Slot number Pos reads row Pos-1.
        /// </summary>
        private readonly DataTable PlatzDT;
        /// <summary>
        /// Empty slots of the next phase. Each row has ID, Pos and Seite: 'T' for a table row, 'A'
        /// or 'B' for a match side.
        /// </summary>
        private readonly DataTable LeerDT;
        /// <summary>
        /// Selects the tst_ columns and tbl_Spiele_Team instead of tsp_ and tbl_Spiele, and the
        /// team name instead of player names.
        /// </summary>
        private readonly bool Team;
        private readonly int Phase;
        private readonly int KlassenID;
        private readonly ListBox listBox_Plaetze = new ListBox { Dock = DockStyle.Fill };

        public SpielerGruppeWeiter(MainForm CopyMainForm, int Phase, int KlassenID, int TurnierID, bool show)
        {
            this.Phase = Phase;
            this.KlassenID = KlassenID;
            Database DB = new Database();
            SQLParameters SQLP = new SQLParameters();
            SQLP.setParameter("@Klasse", KlassenID);
            SQLP.setParameter("@Phase", Phase);
            SQLP.setParameter("@Naechste", Phase + 1);
            // The scalar is compared as text with the enum value's number. Every other class type
            // counts as not Team.
            Team = DB.getDataScalar("Select tkl_refKlassentyp from tbl_Klassen where tkl_ID=@Klasse", SQLP.getParameters()) == ((int)KlassenTypen.Team).ToString();
            string prefix = Team ? "tst_" : "tsp_";
            string refSpieler = Team ? "tst_refTeam" : "tsp_refSpieler";
            // WHERE tail shared by both match-side queries: same class, next phase, and only
            // matches that have a group or are in round 1.
            string Naechste = " and " + prefix + "refKlasse=@Klasse and " + prefix + "iPhase=@Naechste" +
                " and (" + prefix + "refGruppe<>0 or " + prefix + "iRunde=1)";
            // Sorting by tta_iPlatz first puts every 1st place ahead of every 2nd place; tgr_iPos
            // and tgr_ID order the groups within one place. Example: groups A and B with three
            // places each give A1, B1, A2, B2, A3, B3, so slot 3 receives A2. tta_refSpieler>0
            // leaves out empty table rows.
            PlatzDT = DB.getDataTable("SELECT tgr_sGruppenName, tta_iPlatz, tta_refSpieler, tta_refSpieler2, tte_sTeamname, " +
                "S1.ts_sVorname + ' ' + S1.ts_sNachname AS Name1, S2.ts_sVorname + ' ' + S2.ts_sNachname AS Name2 " +
                "FROM tbl_Tabelle INNER JOIN tbl_Gruppen ON tta_refGruppenID = tgr_ID LEFT JOIN tbl_Teams ON tte_ID = tta_refSpieler " +
                "LEFT JOIN tbl_Spieler AS S1 ON S1.ts_ID = tta_refSpieler LEFT JOIN tbl_Spieler AS S2 ON S2.ts_ID = tta_refSpieler2 " +
                "WHERE tgr_refKlassenID=@Klasse and tgr_iPhase=@Phase and tta_refSpieler>0 ORDER BY tta_iPlatz, tgr_iPos, tgr_ID", SQLP.getParameters());
            // The three queries return the same column shape, so UNION ALL lets the load handler
            // handle table rows and both match sides in one loop. For non-team matches, the side
            // counts as empty when its first player column (A_1 or B_1) is 0.
            LeerDT = DB.getDataTable("SELECT tta_refGruppenID AS ID, tta_iLosPos AS Pos, 'T' AS Seite FROM tbl_Tabelle INNER JOIN tbl_Gruppen ON tta_refGruppenID = tgr_ID " +
                "WHERE tta_refSpieler=0 and tgr_refKlassenID=@Klasse and tgr_iPhase=@Naechste" +
                " UNION ALL SELECT " + prefix + "ID, " + prefix + "iPosAPlan, 'A' FROM tbl_Spiele" + (Team ? "_Team" : "") + " WHERE " +
                refSpieler + (Team ? "A" : "A_1") + "=0 and " + prefix + "iPosAPlan>0" + Naechste +
                " UNION ALL SELECT " + prefix + "ID, " + prefix + "iPosBPlan, 'B' FROM tbl_Spiele" + (Team ? "_Team" : "") + " WHERE " +
                refSpieler + (Team ? "B" : "B_1") + "=0 and " + prefix + "iPosBPlan>0" + Naechste, SQLP.getParameters());
            OkayToLoad = LeerDT.Rows.Count > 0;

            Text = "Platzierungen der Phase " + Phase + " in Phase " + (Phase + 1) + " übernehmen";
            StartPosition = FormStartPosition.CenterParent;
            Button button_OK = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(listBox_Plaetze);
            Controls.Add(button_OK);
            AcceptButton = button_OK;
            // All database writes happen in Load. They therefore run only when the caller shows
            // the form, after both tables have been filled.
            Load += SpielerGruppeWeiter_Load;
        }

        private void SpielerGruppeWeiter_Load(object sender, EventArgs e)
        {
            // Numbers the list from 1, matching the slot numbers used in the writing loop below.
            int Pos = 0;
            foreach (DataRow DR in PlatzDT.Rows)
            {
                // For doubles, both names are joined with " / ". An empty Name2 leaves only the
                // first name.
                string Name = Team ? DR["tte_sTeamname"].ToString() : DR["Name1"].ToString() + (DR["Name2"].ToString() != "" ? " / " + DR["Name2"] : "");
                listBox_Plaetze.Items.Add(++Pos + ".  Gruppe " + DR["tgr_sGruppenName"] + ", Platz " + DR["tta_iPlatz"] + ":  " + Name);
            }
            Database DB = new Database();
            foreach (DataRow DR in LeerDT.Rows)
            {
                // Pos is reused here as the slot number of the current empty slot.
                Pos = (int)DR["Pos"];
                string Seite = DR["Seite"].ToString();
                SQLParameters SQLP = new SQLParameters();
                // A slot number past the end of the place list gets -1. Example: with 6 places,
                // slot 7 gets -1 and slot 2 gets row 1.
                SQLP.setParameter("@Spieler1", Pos <= PlatzDT.Rows.Count ? PlatzDT.Rows[Pos - 1]["tta_refSpieler"] : -1);
                // Team match sides have one column, so @Spieler2 is set only for table rows and
                // non-team matches. A missing place gives 0 here.
                if (Seite == "T" || !Team) SQLP.setParameter("@Spieler2", Pos <= PlatzDT.Rows.Count ? PlatzDT.Rows[Pos - 1]["tta_refSpieler2"] : 0);
                SQLP.setParameter("@ID", DR["ID"]);
                if (Seite == "T")
                {
                    // A group has several empty rows, so the row is matched by group ID and draw
                    // position together.
                    SQLP.setParameter("@Pos", Pos);
                    DB.setSQLData("Update tbl_Tabelle set tta_refSpieler=@Spieler1, tta_refSpieler2=@Spieler2 where tta_refGruppenID=@ID and tta_iLosPos=@Pos", SQLP.getParameters());
                }
                else if (Team)
                {
                    DB.setSQLData("Update tbl_Spiele_Team set tst_refTeam" + Seite + "=@Spieler1 where tst_ID=@ID", SQLP.getParameters());
                }
                else
                {
                    DB.setSQLData("Update tbl_Spiele set tsp_refSpieler" + Seite + "_1=@Spieler1, tsp_refSpieler" + Seite + "_2=@Spieler2 where tsp_ID=@ID", SQLP.getParameters());
                }
            }
            // Called once, after every slot has been written, with the class ID passed as text.
            SpielplanTools.EvalFreilose(Phase + 1, KlassenID.ToString());
        }
    }
}
