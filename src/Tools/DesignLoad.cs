/*
 * Supplies layout documents made of a Design root with positioned element children, either read
 * from a file under the user's Personal folder or built in code as fixed defaults. Each method
 * creates a new XmlDocument, catches any exception raised while loading or building it, and
 * returns null in that case. Callers therefore get a document or null. The methods share no state
 * and can be called in any order.
 */
using static System.Environment;
using TTTurnier.Global.Data;

namespace TTTurnier.Funktion.Tools
{
    public static class DesignLoad
    {
        /// <summary>
        /// The path is built by plain string concatenation: the Personal folder path, then
        /// ConfigData.ProgramDataFolder, then a Templates subfolder, then Filename unchanged. No
        /// separator is added after the Personal folder path, so any separator there must come from
        /// ConfigData.ProgramDataFolder.
        /// </summary>
        public static System.Xml.XmlDocument LoadFile(string Filename)
        {
            var xmlDocument = new System.Xml.XmlDocument();

            try
            {
                xmlDocument.Load(GetFolderPath(SpecialFolder.Personal) + ConfigData.ProgramDataFolder + "\\Templates\\" + Filename);
            }
            catch
            {
                // A missing file, a bad path or malformed XML all end here. The caller sees only
                // null and cannot tell these cases apart.
                xmlDocument = null;
            }

            return xmlDocument;
        }

        /// <summary>
        /// Builds the default Urkunde layout by parsing one literal string. Each element carries
        /// Active, Type, PosX/PosY, SizeX/SizeY, Font and FSize, and some also carry a fixed Text.
        /// Type values run 0 to 12 and then 17 to 20; 13 to 16 have no entry. Inactive elements
        /// still keep full coordinates and sizes.
        /// </summary>
        public static System.Xml.XmlDocument Standard_Urkunde()
        {
            var xmlDocument = new System.Xml.XmlDocument();

            try
            {
                string vContent;
                vContent = "";
                vContent += "<Design Type=\"0\">";
                vContent += "  <element Active=\"True\" Type=\"0\" PosX=\"165\" PosY=\"388\" SizeX=\"211\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"True\" Type=\"1\" PosX=\"121\" PosY=\"336\" SizeX=\"250\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"True\" Type=\"2\" PosX=\"139\" PosY=\"362\" SizeX=\"200\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"True\" Type=\"3\" PosX=\"79\" PosY=\"414\" SizeX=\"30\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"True\" Type=\"4\" PosX=\"175\" PosY=\"199\" SizeX=\"100\" SizeY=\"25\" Font=\"Arial\" FSize=\"14\" />";
                vContent += "  <element Active=\"False\" Type=\"5\" PosX=\"0\" PosY=\"0\" SizeX=\"30\" SizeY=\"20\" Font=\"Arial\" FSize=\"6\" />";
                vContent += "  <element Active=\"False\" Type=\"6\" PosX=\"0\" PosY=\"0\" SizeX=\"30\" SizeY=\"20\" Font=\"Arial\" FSize=\"6\" />";
                vContent += "  <element Active=\"True\" Type=\"7\" PosX=\"306\" PosY=\"464\" SizeX=\"80\" SizeY=\"80\" Font=\"Arial\" FSize=\"10\" />";
                // Labels 8 to 11 form a column near X 40 on rows 336, 362, 388 and 414, 26 units
                // apart. Value elements share those rows and can start where a label ends. For
                // example, Type 1 is at X 121 = 39 + 82, which is label 8's width, and Type 2 is
                // at X 139 = 39 + 100.
                vContent += "  <element Active=\"True\" Type=\"8\" PosX=\"39\" PosY=\"336\" SizeX=\"82\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" Text=\"Der Spieler\" />";
                vContent += "  <element Active=\"True\" Type=\"9\" PosX=\"39\" PosY=\"362\" SizeX=\"100\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" Text=\"von Verein\" />";
                vContent += "  <element Active=\"True\" Type=\"10\" PosX=\"40\" PosY=\"388\" SizeX=\"140\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" Text=\"hat bei der Klasse\" />";
                // The run of spaces in this text leaves room for Type 3. That element sits on the
                // same row, 414, at X 79 with width 30, inside this label's span from 41 to 376.
                vContent += "  <element Active=\"True\" Type=\"11\" PosX=\"41\" PosY=\"414\" SizeX=\"335\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" Text=\"den          . Platz belegt.\" />";
                vContent += "  <element Active=\"False\" Type=\"12\" PosX=\"20\" PosY=\"20\" SizeX=\"50\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"False\" Type=\"17\" PosX=\"20\" PosY=\"20\" SizeX=\"150\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"False\" Type=\"18\" PosX=\"20\" PosY=\"20\" SizeX=\"150\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"False\" Type=\"19\" PosX=\"20\" PosY=\"20\" SizeX=\"100\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"False\" Type=\"20\" PosX=\"20\" PosY=\"20\" SizeX=\"150\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "</Design>";
                // The string is constant, so parsing can only fail after an edit to the literal.
                // The catch then returns null rather than a partly built document.
                xmlDocument.LoadXml(vContent);
            }
            catch
            {
                xmlDocument = null;
            }

            return xmlDocument;
        }

