/*
 * Checks that the Janova client and the main form exchange match data over HTTP with a separate
 * service process. xUnit's class fixture starts JanovaService once and shares it with every test
 * in the class. Each test uses its own tournament UUID, so the service keeps their matches under
 * separate paths. The tests drive the client directly, through MainForm's menu items and timer
 * handler, and through the schedule reset functions. They then read the service's view back with
 * GetResults or raw GET calls.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TTTurnier.Funktion;
using TTTurnier.Funktion.Spielplan;
using TTTurnier.Global.Data;
using TTTurnier.Global.Janova;
using Xunit;

namespace TTTurnier.Tests
{
    /// <summary>The stand-in Janova service on a free local port.</summary>
    public sealed class JanovaService : IDisposable
    {
        /// <summary>
        /// Bearer token shared by Call and by every client the tests build; the error test swaps it
        /// on one client to provoke a 401.
        /// </summary>
        public const string Token = "test-token";
        public readonly string Adresse;
        private readonly Process process;

        public JanovaService()
        {
            // Port 0 makes the OS pick a free port, and the listener is stopped at once so the
            // service process can bind that port.
            TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            int port = ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            // Runs JanovaService.exe under mono with the port and token as arguments, from the
            // test base directory so the executable is found beside the test assembly.
            process = Process.Start(new ProcessStartInfo("mono", "JanovaService.exe " + port + " " + Token)
                { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
            // Waits for the first line the process writes, so the address is published only after
            // the service has produced output.
            process.StandardOutput.ReadLine();
            Adresse = "http://127.0.0.1:" + port + "/";
        }

        /// <summary>Sends a request as a scoreboard or an onlooker would.</summary>
        public string Call(string method, string pfad, string body = null)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.Authorization] = "Bearer " + Token;
                // A null body always means a GET via DownloadString, whatever method is passed;
                // otherwise UploadString sends the body with the given method.
                return body == null ? wc.DownloadString(Adresse + pfad) : wc.UploadString(Adresse + pfad, method, body);
            }
        }

        /// <summary>
        /// Runs when xUnit disposes the fixture after the class's last test and ends the shared
        /// process.
        /// </summary>
        public void Dispose() => process.Kill();
    }

    public class JanovaTests : IClassFixture<JanovaService>
    {
        private readonly JanovaService service;
        public JanovaTests(JanovaService service) { this.service = service; }

        private JanovaClient Client(string uuid) =>
            new JanovaClient { BaseAddress = service.Adresse, Token = JanovaService.Token, TurnierUUID = uuid };

        /// <summary>
        /// GetResults(false) refreshes MatchesDT from the service, then the row with that ID gives
        /// its state; a match the service does not list makes the [0] index throw.
        /// </summary>
        private static string State(JanovaClient j, int id)
        {
            Assert.True(j.GetResults(false), j.LastErrorMessage);
            return j.MatchesDT.Select("ID=" + id)[0]["state"].ToString();
        }

        [Fact]
        public void SetMatch_SendsDataFromDb_FinishAndCancelSetTheState()
        {
            Database db = TestDb.Reset();
            // A table is set first so the sent data can be checked for tisch "3".
            db.setSQLData("UPDATE tbl_Spiele SET tsp_refTisch = 3 WHERE tsp_ID = 17");
            JanovaClient j = Client("senden");

            Assert.True(j.SetMatch("17"), j.LastErrorMessage);
            // Only match 17 was sent under this UUID, so the first element of the raw list is it.
            JToken daten = JArray.Parse(service.Call("GET", "turniere/senden/spiele"))[0]["Daten"];
            Assert.Equal("Doppel", (string)daten["klasse"]);
            Assert.Equal("3", (string)daten["tisch"]);
            Assert.Equal(17, (int)daten["spielnummer"]);
            Assert.Equal(new[] { "Adler, Anna", "Berger, Ben", "Claus, Carla", "Dorn, David" },
                new[] { "spielera1", "spielera2", "spielerb1", "spielerb2" }.Select(k => (string)daten[k]));
            // A successful send stamps tsp_dSendtoJanova on the match row.
            Assert.Equal(1, TestDb.Count("SELECT COUNT(*) FROM tbl_Spiele WHERE tsp_dSendtoJanova IS NOT NULL AND tsp_ID = 17"));
            Assert.Equal("ready", State(j, 17));

            // FinishMatch with false ends the match as "finished"; with true the same match
            // becomes "canceled".
            Assert.True(j.FinishMatch("17", false));
            Assert.Equal("finished", State(j, 17));
            Assert.True(j.FinishMatch("17", true));
            Assert.Equal("canceled", State(j, 17));
        }

        [Fact]
        public void Konfiguration_AppliesSettings_TimerWritesLiveScore()
        {
            TestDb.Reset();
            using (MainForm form = new MainForm())
            {
                // Choosing index 2 for ToJanova and checking FromJanova should give ToJanova 2, an
                // enabled status label and a 30-second polling timer.
                Konfigurieren(form, service.Adresse, JanovaService.Token, "live", true);
                Assert.Equal(JanovaService.Token, form.Janova_Instance.Token);
                Assert.Equal(2, form.Janova_Instance.ToJanova);
                Assert.True(form.toolStripStatusLabel_Janova.Enabled);
                Assert.True(form.JanovaTimer.Enabled);
                Assert.Equal(30000, form.JanovaTimer.Interval);

                // Match 5 is sent first so the service has a match to take live scores for.
                Assert.True(form.Janova_Instance.SetMatch("5"));
                form.LoadTurnier(1);
                // Opens the view whose grid is read at the end of the test.
                form.janovaSpielständeToolStripMenuItem.PerformClick();
                // Reset so the later check can tell that a tick set it to the current time.
                form.Janova_Instance.LastTick = DateTime.MinValue;
                foreach (string stand in new[] { "[[11,7],[3,2]]", "[[11,7],[5,3]]" })
                {
                    // Two scores are posted one after the other, and the private tick handler runs
                    // after each one; only the second score may remain.
                    service.Call("POST", "turniere/live/spiele/5/spielstand", "{\"SatzA\":1,\"SatzB\":0,\"Saetze\":" + stand + "}");
                    typeof(MainForm).GetMethod("JanovaTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                Assert.True(DateTime.Now - form.Janova_Instance.LastTick < TimeSpan.FromMinutes(1));
                DataTable live = new Database().getDataTable("SELECT * FROM tbl_SpieleLive WHERE tsl_SpielID = 5");
                // One row only: the second tick updates the live row instead of adding another.
                Assert.Single(live.Rows);
                // Expected values: tournament 1, sets 1:0, set 1 11:7, set 2 5:3, and an empty
                // third set (DBNull prints as an empty string, hence the trailing space).
                Assert.Equal("1 1 0 11 7 5 3 ", string.Join(" ", new[] { "tsl_refTurnierID", "tsl_SatzA", "tsl_SatzB", "tsl_iS1_A", "tsl_iS1_B", "tsl_iS2_A", "tsl_iS2_B", "tsl_iS3_A" }.Select(c => live.Rows[0][c])));
                // The grid lies two control levels below the first control of the right panel;
                // cell 5 shows the state with the set score, cell 6 the current set's points.
                DataGridViewRow zeile = form.Main_PanelRight.Controls[0].Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<DataGridView>().Single().Rows[0];
                Assert.Equal("ready [1:0] 5:3", zeile.Cells[5].Value + " " + zeile.Cells[6].Value);

                // An empty token and UUID with fetching off must disable both the status label and
                // the timer.
                Konfigurieren(form, service.Adresse, "", "", false);
                Assert.False(form.toolStripStatusLabel_Janova.Enabled);
                Assert.False(form.JanovaTimer.Enabled);
            }
        }

        [Fact]
        public void Errors_LandInLastErrorMessage()
        {
            TestDb.Reset();
            JanovaClient j = Client("fehler");
            // Match 5 was never sent under "fehler", so the service answers 404 and the client
            // adds the HTTP code to its message.
            Assert.False(j.FinishMatch("5", false));
            Assert.Equal("Unbekanntes Spiel 5 (HTTP 404)", j.LastErrorMessage);
            Assert.False(j.SetMatch("999"));
            Assert.Contains("999 wurde nicht gefunden", j.LastErrorMessage);

            // A wrong token yields 401, and the count proves that no failed send stamped any
            // match.
            j.Token = "falsch";
            Assert.False(j.SetMatch("5"));
            Assert.Equal("Ungültiger Token (HTTP 401)", j.LastErrorMessage);
            Assert.Equal(0, TestDb.Count("SELECT COUNT(*) FROM tbl_Spiele WHERE tsp_dSendtoJanova IS NOT NULL"));

            // Nothing is expected to listen on port 1, so GetResults fails at the connection.
            j.BaseAddress = "http://127.0.0.1:1/";
            // Cleared so the checks that follow concern only this connection error.
            j.LastErrorMessage = "";
            using (MainForm form = new MainForm())
            {
                // The form is shown because GetResults(true) reports into its status label as
                // "Janova: " plus the message, and also appends the message to Messages.
                form.Show();
                Assert.False(j.GetResults(true));
                Assert.Equal("Janova: " + j.LastErrorMessage, form.toolStripStatus_Label.Text);
                Assert.Contains(j.LastErrorMessage, j.Messages.Last());

                // A match that the dialog fails to send is logged as an error only.
                form.Janova_Instance = j;
                // Dialog for match 5 with a table chosen; MessageBoxes answers any box the private
                // click handler opens.
                SpielEdit edit = new SpielEdit(form, null, "1", "1", "5");
                edit.Show();
                edit.Combo_Tisch.SelectedValue = 1;
                using (new MessageBoxes())
                    typeof(SpielEdit).GetMethod("button_Janova_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] { null, EventArgs.Empty });
                edit.Dispose();
                Assert.Contains("Fehler: ", j.Messages.Last());
            }
        }

        [Fact]
        public void PhaseAndGroupReset_WithdrawTheSentMatches()
        {
            TestDb.Reset();
            using (MainForm form = new MainForm())
            {
                form.LoadTurnier(1);
                form.Janova_Instance = Client("phase");
                Assert.True(form.Janova_Instance.SetMatch("13"), form.Janova_Instance.LastErrorMessage);
                DataRow klasse = new Database().getDataRow("SELECT * FROM tbl_Klassen WHERE tkl_ID = 1");
                using (new MessageBoxes(DialogResult.Yes))
                    SpielplanTools.SpieleReset(BereichTypen.Phase, klasse, 2, new Frame(form, klasse));
                Assert.Equal("canceled", State(form.Janova_Instance, 13));
                // A group reset withdraws the group's own matches too.
                Assert.True(form.Janova_Instance.SetMatch("1"), form.Janova_Instance.LastErrorMessage);
                using (new MessageBoxes(DialogResult.Yes))
                    SpielplanTools.SpieleReset(BereichTypen.Gruppe, klasse, 1, new Frame(form, klasse));
                Assert.Equal("canceled", State(form.Janova_Instance, 1));
            }
        }

        private static void Konfigurieren(MainForm form, string adresse, string token, string uuid, bool abrufen)
        {
            // The menu click shows the dialog modally and blocks, so a 50 ms timer on the UI
            // thread polls for the dialog by title. Once found, the timer stops itself, fills the
            // fields and presses the accept button, which lets PerformClick return.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Janova Scoreboards Konfiguration");
                    if (dialog == null) return;
                    timer.Stop();
                    dialog.Controls.Find("Adresse", true)[0].Text = adresse;
                    dialog.Controls.Find("Token", true)[0].Text = token;
                    dialog.Controls.Find("TurnierUUID", true)[0].Text = uuid;
                    ((ComboBox)dialog.Controls.Find("ToJanova", true)[0]).SelectedIndex = 2;
                    ((CheckBox)dialog.Controls.Find("FromJanova", true)[0]).Checked = abrufen;
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                timer.Start();
                form.janovaScoreboardsToolStripMenuItem.PerformClick();
            }
        }
    }
}
