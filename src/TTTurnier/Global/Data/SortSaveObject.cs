/*
 * Holds three public string fields, each paired with a bool _Desc flag, as plain mutable data.
 */
namespace TTTurnier.Global.Data
{
    public class SortSaveObject
    {
        /// <summary>
        /// The strings start empty rather than null, and every _Desc flag starts false.
        /// </summary>
        public string Spielerliste = "";
        public bool Spielerliste_Desc = false;

        public string Klassenliste = "";
        public bool Klassenliste_Desc = false;

        public string Meldungliste = "";
        public bool Meldungliste_Desc = false;
    }
}
