using System.Windows.Forms;

namespace TTTurnier.Funktion.Turnierdaten
{
    // SKELETON (owner: views) - running and next matches; the match dialog refreshes it.
    public class Laufende : UserControl
    {
        public void ReloadGrids()
        {
        }
    }
}
