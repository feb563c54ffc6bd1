/*
 * Builds the hall overview with one box per table from Laufende.LadeTische. Each box shows the
 * running match that Laufende.LadeSpiele finds for that table, or "frei" if there is none.
 * ReloadTischAnordnung discards every box and rebuilds all of them from fresh data, so the
 * constructor calls it once and callers call it again after any change. A link click passes the
 * match row and this frame to Laufende.OpenSpiel.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TTTurnier.Funktion.Turnierdaten
{
    /// <summary>
    /// Hallen-Tischübersicht in Main_PanelRight: each table with the match running on it. A click
    /// on the match opens SpielEdit, which calls ReloadTischAnordnung when it closes with changes.
    /// </summary>
    public class Tischanordnung_Frame : UserControl
    {
        private readonly int TurnierID;
        private readonly MainForm CopyMainForm;
        private readonly FlowLayoutPanel panel_Tische = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public Tischanordnung_Frame(int TurnierID, MainForm CopyMainForm)
        {
            this.TurnierID = TurnierID;
            this.CopyMainForm = CopyMainForm;
            Dock = DockStyle.Fill;
            // The panel is added before the Top label, and docking runs from the last control to
            // the first. The label therefore takes the top strip and the panel fills what is left.
            Controls.Add(panel_Tische);
            Controls.Add(new Label { Text = "Hallen-Tischübersicht", Dock = DockStyle.Top, Height = 40, Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold) });
            ReloadTischAnordnung();
        }

        public void ReloadTischAnordnung()
        {
            while (panel_Tische.Controls.Count > 0) panel_Tische.Controls[0].Dispose();
            DataTable TischDT = Laufende.LadeTische(TurnierID);
            DataTable SpieleDT = Laufende.LadeSpiele(TurnierID, TischDT);
            foreach (DataRow tisch in TischDT.Rows)
            {
                GroupBox box = new GroupBox { Text = tisch["Tischname"].ToString(), Size = new Size(240, 80) };
                // Only rows with Art 1 and this table's tti_ID count. If several rows match, the
                // first one is shown.
                DataRow[] spiel = SpieleDT.Select("Art = 1 AND Tisch = " + tisch["tti_ID"]);
                Label zeile = spiel.Length == 0 ? new Label { Text = "frei" } : new LinkLabel { Text = spiel[0]["Klasse"] + " " + spiel[0]["Nr"].ToString().PadLeft(3, '0') + "\n" + spiel[0]["SpielerA"] + " - " + spiel[0]["SpielerB"] };
                zeile.Dock = DockStyle.Fill;
                if (spiel.Length > 0) ((LinkLabel)zeile).LinkClicked += (s, e) => Laufende.OpenSpiel(CopyMainForm, this, TurnierID, spiel[0]);
                box.Controls.Add(zeile);
                panel_Tische.Controls.Add(box);
            }
        }
    }
}
