/*
 * Plain data holder with settable Name and ID strings, both initially null.
 */
namespace TTTurnier.Funktion.Turnierdaten {
    class TischClass {
        public string Name { get; set; }
        public string ID { get; set; }
    }
}
