using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using BarcodeLib;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Spielplan
{
    /// <summary>
    /// Prints match slips, standings, cross tables, match lists and KO brackets of a class, a
    /// phase, a group or one match. The painting code works in points on a layout 540 units wide.
    /// </summary>
    internal partial class PrintSpiele
    {
        private MainForm CopyMainForm;
        private Database db = new Database();
        private int TurnierID, KlassenID, ID;
        private DruckTypen DT;
        private BereichTypen BT;
        private DataRow KlassenDR;
        private string Prefix = "tsp";
        private DataTable SpieleDT, SpielBackupDT, SpielerDT, GruppenDT, TabelleDT, TabelleDTMatrix, MatrixAnsetzung, SpieleTeamDT, SpielerTeamDT, QueueDT;

        private PrintDocument pd = new PrintDocument();
        private Font FontText = new Font("Arial", 10);
        private Font FontHeadline = new Font("Arial", 12, FontStyle.Bold);
        private float SizeFactor = 1f;
        private int LineHeight = 15, LeftBorder = 28, TopBorder = 30, MaxW = 540, MaxH = 800;
        private int PrintHeadSpace;
        private bool TonerSafe;

        private int PageNo, AnzahlGruppen, IsBuchholz = -1;
        private bool NeedNewPage, ExecOneDone, OnlyPlayedSpiele;
        private string OnFly_Tisch = "", OnFly_Schiri = "", OnFly_Zeit = "";
        private float KO_Zoom = 1f;
        private int KO_ActivePageX, KO_ActivePageY, KO_Wid, KO_Hei;

        public PrintSpiele(MainForm mf, int TurnierID, int KlassenID, DruckTypen DT, BereichTypen BT, int ID)
        {
            CopyMainForm = mf;
            this.TurnierID = TurnierID;
            this.KlassenID = KlassenID;
            this.DT = DT;
            this.BT = BT;
            this.ID = ID;
            LoadKlasse();

            LoadSettings(DT, ref pd);
            // Page metrics in points from the sheet (1/100 inch).
            PageSettings Seite = pd.DefaultPageSettings;
            // Matches with sets of a group reach 765 units (490, 5 sets of 45, the result 50): the
            // sheet lies across.
            if (DT == DruckTypen.SpieleMatrix && BT == BereichTypen.Gruppe)
            {
                Seite.Landscape = true;
                MaxW = 765;
            }
            float Breite = (Seite.Landscape ? Seite.PaperSize.Height : Seite.PaperSize.Width) * 0.72f;
            float Hoehe = (Seite.Landscape ? Seite.PaperSize.Width : Seite.PaperSize.Height) * 0.72f;
            SizeFactor = (Breite - 2 * LeftBorder) / MaxW;
            MaxH = (int)Hoehe - TopBorder;
            // Mono reports no printable area (its hard margins are 0): the whole sheet then, as
            // PrintKO pages by it.
            if (Seite.PrintableArea.IsEmpty)
                typeof(PageSettings).GetField("printableArea", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(Seite, new RectangleF(0, 0, Seite.PaperSize.Width, Seite.PaperSize.Height));

            // Every print run starts from the beginning: the preview prints the document again.
            pd.BeginPrint += (s, e) => { PageNo = 0; AnzahlGruppen = 0; KO_ActivePageX = KO_ActivePageY = KO_Wid = KO_Hei = 0; NeedNewPage = false; };
            pd.PrintPage += pd_PrintPage;
        }

        public void set_OnFly(string tisch, string schiri, string zeit)
        {
            OnFly_Tisch = tisch;
            OnFly_Schiri = schiri;
            OnFly_Zeit = zeit;
        }

        public void set_OnlyPlayedSpiele()
        {
            OnlyPlayedSpiele = true;
        }

        /// <summary>Shows the print preview (slideshow) or prints at once.</summary>
        public void CreateNow(bool slideshow)
        {
            if (slideshow)
            {
                using (PrintPreviewDialog Vorschau = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized })
                {
                    // Mono leaves the preview's controller on the document, so the print button
                    // would print into the preview again: the document gets its own back.
                    pd.EndPrint += (s, e) => { if (pd.PrintController.IsPreview) Vorschau.BeginInvoke(new MethodInvoker(() => pd.PrintController = new StandardPrintController())); };
                    // Mono's preview only writes "do print here" for its print button (Tag 0): it prints here.
                    foreach (Control Leiste in Vorschau.Controls)
                        if (Leiste is ToolBar) ((ToolBar)Leiste).ButtonClick += (s, e) => { if (Equals(e.Button.Tag, 0)) pd.Print(); };
                    Vorschau.ShowDialog();
                }
            }
            else
            {
                pd.Print();
            }
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            ExecOneDone = false;
            PaintDocument(e.Graphics);
            e.HasMorePages = NeedNewPage && ExecOneDone;
            if (DT != DruckTypen.KO) return;

            // The bracket is paged over a grid of sheets with the page step of PrintKO, row by
            // row, as far as its drawn extents reach.
            RectangleF Bereich = pd.DefaultPageSettings.PrintableArea;
            int PapierBreit = (int)((pd.DefaultPageSettings.Landscape ? Bereich.Height : Bereich.Width) * 0.7);
            int PapierHoch = (int)((pd.DefaultPageSettings.Landscape ? Bereich.Width : Bereich.Height) * 0.7);
            if (++KO_ActivePageX * PapierBreit > KO_Wid + 150 * KO_Zoom)
            {
                KO_ActivePageX = 0;
                KO_ActivePageY++;
            }
            e.HasMorePages = KO_ActivePageY * PapierHoch < KO_Hei + 30 * KO_Zoom;
        }

        /// <summary>The class row with its type title; the prefix follows the class type.</summary>
        private void LoadKlasse()
        {
            KlassenDR = db.getDataRow("SELECT tbl_Klassen.*, def_KlassenTyp.* FROM tbl_Klassen INNER JOIN def_KlassenTyp ON tbl_Klassen.tkl_refKlassentyp = def_KlassenTyp.dkt_ID where tkl_ID=@KlassenID", Werte().getParameters());
            Prefix = KlassenDR?["tkl_refKlassentyp"].ToString() == "3" ? "tst" : "tsp";
        }

        /// <summary>The values the reads of this class take.</summary>
        private SQLParameters Werte()
        {
            SQLParameters Para = new SQLParameters();
            Para.setParameter("@TurnierID", TurnierID);
            Para.setParameter("@KlassenID", KlassenID);
            Para.setParameter("@ID", ID);
            Para.setParameter("@Queue", "Queue " + SystemInformation.ComputerName + " " + TurnierID + "\\_%");
            return Para;
        }

        /// <summary>Loads fresh tables for the print type and scope; the pages consume them.</summary>
        private void LoadData()
        {
            if (DT == DruckTypen.Queue)
            {
                QueueDT = db.getDataTable("SELECT * FROM conf_Settings WHERE Parameter LIKE @Queue ESCAPE '\\' ORDER BY Parameter", Werte().getParameters());
                return;
            }
            string Tabelle = Prefix == "tst" ? "tbl_Spiele_Team" : "tbl_Spiele";
            string Spiele = Prefix + "_refKlasse = @KlassenID", Gruppen = "tgr_refKlassenID = @KlassenID";
            if (BT == BereichTypen.Phase)
            {
                Spiele += " AND " + Prefix + "_iPhase = @ID";
                Gruppen += " AND tgr_iPhase = @ID";
            }
            if (BT == BereichTypen.Gruppe)
            {
                Spiele = Prefix + "_refGruppe = @ID";
                Gruppen = "tgr_ID = @ID";
            }
            if (BT == BereichTypen.Spiel) Spiele = Prefix + "_ID = @ID";

            string Team = "", TeamJoin = "";
            if (Prefix == "tst")
            {
                Team = ", TA.tte_sTeamname AS TeamA, TB.tte_sTeamname AS TeamB, T3.tti_sTischName AS Tisch2, T3.tti_iHalle AS Halle2";
                TeamJoin = " LEFT JOIN tbl_Teams TA ON tst_refTeamA = TA.tte_ID LEFT JOIN tbl_Teams TB ON tst_refTeamB = TB.tte_ID LEFT JOIN tbl_Tische T3 ON tst_refTischZusatz = T3.tti_ID";
            }
            SpieleDT = db.getDataTable("SELECT " + Tabelle + ".*, tgr_sGruppenName, T1.tti_sTischName AS Tisch, T1.tti_iHalle AS Halle, T2.tti_sTischName AS TischPlan, T2.tti_iHalle AS HallePlan" + Team
                + " FROM " + Tabelle + " LEFT JOIN tbl_Gruppen ON " + Prefix + "_refGruppe = tgr_ID LEFT JOIN tbl_Tische T1 ON " + Prefix + "_refTisch = T1.tti_ID LEFT JOIN tbl_Tische T2 ON " + Prefix + "_refGeplanterTisch = T2.tti_ID" + TeamJoin
                + " WHERE " + Spiele + " ORDER BY " + Prefix + "_iPhase, " + Prefix + "_iSpielnummer", Werte().getParameters());
            SpielBackupDT = SpieleDT.Copy();
            if (DT == DruckTypen.SpieleTeam)
                SpieleTeamDT = db.getDataTable("SELECT * FROM tbl_Spiele WHERE tsp_refTeamSpiel IN (SELECT tst_ID FROM tbl_Spiele_Team WHERE " + Spiele + ") ORDER BY tsp_ID", Werte().getParameters());

            SpielerTeamDT = db.getDataTable("SELECT ts_ID, ts_sVorname, ts_sNachname, ts_sKurzZusatz, ts_sVereinName, ts_iSpielernummer FROM tbl_Spieler WHERE ts_refTurnierID = @TurnierID", Werte().getParameters());
            SpielerDT = Prefix == "tst" ? db.getDataTable("SELECT tte_ID, tte_sTeamname FROM tbl_Teams WHERE tte_refTurnierID = @TurnierID", Werte().getParameters()) : SpielerTeamDT;

            GruppenDT = db.getDataTable("SELECT tgr_ID, tgr_sGruppenName, tti_sTischName, tti_iHalle FROM tbl_Gruppen LEFT JOIN tbl_Tische ON tgr_refTisch = tti_ID WHERE " + Gruppen + " ORDER BY tgr_iPhase, tgr_iPos", Werte().getParameters());
            // Standings in order of place; the cross tables index their rows in draw order.
            TabelleDT = db.getDataTable("SELECT tbl_Tabelle.* FROM tbl_Tabelle INNER JOIN tbl_Gruppen ON tta_refGruppenID = tgr_ID WHERE " + Gruppen + " ORDER BY tgr_iPhase, tgr_iPos, "
                + (DT == DruckTypen.Tab || DT == DruckTypen.SpielTab ? "tta_iPlatz, " : "") + "tta_iLosPos", Werte().getParameters());
        }

        /// <summary>
        /// Prints the slips queued on this computer for this tournament, one a page, and takes
        /// each printed one out of the queue.
        /// </summary>
        private void CreateQueue(ref Graphics g, ref int Pos)
        {
            if (QueueDT.Rows.Count == 0) return;
            DataRow QueueDR = QueueDT.Rows[0];
            // Wert is "<TurnierID>_S<tsp_ID>" for a match or "<TurnierID>_T<tst_ID>" for a team match.
            string Spiel = QueueDR["Wert"].ToString().Substring(TurnierID.ToString().Length + 1);
            Prefix = Spiel.StartsWith("T") ? "tst" : "tsp";
            ID = int.Parse(Spiel.Substring(1));
            KlassenID = int.Parse(db.getDataScalar("SELECT " + Prefix + "_refKlasse FROM " + (Prefix == "tst" ? "tbl_Spiele_Team" : "tbl_Spiele") + " WHERE " + Prefix + "_ID = @ID", Werte().getParameters()));
            LoadKlasse();

            DT = DruckTypen.Zettel;
            LoadData();
            PrintHeadline(ref g, ref Pos);
            PrintZettel(ref g, ref Pos);
            Unterschriften(ref g, ref Pos);
            PrintBarcode(ref g, LeftBorder, Pos + (int)(LineHeight * .5), (int)((510 - LeftBorder) * SizeFactor), (int)(LineHeight * 1.5), ID.ToString());
            DT = DruckTypen.Queue;

            SQLParameters SQLPara = new SQLParameters();
            SQLPara.setParameter("@Parameter", QueueDR["Parameter"].ToString());
            db.setSQLData("DELETE FROM conf_Settings WHERE Parameter = @Parameter", SQLPara.getParameters());
            QueueDT.Rows.Remove(QueueDR);
            NeedNewPage = QueueDT.Rows.Count > 0;
        }

        /// <summary>Draws the match ID as a Code 128 barcode into the given box.</summary>
        private void PrintBarcode(ref Graphics g, int x, int y, int width, int height, string code)
        {
            using (Image Bild = new Barcode().Encode(TYPE.CODE128, code, Color.Black, Color.White, width, height))
                g.DrawImage(Bild, x, y, width, height);
        }

        /// <summary>Name in a bracket slot: odd slots are side A of the match, even slots side B.</summary>
        private string LabelKOSpielerName(int Slot, DataTable Spiele, DataTable Spieler, DataRow Spiel)
        {
            string Seite = Slot % 2 == 1 ? "A" : "B";
            if (Prefix == "tst")
                return SpielerName.GetTeamName(KlassenDR, Spiele, Spiel, "tst_refTeam" + Seite, Spiel["Team" + Seite].ToString(), "tst_iPos" + Seite + "Plan");
            if (KlassenDR["tkl_refKlassentyp"].ToString() == "0")
                return SpielerName.GetSpielerName(KlassenDR, Spiele, Spiel, Spieler, Prefix + "_refSpieler" + Seite + "_1", Prefix + "_iPos" + Seite + "Plan", false);
            string Name = SpielerName.GetSpielerName(KlassenDR, Spiele, Spiel, Spieler, Prefix + "_refSpieler" + Seite + "_1", Prefix + "_iPos" + Seite + "Plan", true);
            string Name2 = SpielerName.GetSpielerName(KlassenDR, Spiele, Spiel, Spieler, Prefix + "_refSpieler" + Seite + "_2", Prefix + "_iPos" + Seite + "Plan", true);
            return Name2 == "" ? Name : Name + " / " + Name2;
        }

        /// <summary>Club(s) of the players in a bracket slot; teams have none.</summary>
        private string LabelKOSpielerVereinName(int Slot, DataTable Spiele, DataTable Spieler, DataRow Spiel)
        {
            string Seite = Slot % 2 == 1 ? "A" : "B";
            if (Prefix == "tst") return "";
            string Verein = SpielerName.GetSpielerVereinName(KlassenDR, Spiele, Spiel, Spieler, Prefix + "_refSpieler" + Seite + "_1", Prefix + "_iPos" + Seite + "Plan", false);
            string Verein2 = SpielerName.GetSpielerVereinName(KlassenDR, Spiele, Spiel, Spieler, Prefix + "_refSpieler" + Seite + "_2", Prefix + "_iPos" + Seite + "Plan", false);
            return Verein2 == "" ? Verein : Verein + " / " + Verein2;
        }

        /// <summary>Sets (team: games) of a finished match, as "3:1"; "" while there is no result.</summary>
        private string GetSpielResult(DataRow Spiel, bool Details)
        {
            if (Spiel[Prefix + "_iStatus"].ToString() != "3") return "";
            string Ergebnis = Prefix == "tst" ? Spiel["tst_iSpieleA"] + ":" + Spiel["tst_iSpieleB"] : Spiel["tsp_iSatzA"] + ":" + Spiel["tsp_iSatzB"];
            return Ergebnis == ":" ? "" : Ergebnis;
        }
    }
}
