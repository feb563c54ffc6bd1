using System.Linq;
using System.Windows.Forms;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Allgemein
{
    public static class Delete
    {
        #region Turnier

        public static void DeleteTurnier(int TurnierID)
        {
            Database component  = new Database();
            SQLParameters component1 = new SQLParameters();
            // The one @TurnierID parameter list is passed to every statement below.
            component1.setParameter("@TurnierID", TurnierID);
            component.setSQLData("Delete from cor_Spieler_Anmeldung where csa_refTurnierID = @TurnierID", component1.getParameters());
            // This and the group settings delete find their rows through tbl_Klassen, so both must
            // run before tbl_Klassen is emptied, or those rows can no longer be found.
            component.setSQLData("Delete from cor_Tisch_Klasse where ctk_refKlasse IN (SELECT tkl_ID FROM tbl_Klassen WHERE (tkl_refTurnierID = @TurnierID))", component1.getParameters());
            component.setSQLData("Delete from tbl_Gruppen where tgr_refTurnierID = @TurnierID", component1.getParameters());
            component.setSQLData("Delete from tbl_GruppenEinstellung where tge_refKlassenID IN (SELECT tkl_ID FROM tbl_Klassen WHERE (tkl_refTurnierID = @TurnierID))", component1.getParameters());
            component.setSQLData("Delete from tbl_Spiele where tsp_refTurnier = @TurnierID", component1.getParameters());
            component.setSQLData("Delete from tbl_Spiele_Team where tst_refTurnier = @TurnierID", component1.getParameters());
            component.setSQLData("Delete from tbl_Spieler where ts_refTurnierID = @TurnierID", component1.getParameters());
            component.setSQLData("Delete from tbl_Tabelle where tta_refTurnierID = @TurnierID", component1.getParameters());
            component.setSQLData("Delete from tbl_Teams where tte_refTurnierID = @TurnierID", component1.getParameters());
            component.setSQLData("Delete from tbl_Tische where tti_refTurnier = @TurnierID", component1.getParameters());
            component.setSQLData("Delete from tbl_Turnierdaten where ttd_refTurnierID = @TurnierID", component1.getParameters());
            // Classes go near the end because the earlier subqueries still read them.
            component.setSQLData("Delete from tbl_Klassen where tkl_refTurnierID = @TurnierID", component1.getParameters());
            // The tournament row itself goes last, after every table that refers to it by ID.
            component.setSQLData("Delete from tbl_Turniere where tt_ID = @TurnierID", component1.getParameters());
            // Shown once all statements have been sent, whether or not any rows matched.
            MessageBox.Show("Das Turnier wurde jetzt gelöscht", "Turnier löschen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion
    }
}
