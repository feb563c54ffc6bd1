/*
 * Drives the views of running matches through a shown MainForm on a reset test database. In that
 * database Start sets one single match running on table 1, another called to table 2, and one team
 * match running on table 4. Private handlers are reached by reflection through Call, grid rows are
 * named by the PreFix and ID of the DataRow in their Tag, and Texts reads a panel's controls from
 * top to bottom. Opened lets a WinForms timer close the SpielEdit that a click shows modally, so
 * the click returns and the test can check that the dialog appeared.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TTTurnier.Funktion.Spielplan;
using TTTurnier.Funktion.Turnierdaten;
using TTTurnier.Properties;
using Xunit;

namespace TTTurnier.Tests
{
    /// <summary>The views of running matches: Laufende, Tischanordnung, Schnell-Check, Janova live results.</summary>
    public class AnsichtenTests
    {
        /// <summary>Match 1 runs on table 1, match 7 is called to table 2, team match 1 runs on table 4.</summary>
        private static MainForm Start()
        {
            // Match 1 gets status 2 and match 7 gets status 1, which the views show as running and
            // called. Team matches live in their own table, so team match 1 gets status 2 there.
            TestDb.Reset().setSQLData("UPDATE tbl_Spiele SET tsp_iStatus = 2, tsp_refTisch = 1 WHERE tsp_ID = 1; UPDATE tbl_Spiele SET tsp_iStatus = 1, tsp_refTisch = 2 WHERE tsp_ID = 7; "
                + "UPDATE tbl_Spiele_Team SET tst_iStatus = 2, tst_refTisch = 4 WHERE tst_ID = 1");
            // Set before the form is created and shown, so the window opens with tournament 1.
            Settings.Default.LastTurnierID = 1;
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// Looks the method up by name among public and non-public instance members. A missing name
        /// gives null and a NullReferenceException on Invoke, and an overloaded one makes GetMethod
        /// throw AmbiguousMatchException.
        /// </summary>
        private static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Each row's Tag must hold a DataRow with PreFix and ID columns; for example, PreFix tsp
        /// and ID 7 give tsp7.
        /// </summary>
        private static string[] Ids(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRow)r.Tag)["PreFix"] + "" + ((DataRow)r.Tag)["ID"]).ToArray();

        /// <summary>
        /// Sorting by Top gives the order seen on screen, whatever order the controls were added
        /// in.
        /// </summary>
        private static string[] Texts(Control panel) => panel.Controls.Cast<Control>().OrderBy(c => c.Top).Select(c => c.Text).ToArray();

        /// <summary>Runs the click and closes the SpielEdit it opens; returns that dialog.</summary>
        private static Form Opened(Action click)
        {
            Form opened = null;
            // The tick runs on the UI thread inside the modal loop of the dialog the click opens,
            // which is why it can find and close that dialog. If nothing modal opens, click
            // returns, the timer is disposed and null comes back.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => { opened = Application.OpenForms.OfType<SpielEdit>().FirstOrDefault(); opened?.Close(); };
                timer.Start();
                click();
            }
            return opened;
        }

        [Fact]
        public void Laufende_ListsRunningMatchesAndNextPossibleOnesAndOpensTheDialog()
        {
            using (MainForm form = Start())
            {
                // The handler is called with null sender and arguments. It leaves the Laufende
                // view as the first control of Main_PanelRight.
                Call(form, "linkLabel_Spielplan_Run_LinkClicked", null, null);
                Laufende view = (Laufende)form.Main_PanelRight.Controls[0];

                // The running grid lists the two single matches from Start before the team match.
                Assert.Equal(new[] { "tsp1", "tsp7", "tst1" }, Ids(view.grid_Run));
                Assert.Equal(new object[] { "Herren Einzel", "001", "Adler, Anna", "Dorn, David", "Tisch 1 (H1)", "Spiel läuft" }, view.grid_Run.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                // Match 3 and the doubles wait for Adler, team match 3 for SV Süd; KO matches lack players.
                Assert.Equal(new[] { "tsp2", "tsp8" }, Ids(view.grid_Next));

                // OnCellClick is protected, hence the reflection. A click on the first cell of the
                // first waiting row must open SpielEdit.
                Assert.NotNull(Opened(() => Call(view.grid_Next, "OnCellClick", new DataGridViewCellEventArgs(0, 0))));
            }
        }

        [Fact]
        public void SchnellCheck_MenuTogglesTheGroupsWhichListMatchesAndFreeTablesAndRefreshOnCountdown()
        {
            using (MainForm form = Start())
            {
                // While no quick-check group is shown, the hint label stands in their place. It
                // hides once any group is switched on.
                Assert.True(form.labelHintText.Visible);
                foreach (ToolStripMenuItem item in new[] { form.laufendeSpieleToolStripMenuItem, form.anstehendeSpieleToolStripMenuItem, form.freieTischeToolStripMenuItem })
                    item.PerformClick();
                Assert.Equal("[X] Laufende Spiele", form.laufendeSpieleToolStripMenuItem.Text);
                Assert.True(form.naviGroup_SpieleLaufen.Visible && form.naviGroup_SpieleNext.Visible && form.naviGroup_FreieTische.Visible);
                Assert.False(form.labelHintText.Visible);
                Assert.Equal(new[] { "Tisch 1 (H1): Adler, Anna - Dorn, David", "Tisch 2 (H1): Engel, Eva - Hahn, Hugo", "Tisch 4 (H1): TTC Nord - SV Süd" }, Texts(form.panel_SchnellRun));
                Assert.Equal(new[] { "002: Berger, Ben - Claus, Carla", "008: Fuchs, Felix - Graf, Greta" }, Texts(form.panel_SchnellNext));
                Assert.Equal(new[] { "Tisch 3 (H1)" }, Texts(form.panel_SchnellFreieTische));
                Assert.NotNull(Opened(() => Call(form.panel_SchnellNext.Controls[0], "OnLinkClicked", new LinkLabelLinkClickedEventArgs(((LinkLabel)form.panel_SchnellNext.Controls[0]).Links[0]))));

                // The countdown refreshes when it runs out.
                new Global.Data.Database().setSQLData("UPDATE tbl_Spiele SET tsp_iStatus = 3 WHERE tsp_ID = 1");
                // Starting from 2, the first tick only counts down, so the run panel still holds
                // three entries although match 1 has just ended. The second tick runs out, reloads
                // the lists and refills the bar to 30, and table 1 then shows as free.
                form.progressBar_SchnellCheck.Value = 2;
                Call(form, "timer_SchnellCheck_Tick", null, null);
                Assert.Equal(3, form.panel_SchnellRun.Controls.Count);
                Call(form, "timer_SchnellCheck_Tick", null, null);
                Assert.Equal(30, form.progressBar_SchnellCheck.Value);
                Assert.Equal(new[] { "Tisch 1 (H1)", "Tisch 3 (H1)" }, Texts(form.panel_SchnellFreieTische));

                // Two groups are switched off first, so the hint stays hidden while the third
                // group is still on. It shows again only when all three are off.
                form.laufendeSpieleToolStripMenuItem.PerformClick();
                form.anstehendeSpieleToolStripMenuItem.PerformClick();
                Assert.Equal("[ ] Laufende Spiele", form.laufendeSpieleToolStripMenuItem.Text);
                Assert.False(form.naviGroup_SpieleLaufen.Visible || form.labelHintText.Visible);
                form.freieTischeToolStripMenuItem.PerformClick();
                Assert.True(form.labelHintText.Visible);

                // After the tournament is closed, a refresh must empty the free-tables panel
                // rather than keep old entries.
                form.CloseTurnier();
                form.UpdateSchnellSpiele();
                Assert.Empty(form.panel_SchnellFreieTische.Controls);
            }
        }

        [Fact]
        public void Tischanordnung_ShowsEachTablesMatchAndReloadsWithTheMainScreen()
        {
            using (MainForm form = Start())
            {
                Call(form, "linkLabel_Spielplan_Halle_LinkClicked", null, null);
                // Reads each table box of the hall frame as its caption plus the text of its
                // single label, in panel order.
                Func<string[]> tische = () => form.Main_PanelRight.Controls[0].Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().Select(box => box.Text + ": " + box.Controls[0].Text).ToArray();
                Assert.Equal(new[] { "Tisch 1 (H1): Herren Einzel 001\nAdler, Anna - Dorn, David", "Tisch 2 (H1): Herren Einzel 007\nEngel, Eva - Hahn, Hugo", "Tisch 3 (H1): frei", "Tisch 4 (H1): Mannschaft 001\nTTC Nord - SV Süd" }, tische());

                // Status 3 takes match 1 off table 1. UpdateSpieleMainScreen must reach the open
                // hall frame, which then shows the table as free.
                new Global.Data.Database().setSQLData("UPDATE tbl_Spiele SET tsp_iStatus = 3 WHERE tsp_ID = 1");
                form.UpdateSpieleMainScreen();
                Assert.Equal("Tisch 1 (H1): frei", tische()[0]);
            }
        }

        [Fact]
        public void JanovaErgebnisse_ListsAMatchWithItsLiveScore()
        {
            using (MainForm form = Start())
            {
                // A live row for match 1 with sets 2:1 and 5:3 in the fourth set gives the score
                // text "[2:1] 5:3" in column 6.
                new Global.Data.Database().setSQLData("INSERT INTO tbl_SpieleLive (tsl_refTurnierID, tsl_SpielID, tsl_SatzA, tsl_SatzB, tsl_iS4_A, tsl_iS4_B) VALUES (1, 1, 2, 1, 5, 3)");
                // Token, tournament UUID, the FromJanova flag and one MatchesDT row with status
                // ready are set directly, so the view lists match 1 from this local state.
                form.Janova_Instance.Token = "token";
                form.Janova_Instance.TurnierUUID = "uuid";
                form.Janova_Instance.FromJanova = 1;
                form.Janova_Instance.MatchesDT.Rows.Add("1", "ready", 1);

                form.janovaSpielständeToolStripMenuItem.PerformClick();
                Janova_Ergebnisse view = (Janova_Ergebnisse)form.Main_PanelRight.Controls[0];
                // The grid sits one level down, inside one of the view's child controls. Single
                // fails if there is none or more than one.
                DataGridView grid = view.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<DataGridView>().Single();
                Assert.Equal(new object[] { "001", "Spiel läuft", "ready", "[2:1] 5:3" }, new[] { 1, 4, 5, 6 }.Select(i => grid.Rows[0].Cells[i].Value));

                view.Dispose();
                Assert.True(view.IsDisposed);
            }
        }
    }
}
