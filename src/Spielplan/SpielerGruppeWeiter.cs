using System.Windows.Forms;

namespace TTTurnier.Funktion.Spielplan
{
    // SKELETON (owner: after-match logic, issue 5) - fill in.
    public class SpielerGruppeWeiter : Form
    {
        public bool OkayToLoad;

        public SpielerGruppeWeiter(MainForm CopyMainForm, int Phase, int KlassenID, int TurnierID, bool show)
        {
        }
    }
}
