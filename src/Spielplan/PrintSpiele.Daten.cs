namespace TTTurnier.Funktion.Spielplan
{
    // SKELETON (owner: printing, issue 3) - the public surface that SpielEdit calls; fill in.
    internal partial class PrintSpiele
    {
        public PrintSpiele(MainForm mf, int TurnierID, int KlassenID, DruckTypen DT, BereichTypen BT, int ID)
        {
        }

        public void set_OnFly(string tisch, string schiri, string zeit)
        {
        }

        public void set_OnlyPlayedSpiele()
        {
        }

        public void CreateNow(bool slideshow)
        {
        }
    }
}
