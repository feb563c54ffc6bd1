using System;
using System.Data;

namespace TTTurnier.Funktion.Spielplan
{
    /// <summary>
    /// Names for a slot of a match (or a table row): the player from SpielerDT, the team name,
    /// "Freilos" for a bye (-1), and for a slot not yet decided (0) the match it waits for,
    /// from iPosAPlan/iPosBPlan (+N winner, -N loser of match ID N). The partner column of a
    /// pair ("..._2") gives "" for an empty slot, so callers add no second name.
    /// </summary>
    public static class SpielerName
    {
        /// <summary>"Vorname Nachname (Kurz)", or with shortForm "Nachname (Kurz)".</summary>
        public static string GetSpielerName(DataRow KlassenDR, DataTable SpieleDT, DataRow SpielDR, DataTable SpielerDT, string refColumn, string posPlanColumn, bool shortForm)
        {
            DataRow Spieler = FindSpieler(SpielDR, SpielerDT, refColumn);
            if (Spieler == null) return Platzhalter(SpieleDT, SpielDR, refColumn, posPlanColumn);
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
            return Nummer(SpielDR[refColumn]) > 0 ? teamName : Platzhalter(SpieleDT, SpielDR, refColumn, posPlanColumn);
        }

        private static DataRow FindSpieler(DataRow SpielDR, DataTable SpielerDT, string refColumn)
        {
            int Ref = Nummer(SpielDR[refColumn]);
            DataRow[] Spieler = Ref > 0 ? SpielerDT.Select("ts_ID=" + Ref) : new DataRow[0];
            return Spieler.Length > 0 ? Spieler[0] : null;
        }

        private static string Platzhalter(DataTable SpieleDT, DataRow SpielDR, string refColumn, string posPlanColumn)
        {
            if (refColumn.EndsWith("2")) return "";
            if (Nummer(SpielDR[refColumn]) == -1) return "Freilos";
            int Plan = posPlanColumn == "" ? 0 : Nummer(SpielDR[posPlanColumn]);
            if (Plan == 0) return "";
            // The source match is named by its match number where the list holds it.
            string Spiel = Math.Abs(Plan).ToString();
            string IDColumn = posPlanColumn.Substring(0, 3) + "_ID";
            if (SpieleDT != null && SpieleDT.Columns.Contains(IDColumn))
                foreach (DataRow Quelle in SpieleDT.Select(IDColumn + "=" + Spiel))
                    Spiel = Quelle[posPlanColumn.Substring(0, 3) + "_iSpielnummer"].ToString();
            return (Plan > 0 ? "Sieger Spiel " : "Verlierer Spiel ") + Spiel;
        }

        private static int Nummer(object Wert)
        {
            int Zahl;
            int.TryParse(Wert.ToString(), out Zahl);
            return Zahl;
        }
    }
}