        /// <summary>
        /// Has the same structure and Type set as Standard_Urkunde, with other positions and sizes
        /// and with Text only on Types 8 and 9.
        /// </summary>
        public static System.Xml.XmlDocument Standard_Quittung()
        {
            var xmlDocument = new System.Xml.XmlDocument();

            try
            {
                string vContent = "<Design Type=\"0\">";
                vContent += "  <element Active=\"True\" Type=\"0\" PosX=\"177\" PosY=\"264\" SizeX=\"300\" SizeY=\"20\" Font=\"Arial\" FSize=\"9\" />";
                vContent += "  <element Active=\"True\" Type=\"1\" PosX=\"175\" PosY=\"202\" SizeX=\"300\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"True\" Type=\"2\" PosX=\"177\" PosY=\"233\" SizeX=\"300\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"True\" Type=\"3\" PosX=\"50\" PosY=\"30\" SizeX=\"400\" SizeY=\"50\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"True\" Type=\"4\" PosX=\"175\" PosY=\"169\" SizeX=\"100\" SizeY=\"25\" Font=\"Arial\" FSize=\"14\" />";
                vContent += "  <element Active=\"False\" Type=\"5\" PosX=\"0\" PosY=\"0\" SizeX=\"30\" SizeY=\"20\" Font=\"Arial\" FSize=\"6\" />";
                vContent += "  <element Active=\"False\" Type=\"6\" PosX=\"0\" PosY=\"0\" SizeX=\"30\" SizeY=\"20\" Font=\"Arial\" FSize=\"6\" />";
                vContent += "  <element Active=\"True\" Type=\"7\" PosX=\"462\" PosY=\"13\" SizeX=\"90\" SizeY=\"90\" Font=\"Arial\" FSize=\"10\" />";
                // This text sits just right of the Type 4 element. Both are on row 169 with height
                // 25 and FSize 14. Type 4 ends at 175 + 100 = 275, two units before this element
                // starts at 277.
                vContent += "  <element Active=\"True\" Type=\"8\" PosX=\"277\" PosY=\"169\" SizeX=\"100\" SizeY=\"25\" Font=\"Arial\" FSize=\"14\" Text=\"Euro\" />";
                vContent += "  <element Active=\"False\" Type=\"9\" PosX=\"38\" PosY=\"228\" SizeX=\"100\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" Text=\"xxx\" />";
                vContent += "  <element Active=\"False\" Type=\"10\" PosX=\"39\" PosY=\"259\" SizeX=\"140\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"False\" Type=\"11\" PosX=\"40\" PosY=\"290\" SizeX=\"400\" SizeY=\"50\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"False\" Type=\"12\" PosX=\"20\" PosY=\"20\" SizeX=\"50\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"False\" Type=\"17\" PosX=\"20\" PosY=\"20\" SizeX=\"150\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"False\" Type=\"18\" PosX=\"20\" PosY=\"20\" SizeX=\"150\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"False\" Type=\"19\" PosX=\"20\" PosY=\"20\" SizeX=\"100\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "  <element Active=\"False\" Type=\"20\" PosX=\"20\" PosY=\"20\" SizeX=\"150\" SizeY=\"20\" Font=\"Arial\" FSize=\"10\" />";
                vContent += "</Design>";
                xmlDocument.LoadXml(vContent);
            }
            catch
            {
                xmlDocument = null;
            }

            return xmlDocument;
        }

        /// <summary>
        /// Unlike the other defaults, this layout is built through the DOM instead of parsed from
        /// text. It yields only a Design root with Type 0 and no element children.
        /// </summary>
        public static System.Xml.XmlDocument Standard_Spielbericht()
        {
            var xmlDocument = new System.Xml.XmlDocument();

            try
            {
                var vXmlNode = xmlDocument.CreateElement("Design");
                var vXmlAttribute = xmlDocument.CreateAttribute("Type");
                vXmlAttribute.Value = "0";
                vXmlNode.Attributes.Append(vXmlAttribute);
                // Appending the element makes it the document element. A second element appended
                // directly to this document would throw, because an XmlDocument allows only one
                // root.
                xmlDocument.AppendChild(vXmlNode);
            }
            catch
            {
                xmlDocument = null;
            }

            return xmlDocument;
        }
    }
}
