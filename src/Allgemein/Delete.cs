/*
 * Deletes one tournament and every row tied to it across the tournament tables, sending one
 * parameterized DELETE per table in a fixed order, then tells the user it is done.
 */
using System.Linq;
using System.Windows.Forms;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Allgemein
{
    public static class Delete
    {
        #region Turnier

        /// <summary>
        /// Dependent rows are removed before the class rows and the tournament row itself, so
        /// nothing that refers to them is left behind.
        /// </summary>
        public static void DeleteTurnier(int TurnierID)
        {
            Database db = new Database();
            // One parameter set is built once and passed to every statement.
            SQLParameters para = new SQLParameters();
            para.setParameter("@TurnierID", TurnierID);
            db.setSQLData("Delete from cor_Spieler_Anmeldung where csa_refTurnierID = @TurnierID", para.getParameters());
            // This table has no tournament column, so its rows are found through tbl_Klassen; it
            // must run before the tbl_Klassen delete, or the subquery would match nothing and
            // these rows would stay.
            db.setSQLData("Delete from cor_Tisch_Klasse where ctk_refKlasse IN (SELECT tkl_ID FROM tbl_Klassen WHERE (tkl_refTurnierID = @TurnierID))", para.getParameters());
            db.setSQLData("Delete from tbl_Gruppen where tgr_refTurnierID = @TurnierID", para.getParameters());
            // Same dependency on tbl_Klassen as the table-class links above.
            db.setSQLData("Delete from tbl_GruppenEinstellung where tge_refKlassenID IN (SELECT tkl_ID FROM tbl_Klassen WHERE (tkl_refTurnierID = @TurnierID))", para.getParameters());
            db.setSQLData("Delete from tbl_Spiele where tsp_refTurnier = @TurnierID", para.getParameters());
            db.setSQLData("Delete from tbl_Spiele_Team where tst_refTurnier = @TurnierID", para.getParameters());
            db.setSQLData("Delete from tbl_Spieler where ts_refTurnierID = @TurnierID", para.getParameters());
            db.setSQLData("Delete from tbl_Tabelle where tta_refTurnierID = @TurnierID", para.getParameters());
            db.setSQLData("Delete from tbl_Teams where tte_refTurnierID = @TurnierID", para.getParameters());
            db.setSQLData("Delete from tbl_Tische where tti_refTurnier = @TurnierID", para.getParameters());
            db.setSQLData("Delete from tbl_Turnierdaten where ttd_refTurnierID = @TurnierID", para.getParameters());
            db.setSQLData("Delete from tbl_Klassen where tkl_refTurnierID = @TurnierID", para.getParameters());
            db.setSQLData("Delete from tbl_Turniere where tt_ID = @TurnierID", para.getParameters());
            MessageBox.Show("Das Turnier wurde jetzt gelöscht", "Turnier löschen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion
    }
}
