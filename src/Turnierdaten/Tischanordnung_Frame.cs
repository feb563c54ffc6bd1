using System.Windows.Forms;

namespace TTTurnier.Funktion.Turnierdaten
{
    // SKELETON (owner: views) - the hall's tables with their matches; the match dialog refreshes it.
    public class Tischanordnung_Frame : UserControl
    {
        public void ReloadTischAnordnung()
        {
        }
    }
}
