using System.Data;

namespace TTTurnier.Funktion.Spielplan
{
    // SKELETON (owner: printing, issue 3) - fill in.
    public static class SpielerName
    {
        public static string GetSpielerName(DataRow KlassenDR, DataTable SpieleDT, DataRow SpielDR, DataTable SpielerDT, string refColumn, string posPlanColumn, bool shortForm)
        {
            return "";
        }

        public static string GetSpielerVereinName(DataRow KlassenDR, DataTable SpieleDT, DataRow SpielDR, DataTable SpielerDT, string refColumn, string posPlanColumn, bool shortForm)
        {
            return "";
        }

        public static string GetTeamName(DataRow KlassenDR, DataTable SpieleDT, DataRow SpielDR, string refColumn, string teamName, string posPlanColumn)
        {
            return "";
        }
    }
}
