/*
 * Shows one class's matches as a tree: class, then phase, then group, then match, rebuilt from the
 * database each time anything may have changed. The constructor and returnFromAuslosung both go
 * through LoadDaten, which fills SpieleDT and SpielerDT. The tree is then built from those tables,
 * with SpielText and Seite turning each row into a label. Every node is keyed by an ID and tagged
 * with its BereichTypen. The context menu reads that key and tag to choose print types and the ID
 * passed to printing or resetting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TTTurnier.Funktion.Spielplan;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion
{
    /// <summary>
    /// The class screen in Main_PanelRight: the class's matches by phase and group with players,
    /// status and result. The context menu of the class, a phase or a group prints it in each
    /// fitting print type or resets its matches; that of a match prints its slip, and a double
    /// click opens the match.
    /// </summary>
    public class Frame : UserControl
    {
        /// <summary>
        /// Supplies TurnierID for queries and printing and is handed on to the edit dialog and
        /// print jobs.
        /// </summary>
        public MainForm CopyMainForm;
        private DataRow KlassenDR;
        private string KlassenID, Prefix;
        private DataTable SpieleDT, SpielerDT;
        /// <summary>
        /// HideSelection is off so the chosen node stays highlighted while the context menu has
        /// focus.
        /// </summary>
        internal TreeView Baum = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        internal ContextMenuStrip Menue = new ContextMenuStrip();

        public Frame(MainForm mf, DataRow KlassenDR)
        {
            CopyMainForm = mf;
            this.KlassenDR = KlassenDR;
            KlassenID = KlassenDR["tkl_ID"].ToString();
            // Every column and table name below is built from this prefix, so one code path serves
            // team matches (tst, tbl_Spiele_Team) and single or double matches (tsp, tbl_Spiele).
            Prefix = KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.KlassenTypen.Team).ToString() ? "tst" : "tsp";
            Dock = DockStyle.Fill;
            Baum.ContextMenuStrip = Menue;
            // A right click first selects the node under the cursor, so Menue_Opening acts on the
            // clicked node; a click on empty space keeps the previous selection.
            Baum.MouseDown += (s, e) => Baum.SelectedNode = Baum.GetNodeAt(e.Location) ?? Baum.SelectedNode;
            Menue.Opening += Menue_Opening;
            Baum.NodeMouseDoubleClick += Baum_NodeMouseDoubleClick;
            Controls.Add(Baum);
            Controls.Add(new Label { Text = KlassenDR["tkl_sKlassenname"] + "   (rechte Maustaste: Drucken, Zurücksetzen; Doppelklick auf ein Spiel: Spiel bearbeiten)", Dock = DockStyle.Top, Height = 30, Font = new Font(Font, FontStyle.Bold) });
            returnFromAuslosung();
        }

        /// <summary>Builds the tree anew from the database.</summary>
        public void returnFromAuslosung()
        {
            // Reloads both tables before clearing the tree, because SpielText and Seite read them
            // while the nodes are built.
            LoadDaten();
            // Suspends repainting while the tree is replaced; EndUpdate at the end draws it once.
            Baum.BeginUpdate();
            Baum.Nodes.Clear();
            // The class root is keyed "0", so its context menu reads ID 0.
            TreeNode Klasse = Knoten(Baum.Nodes, BereichTypen.Klasse, "0", "Klasse " + KlassenDR["tkl_sKlassenname"]);
            // Rows come ordered by phase, group position and match number, and Knoten reuses a
            // node with the same key, so each phase and group is created once and its children
            // keep that order.
            foreach (DataRow Spiel in SpieleDT.Rows)
            {
                string Phase = Spiel[Prefix + "_iPhase"].ToString();
                // A phase named in the class row gets that name appended, e.g. phase 2 with name
                // "Finale" becomes "Phase 2 - Finale".
                TreeNode Eltern = Knoten(Klasse.Nodes, BereichTypen.Phase, Phase, "Phase " + Phase + (KlassenDR["tkl_sName_P" + Phase].ToString() != "" ? " - " + KlassenDR["tkl_sName_P" + Phase] : ""));
                // A match with no group name (no group joined) hangs directly under its phase;
                // otherwise under a group node keyed by the group ID.
                if (Spiel["tgr_sGruppenName"].ToString() != "")
                    Eltern = Knoten(Eltern.Nodes, BereichTypen.Gruppe, Spiel[Prefix + "_refGruppe"].ToString(), "Gruppe " + Spiel["tgr_sGruppenName"]);
                // The match node's key is the match ID, which the double click passes to
                // SpielEdit.
                Knoten(Eltern.Nodes, BereichTypen.Spiel, Spiel[Prefix + "_ID"].ToString(), SpielText(Spiel));
            }
            Klasse.ExpandAll();
            Baum.EndUpdate();
        }

        /// <summary>After a match ends every match is shown as it is now (a finished phase fills the next).</summary>
        public void SpielEnded(string[] spielIds)
        {
            // The IDs are not used; the whole tree is rebuilt so matches filled by the finished
            // ones appear too.
            returnFromAuslosung();
        }

        private void LoadDaten()
        {
            string Team = "", TeamJoin = "";
            // Team matches join the team table twice to get both team names as TeamA and TeamB,
            // which Seite reads.
            if (Prefix == "tst")
            {
                Team = ", TA.tte_sTeamname AS TeamA, TB.tte_sTeamname AS TeamB";
                TeamJoin = " LEFT JOIN tbl_Teams TA ON tst_refTeamA = TA.tte_ID LEFT JOIN tbl_Teams TB ON tst_refTeamB = TB.tte_ID";
            }
            string Tabelle = Prefix == "tst" ? "tbl_Spiele_Team" : "tbl_Spiele";
            Database db = new Database();
            SQLParameters Para = new SQLParameters();
            Para.setParameter("@KlassenID", int.Parse(KlassenID));
            Para.setParameter("@TurnierID", CopyMainForm.TurnierID);
            SpieleDT = db.getDataTable("SELECT " + Tabelle + ".*, tgr_sGruppenName" + Team + " FROM " + Tabelle + " LEFT JOIN tbl_Gruppen ON " + Prefix + "_refGruppe = tgr_ID" + TeamJoin
                + " WHERE " + Prefix + "_refKlasse = @KlassenID ORDER BY " + Prefix + "_iPhase, tgr_iPos, " + Prefix + "_iSpielnummer", Para.getParameters());
            // All players of the tournament, so Seite can resolve any player reference in this
            // class's matches.
            SpielerDT = db.getDataTable("SELECT * FROM tbl_Spieler WHERE ts_refTurnierID = @TurnierID", Para.getParameters());
        }

        private static TreeNode Knoten(TreeNodeCollection Nodes, BereichTypen BT, string ID, string Text)
        {
            // Looks only among the direct children of Nodes, so equal keys under different parents
            // make separate nodes; the tag is set again on reuse.
            TreeNode K = Nodes[ID] ?? Nodes.Add(ID, Text);
            K.Tag = BT;
            return K;
        }

        /// <summary>"Spiel 15 (Finale): A - B  [Beendet 3:1]"; an undecided side names its source match.</summary>
        private string SpielText(DataRow Spiel)
        {
            string Text = "Spiel " + Spiel[Prefix + "_iSpielnummer"];
            if (Spiel[Prefix + "_sSpielbezeichnung"].ToString() != "") Text += " (" + Spiel[Prefix + "_sSpielbezeichnung"] + ")";
            Text += ": " + Seite(Spiel, "A") + " - " + Seite(Spiel, "B");
            // With both score columns empty this yields ":", which the finished case below leaves
            // out.
            string Ergebnis = Prefix == "tst" ? Spiel["tst_iSpieleA"] + ":" + Spiel["tst_iSpieleB"] : Spiel["tsp_iSatzA"] + ":" + Spiel["tsp_iSatzB"];
            switch (Spiel[Prefix + "_iStatus"].ToString())
            {
                case "1": return Text + "   [Aufruf]";
                case "2": return Text + "   [Start]";
                // Status 0 or any other value gets no suffix; a finished match with 3 and 1 shows
                // "[Beendet 3:1]".
                case "3": return Text + "   [Beendet" + (Ergebnis != ":" ? " " + Ergebnis : "") + "]";
            }
            return Text;
        }

        private string Seite(DataRow Spiel, string S)
        {
            if (Prefix == "tst")
                return SpielerName.GetTeamName(KlassenDR, SpieleDT, Spiel, "tst_refTeam" + S, Spiel["Team" + S].ToString(), "tst_iPos" + S + "Plan");
            bool Einzel = KlassenDR["tkl_refKlassentyp"].ToString() == ((int)Global.KlassenTypen.Einzel).ToString();
            string Name = SpielerName.GetSpielerName(KlassenDR, SpieleDT, Spiel, SpielerDT, "tsp_refSpieler" + S + "_1", "tsp_iPos" + S + "Plan", !Einzel);
            string Name2 = Einzel ? "" : SpielerName.GetSpielerName(KlassenDR, SpieleDT, Spiel, SpielerDT, "tsp_refSpieler" + S + "_2", "tsp_iPos" + S + "Plan", true);
            // Singles have no second name, so the side is one name; doubles read "Name / Name2".
            return Name2 == "" ? Name : Name + " / " + Name2;
        }

        /// <summary>The print types that fit the node's scope, its phase type and the class type.</summary>
        private List<DruckTypen> DruckArten(BereichTypen BT, string Phase)
        {
            List<DruckTypen> Arten = new List<DruckTypen>();
            // A match only prints its slip; the team option below is not added for it.
            if (BT == BereichTypen.Spiel) return new List<DruckTypen> { DruckTypen.Zettel };
            if (BT == BereichTypen.Klasse)
                Arten.Add(DruckTypen.Plan);
            // Phase types 0, 3 and 4 play in groups, the others knock-out.
            else if (Array.IndexOf(new[] { "0", "3", "4" }, KlassenDR["tkl_iPhaseTyp" + Phase].ToString()) < 0)
                Arten.AddRange(new[] { DruckTypen.KO, DruckTypen.Plan });
            else
                Arten.AddRange(new[] { DruckTypen.Tab, DruckTypen.SpielTab, DruckTypen.SpielGrup, DruckTypen.Plan, DruckTypen.TabMatrix, DruckTypen.TabMatrixErweitert,
                    DruckTypen.MatrixEingabe, BT == BereichTypen.Phase ? DruckTypen.TabMatrixAnsetzung : DruckTypen.SpieleMatrix });
            // Team classes offer the team report at class, phase and group level.
            if (Prefix == "tst") Arten.Add(DruckTypen.SpieleTeam);
            return Arten;
        }

        private static string Bezeichnung(DruckTypen DT)
        {
            switch (DT)
            {
                case DruckTypen.Zettel: return "Spielzettel";
                case DruckTypen.KO: return "KO-Baum";
                case DruckTypen.Tab: return "Tabellen";
                case DruckTypen.SpielTab: return "Tabellen und Spiele";
                case DruckTypen.SpielGrup: return "Gruppenspielplan";
                case DruckTypen.TabMatrix: return "Spielplan-Matrix";
                case DruckTypen.TabMatrixErweitert: return "Spielplan-Matrix (erweitert)";
                case DruckTypen.TabMatrixAnsetzung: return "Spielplan-Matrix mit Ansetzungsschema";
                case DruckTypen.MatrixEingabe: return "Eingabe-Matrix";
                case DruckTypen.SpieleMatrix: return "Spiele mit Sätzen";
                case DruckTypen.SpieleTeam: return "Mannschaftsspiele mit Einzelspielen";
            }
            // Also the label for DruckTypen.Plan.
            return "Spielplan";
        }

        /// <summary>A match opens in the match dialog, which reports back through SpielEnded.</summary>
        private void Baum_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only match nodes react; class, phase and group nodes ignore the double click.
            if ((BereichTypen)e.Node.Tag != BereichTypen.Spiel) return;
            SpielEdit EditFrm = new SpielEdit(CopyMainForm, this, KlassenID, CopyMainForm.TurnierID.ToString(), e.Node.Name);
            // Blocks until the dialog closes; meanwhile the dialog can rebuild this tree through
            // SpielEnded.
            EditFrm.ShowDialog();
            EditFrm.Dispose();
        }

        private void Menue_Opening(object sender, CancelEventArgs e)
        {
            // Items are rebuilt on every opening because they depend on the selected node.
            Menue.Items.Clear();
            TreeNode K = Baum.SelectedNode;
            if (K == null)
            {
                // With no node selected the menu is not shown at all.
                e.Cancel = true;
                return;
            }
            BereichTypen BT = (BereichTypen)K.Tag;
            int ID = int.Parse(K.Name);
            // A group's phase is its parent's key; for a phase node the key is the phase number
            // itself.
            string Phase = BT == BereichTypen.Gruppe ? K.Parent.Name : K.Name;
            foreach (DruckTypen DT in DruckArten(BT, Phase))
                Menue.Items.Add(Bezeichnung(DT) + " drucken", null, (s, a) => new PrintSpiele(CopyMainForm, CopyMainForm.TurnierID, int.Parse(KlassenID), DT, BT, ID).CreateNow(true));
            // Resetting is offered for the class, a phase or a group, never for a single match.
            if (BT != BereichTypen.Spiel)
                Menue.Items.Add("Spiele zurücksetzen", null, (s, a) => SpielplanTools.SpieleReset(BT, KlassenDR, ID, this));
        }
    }
}
