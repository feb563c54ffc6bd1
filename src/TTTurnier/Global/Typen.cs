namespace TTTurnier.Global
{
    /// <summary>tkl_refKlassentyp: 1 and 2 are the doubles types (partner in the second slot), 3 the team class.</summary>
    public enum Klassentyp
    {
        Jeder_gegen_Jeden = 1,
        KO_System = 2,
        Gruppensystem = 3
    }

    /// <summary>tkl_iPhaseTyp&lt;n&gt; of a knock-out phase (1) and a consolation phase (2).</summary>
    public enum Phasentyp
    {
        KO = 1,
        CP = 2
    }
}
