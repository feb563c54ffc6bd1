/*
 * Main window of the tournament program. On load it checks that the database answers, then reopens
 * the last tournament or offers a pick list. LoadTurnier and CloseTurnier keep TurnierID, the
 * class links in the Spielplan groups and the tournament-only menu items in step. Views in
 * Main_PanelRight are replaced through ShowSpieleView or Klasse_LinkClicked and refreshed through
 * UpdateSpieleMainScreen. The Schnell-Check panels are rebuilt from the table and match lists of
 * Laufende, on a countdown or on demand. Janova settings are kept in Settings.Default and copied
 * into Janova_Instance, and they drive a polling timer whose results are shown in any open
 * Janova_Ergebnisse view.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Guifreaks.Navisuite;
using TTTurnier.Funktion.Allgemein;
using TTTurnier.Global.Data;
using TTTurnier.Global.Janova;
using TTTurnier.Properties;

namespace TTTurnier
{
	public partial class MainForm : Form
	{
		internal MenuStrip menuStrip1;
		internal ToolStripMenuItem dateienToolStripMenuItem;
		internal ToolStripMenuItem neuesTurnierToolStripMenuItem;
		internal ToolStripMenuItem turnierLadenToolStripMenuItem;
		internal ToolStripMenuItem turnierSchließenToolStripMenuItem;
		internal ToolStripMenuItem turnierLöschenToolStripMenuItem;
		internal ToolStripMenuItem turnierKopierenToolStripMenuItem;
		internal ToolStripMenuItem turnierImportierenToolStripMenuItem;
		internal ToolStripSeparator toolStripSeparator1;
		internal ToolStripMenuItem toolStripMenuItem_LocalDB;
		internal ToolStripMenuItem datenbankServerToolStripMenuItem;
		internal ToolStripSeparator toolStripSeparator2;
		internal ToolStripMenuItem DruckeinstellungToolStripMenuItem;
		internal ToolStripSeparator toolStripSeparator3;
		internal ToolStripMenuItem beendenToolStripMenuItem;
		internal ToolStripMenuItem toolsToolStripMenuItem;
		internal ToolStripMenuItem spielsystemeToolStripMenuItem;
		internal ToolStripMenuItem quittungSammeldruckToolStripMenuItem;
		internal ToolStripMenuItem barcodeScanF3ToolStripMenuItem;
		internal ToolStripMenuItem rückennummernToolStripMenuItem;
		internal ToolStripSeparator toolStripSeparator5;
		internal ToolStripMenuItem layoutManagerToolStripMenuItem;
		internal ToolStripMenuItem designVoreinstellungLogoToolStripMenuItem;
		internal ToolStripSeparator toolStripSeparator6;
		internal ToolStripMenuItem janovaScoreboardsToolStripMenuItem;
		internal ToolStripMenuItem backupToolStripMenuItem;
		internal ToolStripMenuItem backupErstellenToolStripMenuItem;
		internal ToolStripMenuItem backupWiederHerstellenToolStripMenuItem;
		internal ToolStripMenuItem backupPfadToolStripMenuItem;
		internal ToolStripSeparator toolStripSeparator4;
		internal ToolStripMenuItem automatischeBackupsToolStripMenuItem;
		internal ToolStripMenuItem schnellCheckAnzeigeToolStripMenuItem;
		internal ToolStripMenuItem freieTischeToolStripMenuItem;
		internal ToolStripMenuItem laufendeSpieleToolStripMenuItem;
		internal ToolStripMenuItem anstehendeSpieleToolStripMenuItem;
		internal ToolStripMenuItem LIVEToolStripMenuItem;
		internal ToolStripMenuItem livePunkteingabeToolStripMenuItem;
		internal ToolStripMenuItem janovaSpielständeToolStripMenuItem;
		internal ToolStripMenuItem TTTurnierCenterToolStripMenuItem;
		internal ToolStripMenuItem viewerToolStripMenuItem;
		internal ToolStripMenuItem viewerKonfigurierenToolStripMenuItem;
		internal ToolStripMenuItem viewerAnzeigenToolStripMenuItem;
		internal ToolStripMenuItem viewerAnzeigenKonfig2ToolStripMenuItem;
		internal ToolStripMenuItem viewerAnzeigenKonfig3ToolStripMenuItem;
		internal ToolStripMenuItem hilfeToolStripMenuItem;
		internal ToolStripMenuItem handbuchToolStripMenuItem;
		internal ToolStripMenuItem lizenzToolStripMenuItem;
		internal ToolStripMenuItem tTTurnierImInternetToolStripMenuItem;
		internal ToolStripMenuItem informationKontaktToolStripMenuItem;
		internal NaviBar MainNavBar;
		internal NaviBand Band_Spiele;
		internal Panel Panel_Plannavi;
		internal NaviGroup naviGroup_PlanTeam;
		internal NaviGroup naviGroup_PlanMixed;
		internal NaviGroup naviGroup_PlanDoppel;
		/// <summary>
		/// These four groups are indexed by tkl_refKlassentyp in LoadTurnier, in the order Einzel,
		/// Doppel, Mixed, Team for values 0 to 3.
		/// </summary>
		internal NaviGroup naviGroup_PlanEinzel;
		internal NaviGroup naviGroup_PlanUbersicht;
		internal LinkLabel linkLabel_Spielplan_Run;
		internal LinkLabel linkLabel_Spielplan_Halle;
		internal NaviBand Band_Allgemein;
		internal NaviGroup Gruppe_Planung;
		internal LinkLabel linkLabel7;
		internal LinkLabel NaviLink_PlanWizard;
		internal LinkLabel linkLabel5;
		internal LinkLabel NaviLink_PlanOver;
		internal LinkLabel NaviLink_Planen;
		internal NaviGroup Gruppe_Tischverwaltung;
		internal LinkLabel NaviLink_Tisch;
		internal LinkLabel NaviLink_Hallen;
		internal NaviGroup Gruppe_Turnierdaten;
		internal LinkLabel linkLabel6;
		internal LinkLabel NaviLink_Einstellung;
		internal PictureBox MarkerPic;
		internal LinkLabel NaviLink_DatenErweitert;
		internal LinkLabel NaviLink_Basisdaten;
		internal NaviBand Band_Klassen;
		internal Panel panel_Klassenavi;
		internal NaviGroup naviGroup_Team;
		internal NaviGroup naviGroup_Mixed;
		internal NaviGroup naviGroup_Doppel;
		internal NaviGroup naviGroup_Einzel;
		internal LinkLabel linkLabel2;
		internal NaviGroup Klassen_Gruppe1;
		internal LinkLabel NaviLink_KlassenNeu;
		internal LinkLabel NaviLink_Klassenverwaltung;
		internal NaviBand Band_Spieler;
		internal Panel panel_Spielerliste;
		internal NaviGroup Group_SpielerListe;
		internal NaviGroup Group_Schied;
		internal LinkLabel Link_Schiedsrichter;
		internal NaviGroup Group_Teams;
		internal LinkLabel Link_Teams;
		internal NaviGroup Group_Import;
		internal LinkLabel linkLabel4;
		internal LinkLabel linkLabel_LiveListe;
		internal LinkLabel clickttLabel;
		internal LinkLabel Link_SpielerImport;
		internal LinkLabel linkLabel3;
		internal NaviGroup Group_Spieler;
		internal LinkLabel link_SpielerNeu;
		internal LinkLabel Link_SpielerKlassen;
		internal LinkLabel Link_SpielerVerwalten;
		internal NaviBand Band_Export;
		internal NaviGroup naviGroup3;
		internal LinkLabel link_click;
		internal LinkLabel link_Live;
		internal NaviGroup naviGroup2;
		internal LinkLabel link_XML;
		internal LinkLabel link_Excel;
		internal NaviGroup naviGroup1;
		internal LinkLabel link_ReportRTF;
		internal LinkLabel link_ReportPDF;
		internal LinkLabel linkLabel1;
		internal StatusStrip statusStrip1;
		internal ToolStripStatusLabel toolStripStatusLabel1;
		internal ToolStripProgressBar BaseProgressBar;
		internal ToolStripStatusLabel toolStripStatus_Label;
		internal ToolStripStatusLabel toolStripStatusLabel5;
		internal ToolStripStatusLabel toolStripStatusLabel_Janova;
		internal ToolStripStatusLabel toolStripStatusLabel4;
		internal ToolStripStatusLabel toolStripStatus_TurnierCenter;
		internal ToolStripStatusLabel toolStripStatusLabel2;
		/// <summary>
		/// Shows the count of queued sheets and is enabled only when that count is above 0.
		/// Clicking it prints the queue.
		/// </summary>
		internal ToolStripStatusLabel toolStripQueue;
		internal ToolStripStatusLabel toolStripStatusLabel3;
		/// <summary>
		/// Holds the loaded tournament's name, and is empty after CloseTurnier. The delete
		/// confirmation quotes its text.
		/// </summary>
		internal Label TurnierName_label;
		internal Panel Panel_Check;
		/// <summary>
		/// Visible while none of the three Schnell-Check menu items is marked "[X]".
		/// </summary>
		internal Label labelHintText;
		internal NaviGroup naviGroup_SpieleNext;
		internal Panel panel_SchnellNext;
		internal NaviGroup naviGroup_SpieleLaufen;
		internal Panel panel_SchnellRun;
		internal NaviGroup naviGroup_FreieTische;
		internal Panel panel_SchnellFreieTische;
		internal Panel Panel_Check_HeaderPanel;
		internal ProgressBar progressBar_SchnellCheck;
		internal PictureBox pictureBox_ReLoadSchnell;
		internal Label Panel_Check_HeaderLabel;
		internal Splitter splitter_Check;
		/// <summary>
		/// Hosts the current view. UpdateSpieleMainScreen and JanovaTimer_Tick go through its
		/// children to refresh them.
		/// </summary>
		internal Panel Main_PanelRight;
		/// <summary>
		/// Its Enabled flag is the only on/off state for automatic backups. The menu item toggles
		/// it.
		/// </summary>
		internal Timer Backuptimer;
		internal Timer timerTestversion;
		/// <summary>
		/// Each tick counts progressBar_SchnellCheck down. The bar's value is the time left until
		/// the panels refresh.
		/// </summary>
		internal Timer timer_SchnellCheck;
		internal Timer timer_TurnierCenter;
		/// <summary>
		/// JanovaEinstellungen sets its interval to 30000 ms and switches it on or off.
		/// </summary>
		internal Timer JanovaTimer;

		/// <summary>ID of the loaded tournament; 0 when none is loaded.</summary>
		public int TurnierID;

		/// <summary>The Janova scoreboard link; never null, empty Token/TurnierUUID when not set up.</summary>
		public JanovaClient Janova_Instance = new JanovaClient();

		/// <summary>The user's choices kept between runs.</summary>
		public Global.ConfigFiles.SaveSettings SaveSettings = Global.ConfigFiles.SaveSettings.Load();

		/// <summary>
		/// JanovaEinstellungen uses the status label and timer created by InitializeComponent, so
		/// it must run after it.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			JanovaEinstellungen();
		}

		/// <summary>Gives the Janova client the saved settings; the timer polls while FromJanova is not 0.</summary>
		private void JanovaEinstellungen()
		{
			// Values are copied from Settings.Default. Later edits take effect only when this
			// method runs again, as it does after the Janova dialog.
			Janova_Instance.BaseAddress = Settings.Default.Janova_Adresse;
			Janova_Instance.Token = Settings.Default.Janova_Token;
			Janova_Instance.TurnierUUID = Settings.Default.Janova_TurnierUUID;
			Janova_Instance.ToJanova = Settings.Default.Janova_ToJanova;
			Janova_Instance.FromJanova = Settings.Default.Janova_FromJanova;
			// The label's Enabled state marks a usable link: Token and TurnierUUID must both be
			// non-empty.
			toolStripStatusLabel_Janova.Enabled = Janova_Instance.Token != "" && Janova_Instance.TurnierUUID != "";
			JanovaTimer.Interval = 30000;
			// Besides FromJanova, polling also needs a usable link. Clearing Token or UUID in the
			// dialog switches the timer off on the next call.
			JanovaTimer.Enabled = toolStripStatusLabel_Janova.Enabled && Janova_Instance.FromJanova != 0;
		}

		/// <summary>F3 and F4 open the barcode scan and the live score entry, as the menu texts say.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Returning true marks the key as handled, so the focused control does not also get F3
			// or F4.
			if (keyData == Keys.F3) { barcodeScanF3ToolStripMenuItem.PerformClick(); return true; }
			if (keyData == Keys.F4) { livePunkteingabeToolStripMenuItem.PerformClick(); return true; }
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>Shows progress and status text in the status strip at once.</summary>
		public void SetMenuBar(int percent, string text)
		{
			// Clamped into the bar's range, since ProgressBar.Value throws outside it. With a
			// 0..100 bar, 150 shows as 100 and -5 as 0.
			BaseProgressBar.Value = Math.Max(BaseProgressBar.Minimum, Math.Min(BaseProgressBar.Maximum, percent));
			toolStripStatus_Label.Text = text;
			// Refresh paints the strip at once, so the text shows even while the UI thread is busy
			// with a long task.
			statusStrip1.Refresh();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			try
			{
				// A cheap query that only tests that the database answers. On failure, no
				// tournament is loaded or offered.
				new Database().getDataScalar("SELECT COUNT(*) FROM tbl_Turniere");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Die Datenbank konnte nicht geöffnet werden:\n" + ex.Message, "Datenbank", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The saved ID is reused only if its tbl_Turniere row still exists. Otherwise the load
			// dialog opens.
			if (Settings.Default.LastTurnierID > 0 && TurnierRow(Settings.Default.LastTurnierID) != null)
				LoadTurnier(Settings.Default.LastTurnierID);
			else
				BeginInvoke((Action)(() => turnierLadenToolStripMenuItem_Click(sender, e)));
		}

		private void MainForm_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>Loads a tournament: its name in the window and its classes in the Spielplan band.</summary>
		public void LoadTurnier(int id)
		{
			DataRow turnier = TurnierRow(id);
			// The row is read before CloseTurnier, so an unknown ID leaves the current tournament
			// open.
			if (turnier == null) return;
			CloseTurnier();
			TurnierID = id;
			// Saved at once, so MainForm_Load can reopen this tournament on the next start.
			Settings.Default.LastTurnierID = id;
			Settings.Default.Save();
			TurnierName_label.Text = turnier["tt_sName"].ToString();
			NaviGroup[] groups = { naviGroup_PlanEinzel, naviGroup_PlanDoppel, naviGroup_PlanMixed, naviGroup_PlanTeam };
			SQLParameters para = new SQLParameters();
			para.setParameter("@TurnierID", id);
			foreach (DataRow klasse in new Database().getDataTable("SELECT * FROM tbl_Klassen WHERE tkl_refTurnierID = @TurnierID ORDER BY tkl_sKlassenname", para.getParameters()).Rows)
			{
				// The class type value is used directly as an index into groups, so it must be 0
				// to 3.
				NaviGroup group = groups[(int)klasse["tkl_refKlassentyp"]];
				// Tag keeps the whole tbl_Klassen row, and Klasse_LinkClicked hands that row to
				// Funktion.Frame.
				LinkLabel link = new LinkLabel { Text = klasse["tkl_sKlassenname"].ToString(), Tag = klasse, Dock = DockStyle.Top, AutoSize = true };
				link.LinkClicked += Klasse_LinkClicked;
				group.Controls.Add(link);
				// With Dock Top, BringToFront puts each new link below the earlier ones, so the
				// links keep the name order. ExpandedHeight follows the newest link's bottom plus
				// 4 pixels.
				link.BringToFront();
				group.ExpandedHeight = link.Bottom + 4;
				group.Expanded = true;
			}
			SetTurnierItems(true);
			// Counts the print queue for the new TurnierID.
			CheckQueueAmount();
		}

		private static DataRow TurnierRow(int id)
		{
			SQLParameters para = new SQLParameters();
			para.setParameter("@TurnierID", id);
			return new Database().getDataRow("SELECT * FROM tbl_Turniere WHERE tt_ID = @TurnierID", para.getParameters());
		}

		/// <summary>Clears the loaded tournament from the window.</summary>
		public void CloseTurnier()
		{
			TurnierID = 0;
			TurnierName_label.Text = "";
			foreach (NaviGroup group in new[] { naviGroup_PlanEinzel, naviGroup_PlanDoppel, naviGroup_PlanMixed, naviGroup_PlanTeam })
			{
				// Goes backwards because Dispose takes the control out of the collection. Only
				// LinkLabels are removed; other children of the group stay.
				for (int i = group.Controls.Count - 1; i >= 0; i--)
					if (group.Controls[i] is LinkLabel) group.Controls[i].Dispose();
				group.ExpandedHeight = 10;
			}
			Main_PanelRight.Controls.Clear();
			SetTurnierItems(false);
		}

		/// <summary>
		/// Menu items that need a loaded tournament. LoadTurnier passes true and CloseTurnier
		/// passes false.
		/// </summary>
		private void SetTurnierItems(bool loaded)
		{
			DruckeinstellungToolStripMenuItem.Enabled = loaded;
			backupErstellenToolStripMenuItem.Enabled = loaded;
			backupWiederHerstellenToolStripMenuItem.Enabled = loaded;
			automatischeBackupsToolStripMenuItem.Enabled = loaded;
		}

		/// <summary>Shows the class screen of the clicked class; the link's Tag is its tbl_Klassen row.</summary>
		private void Klasse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Main_PanelRight.Controls.Clear();
			// The view gets this form and the class row stored in the link's Tag.
			Main_PanelRight.Controls.Add(new Funktion.Frame(this, (DataRow)((LinkLabel)sender).Tag));
		}

		private void turnierLadenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (Form dialog = new Form { Text = "Turnier laden", Size = new Size(420, 320), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
			{
				// DisplayMember shows the name and ValueMember makes SelectedValue the tt_ID. A
				// double-click closes the dialog with OK, like the button.
				ListBox list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "tt_sName", ValueMember = "tt_ID", DataSource = new Database().getDataTable("SELECT tt_ID, tt_sName FROM tbl_Turniere ORDER BY tt_ID") };
				Button ok = new Button { Text = "Laden", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
				list.DoubleClick += (s, a) => dialog.DialogResult = DialogResult.OK;
				dialog.Controls.Add(list);
				dialog.Controls.Add(ok);
				dialog.AcceptButton = ok;
				// SelectedValue is null when the list is empty, so OK then loads nothing.
				if (dialog.ShowDialog(this) == DialogResult.OK && list.SelectedValue != null)
					LoadTurnier((int)list.SelectedValue);
			}
		}

		private void turnierSchließenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CloseTurnier();
		}

		private void turnierLöschenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Does nothing without a loaded tournament. Otherwise the user must answer Yes before
			// anything is deleted.
			if (TurnierID == 0) return;
			if (MessageBox.Show("Soll das Turnier \"" + TurnierName_label.Text + "\" wirklich gelöscht werden?", "Turnier löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
			Delete.DeleteTurnier(TurnierID);
			// The window is cleared after the delete, so it no longer shows the removed
			// tournament.
			CloseTurnier();
		}

		private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void backupErstellenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Backup.CreateBackup(this);
		}

		private void backupPfadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = Settings.Default.BackupPfad })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK) return;
				// Saved at once, so the chosen folder outlasts a restart. Cancel keeps the old
				// path.
				Settings.Default.BackupPfad = dialog.SelectedPath;
				Settings.Default.Save();
			}
		}

		private void automatischeBackupsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Text and icon follow the timer's new state. Example: "(aus)" with the off icon turns
			// into "(an)" with the on icon.
			Backuptimer.Enabled = !Backuptimer.Enabled;
			automatischeBackupsToolStripMenuItem.Text = Backuptimer.Enabled ? "Automatische Backups (an)" : "Automatische Backups (aus)";
			automatischeBackupsToolStripMenuItem.Image = Backuptimer.Enabled ? Resources.Backup_Auto_On : Resources.Backup_Auto_Off;
		}

		private void Backuptimer_Tick(object sender, EventArgs e)
		{
			Backup.CreateBackup(this);
		}

		/// <summary>Rebuilds the Schnell-Check panels: running matches, next possible matches, free tables.</summary>
		public void UpdateSchnellSpiele()
		{
			// Always disposes index 0, because each Dispose removes that control from the panel
			// until it is empty.
			foreach (Panel panel in new[] { panel_SchnellRun, panel_SchnellNext, panel_SchnellFreieTische })
				while (panel.Controls.Count > 0) panel.Controls[0].Dispose();
			// With no tournament loaded, the three panels stay empty.
			if (TurnierID == 0) return;
			DataTable TischDT = Funktion.Turnierdaten.Laufende.LadeTische(TurnierID);
			// The match list is built from the table list. Rows with Art 1 go to the running panel
			// and rows with Art 2 to the next panel, numbered with three digits (7 becomes 007).
			DataTable SpieleDT = Funktion.Turnierdaten.Laufende.LadeSpiele(TurnierID, TischDT);
			foreach (DataRow spiel in SpieleDT.Select("Art = 1"))
				SchnellZeile(panel_SchnellRun, spiel["Tischname"] + ": " + spiel["SpielerA"] + " - " + spiel["SpielerB"], spiel);
			foreach (DataRow spiel in SpieleDT.Select("Art = 2"))
				SchnellZeile(panel_SchnellNext, spiel["Nr"].ToString().PadLeft(3, '0') + ": " + spiel["SpielerA"] + " - " + spiel["SpielerB"], spiel);
			foreach (DataRow tisch in TischDT.Rows)
				if (SpieleDT.Select("Art = 1 AND Tisch = " + tisch["tti_ID"]).Length == 0) SchnellZeile(panel_SchnellFreieTische, tisch["Tischname"].ToString(), null);
			foreach (Panel panel in new[] { panel_SchnellRun, panel_SchnellNext, panel_SchnellFreieTische })
				((NaviGroup)panel.Parent).ExpandedHeight = panel.Top + panel.Parent.Padding.Bottom + 20 * Math.Max(1, panel.Controls.Count) + 4;
		}

		/// <summary>One line of a Schnell-Check panel; a match opens SpielEdit with no caller.</summary>
		private void SchnellZeile(Panel panel, string text, DataRow spiel)
		{
			// Free tables get a plain Label. Matches get a LinkLabel that opens the match.
			Label zeile = spiel == null ? new Label() : new LinkLabel();
			zeile.Text = text;
			zeile.Dock = DockStyle.Top;
			zeile.Height = 20;
			zeile.AutoEllipsis = true;
			// The lambda keeps this row, but it reads TurnierID only when clicked.
			if (spiel != null) ((LinkLabel)zeile).LinkClicked += (s, e) => Funktion.Turnierdaten.Laufende.OpenSpiel(this, null, TurnierID, spiel);
			panel.Controls.Add(zeile);
			// Same z-order step as in LoadTurnier: each new line is placed below the earlier ones.
			zeile.BringToFront();
		}

		/// <summary>Reloads the view shown in Main_PanelRight.</summary>
		public void UpdateSpieleMainScreen()
		{
			// Each known view type has its own reload method. The as-casts let every other control
			// pass unchanged.
			foreach (Control view in Main_PanelRight.Controls)
			{
				(view as Funktion.Frame)?.returnFromAuslosung();
				(view as Funktion.Turnierdaten.Laufende)?.ReloadGrids();
				(view as Funktion.Turnierdaten.Tischanordnung_Frame)?.ReloadTischAnordnung();
				(view as Funktion.Spielplan.Janova_Ergebnisse)?.ShowMatches();
			}
		}

		/// <summary>Shows a view in Main_PanelRight in place of the one before.</summary>
		private void ShowSpieleView(Control view)
		{
			while (Main_PanelRight.Controls.Count > 0) Main_PanelRight.Controls[0].Dispose();
			// The old view is disposed just before, so after this call the new view is the only
			// one in the panel.
			Main_PanelRight.Controls.Add(view);
		}

		/// <summary>Counts this machine's queued match sheets into toolStripQueue.</summary>
		public void CheckQueueAmount()
		{
			SQLParameters para = new SQLParameters();
			// Builds the pattern "Queue <computer> <TurnierID>_%" with the underscore escaped, so
			// only this machine and tournament match. Example: for tournament 1 on PC1, "Queue PC1
			// 1_5" matches but "Queue PC1 12_5" does not.
			para.setParameter("@Queue", "Queue " + SystemInformation.ComputerName + " " + TurnierID + "\\_%");
			// The scalar comes back as text and is parsed, so the query must keep returning a
			// plain number.
			int anzahl = int.Parse(new Database().getDataScalar("SELECT COUNT(*) FROM conf_Settings WHERE Parameter LIKE @Queue ESCAPE '\\'", para.getParameters()));
			toolStripQueue.Text = "Drucker-Queue (" + anzahl + ")";
			toolStripQueue.Enabled = anzahl > 0;
		}

		private void MainNavBar_ActiveBandChanged(object sender, EventArgs e)
		{
		}

		private void neuesTurnierToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void turnierKopierenToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void turnierImportierenToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void toolStripMenuItem_LocalDB_Click(object sender, EventArgs e)
		{
		}

		private void datenbankServerToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void DruckeinstellungToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void spielsystemeToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void quittungSammeldruckToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void barcodeScanF3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void rückennummernToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void layoutManagerToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void designVoreinstellungLogoToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void janovaScoreboardsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (Form dialog = new Form { Text = "Janova Scoreboards Konfiguration", Size = new Size(520, 260), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
			{
				TextBox adresse = new TextBox { Name = "Adresse", Text = Settings.Default.Janova_Adresse, Width = 340 };
				TextBox token = new TextBox { Name = "Token", Text = Settings.Default.Janova_Token, Width = 340 };
				TextBox uuid = new TextBox { Name = "TurnierUUID", Text = Settings.Default.Janova_TurnierUUID, Width = 340 };
				ComboBox toJanova = new ComboBox { Name = "ToJanova", DropDownStyle = ComboBoxStyle.DropDownList, Width = 340 };
				toJanova.Items.AddRange(new object[] { "Nur von Hand", "Automatisch beim Aufrufen", "Automatisch beim Starten" });
				// The saved Janova_ToJanova is used as the list index, so it must be 0, 1 or 2 to
				// match the three entries.
				toJanova.SelectedIndex = Settings.Default.Janova_ToJanova;
				// FromJanova is stored as a number. Any non-zero value shows as checked and is
				// saved back as 1.
				CheckBox fromJanova = new CheckBox { Name = "FromJanova", Text = "Spielstände automatisch abrufen", Checked = Settings.Default.Janova_FromJanova != 0, AutoSize = true };
				TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
				string[] texte = { "Adresse", "Token", "Turnier-UUID", "Spiele senden", "" };
				Control[] felder = { adresse, token, uuid, toJanova, fromJanova };
				// The panel has two columns, so each label and its control fill one row.
				for (int i = 0; i < felder.Length; i++)
				{
					panel.Controls.Add(new Label { Text = texte[i], AutoSize = true, Anchor = AnchorStyles.Left });
					panel.Controls.Add(felder[i]);
				}
				Button ok = new Button { Text = "Speichern", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
				dialog.Controls.Add(panel);
				dialog.Controls.Add(ok);
				dialog.AcceptButton = ok;
				// Cancel or closing the dialog returns before JanovaEinstellungen, so neither the
				// settings nor the running link change.
				if (dialog.ShowDialog(this) != DialogResult.OK) return;
				// Trimmed, so input made only of spaces counts as empty in the Token and UUID
				// check of JanovaEinstellungen.
				Settings.Default.Janova_Adresse = adresse.Text.Trim();
				Settings.Default.Janova_Token = token.Text.Trim();
				Settings.Default.Janova_TurnierUUID = uuid.Text.Trim();
				Settings.Default.Janova_ToJanova = toJanova.SelectedIndex;
				Settings.Default.Janova_FromJanova = fromJanova.Checked ? 1 : 0;
				Settings.Default.Save();
			}
			// Applies the new values to Janova_Instance and switches the label and timer on or
			// off.
			JanovaEinstellungen();
		}

		private void backupWiederHerstellenToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void freieTischeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SchnellAnzeige(freieTischeToolStripMenuItem, naviGroup_FreieTische);
		}

		private void laufendeSpieleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SchnellAnzeige(laufendeSpieleToolStripMenuItem, naviGroup_SpieleLaufen);
		}

		private void anstehendeSpieleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SchnellAnzeige(anstehendeSpieleToolStripMenuItem, naviGroup_SpieleNext);
		}

		/// <summary>Toggles a Schnell-Check group; "[X]" in the item's text marks it shown, the hint shows while none is.</summary>
		private void SchnellAnzeige(ToolStripMenuItem item, NaviGroup group)
		{
			// The state lives in the menu text itself: a "[ ]" prefix means hidden, so this click
			// shows the group, and Substring(3) keeps the rest of the text. Example: "[ ] name"
			// becomes "[X] name" and the group becomes visible.
			bool an = item.Text.StartsWith("[ ]");
			item.Text = (an ? "[X]" : "[ ]") + item.Text.Substring(3);
			group.Visible = an;
			group.Expanded = true;
			// The three texts are joined and searched, so the hint shows only while none of them
			// holds "[X]".
			labelHintText.Visible = !(freieTischeToolStripMenuItem.Text + laufendeSpieleToolStripMenuItem.Text + anstehendeSpieleToolStripMenuItem.Text).Contains("[X]");
			// Rebuilds the panels at once, so a group that was just shown has current content.
			UpdateSchnellSpiele();
		}

		private void livePunkteingabeToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void janovaSpielständeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Without a loaded tournament, nothing is shown.
			if (TurnierID != 0) ShowSpieleView(new Funktion.Spielplan.Janova_Ergebnisse(TurnierID, this));
		}

		private void tTTurnierCenterToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void viewerKonfigurierenToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void viewerAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void viewerAnzeigenKonfig2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void viewerAnzeigenKonfig3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void handbuchToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void lizenzToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void tTTurnierImInternetToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void informationKontaktToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void linkLabel_Spielplan_Run_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the running-matches view for the loaded tournament, replacing the current
			// view.
			if (TurnierID != 0) ShowSpieleView(new Funktion.Turnierdaten.Laufende(TurnierID, this));
		}

		private void linkLabel_Spielplan_Halle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the table layout view for the loaded tournament, replacing the current view.
			if (TurnierID != 0) ShowSpieleView(new Funktion.Turnierdaten.Tischanordnung_Frame(TurnierID, this));
		}

		private void Band_Allgemein_Click(object sender, EventArgs e)
		{
		}

		private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void NaviLink_PlanWizard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void linkLabel5_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void NaviLink_PlanOver_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void NaviLink_Planen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void NaviLink_Tisch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void NaviLink_Hallen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void NaviLink_Einstellung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void NaviLink_DatenErweitert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void NaviLink_Basisdaten_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void NaviLink_KlassenNeu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void NaviLink_Klassenverwaltung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void Link_Schiedsrichter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void Link_Teams_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void linkLabel4_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void linkLabel_LiveListe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void clickttLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void Link_SpielerImport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void linkLabel3_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void link_SpielerNeu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void Link_SpielerKlassen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void Link_SpielerVerwalten_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void link_click_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void link_Live_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void link_XML_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void toolStripStatusLabel_Janova_Click(object sender, EventArgs e)
		{
			// Clicking the Janova status label does the same as the menu item.
			janovaSpielständeToolStripMenuItem_Click(sender, e);
		}

		/// <summary>Prints the match sheets queued on this computer.</summary>
		private void toolStripQueue_Click(object sender, EventArgs e)
		{
			// Prints with DruckTypen.Queue for the loaded tournament and 0 for the other numeric
			// arguments. The count is then read again.
			new Funktion.Spielplan.PrintSpiele(this, TurnierID, 0, Funktion.Spielplan.DruckTypen.Queue, Funktion.Spielplan.BereichTypen.Spiel, 0).CreateNow(false);
			CheckQueueAmount();
		}

		private void pictureBox_ReLoadSchnell_Click(object sender, EventArgs e)
		{
			// Resets the countdown to full before refreshing, so the timer starts a new cycle.
			progressBar_SchnellCheck.Value = progressBar_SchnellCheck.Maximum;
			UpdateSchnellSpiele();
		}

		private void timerTestversion_Tick(object sender, EventArgs e)
		{
		}

		/// <summary>Counts the bar down once a second; when it runs out the panels are refreshed.</summary>
		private void timer_SchnellCheck_Tick(object sender, EventArgs e)
		{
			// The bar counts down to 1, and on the next tick the reload handler refreshes and
			// resets it. Example: with Maximum 30, the panels refresh on every 30th tick.
			if (progressBar_SchnellCheck.Value > 1) progressBar_SchnellCheck.Value--;
			else pictureBox_ReLoadSchnell_Click(sender, e);
		}

		private void timer_TurnierCenter_Tick(object sender, EventArgs e)
		{
		}

		private void JanovaTimer_Tick(object sender, EventArgs e)
		{
			// The busy icon is painted with Refresh before GetResults runs on the UI thread in
			// this handler.
			toolStripStatusLabel_Janova.Image = Resources.Janova_Work;
			statusStrip1.Refresh();
			// Whether GetResults succeeds picks the normal icon or the error icon.
			toolStripStatusLabel_Janova.Image = Janova_Instance.GetResults(true) ? Resources.Janova_Klein : Resources.Janova_Klein_Error;
			// LastTick is set after every poll, whether it succeeded or not.
			Janova_Instance.LastTick = DateTime.Now;
			// Any open Janova_Ergebnisse view redraws its matches after the poll.
			foreach (Control view in Main_PanelRight.Controls)
				(view as Funktion.Spielplan.Janova_Ergebnisse)?.ShowMatches();
		}
	}
}
