/*
 * Shows this tournament's matches as they appear in the external scoreboard data held by
 * CopyMainForm.Janova_Instance, next to their local state, and lets the user refetch results, open
 * a match for editing, or finish or cancel it on the scoreboard side. The constructor loads
 * players, tables and team matches once, then calls ShowMatches. ShowMatches reloads local matches
 * and live scores, walks Janova_Instance.MatchesDT and calls CreateRow for each match that exists
 * locally. CreateRow fills twelve cells in the designer's column order and stores IDs in row and
 * cell Tags, which SpieleGrid_CellClick and SpieleGrid_CellPainting read back by column index. A
 * one-second timer moves a progress bar that counts the seconds since Janova_Instance.LastTick, up
 * to the main form's JanovaTimer interval.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TTTurnier;
using TTTurnier.Global;
using TTTurnier.Global.Data;
using TTTurnier.Funktion.Spielplan;
 
namespace TTTurnier.Funktion.Spielplan
{
    public partial class Janova_Ergebnisse : UserControl
    {

    
        /// <summary>
        /// Builds the view for one tournament. If the scoreboard link has no token or tournament
        /// UUID, only the hint label is shown and no data is loaded.
        /// </summary>
        public Janova_Ergebnisse(int TurnierID, MainForm CopyMainForm)
        {
   
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            
            this.TurnierID = TurnierID;
   
            this.CopyMainForm = CopyMainForm;
            this.Dock = DockStyle.Fill;

            // Setting Maximum and Value to 1 first means that on the early return below, the
            // one-second tick, which still runs, clamps any count above 1 to 1.
            progressBar_Tick.Maximum = 1;
            progressBar_Tick.Value = 1;

            // Empty Token or TurnierUUID means the link is not set up: the grid panel is hidden
            // and the hint label is moved to the top left in its place.
            if ( (CopyMainForm.Janova_Instance.Token == "") || (CopyMainForm.Janova_Instance.TurnierUUID == "") )
            {
                panel_Main.Visible = false;
                label_Aktiv.Left = 100;
                label_Aktiv.Top = 70;
                return;
            }
            label_Aktiv.Visible = false;

            // These three tables are loaded only here, and they must exist before ShowMatches
            // because CreateRow reads them. Unlike SpieleDT, they are not reloaded on later
            // refreshes.
            SpielerDT = db.getDataTable("SELECT tbl_Spieler.* FROM tbl_Spieler WHERE (ts_refTurnierID = " + TurnierID.ToString() + ")");
            TischDT = db.getDataTable("SELECT tbl_Tische.* FROM tbl_Tische WHERE (tti_refTurnier = " + TurnierID.ToString() + ")");
            TeamSpieleDT = db.getDataTable("SELECT tst_ID, tst_iSpielnummer, tst_refTisch, tst_refGeplanterTisch from tbl_Spiele_Team WHERE (tst_refTurnier = " + TurnierID.ToString() + ")");
            ShowMatches();

            // The bar counts in seconds, e.g. a JanovaTimer interval of 30000 ms gives Maximum 30.
            progressBar_Tick.Maximum = (CopyMainForm.JanovaTimer.Interval/1000);
            // Elapsed seconds are truncated and shifted by one, e.g. 12.7 s since the last tick
            // gives 13. Values above Maximum are clamped.
            int sekunden = (int)(DateTime.Now - CopyMainForm.Janova_Instance.LastTick).TotalSeconds+1;
            if (sekunden > progressBar_Tick.Maximum) sekunden = progressBar_Tick.Maximum;
            progressBar_Tick.Value = sekunden;
            
            // button_Get_Click re-enables the main timer only when FromJanova is non-zero. With 0
            // there is no automatic fetch to count toward, so the bar is hidden.
            if (CopyMainForm.Janova_Instance.FromJanova == 0)
            {
                progressBar_Tick.Visible = false;
            }
            
        }
        
        /// <summary>
        /// This hides UserControl.Dispose, so it runs only when called through this type. It
        /// disposes the control with its timers, drops the MainForm reference and disposes child
        /// controls, ignoring any exception.
        /// </summary>
        public new void Dispose()
        {
            // base.Dispose runs Dispose(bool), which disposes the components container and with it
            // both timers. That happens before CopyMainForm is cleared, so no tick reads the null
            // reference.
            base.Dispose();
            CopyMainForm = null;
            // The loop walks a copy of Controls, so disposing a child never has to enumerate the
            // live collection that the dispose changes.
            foreach (Control C in new System.Collections.ArrayList(Controls))
            {
                try
                {
                    C.Dispose();
                }
                catch {}
            }
        }
       

        
        /// <summary>
        /// Manual fetch, also called after a successful finish or cancel. The button and the main
        /// form's JanovaTimer are switched off while GetResults runs.
        /// </summary>
        public void button_Get_Click(object sender, EventArgs e)
        {
            button_Get.Enabled = false;
            CopyMainForm.JanovaTimer.Enabled = false;
            
            CopyMainForm.toolStripStatusLabel_Janova.Image = Properties.Resources.Janova_Work;
            // On failure, the error text is shown once and then cleared, the button comes back,
            // the status icon shows the error, and the timer resumes only if automatic fetching
            // (FromJanova) is on.
            if (CopyMainForm.Janova_Instance.GetResults(false) == false)
            {
                MessageBox.Show(CopyMainForm.Janova_Instance.LastErrorMessage, "Spielstand", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CopyMainForm.Janova_Instance.LastErrorMessage = "";
                button_Get.Enabled = true;
                CopyMainForm.toolStripStatusLabel_Janova.Image = Properties.Resources.Janova_Klein_Error;
                CopyMainForm.JanovaTimer.Enabled = CopyMainForm.Janova_Instance.FromJanova != 0;
                return;
            }
            CopyMainForm.toolStripStatusLabel_Janova.Image = Properties.Resources.Janova_Klein;
            // Turning Enabled off and on restarts the timer's interval. LastTick is reset so the
            // progress bar starts again from 1. With FromJanova 0, the timer stays off from the
            // start of this method.
            if (CopyMainForm.Janova_Instance.FromJanova != 0)
            {
                CopyMainForm.JanovaTimer.Enabled = false;
                CopyMainForm.JanovaTimer.Enabled = true;
                CopyMainForm.Janova_Instance.LastTick = DateTime.Now;
            }

            // An empty match list leaves the grid with its earlier rows. ShowMatches is not
            // called.
            if (CopyMainForm.Janova_Instance.MatchesDT.Rows.Count == 0)
            {
                MessageBox.Show("Es liegen noch keine Spiele für dieses Turnier vor.", "Spielstand", MessageBoxButtons.OK, MessageBoxIcon.Information);
                button_Get.Enabled = true;
                return;
            }
            ShowMatches();
            button_Get.Enabled = true;
        }
        
        /// <summary>
        /// Rebuilds every grid row from the cached MatchesDT. It does not contact the scoreboard,
        /// so toggling the checkbox only re-filters data already fetched.
        /// </summary>
        public void ShowMatches()
        {
            SpieleGrid.Rows.Clear();
            // The inner join keeps only matches with a class. The right join keeps matches without
            // a group. Rows with a first player of -1 on either side are excluded. JanovaStatus
            // and JanovaSpielstand start empty and are filled in below before CreateRow reads
            // them.
            SpieleDT = db.getDataTable("SELECT tbl_Spiele.*, tbl_Klassen.*, tbl_Gruppen.tgr_sGruppenName, '' AS JanovaStatus, '' AS JanovaSpielstand FROM tbl_Gruppen RIGHT JOIN (tbl_Spiele INNER JOIN tbl_Klassen ON tbl_Spiele.tsp_refKlasse = tbl_Klassen.tkl_ID) ON tbl_Gruppen.tgr_ID = tbl_Spiele.tsp_refGruppe WHERE (tbl_Spiele.tsp_refTurnier = " + TurnierID.ToString() + ") AND (tbl_Spiele.tsp_refSpielerA_1 <> -1) AND (tbl_Spiele.tsp_refSpielerB_1 <> -1) order by tbl_Klassen.tkl_sKlassenname desc, tbl_Spiele.tsp_iSpielnummer desc;");
            SpieleLiveDT = db.getDataTable("SELECT * FROM tbl_SpieleLive WHERE (tsl_refTurnierID = " + TurnierID.ToString() + ")");
            // Grid order comes from this sort (newest CreateSecond first, then ID), not from the
            // SQL ORDER BY, because rows are added in this loop's order.
            foreach (DataRow drJan in CopyMainForm.Janova_Instance.MatchesDT.Select("", "CreateSecond desc, ID desc"))
            {
                // A scoreboard match's ID is matched against the local tsp_ID. Scoreboard matches
                // without a local row are skipped.
                DataRow[] drSuch = SpieleDT.Select("tsp_ID=" + drJan["ID"].ToString());    
                if (drSuch.Length == 0) continue;
                
                // With "Nur aktuelle Spiele anzeigen" ticked, only matches whose state is exactly
                // "ready" are shown.
                if ((checkBox_NurAktuelle.Checked) && (drJan["state"].ToString()!="ready")) continue;

                drSuch[0]["JanovaStatus"] = drJan["state"].ToString();   
                
                DataRow[] drJanLive = SpieleLiveDT.Select("tsl_SpielID=" + drJan["ID"].ToString());    
                if (drJanLive.Length != 0)
                {
                    // The score starts as the sets won, e.g. "[2:1]".
                    string Spielstand = "["+drJanLive[0]["tsl_SatzA"].ToString()+":"+drJanLive[0]["tsl_SatzB"].ToString()+"]";
                    int Satz = 1;
                    if (drJanLive[0]["tsl_SatzA"].ToString() != "")
                    {
                        // The running set is the number of sets played plus one, e.g. 2+1+1 = 4,
                        // so columns tsl_iS4_A/B are read. With no set count, set 1 is used.
                        Satz = int.Parse(drJanLive[0]["tsl_SatzA"].ToString()) + int.Parse(drJanLive[0]["tsl_SatzB"].ToString()) + 1;
                    }
                    if ( (drJanLive[0]["tsl_iS"+Satz.ToString()+"_A"].ToString() != "") && (drJanLive[0]["tsl_iS"+Satz.ToString()+"_B"].ToString() != ""))
                    {
                        // The running set's points are appended only when both sides are filled
                        // and not both "0", e.g. "[2:1] 7:5". A 0:0 set shows only the set count.
                        if ( (drJanLive[0]["tsl_iS"+Satz.ToString()+"_A"].ToString() != "0") || (drJanLive[0]["tsl_iS"+Satz.ToString()+"_B"].ToString() != "0"))
                        {
                            Spielstand = Spielstand + " " + drJanLive[0]["tsl_iS"+Satz.ToString()+"_A"].ToString() + ":" + drJanLive[0]["tsl_iS"+Satz.ToString()+"_B"].ToString();
                        }
                    }
                    
                    // Without a live row, JanovaSpielstand keeps the empty value from the SQL
                    // query.
                    drSuch[0]["JanovaSpielstand"] = Spielstand;   
                }
                
                SpieleGrid.Rows.Add(CreateRow(drSuch[0], "tsp"));
            }
        }
        
        /// <summary>
        /// Builds one grid row. Cells must be added in the same order as SpieleGrid's twelve
        /// columns, because painting and clicking address them by index: 0 class, 1 number, 4
        /// status, 5 scoreboard state, 7 edit, 8 scoreboard action.
        /// </summary>
        private DataGridViewRow CreateRow(DataRow dr, string PreFix)
        {
            DataGridViewRow dgvr = new DataGridViewRow();
            dgvr.Height = 20;

            DataRow[] drTeam = null;
            // A team match row supplies the team match number and takes precedence for the table
            // columns further down.
            if (dr["tsp_refTeamSpiel"].ToString() != "") 
            {
                drTeam = TeamSpieleDT.Select("tst_ID=" + dr["tsp_refTeamSpiel"].ToString());
            }
            
            // The row Tag holds the team match ID when the match belongs to one, otherwise the
            // match's own ID. CellClick passes this Tag to SpielEdit; FinishMatch gets the match's
            // own ID from the Tag of the Janova state cell.
            if (dr["tsp_refTeamSpiel"].ToString() != "") 
            {
                dgvr.Tag = dr["tsp_refTeamSpiel"].ToString();
            }
            else
            {
                dgvr.Tag = dr[PreFix+"_ID"].ToString();
            }

            cell1 = new DataGridViewTextBoxCell();
            dgvr.Cells.Add(cell1);
            cell1.Value = dr["tkl_sKlassenname"].ToString();
            // The class colour string is read by CellPainting to colour column 0.
            cell1.Tag = dr["tkl_sFarbeKennzeichnung"].ToString();
            
            cell1 = new DataGridViewTextBoxCell();
            dgvr.Cells.Add(cell1);
            if (dr[PreFix + "_sSpielbezeichnung"].ToString() != "") 
            {
                if (dr[PreFix + "_iSpielnummer"].ToString() == "0") 
                {
                    cell1.Value = dr[PreFix + "_sSpielbezeichnung"].ToString();
                    cell1.ToolTipText = dr[PreFix+"_sSpielbezeichnung"].ToString();
                }
                else 
                {
                    // The number is zero-padded to three digits, e.g. 7 with name "Finale" gives
                    // "007 - Finale". Number 0 shows only the name.
                    cell1.Value = dr[PreFix + "_iSpielnummer"].ToString().PadLeft(3, '0') + " - " + dr[PreFix + "_sSpielbezeichnung"].ToString();
                }
            }
            else
            {
                cell1.Value = dr[PreFix + "_iSpielnummer"].ToString().PadLeft(3, '0');
                cell1.ToolTipText = "Spiel Nummer " + dr[PreFix+"_iSpielnummer"].ToString();
            }
            if ( (drTeam != null) && (drTeam.Length > 0) ) 
            {
                // For team matches, the team match number is put in front, e.g. team match 12,
                // match 3 gives "012 - 003".
                cell1.Value = drTeam[0]["tst_iSpielnummer"].ToString().PadLeft(3, '0') + " - " + cell1.Value?.ToString();
            }
            // Column 1's Tag holds the class ID. CellClick passes it to SpielEdit.
            cell1.Tag = dr["tkl_ID"].ToString();
 
            string KlassenTyp = dr["tkl_refKlassentyp"].ToString();
            // A class of type "3" with a second player missing on either side is shown like type
            // "0", with one name per side.
            if (dr["tkl_refKlassentyp"].ToString() == "3") 
            {
                if ((dr["tsp_refSpielerA_2"].ToString() == "") || (dr["tsp_refSpielerB_2"].ToString() == "")) KlassenTyp = "0";
            }
            
            if (KlassenTyp == "0")
            {
                cell1 = new DataGridViewTextBoxCell();
                dgvr.Cells.Add(cell1);
                string SpielerName = TTTurnier.Funktion.Spielplan.SpielerName.GetSpielerName(dr, SpieleDT, dr, SpielerDT, "tsp_refSpielerA_1", "tsp_iPosAPlan", false);
                cell1.Value = SpielerName;
                
                cell1 = new DataGridViewTextBoxCell();
                dgvr.Cells.Add(cell1);
                SpielerName = TTTurnier.Funktion.Spielplan.SpielerName.GetSpielerName(dr, SpieleDT, dr, SpielerDT, "tsp_refSpielerB_1", "tsp_iPosBPlan", false);
                cell1.Value = SpielerName;
            }
            else
            {
                cell1 = new DataGridViewTextBoxCell();
                dgvr.Cells.Add(cell1);
                string SpielerName1 = TTTurnier.Funktion.Spielplan.SpielerName.GetSpielerName(dr, SpieleDT, dr, SpielerDT, "tsp_refSpielerA_1", "tsp_iPosAPlan", true);
                string SpielerName2 = TTTurnier.Funktion.Spielplan.SpielerName.GetSpielerName(dr, SpieleDT, dr, SpielerDT, "tsp_refSpielerA_2", "tsp_iPosAPlan", true);
                // For pairs, both names are joined as "A / B". If the second name is empty, only
                // the first is shown.
                if (SpielerName2 != "") cell1.Value = SpielerName1 + " / " + SpielerName2; else cell1.Value = SpielerName1;
                
                cell1 = new DataGridViewTextBoxCell();
                dgvr.Cells.Add(cell1);
                SpielerName1 = TTTurnier.Funktion.Spielplan.SpielerName.GetSpielerName(dr, SpieleDT, dr, SpielerDT, "tsp_refSpielerB_1", "tsp_iPosBPlan", true);
                SpielerName2 = TTTurnier.Funktion.Spielplan.SpielerName.GetSpielerName(dr, SpieleDT, dr, SpielerDT, "tsp_refSpielerB_2", "tsp_iPosBPlan", true);
                if (SpielerName2 != "") cell1.Value = SpielerName1 + " / " + SpielerName2; else cell1.Value = SpielerName1;
            }
            
            cell1 = new DataGridViewTextBoxCell();
            dgvr.Cells.Add(cell1);
            // Status codes map to labels: 1, 2 and 3 to the texts below, anything else (0, empty,
            // other) to "Vorbereitet". CellPainting compares these exact strings, so they must
            // stay in step.
            if (dr[PreFix + "_iStatus"].ToString() == "1") 
            {
                cell1.Value = "Aufgerufen";
            }
            else 
            if (dr[PreFix + "_iStatus"].ToString() == "2") 
            {
                cell1.Value = "Spiel läuft";
            }
            else 
            if (dr[PreFix + "_iStatus"].ToString() == "3") 
            {
                cell1.Value = "Beendet";
            }
            else 
            {
                cell1.Value = "Vorbereitet";
            }
            
            cell1 = new DataGridViewTextBoxCell();
            dgvr.Cells.Add(cell1);
            cell1.Value = dr["JanovaStatus"].ToString();
            // Column 5's Tag always holds the match's own ID, even inside a team match. CellClick
            // passes it to FinishMatch.
            cell1.Tag = dr["tsp_ID"].ToString();
            
            cell1 = new DataGridViewTextBoxCell();
            dgvr.Cells.Add(cell1);
            cell1.Value = dr["JanovaSpielstand"].ToString();

            cell2 = new DataGridViewButtonCell();
            dgvr.Cells.Add(cell2);
            cell2.Value = "Bearbeiten";
            cell2.ToolTipText = string.Empty;
            
            // The scoreboard action exists only for matches in state "ready" that are locally
            // finished (3, "beenden") or not yet started (0, "abbrechen"). Tag 1 marks the cell as
            // clickable for CellClick.
            if ( (dr["JanovaStatus"].ToString()=="ready") && ((dr[PreFix + "_iStatus"].ToString() == "3") || (dr[PreFix + "_iStatus"].ToString() == "0")) )
            {
                    
                cell2 = new DataGridViewButtonCell();
                dgvr.Cells.Add(cell2);
                cell2.ToolTipText = string.Empty;                    
                cell2.ReadOnly = false;
                cell2.Tag = 1;
                if (dr[PreFix + "_iStatus"].ToString() == "3")
                {
                    cell2.Value = "Janova beenden";
                }
                else
                {
                    cell2.Value = "Janova abbrechen";
                }
                
            }
            else
            {
                // In every other case, column 8 gets a plain text cell with no Tag, so CellClick
                // ignores clicks on it.
                cell1 = new DataGridViewTextBoxCell();
                dgvr.Cells.Add(cell1);
            }
            
            cell1 = new DataGridViewTextBoxCell();
            dgvr.Cells.Add(cell1);
            string TischID = dr[PreFix+"_refTisch"].ToString();
            string GeplanterTischID = dr[PreFix+"_refGeplanterTisch"].ToString();
            if ( (drTeam != null) && (drTeam.Length != 0) )
            {
                TischID = drTeam[0]["tst_refTisch"].ToString();
                GeplanterTischID = drTeam[0]["tst_refGeplanterTisch"].ToString();
            }
            // The actual table is preferred and shown as "Tisch 5 (H2)". A planned table is shown
            // in brackets, e.g. "[Tisch 5 (H2)]". If neither ID is found in TischDT, the cell
            // stays empty.
            if ((TischID != "") && (TischDT.Select("tti_ID="+TischID).Length > 0))
            {
                DataRow[] drTisch = TischDT.Select("tti_ID="+TischID);
                cell1.Value = "Tisch "+drTisch[0]["tti_sTischName"].ToString()+" (H"+drTisch[0]["tti_iHalle"].ToString()+")";
            }
            else if ((GeplanterTischID != "") && (TischDT.Select("tti_ID=" + GeplanterTischID).Length > 0))
                {
                    DataRow[] drTisch = TischDT.Select("tti_ID=" + GeplanterTischID);
                    cell1.Value = "[Tisch " + drTisch[0]["tti_sTischName"].ToString() + " (H" + drTisch[0]["tti_iHalle"].ToString() + ")]";
                }
            
            cell1 = new DataGridViewTextBoxCell();
            dgvr.Cells.Add(cell1);
            // Same rule as for the table: the actual start is shown as "dd.MM. HH:mm", the planned
            // start in brackets, otherwise nothing.
            if (dr[PreFix + "_dSpielStart"].ToString() != "") 
            {
                cell1.Value = string.Format("{0:dd.MM. HH:mm}", dr[PreFix + "_dSpielStart"]);
            }
            else
            {
                if (dr[PreFix + "_dGeplanterStart"].ToString() != "") 
                {
                    cell1.Value = "[" + string.Format("{0:dd.MM. HH:mm}", dr[PreFix + "_dGeplanterStart"]) + "]";
                }
            }
            
            cell1 = new DataGridViewTextBoxCell();
            dgvr.Cells.Add(cell1);
            if (dr["tsp_dSendtoJanova"].ToString() != "")
            {
                cell1.Value = string.Format("{0:dd.MM. HH:mm}", dr["tsp_dSendtoJanova"]);
            }
            else
            {
                cell1.Value = "";
            }

            return dgvr;
        }
        
        /// <summary>
        /// Paints data cells itself and sets Handled so the default background is not drawn. Header
        /// cells (row -1) keep default painting.
        /// </summary>
        void SpieleGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Column 0 is coloured from the class colour Tag. An empty Tag falls through to the
            // status colouring below.
            if ((e.RowIndex >= 0) && (e.ColumnIndex == 0) && (SpieleGrid.Rows[e.RowIndex].Cells[0].Tag.ToString() != ""))
            {
                // The Tag must have three "_"-separated parts, read as red, green and blue. With
                // any other count, nothing is painted here and default painting is used.
                string[] Farbe = SpieleGrid.Rows[e.RowIndex].Cells[0].Tag.ToString().Split('_');
                if (Farbe.Length == 3)
                {
                    Color Schriftfarbe = Color.Black;
                    // The channel sum chooses the colour of the pen for the border lines drawn
                    // below, e.g. "200_30_30" sums to 260, below 370, so white. Text is drawn by
                    // PaintContent with the cell style.
                    if (int.Parse(Farbe[0]) + int.Parse(Farbe[1]) + int.Parse(Farbe[2]) < 370) Schriftfarbe = Color.White;

                    using(Brush gridBrush = new SolidBrush(Schriftfarbe), 
                               backColorBrush = new SolidBrush(Color.FromArgb(int.Parse(Farbe[0]), int.Parse(Farbe[1]), int.Parse(Farbe[2])))) 
                    using(Pen gridLinePen = new Pen(gridBrush)) 
                    {
                        // Clear cell and paint border
                        e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, 
                                            e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, 
                                            e.CellBounds.Right - 1, e.CellBounds.Bottom);
                    
                        // Paint parts other than the background.
                        e.PaintContent(e.CellBounds);
                        e.Handled = true;
                        return;
                    }              
                }
            }
            else
            if ( e.RowIndex > -1 )
            {
                // All other cells in a row take their background from the status text in column 4.
                // Rows that are "Vorbereitet" or have any other text stay white.
                Color Hintergrundfarbe = Color.White;
                
                if (SpieleGrid.Rows[e.RowIndex].Cells[4].Value.ToString() == "Beendet") Hintergrundfarbe = Color.LightGreen;
                else 
                if (SpieleGrid.Rows[e.RowIndex].Cells[4].Value.ToString() == "Aufgerufen") Hintergrundfarbe = Color.LightCoral;
                else 
                if (SpieleGrid.Rows[e.RowIndex].Cells[4].Value.ToString() == "Spiel läuft") Hintergrundfarbe = Color.LightSkyBlue;

                using(Brush gridBrush = new SolidBrush(Color.Black), 
                               backColorBrush = new SolidBrush(Hintergrundfarbe)) 
                    using(Pen gridLinePen = new Pen(gridBrush)) 
                    {
                        // Clear cell and paint border
                        e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, 
                                            e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, 
                                            e.CellBounds.Right - 1, e.CellBounds.Bottom);
                    
                        // Paint parts other than the background.
                        e.PaintContent(e.CellBounds);
                        e.Handled = true;
                        return;
                    }  
            }                
        }

        void SpieleGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 7 ("Bearbeiten") opens SpielEdit as a modal dialog. For a team match the row
            // Tag passes the team match ID, otherwise the match ID.
            if ( (e.RowIndex > -1) && (e.ColumnIndex == 7) )
            {
                string SpielID = SpieleGrid.Rows[e.RowIndex].Tag.ToString();
                String KlassenID = SpieleGrid.Rows[e.RowIndex].Cells[1].Tag.ToString();

                TTTurnier.Funktion.Spielplan.SpielEdit EditFrm = new TTTurnier.Funktion.Spielplan.SpielEdit(CopyMainForm, this, KlassenID, TurnierID.ToString(), SpielID);
                EditFrm.ShowDialog();
                EditFrm.Dispose();
            }

            // Column 8 reacts only to cells that CreateRow marked with Tag 1.
            if ( (e.RowIndex > -1) && (e.ColumnIndex == 8) && (SpieleGrid.Rows[e.RowIndex].Cells[8].Tag != null) && (SpieleGrid.Rows[e.RowIndex].Cells[8].Tag.ToString() == "1"))
            {
                if (MessageBox.Show("Soll das Spiel bei Janova beendet/zurückgesetzt werden?", "Janova Spiel", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
                {
                    // SetMenuBar is called with 0, 50 and 100 as the steps of this action.
                    CopyMainForm.SetMenuBar(0, "Janova Spiel beenden ...");
                    string ID = SpieleGrid.Rows[e.RowIndex].Cells[5].Tag.ToString();

                    // "Janova abbrechen" (a match not begun) cancels it at Janova.
                    if (CopyMainForm.Janova_Instance.FinishMatch(ID, SpieleGrid.Rows[e.RowIndex].Cells[8].Value.ToString() == "Janova abbrechen") == false)
                    {
                        // On failure the error is logged through AddMessage, shown, then cleared
                        // so it is not shown again later.
                        CopyMainForm.Janova_Instance.AddMessage(CopyMainForm.Janova_Instance.LastErrorMessage, true, false);
                        MessageBox.Show("Es trat ein Fehler auf:\r\n" + CopyMainForm.Janova_Instance.LastErrorMessage, "Janova Spiel beenden", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CopyMainForm.Janova_Instance.LastErrorMessage = "";
                    }
                    else
                    {
                        CopyMainForm.SetMenuBar(50, "Janova Spiel beenden ...");
                        // On success, results are refetched and the grid is rebuilt, so the
                        // clicked row no longer exists after this call.
                        button_Get_Click(sender, e);
                    }

                    CopyMainForm.SetMenuBar(100, "Janova Spiel beenden ... fertig");
                }
            }
        }

        /// <summary>
        /// Runs every 1000 ms and uses the same clamped seconds count as the constructor, against
        /// the Maximum set there.
        /// </summary>
        void timer_ShowNext_Tick(object sender, EventArgs e)
        {
            int sekunden = (int)(DateTime.Now - CopyMainForm.Janova_Instance.LastTick).TotalSeconds+1;
            if (sekunden > progressBar_Tick.Maximum) sekunden = progressBar_Tick.Maximum; 
            progressBar_Tick.Value = sekunden;
        }

        /// <summary>
        /// Re-filters the grid from the already fetched data. See ShowMatches.
        /// </summary>
        void checkBox_NurAktuelle_CheckedChanged(object sender, EventArgs e)
        {
            ShowMatches();
        }
    }
}
