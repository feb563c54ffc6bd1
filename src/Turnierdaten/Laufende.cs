using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TTTurnier.Funktion.Spielplan;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Turnierdaten
{
    /// <summary>
    /// Laufende und nächste mögliche Spiele, gezeigt in Main_PanelRight. A click on a match opens
    /// SpielEdit, which calls ReloadGrids when it closes with changes.
    /// </summary>
    public class Laufende : UserControl
    {
        private readonly int TurnierID;
        private readonly MainForm CopyMainForm;
        internal readonly DataGridView grid_Run = NeuesGrid();
        internal readonly DataGridView grid_Next = NeuesGrid();

        public Laufende(int TurnierID, MainForm CopyMainForm)
        {
            this.TurnierID = TurnierID;
            this.CopyMainForm = CopyMainForm;
            Dock = DockStyle.Fill;
            grid_Run.Dock = DockStyle.Top;
            grid_Run.Height = 250;
            // Docking goes from the last control added: title, running, next (fills the rest).
            Controls.Add(grid_Next);
            Controls.Add(new Label { Text = "Nächste mögliche Spiele", Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.BottomLeft });
            Controls.Add(grid_Run);
            Controls.Add(new Label { Text = "Laufende Spiele", Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.BottomLeft });
            Controls.Add(new Label { Text = "Laufende/nächste Spiele", Dock = DockStyle.Top, Height = 40, Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold) });
            grid_Run.CellClick += Grid_CellClick;
            grid_Next.CellClick += Grid_CellClick;
            ReloadGrids();
        }

        private static DataGridView NeuesGrid()
        {
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            foreach (string titel in new[] { "Klasse", "Spiel", "Spieler A", "Spieler B", "Tisch", "Status" })
                grid.Columns.Add(titel, titel);
            return grid;
        }

        public void ReloadGrids()
        {
            DataTable SpieleDT = LadeSpiele(TurnierID, LadeTische(TurnierID));
            foreach (DataGridView grid in new[] { grid_Run, grid_Next })
            {
                grid.Rows.Clear();
                foreach (DataRow dr in SpieleDT.Select("Art = " + (grid == grid_Run ? 1 : 2)))
                {
                    string status = dr["Status"].ToString() == "2" ? "Spiel läuft" : dr["Status"].ToString() == "1" ? "Aufgerufen" : "Vorbereitet";
                    grid.Rows[grid.Rows.Add(dr["Klasse"], dr["Nr"].ToString().PadLeft(3, '0'), dr["SpielerA"], dr["SpielerB"], dr["Tischname"], status)].Tag = dr;
                }
            }
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1) OpenSpiel(CopyMainForm, this, TurnierID, (DataRow)((DataGridView)sender).Rows[e.RowIndex].Tag);
        }

        /// <summary>Opens SpielEdit for a row of LadeSpiele; caller is the view it refreshes, or null.</summary>
        internal static void OpenSpiel(MainForm CopyMainForm, object caller, int TurnierID, DataRow spiel)
        {
            SpielEdit EditFrm = new SpielEdit(CopyMainForm, caller, spiel["KlassenID"].ToString(), TurnierID.ToString(), spiel["ID"].ToString());
            EditFrm.ShowDialog();
            EditFrm.Dispose();
        }

        /// <summary>The tables of the tournament by hall, with "Tisch X (Hn)" as Tischname.</summary>
        internal static DataTable LadeTische(int TurnierID)
        {
            SQLParameters para = new SQLParameters();
            para.setParameter("@TurnierID", TurnierID);
            DataTable TischDT = new Database().getDataTable("SELECT tti_ID, tti_sTischName, tti_iHalle, '' AS Tischname FROM tbl_Tische WHERE tti_refTurnier = @TurnierID ORDER BY tti_iHalle, tti_sTischName", para.getParameters());
            foreach (DataRow dr in TischDT.Rows)
                dr["Tischname"] = "Tisch " + dr["tti_sTischName"] + " (H" + dr["tti_iHalle"] + ")";
            return TischDT;
        }

        /// <summary>
        /// All matches of the tournament, team matches with PreFix "tst", with the names of both sides
        /// and of the table. Art 1: running (called or started, as SpielEdit counts a player busy);
        /// Art 2: can start next (both sides known, not begun, no player or team busy). The single
        /// games of a team match only make their players busy.
        /// </summary>
        internal static DataTable LadeSpiele(int TurnierID, DataTable TischDT)
        {
            SQLParameters para = new SQLParameters();
            para.setParameter("@TurnierID", TurnierID);
            Database db = new Database();
            DataTable SpieleDT = db.getDataTable("SELECT 'tsp' AS PreFix, tsp_ID AS ID, tsp_refKlasse AS KlassenID, tkl_sKlassenname AS Klasse, tsp_iSpielnummer AS Nr, tsp_iStatus AS Status, tsp_refTisch AS Tisch, tsp_refTeamSpiel AS TeamSpiel, "
                + "tsp_refSpielerA_1 AS A1, tsp_refSpielerA_2 AS A2, tsp_refSpielerB_1 AS B1, tsp_refSpielerB_2 AS B2, '' AS SpielerA, '' AS SpielerB, '' AS Tischname, 0 AS Art "
                + "FROM tbl_Spiele INNER JOIN tbl_Klassen ON tsp_refKlasse = tkl_ID WHERE tsp_refTurnier = @TurnierID UNION ALL "
                + "SELECT 'tst', tst_ID, tst_refKlasse, tkl_sKlassenname, tst_iSpielnummer, tst_iStatus, tst_refTisch, NULL, tst_refTeamA, 0, tst_refTeamB, 0, '', '', '', 0 "
                + "FROM tbl_Spiele_Team INNER JOIN tbl_Klassen ON tst_refKlasse = tkl_ID WHERE tst_refTurnier = @TurnierID ORDER BY Klasse, Nr", para.getParameters());
            DataTable NamenDT = db.getDataTable("SELECT 'tsp' AS PreFix, ts_ID AS ID, ts_sNachname + ', ' + ts_sVorname AS Name FROM tbl_Spieler WHERE ts_refTurnierID = @TurnierID "
                + "UNION ALL SELECT 'tst', tte_ID, tte_sTeamname FROM tbl_Teams WHERE tte_refTurnierID = @TurnierID", para.getParameters());

            HashSet<string> busy = new HashSet<string>();
            foreach (DataRow dr in SpieleDT.Select("Status = 1 OR Status = 2"))
                foreach (string col in new[] { "A1", "A2", "B1", "B2" })
                    if (Wert(dr, col) > 0) busy.Add(dr["PreFix"] + "_" + dr[col]);
            foreach (DataRow dr in SpieleDT.Rows)
            {
                dr["SpielerA"] = Namen(NamenDT, dr, "A1", "A2");
                dr["SpielerB"] = Namen(NamenDT, dr, "B1", "B2");
                DataRow[] tisch = TischDT.Select("tti_ID = " + Wert(dr, "Tisch"));
                if (tisch.Length > 0) dr["Tischname"] = tisch[0]["Tischname"];
                if (!(dr["TeamSpiel"] is DBNull)) continue;
                if (Wert(dr, "Status") == 1 || Wert(dr, "Status") == 2) dr["Art"] = 1;
                else if (Wert(dr, "Status") == 0 && Wert(dr, "A1") > 0 && Wert(dr, "B1") > 0
                    && !Array.Exists(new[] { "A1", "A2", "B1", "B2" }, col => busy.Contains(dr["PreFix"] + "_" + dr[col]))) dr["Art"] = 2;
            }
            return SpieleDT;
        }

        private static int Wert(DataRow dr, string col)
        {
            return dr[col] is DBNull ? 0 : Convert.ToInt32(dr[col]);
        }

        private static string Namen(DataTable NamenDT, DataRow dr, string col1, string col2)
        {
            string name = "";
            foreach (string col in new[] { col1, col2 })
            {
                DataRow[] n = NamenDT.Select("PreFix = '" + dr["PreFix"] + "' AND ID = " + Wert(dr, col));
                if (n.Length > 0) name += (name == "" ? "" : " / ") + n[0]["Name"];
            }
            return name;
        }
    }
}
