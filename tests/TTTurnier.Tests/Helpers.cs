using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TTTurnier.Global.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TTTurnier.Tests
{
    /// <summary>The test database, filled anew with db/example.sql.</summary>
    public static class TestDb
    {
        private static readonly string[] Tables =
        {
            "tbl_Turniere", "tbl_Turnierdaten", "tbl_Klassen", "tbl_Spieler", "cor_Spieler_Anmeldung", "tbl_Teams",
            "tbl_Tische", "cor_Tisch_Klasse", "tbl_Gruppen", "tbl_GruppenEinstellung", "tbl_Tabelle", "tbl_Spiele",
            "tbl_Spiele_Team", "tbl_Spiele_TeamAuf", "tbl_SpieleLive", "tbl_Schiedsrichter", "conf_Settings",
        };

        public static Database Reset()
        {
            Environment.SetEnvironmentVariable("TTTURNIER_DB", "Host=localhost;Username=tturnier;Password=tturnier;Database=" +
                (Environment.GetEnvironmentVariable("TTTURNIER_TEST_DB") ?? "turnierdb_test"));
            Database db = new Database();
            db.setSQLData("TRUNCATE " + string.Join(", ", Tables) + " RESTART IDENTITY");
            db.setSQLData(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "example.sql")));
            return db;
        }

        public static int Count(string sql) => int.Parse(new Database().getDataScalar(sql));
    }

    /// <summary>
    /// Answers the message boxes that the code under test shows, in order, and records their texts.
    /// A WinForms timer on the test's thread ticks inside the box's modal loop and answers the box.
    /// </summary>
    public sealed class MessageBoxes : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly Queue<DialogResult> answers;
        public readonly List<string> Texts = new List<string>();

        public MessageBoxes(params DialogResult[] answers)
        {
            this.answers = new Queue<DialogResult>(answers);
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                Texts.Add(GetMessage(box));
                // Setting the box's result closes it and makes MessageBox.Show return that answer.
                box.DialogResult = this.answers.Count > 0 ? this.answers.Dequeue() : DialogResult.OK;
            };
            timer.Start();
        }

        private static string GetMessage(Form box)
        {
            var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field?.GetValue(box) as string ?? "";
        }

        public void Dispose() => timer.Dispose();
    }
}
