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
