using System.Windows.Forms;

namespace TTTurnier.Funktion
{
    // SKELETON (owner: printing, issue 3) - the class screen shown in Main_PanelRight.
    public class Frame : UserControl
    {
        public MainForm CopyMainForm;

        public void SpielEnded(string[] spielIds)
        {
        }

        public void returnFromAuslosung()
        {
        }
    }
}
