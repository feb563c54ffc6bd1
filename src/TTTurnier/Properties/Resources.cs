using System.Drawing;

namespace TTTurnier.Properties
{
    /// <summary>
    /// The program's images. The original pictures are not part of this source, so each name
    /// gives a blank, transparent placeholder of icon size.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank => new Bitmap(16, 16);

        internal static Bitmap Add => Blank;
        internal static Bitmap Arrow_Green => Blank;
        internal static Bitmap Backup_Auto_Off => Blank;
        internal static Bitmap Backup_Auto_On => Blank;
        internal static Bitmap Backup_Create => Blank;
        internal static Bitmap Backup_Restore => Blank;
        internal static Bitmap Barcode => Blank;
        internal static Bitmap Beenden1 => Blank;
        internal static Bitmap Birne => Blank;
        internal static Bitmap Datenbank => Blank;
        internal static Bitmap Delete => Blank;
        internal static Bitmap DruckEinstellung => Blank;
        internal static Bitmap Drucken => Blank;
        internal static Bitmap EditAB => Blank;
        internal static Bitmap Euro2 => Blank;
        internal static Bitmap Export => Blank;
        internal static Bitmap Export_Klein => Blank;
        internal static Bitmap Haken => Blank;
        internal static Bitmap Icon_System => Blank;
        internal static Bitmap Internet => Blank;
        internal static Bitmap Janova => Blank;
        internal static Bitmap Janova_Klein => Blank;
        internal static Bitmap Janova_Klein_Error => Blank;
        internal static Bitmap Janova_Work => Blank;
        internal static Bitmap Klassen => Blank;
        internal static Bitmap Klassen_Klein => Blank;
        internal static Bitmap KontaktInfo => Blank;
        internal static Bitmap Kopieren => Blank;
        internal static Bitmap Megaphon => Blank;
        internal static Bitmap Modus_Key => Blank;
        internal static Bitmap Modus_Maus => Blank;
        internal static Bitmap NeuesTurnier => Blank;
        internal static Bitmap PDF => Blank;
        internal static Bitmap PrintPreview => Blank;
        internal static Bitmap PrintQueue => Blank;
        internal static Bitmap Reset => Blank;
        internal static Bitmap Ruckennummer => Blank;
        internal static Bitmap Schliessen => Blank;
        internal static Bitmap ServerKonfig => Blank;
        internal static Bitmap Spiele => Blank;
        internal static Bitmap Spiele_Klein => Blank;
        internal static Bitmap Spieler => Blank;
        internal static Bitmap Spieler_Klein => Blank;
        internal static Bitmap Start => Blank;
        internal static Bitmap TischV => Blank;
        internal static Bitmap TurnierLaden => Blank;
        internal static Bitmap Turnierdaten => Blank;
        internal static Bitmap Turnierdaten_Klein => Blank;
        internal static Bitmap Viewer_Konfig => Blank;
        internal static Bitmap Zählgerät_Klein => Blank;
        internal static Bitmap palette => Blank;
        internal static Bitmap tv => Blank;
        internal static Bitmap validyes => Blank;
        internal static Bitmap warning => Blank;
    }
}
