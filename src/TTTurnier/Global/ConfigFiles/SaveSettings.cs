using System;
using System.IO;
using Newtonsoft.Json;
using TTTurnier.Global.Data;

namespace TTTurnier.Global.ConfigFiles
{
    /// <summary>
    /// The user's choices kept between runs, in Einstellungen.json in the program folder below the
    /// documents. Each change is written at once.
    /// </summary>
    public class SaveSettings
    {
        public ErgebSettings ErgebSave = new ErgebSettings();

        private static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ConfigData.ProgramDataFolder.TrimStart('\\'), "Einstellungen.json");

        public static SaveSettings Load()
        {
            SaveSettings settings = File.Exists(FilePath) ? JsonConvert.DeserializeObject<SaveSettings>(File.ReadAllText(FilePath)) : new SaveSettings();
            settings.ErgebSave.Changed = settings.Save;
            return settings;
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }

    /// <summary>Settings of the result entry.</summary>
    public class ErgebSettings
    {
        [JsonProperty] private bool teamEingabeKey;
        internal Action Changed;

        /// <summary>Team set scores are typed (true) or picked with the mouse (false).</summary>
        [JsonIgnore]
        public bool Ergebnis_TeamEingabeKey
        {
            get { return teamEingabeKey; }
            set { teamEingabeKey = value; Changed?.Invoke(); }
        }
    }
}
