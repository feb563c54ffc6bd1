using System.Data;

namespace TTTurnier.Funktion.Spielplan
{
    // SKELETON (owner: after-match logic, issue 5) - fill in.
    public static class LoadEffects_KO
    {
        public static void Check(DataTable SpielDT, DataRow KlassenDR, string SpielID, string KlassenID)
        {
        }
    }
}
