namespace TTTurnier.Funktion.Spielplan
{
    /// <summary>What PrintSpiele prints. The member names form the printer settings keys in conf_Settings.</summary>
    public enum DruckTypen
    {
        Zettel, Queue, KO, Tab, TabMatrix, TabMatrixAnsetzung, TabMatrixErweitert, MatrixEingabe,
        SpielTab, SpielGrup, Plan, SpieleMatrix, SpieleTeam
    }

    /// <summary>The scope of a print or a reset: a whole class, one phase, one group or one match.</summary>
    public enum BereichTypen { Klasse, Phase, Gruppe, Spiel }
}

namespace TTTurnier.Global
{
    /// <summary>Class types as stored in tbl_Klassen.tkl_refKlassentyp.</summary>
    public enum KlassenTypen { Einzel = 0, Doppel = 1, Mixed = 2, Team = 3 }
}
