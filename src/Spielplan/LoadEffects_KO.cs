/*
 * Moves a knock-out match's winner and loser into the matches that wait for them, or clears those
 * slots when the match has no decisive result. It runs four updates, one per target side and per
 * winner/loser, then calls SpielplanTools.EvalFreilose for the class.
 */
using System.Data;
using TTTurnier.Global;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Spielplan
{
    /// <summary>
    /// Weiter-KO-Logik: after a knock-out match its winner goes into the slots whose iPosAPlan/iPosBPlan
    /// is +ID, its loser into those with -ID. A match without a result (reset) empties them again.
    /// </summary>
    public static class LoadEffects_KO
    {
        public static void Check(DataTable SpielDT, DataRow KlassenDR, string SpielID, string KlassenID)
        {
            bool Team = KlassenDR["tkl_refKlassentyp"].ToString() == ((int)KlassenTypen.Team).ToString();
            string prefix = Team ? "tst_" : "tsp_";
            string refSpieler = Team ? "tst_refTeam{0}" : "tsp_refSpieler{0}_1";
            // The first row of SpielDT is taken as the match that just changed.
            DataRow SpielDR = SpielDT.Rows[0];
            int SatzA, SatzB;
            // The non-short-circuit & runs both TryParse calls, so SatzB is always assigned before
            // it is compared below. Equal or unparsable scores count as not finished.
            bool Beendet = int.TryParse(SpielDR[prefix + (Team ? "iSpieleA" : "iSatzA")].ToString(), out SatzA)
                & int.TryParse(SpielDR[prefix + (Team ? "iSpieleB" : "iSatzB")].ToString(), out SatzB) && SatzA != SatzB;
            Database DB = new Database();
            foreach (string Seite in new[] { "A", "B" })
            {
                foreach (int Plan in new[] { 1, -1 })
                {
                    // Plan 1 takes the winner, -1 the loser.
                    string Von = (SatzA > SatzB) == (Plan == 1) ? "A" : "B";
                    SQLParameters SQLP = new SQLParameters();
                    // When the match is not finished every target slot gets 0, which empties it
                    // again.
                    SQLP.setParameter("@Spieler1", Beendet ? SpielDR[string.Format(refSpieler, Von)] : 0);
                    if (!Team) SQLP.setParameter("@Spieler2", Beendet ? SpielDR["tsp_refSpieler" + Von + "_2"] : 0);
                    // For match 15, rows planned with +15 receive the winner and rows with -15 the
                    // loser, on side A or B as their iPosAPlan or iPosBPlan says.
                    SQLP.setParameter("@Plan", Plan * int.Parse(SpielID));
                    SQLP.setParameter("@Klasse", int.Parse(KlassenID));
                    DB.setSQLData("Update " + (Team ? "tbl_Spiele_Team" : "tbl_Spiele") + " set " + string.Format(refSpieler, Seite) + "=@Spieler1" +
                        (Team ? "" : ", tsp_refSpieler" + Seite + "_2=@Spieler2") +
                        " where " + prefix + "iPos" + Seite + "Plan=@Plan and " + prefix + "refKlasse=@Klasse", SQLP.getParameters());
                }
            }
            SpielplanTools.EvalFreilose(0, KlassenID);
        }
    }
}
