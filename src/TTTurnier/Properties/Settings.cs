using System.Configuration;

namespace TTTurnier.Properties
{
    /// <summary>
    /// User settings of the program, kept between runs in the user's configuration file.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>Sets every value before saving: mono writes values never set as empty.</summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties) this[property.Name] = this[property.Name];
            base.Save();
        }

        /// <summary>Backup folder; "" or a missing folder means the Documents fallback.</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string BackupPfad { get { return (string)this["BackupPfad"]; } set { this["BackupPfad"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DB_UseLocal { get { return (bool)this["DB_UseLocal"]; } set { this["DB_UseLocal"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool DB_UseServer { get { return (bool)this["DB_UseServer"]; } set { this["DB_UseServer"] = value; } }

        [UserScopedSetting, DefaultSettingValue("TurnierDB")]
        public string DB_LocalPath { get { return (string)this["DB_LocalPath"]; } set { this["DB_LocalPath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string DB_AccessPath { get { return (string)this["DB_AccessPath"]; } set { this["DB_AccessPath"] = value; } }

        /// <summary>The database server; the TTTURNIER_DB environment variable overrides it.</summary>
        [UserScopedSetting, DefaultSettingValue("Host=localhost;Username=tturnier;Password=tturnier;Database=turnierdb")]
        public string DB_Server { get { return (string)this["DB_Server"]; } set { this["DB_Server"] = value; } }

        /// <summary>ID of the tournament loaded last, opened again at the start; 0 = none.</summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int LastTurnierID { get { return (int)this["LastTurnierID"]; } set { this["LastTurnierID"] = value; } }

        /// <summary>Janova scoreboards: the service's address, token and tournament; ToJanova 0/1/2, FromJanova 0/1.</summary>
        [UserScopedSetting, DefaultSettingValue("http://127.0.0.1:8790/")]
        public string Janova_Adresse { get { return (string)this["Janova_Adresse"]; } set { this["Janova_Adresse"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Janova_Token { get { return (string)this["Janova_Token"]; } set { this["Janova_Token"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Janova_TurnierUUID { get { return (string)this["Janova_TurnierUUID"]; } set { this["Janova_TurnierUUID"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int Janova_ToJanova { get { return (int)this["Janova_ToJanova"]; } set { this["Janova_ToJanova"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int Janova_FromJanova { get { return (int)this["Janova_FromJanova"]; } set { this["Janova_FromJanova"] = value; } }
    }
}
