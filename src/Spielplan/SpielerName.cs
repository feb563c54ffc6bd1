using System;
using System.Data;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Spielplan
{
    /// <summary>
    /// Names for a slot of a match (or a table row): the player from SpielerDT, the team name,
    /// "Freilos" for a bye (-1), and for a slot not yet decided (0) the match it waits for,
    /// from iPosAPlan/iPosBPlan (+N winner, -N loser of match ID N of the same phase, else place N
    /// of the previous phase). The partner column of a pair ("..._2") gives "" for an empty slot,
    /// so callers add no second name.
    /// </summary>
    public static class SpielerName
    {
        /// <summary>"Vorname Nachname (Kurz)", or with shortForm "Nachname (Kurz)".</summary>
        public static string GetSpielerName(DataRow KlassenDR, DataTable SpieleDT, DataRow SpielDR, DataTable SpielerDT, string refColumn, string posPlanColumn, bool shortForm)
        {
            DataRow Spieler = FindSpieler(SpielDR, SpielerDT, refColumn);
            if (Spieler == null) return Platzhalter(SpielDR, refColumn, posPlanColumn);
            string Name = shortForm ? Spieler["ts_sNachname"].ToString() : Spieler["ts_sVorname"] + " " + Spieler["ts_sNachname"];
            if (Spieler["ts_sKurzZusatz"].ToString() != "") Name += " (" + Spieler["ts_sKurzZusatz"] + ")";
            return Name;
        }

        public static string GetSpielerVereinName(DataRow KlassenDR, DataTable SpieleDT, DataRow SpielDR, DataTable SpielerDT, string refColumn, string posPlanColumn, bool shortForm)
        {
            DataRow Spieler = FindSpieler(SpielDR, SpielerDT, refColumn);
            return Spieler == null ? "" : Spieler["ts_sVereinName"].ToString();
        }

        public static string GetTeamName(DataRow KlassenDR, DataTable SpieleDT, DataRow SpielDR, string refColumn, string teamName, string posPlanColumn)
        {
            return Nummer(SpielDR[refColumn]) > 0 ? teamName : Platzhalter(SpielDR, refColumn, posPlanColumn);
        }

        private static DataRow FindSpieler(DataRow SpielDR, DataTable SpielerDT, string refColumn)
        {
            int Ref = Nummer(SpielDR[refColumn]);
            DataRow[] Spieler = Ref > 0 ? SpielerDT.Select("ts_ID=" + Ref) : new DataRow[0];
            return Spieler.Length > 0 ? Spieler[0] : null;
        }

        private static string Platzhalter(DataRow SpielDR, string refColumn, string posPlanColumn)
        {
            if (refColumn.EndsWith("2")) return "";
            if (Nummer(SpielDR[refColumn]) == -1) return "Freilos";
            int Plan = posPlanColumn == "" ? 0 : Nummer(SpielDR[posPlanColumn]);
            if (Plan == 0) return "";
            // The source match of the same phase is named by its match number; a number that is no
            // such match is a place of the previous phase.
            string Prefix = posPlanColumn.Substring(0, 3);
            SQLParameters Para = new SQLParameters();
            Para.setParameter("@ID", Math.Abs(Plan));
            Para.setParameter("@Klasse", Nummer(SpielDR[Prefix + "_refKlasse"]));
            Para.setParameter("@Phase", Nummer(SpielDR[Prefix + "_iPhase"]));
            string Spiel = new Database().getDataScalar("SELECT " + Prefix + "_iSpielnummer FROM " + (Prefix == "tst" ? "tbl_Spiele_Team" : "tbl_Spiele")
                + " WHERE " + Prefix + "_ID = @ID AND " + Prefix + "_refKlasse = @Klasse AND " + Prefix + "_iPhase = @Phase", Para.getParameters());
            if (Spiel == "" && Plan > 0) return (Prefix == "tst" ? "Team " : "Spieler ") + Plan + " der vorherigen Runde";
            return (Plan > 0 ? "Sieger Spiel " : "Verlierer Spiel ") + (Spiel == "" ? Math.Abs(Plan).ToString() : Spiel);
        }

        private static int Nummer(object Wert)
        {
            int Zahl;
            int.TryParse(Wert.ToString(), out Zahl);
            return Zahl;
        }
    }
}
