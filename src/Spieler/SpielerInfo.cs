/*
 * Builds a read-only dialog about one player from two queries: the player row, then every single
 * or double match in the tournament with that player on either side. The constructor does all the
 * work. If the player row is missing it sets Error and returns before any control or title is set
 * up, so the form is then empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Spieler
{
    /// <summary>
    /// Details of one player and the player's matches in the tournament, the matches of the class
    /// the dialog was opened from first. Error is set instead of showing anything when the ID is
    /// no player (0 not yet known, -1 bye, negative a team).
    /// </summary>
    public class SpielerInfo : Form
    {
        public bool Error { get; private set; }

        internal Label label_Name = new Label { Location = new Point(12, 12), AutoSize = true, Font = new Font(Control.DefaultFont.FontFamily, 12, FontStyle.Bold) };
        internal Label label_Verein = new Label { Location = new Point(12, 40), AutoSize = true };
        internal DataGridView grid_Spiele = new DataGridView { Location = new Point(12, 66), Size = new Size(660, 280), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public SpielerInfo(MainForm CopyMainForm, int TurnierID, int SpielerID, string KlassenID)
        {
            Database db = new Database();
            int klasse;
            // A class ID that does not parse leaves klasse at 0, so the ordering below puts no
            // class first.
            int.TryParse(KlassenID, out klasse);
            SQLParameters para = new SQLParameters();
            para.setParameter("Spieler", SpielerID);
            para.setParameter("Turnier", TurnierID);
            para.setParameter("Klasse", klasse);
            // IDs of 0 or below skip the query; a player from another tournament also yields no
            // row.
            DataRow spieler = SpielerID > 0 ? db.getDataRow("SELECT * FROM tbl_Spieler WHERE ts_ID = @Spieler AND ts_refTurnierID = @Turnier", para.getParameters()) : null;
            if (spieler == null)
            {
                Error = true;
                return;
            }
            Text = "Spielerinfo - " + spieler["ts_sVorname"] + " " + spieler["ts_sNachname"];
            Size = new Size(700, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            label_Name.Text = spieler["ts_sNachname"] + ", " + spieler["ts_sVorname"];
            label_Verein.Text = "Verein: " + spieler["ts_sVereinName"] + "    Verband: " + spieler["ts_sVerband"];
            Controls.AddRange(new Control[] { label_Name, label_Verein, grid_Spiele });

            foreach (string spalte in new[] { "Klasse", "Nr.", "Spieler A", "Spieler B", "Ergebnis", "Status" })
                grid_Spiele.Columns.Add(spalte, spalte);
            string[] status = { "In Planung", "Aufgerufen", "Gestartet", "Beendet" };
            // Only tbl_Spiele is searched, so team matches are not listed. The player may sit in
            // any of the four slots, but the grid names only the first player of each side.
            foreach (DataRow dr in db.getDataTable("SELECT tkl_sKlassenname, tsp_iSpielnummer, A.ts_sNachname + ', ' + A.ts_sVorname AS SpielerA, B.ts_sNachname + ', ' + B.ts_sVorname AS SpielerB, tsp_iSatzA, tsp_iSatzB, tsp_iStatus "
                + "FROM tbl_Spiele LEFT JOIN tbl_Klassen ON tkl_ID = tsp_refKlasse LEFT JOIN tbl_Spieler A ON A.ts_ID = tsp_refSpielerA_1 LEFT JOIN tbl_Spieler B ON B.ts_ID = tsp_refSpielerB_1 "
                + "WHERE tsp_refTurnier = @Turnier AND @Spieler IN (tsp_refSpielerA_1, tsp_refSpielerA_2, tsp_refSpielerB_1, tsp_refSpielerB_2) "
                + "ORDER BY CASE WHEN tsp_refKlasse = @Klasse THEN 0 ELSE 1 END, tkl_sKlassenname, tsp_iSpielnummer", para.getParameters()).Rows)
            {
                int st;
                // An empty or unparsable status leaves st at 0 and shows as "In Planung".
                int.TryParse(dr["tsp_iStatus"].ToString(), out st);
                // Sets appear only for finished matches (status 3), e.g. "3 : 1"; a status outside
                // 0 to 3 leaves the column blank.
                grid_Spiele.Rows.Add(dr["tkl_sKlassenname"], dr["tsp_iSpielnummer"], dr["SpielerA"], dr["SpielerB"],
                    st == 3 ? dr["tsp_iSatzA"] + " : " + dr["tsp_iSatzB"] : "", st >= 0 && st < status.Length ? status[st] : "");
            }
        }
    }
}
