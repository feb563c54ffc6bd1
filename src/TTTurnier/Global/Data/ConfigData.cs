namespace TTTurnier.Global.Data
{
    public static class ConfigData
    {
        /// <summary>The program's folder below the user's documents, with a leading backslash.</summary>
        public static string ProgramDataFolder = @"\TT-Turnier";
    }
}
