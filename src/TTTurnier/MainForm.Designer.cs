namespace TTTurnier
{
	partial class MainForm
	{
		/// <summary>
		///  Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		///  Erforderliche Methode für die Designerunterstützung.
		///  Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			menuStrip1 = new System.Windows.Forms.MenuStrip();
			dateienToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			neuesTurnierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			turnierLadenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			turnierSchließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			turnierLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			turnierKopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			turnierImportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			toolStripMenuItem_LocalDB = new System.Windows.Forms.ToolStripMenuItem();
			datenbankServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			DruckeinstellungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			spielsystemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			quittungSammeldruckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			barcodeScanF3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			rückennummernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			layoutManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			designVoreinstellungLogoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			janovaScoreboardsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			backupErstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			backupWiederHerstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			backupPfadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			automatischeBackupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			schnellCheckAnzeigeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			freieTischeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			laufendeSpieleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			anstehendeSpieleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			LIVEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			livePunkteingabeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			janovaSpielständeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			TTTurnierCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			viewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			viewerKonfigurierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			viewerAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			viewerAnzeigenKonfig2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			viewerAnzeigenKonfig3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			handbuchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			lizenzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			tTTurnierImInternetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			informationKontaktToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			MainNavBar = new Guifreaks.Navisuite.NaviBar(components);
			Band_Spiele = new Guifreaks.Navisuite.NaviBand(components);
			Panel_Plannavi = new System.Windows.Forms.Panel();
			naviGroup_PlanTeam = new Guifreaks.Navisuite.NaviGroup(components);
			naviGroup_PlanMixed = new Guifreaks.Navisuite.NaviGroup(components);
			naviGroup_PlanDoppel = new Guifreaks.Navisuite.NaviGroup(components);
			naviGroup_PlanEinzel = new Guifreaks.Navisuite.NaviGroup(components);
			naviGroup_PlanUbersicht = new Guifreaks.Navisuite.NaviGroup(components);
			linkLabel_Spielplan_Run = new System.Windows.Forms.LinkLabel();
			linkLabel_Spielplan_Halle = new System.Windows.Forms.LinkLabel();
			Band_Allgemein = new Guifreaks.Navisuite.NaviBand(components);
			Gruppe_Planung = new Guifreaks.Navisuite.NaviGroup(components);
			linkLabel7 = new System.Windows.Forms.LinkLabel();
			NaviLink_PlanWizard = new System.Windows.Forms.LinkLabel();
			linkLabel5 = new System.Windows.Forms.LinkLabel();
			NaviLink_PlanOver = new System.Windows.Forms.LinkLabel();
			NaviLink_Planen = new System.Windows.Forms.LinkLabel();
			Gruppe_Tischverwaltung = new Guifreaks.Navisuite.NaviGroup(components);
			NaviLink_Tisch = new System.Windows.Forms.LinkLabel();
			NaviLink_Hallen = new System.Windows.Forms.LinkLabel();
			Gruppe_Turnierdaten = new Guifreaks.Navisuite.NaviGroup(components);
			linkLabel6 = new System.Windows.Forms.LinkLabel();
			NaviLink_Einstellung = new System.Windows.Forms.LinkLabel();
			MarkerPic = new System.Windows.Forms.PictureBox();
			NaviLink_DatenErweitert = new System.Windows.Forms.LinkLabel();
			NaviLink_Basisdaten = new System.Windows.Forms.LinkLabel();
			Band_Klassen = new Guifreaks.Navisuite.NaviBand(components);
			panel_Klassenavi = new System.Windows.Forms.Panel();
			naviGroup_Team = new Guifreaks.Navisuite.NaviGroup(components);
			naviGroup_Mixed = new Guifreaks.Navisuite.NaviGroup(components);
			naviGroup_Doppel = new Guifreaks.Navisuite.NaviGroup(components);
			naviGroup_Einzel = new Guifreaks.Navisuite.NaviGroup(components);
			linkLabel2 = new System.Windows.Forms.LinkLabel();
			Klassen_Gruppe1 = new Guifreaks.Navisuite.NaviGroup(components);
			NaviLink_KlassenNeu = new System.Windows.Forms.LinkLabel();
			NaviLink_Klassenverwaltung = new System.Windows.Forms.LinkLabel();
			Band_Spieler = new Guifreaks.Navisuite.NaviBand(components);
			panel_Spielerliste = new System.Windows.Forms.Panel();
			Group_SpielerListe = new Guifreaks.Navisuite.NaviGroup(components);
			Group_Schied = new Guifreaks.Navisuite.NaviGroup(components);
			Link_Schiedsrichter = new System.Windows.Forms.LinkLabel();
			Group_Teams = new Guifreaks.Navisuite.NaviGroup(components);
			Link_Teams = new System.Windows.Forms.LinkLabel();
			Group_Import = new Guifreaks.Navisuite.NaviGroup(components);
			linkLabel4 = new System.Windows.Forms.LinkLabel();
			linkLabel_LiveListe = new System.Windows.Forms.LinkLabel();
			clickttLabel = new System.Windows.Forms.LinkLabel();
			Link_SpielerImport = new System.Windows.Forms.LinkLabel();
			linkLabel3 = new System.Windows.Forms.LinkLabel();
			Group_Spieler = new Guifreaks.Navisuite.NaviGroup(components);
			link_SpielerNeu = new System.Windows.Forms.LinkLabel();
			Link_SpielerKlassen = new System.Windows.Forms.LinkLabel();
			Link_SpielerVerwalten = new System.Windows.Forms.LinkLabel();
			Band_Export = new Guifreaks.Navisuite.NaviBand(components);
			naviGroup3 = new Guifreaks.Navisuite.NaviGroup(components);
			link_click = new System.Windows.Forms.LinkLabel();
			link_Live = new System.Windows.Forms.LinkLabel();
			naviGroup2 = new Guifreaks.Navisuite.NaviGroup(components);
			link_XML = new System.Windows.Forms.LinkLabel();
			link_Excel = new System.Windows.Forms.LinkLabel();
			naviGroup1 = new Guifreaks.Navisuite.NaviGroup(components);
			link_ReportRTF = new System.Windows.Forms.LinkLabel();
			link_ReportPDF = new System.Windows.Forms.LinkLabel();
			linkLabel1 = new System.Windows.Forms.LinkLabel();
			statusStrip1 = new System.Windows.Forms.StatusStrip();
			toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			BaseProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			toolStripStatus_Label = new System.Windows.Forms.ToolStripStatusLabel();
			toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
			toolStripStatusLabel_Janova = new System.Windows.Forms.ToolStripStatusLabel();
			toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
			toolStripStatus_TurnierCenter = new System.Windows.Forms.ToolStripStatusLabel();
			toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			toolStripQueue = new System.Windows.Forms.ToolStripStatusLabel();
			toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			TurnierName_label = new System.Windows.Forms.Label();
			Panel_Check = new System.Windows.Forms.Panel();
			labelHintText = new System.Windows.Forms.Label();
			naviGroup_SpieleNext = new Guifreaks.Navisuite.NaviGroup(components);
			panel_SchnellNext = new System.Windows.Forms.Panel();
			naviGroup_SpieleLaufen = new Guifreaks.Navisuite.NaviGroup(components);
			panel_SchnellRun = new System.Windows.Forms.Panel();
			naviGroup_FreieTische = new Guifreaks.Navisuite.NaviGroup(components);
			panel_SchnellFreieTische = new System.Windows.Forms.Panel();
			Panel_Check_HeaderPanel = new System.Windows.Forms.Panel();
			progressBar_SchnellCheck = new System.Windows.Forms.ProgressBar();
			pictureBox_ReLoadSchnell = new System.Windows.Forms.PictureBox();
			Panel_Check_HeaderLabel = new System.Windows.Forms.Label();
			splitter_Check = new System.Windows.Forms.Splitter();
			Main_PanelRight = new System.Windows.Forms.Panel();
			Backuptimer = new System.Windows.Forms.Timer(components);
			timerTestversion = new System.Windows.Forms.Timer(components);
			timer_SchnellCheck = new System.Windows.Forms.Timer(components);
			timer_TurnierCenter = new System.Windows.Forms.Timer(components);
			JanovaTimer = new System.Windows.Forms.Timer(components);
			menuStrip1.SuspendLayout();
			MainNavBar.SuspendLayout();
			Band_Spiele.ClientArea.SuspendLayout();
			Band_Spiele.SuspendLayout();
			Panel_Plannavi.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)naviGroup_PlanTeam).BeginInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_PlanMixed).BeginInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_PlanDoppel).BeginInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_PlanEinzel).BeginInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_PlanUbersicht).BeginInit();
			naviGroup_PlanUbersicht.SuspendLayout();
			Band_Allgemein.ClientArea.SuspendLayout();
			Band_Allgemein.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Gruppe_Planung).BeginInit();
			Gruppe_Planung.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Gruppe_Tischverwaltung).BeginInit();
			Gruppe_Tischverwaltung.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Gruppe_Turnierdaten).BeginInit();
			Gruppe_Turnierdaten.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)MarkerPic).BeginInit();
			Band_Klassen.ClientArea.SuspendLayout();
			Band_Klassen.SuspendLayout();
			panel_Klassenavi.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)naviGroup_Team).BeginInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_Mixed).BeginInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_Doppel).BeginInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_Einzel).BeginInit();
			naviGroup_Einzel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Klassen_Gruppe1).BeginInit();
			Klassen_Gruppe1.SuspendLayout();
			Band_Spieler.ClientArea.SuspendLayout();
			Band_Spieler.SuspendLayout();
			panel_Spielerliste.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Group_SpielerListe).BeginInit();
			((System.ComponentModel.ISupportInitialize)Group_Schied).BeginInit();
			Group_Schied.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Group_Teams).BeginInit();
			Group_Teams.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Group_Import).BeginInit();
			Group_Import.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Group_Spieler).BeginInit();
			Group_Spieler.SuspendLayout();
			Band_Export.ClientArea.SuspendLayout();
			Band_Export.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)naviGroup3).BeginInit();
			naviGroup3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)naviGroup2).BeginInit();
			naviGroup2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)naviGroup1).BeginInit();
			naviGroup1.SuspendLayout();
			statusStrip1.SuspendLayout();
			Panel_Check.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)naviGroup_SpieleNext).BeginInit();
			naviGroup_SpieleNext.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)naviGroup_SpieleLaufen).BeginInit();
			naviGroup_SpieleLaufen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)naviGroup_FreieTische).BeginInit();
			naviGroup_FreieTische.SuspendLayout();
			Panel_Check_HeaderPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox_ReLoadSchnell).BeginInit();
			SuspendLayout();
			// 
			// menuStrip1
			// 
			menuStrip1.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			menuStrip1.ImageScalingSize = new System.Drawing.Size(18, 18);
			menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { dateienToolStripMenuItem, toolsToolStripMenuItem, backupToolStripMenuItem, schnellCheckAnzeigeToolStripMenuItem, LIVEToolStripMenuItem, viewerToolStripMenuItem, hilfeToolStripMenuItem });
			menuStrip1.Location = new System.Drawing.Point(0, 0);
			menuStrip1.Name = "menuStrip1";
			menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
			menuStrip1.Size = new System.Drawing.Size(1928, 42);
			menuStrip1.TabIndex = 0;
			menuStrip1.Text = "menuStrip1";
			// 
			// dateienToolStripMenuItem
			// 
			dateienToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { neuesTurnierToolStripMenuItem, turnierLadenToolStripMenuItem, turnierSchließenToolStripMenuItem, turnierLöschenToolStripMenuItem, turnierKopierenToolStripMenuItem, turnierImportierenToolStripMenuItem, toolStripSeparator1, toolStripMenuItem_LocalDB, datenbankServerToolStripMenuItem, toolStripSeparator2, DruckeinstellungToolStripMenuItem, toolStripSeparator3, beendenToolStripMenuItem });
			dateienToolStripMenuItem.Name = "dateienToolStripMenuItem";
			dateienToolStripMenuItem.Size = new System.Drawing.Size(90, 38);
			dateienToolStripMenuItem.Text = "Datei";
			// 
			// neuesTurnierToolStripMenuItem
			// 
			neuesTurnierToolStripMenuItem.Image = Properties.Resources.NeuesTurnier;
			neuesTurnierToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			neuesTurnierToolStripMenuItem.Name = "neuesTurnierToolStripMenuItem";
			neuesTurnierToolStripMenuItem.Size = new System.Drawing.Size(359, 44);
			neuesTurnierToolStripMenuItem.Text = "Neues Turnier";
			neuesTurnierToolStripMenuItem.Click += neuesTurnierToolStripMenuItem_Click;
			// 
			// turnierLadenToolStripMenuItem
			// 
			turnierLadenToolStripMenuItem.Image = Properties.Resources.TurnierLaden;
			turnierLadenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			turnierLadenToolStripMenuItem.Name = "turnierLadenToolStripMenuItem";
			turnierLadenToolStripMenuItem.Size = new System.Drawing.Size(359, 44);
			turnierLadenToolStripMenuItem.Text = "Turnier laden";
			turnierLadenToolStripMenuItem.Click += turnierLadenToolStripMenuItem_Click;
			// 
			// turnierSchließenToolStripMenuItem
			// 
			turnierSchließenToolStripMenuItem.Image = Properties.Resources.Schliessen;
			turnierSchließenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			turnierSchließenToolStripMenuItem.Name = "turnierSchließenToolStripMenuItem";
			turnierSchließenToolStripMenuItem.Size = new System.Drawing.Size(359, 44);
			turnierSchließenToolStripMenuItem.Text = "Turnier schließen";
			turnierSchließenToolStripMenuItem.Click += turnierSchließenToolStripMenuItem_Click;
			// 
			// turnierLöschenToolStripMenuItem
			// 
			turnierLöschenToolStripMenuItem.Image = Properties.Resources.Delete;
			turnierLöschenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			turnierLöschenToolStripMenuItem.Name = "turnierLöschenToolStripMenuItem";
			turnierLöschenToolStripMenuItem.Size = new System.Drawing.Size(359, 44);
			turnierLöschenToolStripMenuItem.Text = "Turnier löschen";
			turnierLöschenToolStripMenuItem.Click += turnierLöschenToolStripMenuItem_Click;
			// 
			// turnierKopierenToolStripMenuItem
			// 
			turnierKopierenToolStripMenuItem.Image = Properties.Resources.Kopieren;
			turnierKopierenToolStripMenuItem.Name = "turnierKopierenToolStripMenuItem";
			turnierKopierenToolStripMenuItem.Size = new System.Drawing.Size(359, 44);
			turnierKopierenToolStripMenuItem.Text = "Turnier kopieren";
			turnierKopierenToolStripMenuItem.Click += turnierKopierenToolStripMenuItem_Click;
			// 
			// turnierImportierenToolStripMenuItem
			// 
			turnierImportierenToolStripMenuItem.Image = Properties.Resources.Add;
			turnierImportierenToolStripMenuItem.Name = "turnierImportierenToolStripMenuItem";
			turnierImportierenToolStripMenuItem.Size = new System.Drawing.Size(359, 44);
			turnierImportierenToolStripMenuItem.Text = "Turnier importieren";
			turnierImportierenToolStripMenuItem.Click += turnierImportierenToolStripMenuItem_Click;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(356, 6);
			// 
			// toolStripMenuItem_LocalDB
			// 
			toolStripMenuItem_LocalDB.Image = Properties.Resources.Datenbank;
			toolStripMenuItem_LocalDB.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			toolStripMenuItem_LocalDB.Name = "toolStripMenuItem_LocalDB";
			toolStripMenuItem_LocalDB.Size = new System.Drawing.Size(359, 44);
			toolStripMenuItem_LocalDB.Text = "Lokale Datenbank";
			toolStripMenuItem_LocalDB.Click += toolStripMenuItem_LocalDB_Click;
			// 
			// datenbankServerToolStripMenuItem
			// 
			datenbankServerToolStripMenuItem.Image = Properties.Resources.ServerKonfig;
			datenbankServerToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			datenbankServerToolStripMenuItem.Name = "datenbankServerToolStripMenuItem";
			datenbankServerToolStripMenuItem.Size = new System.Drawing.Size(359, 44);
			datenbankServerToolStripMenuItem.Text = "Datenbank-Server";
			datenbankServerToolStripMenuItem.Click += datenbankServerToolStripMenuItem_Click;
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(356, 6);
			// 
			// DruckeinstellungToolStripMenuItem
			// 
			DruckeinstellungToolStripMenuItem.Enabled = false;
			DruckeinstellungToolStripMenuItem.Image = Properties.Resources.DruckEinstellung;
			DruckeinstellungToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			DruckeinstellungToolStripMenuItem.Name = "DruckeinstellungToolStripMenuItem";
			DruckeinstellungToolStripMenuItem.Size = new System.Drawing.Size(359, 44);
			DruckeinstellungToolStripMenuItem.Text = "Druckereinstellung";
			DruckeinstellungToolStripMenuItem.Click += DruckeinstellungToolStripMenuItem_Click;
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(356, 6);
			// 
			// beendenToolStripMenuItem
			// 
			beendenToolStripMenuItem.Image = Properties.Resources.Beenden1;
			beendenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
			beendenToolStripMenuItem.Size = new System.Drawing.Size(359, 44);
			beendenToolStripMenuItem.Text = "Beenden";
			beendenToolStripMenuItem.Click += beendenToolStripMenuItem_Click;
			// 
			// toolsToolStripMenuItem
			// 
			toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { spielsystemeToolStripMenuItem, quittungSammeldruckToolStripMenuItem, barcodeScanF3ToolStripMenuItem, rückennummernToolStripMenuItem, toolStripSeparator5, layoutManagerToolStripMenuItem, designVoreinstellungLogoToolStripMenuItem, toolStripSeparator6, janovaScoreboardsToolStripMenuItem });
			toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			toolsToolStripMenuItem.Size = new System.Drawing.Size(89, 38);
			toolsToolStripMenuItem.Text = "Tools";
			// 
			// spielsystemeToolStripMenuItem
			// 
			spielsystemeToolStripMenuItem.Image = Properties.Resources.Icon_System;
			spielsystemeToolStripMenuItem.Name = "spielsystemeToolStripMenuItem";
			spielsystemeToolStripMenuItem.Size = new System.Drawing.Size(510, 44);
			spielsystemeToolStripMenuItem.Text = "Auslosungs- und Teammatrix";
			spielsystemeToolStripMenuItem.Click += spielsystemeToolStripMenuItem_Click;
			// 
			// quittungSammeldruckToolStripMenuItem
			// 
			quittungSammeldruckToolStripMenuItem.Image = Properties.Resources.Euro2;
			quittungSammeldruckToolStripMenuItem.Name = "quittungSammeldruckToolStripMenuItem";
			quittungSammeldruckToolStripMenuItem.Size = new System.Drawing.Size(510, 44);
			quittungSammeldruckToolStripMenuItem.Text = "Quittung-Sammeldruck";
			quittungSammeldruckToolStripMenuItem.Click += quittungSammeldruckToolStripMenuItem_Click;
			// 
			// barcodeScanF3ToolStripMenuItem
			// 
			barcodeScanF3ToolStripMenuItem.Image = Properties.Resources.Barcode;
			barcodeScanF3ToolStripMenuItem.Name = "barcodeScanF3ToolStripMenuItem";
			barcodeScanF3ToolStripMenuItem.Size = new System.Drawing.Size(510, 44);
			barcodeScanF3ToolStripMenuItem.Text = "Barcode Scan [F3]";
			barcodeScanF3ToolStripMenuItem.Click += barcodeScanF3ToolStripMenuItem_Click;
			// 
			// rückennummernToolStripMenuItem
			// 
			rückennummernToolStripMenuItem.Image = Properties.Resources.Ruckennummer;
			rückennummernToolStripMenuItem.Name = "rückennummernToolStripMenuItem";
			rückennummernToolStripMenuItem.Size = new System.Drawing.Size(510, 44);
			rückennummernToolStripMenuItem.Text = "Rückennummern";
			rückennummernToolStripMenuItem.Click += rückennummernToolStripMenuItem_Click;
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new System.Drawing.Size(507, 6);
			// 
			// layoutManagerToolStripMenuItem
			// 
			layoutManagerToolStripMenuItem.Image = Properties.Resources.EditAB;
			layoutManagerToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			layoutManagerToolStripMenuItem.Name = "layoutManagerToolStripMenuItem";
			layoutManagerToolStripMenuItem.Size = new System.Drawing.Size(510, 44);
			layoutManagerToolStripMenuItem.Text = "Urkunden/Quittungen Designer";
			layoutManagerToolStripMenuItem.ToolTipText = "(Manager von TT-Turnier Version 3)";
			layoutManagerToolStripMenuItem.Click += layoutManagerToolStripMenuItem_Click;
			// 
			// designVoreinstellungLogoToolStripMenuItem
			// 
			designVoreinstellungLogoToolStripMenuItem.Image = Properties.Resources.palette;
			designVoreinstellungLogoToolStripMenuItem.Name = "designVoreinstellungLogoToolStripMenuItem";
			designVoreinstellungLogoToolStripMenuItem.Size = new System.Drawing.Size(510, 44);
			designVoreinstellungLogoToolStripMenuItem.Text = "Voreinstellung && Bilder/Logo";
			designVoreinstellungLogoToolStripMenuItem.Click += designVoreinstellungLogoToolStripMenuItem_Click;
			// 
			// toolStripSeparator6
			// 
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new System.Drawing.Size(507, 6);
			// 
			// janovaScoreboardsToolStripMenuItem
			// 
			janovaScoreboardsToolStripMenuItem.Image = Properties.Resources.Janova;
			janovaScoreboardsToolStripMenuItem.Name = "janovaScoreboardsToolStripMenuItem";
			janovaScoreboardsToolStripMenuItem.Size = new System.Drawing.Size(510, 44);
			janovaScoreboardsToolStripMenuItem.Text = "Janova Scoreboards Konfiguration";
			janovaScoreboardsToolStripMenuItem.Click += janovaScoreboardsToolStripMenuItem_Click;
			// 
			// backupToolStripMenuItem
			// 
			backupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { backupErstellenToolStripMenuItem, backupWiederHerstellenToolStripMenuItem, backupPfadToolStripMenuItem, toolStripSeparator4, automatischeBackupsToolStripMenuItem });
			backupToolStripMenuItem.Name = "backupToolStripMenuItem";
			backupToolStripMenuItem.Size = new System.Drawing.Size(111, 38);
			backupToolStripMenuItem.Text = "Backup";
			// 
			// backupErstellenToolStripMenuItem
			// 
			backupErstellenToolStripMenuItem.Enabled = false;
			backupErstellenToolStripMenuItem.Image = Properties.Resources.Backup_Create;
			backupErstellenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			backupErstellenToolStripMenuItem.Name = "backupErstellenToolStripMenuItem";
			backupErstellenToolStripMenuItem.Size = new System.Drawing.Size(444, 44);
			backupErstellenToolStripMenuItem.Text = "Backup jetzt erstellen";
			backupErstellenToolStripMenuItem.Click += backupErstellenToolStripMenuItem_Click;
			// 
			// backupWiederHerstellenToolStripMenuItem
			// 
			backupWiederHerstellenToolStripMenuItem.Enabled = false;
			backupWiederHerstellenToolStripMenuItem.Image = Properties.Resources.Backup_Restore;
			backupWiederHerstellenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			backupWiederHerstellenToolStripMenuItem.Name = "backupWiederHerstellenToolStripMenuItem";
			backupWiederHerstellenToolStripMenuItem.Size = new System.Drawing.Size(444, 44);
			backupWiederHerstellenToolStripMenuItem.Text = "Backup wieder herstellen";
			backupWiederHerstellenToolStripMenuItem.Click += backupWiederHerstellenToolStripMenuItem_Click;
			// 
			// backupPfadToolStripMenuItem
			// 
			backupPfadToolStripMenuItem.Image = Properties.Resources.TurnierLaden;
			backupPfadToolStripMenuItem.Name = "backupPfadToolStripMenuItem";
			backupPfadToolStripMenuItem.Size = new System.Drawing.Size(444, 44);
			backupPfadToolStripMenuItem.Text = "Backup-Pfad einstellen";
			backupPfadToolStripMenuItem.Click += backupPfadToolStripMenuItem_Click;
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(441, 6);
			// 
			// automatischeBackupsToolStripMenuItem
			// 
			automatischeBackupsToolStripMenuItem.Enabled = false;
			automatischeBackupsToolStripMenuItem.Image = Properties.Resources.Backup_Auto_Off;
			automatischeBackupsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			automatischeBackupsToolStripMenuItem.Name = "automatischeBackupsToolStripMenuItem";
			automatischeBackupsToolStripMenuItem.Size = new System.Drawing.Size(444, 44);
			automatischeBackupsToolStripMenuItem.Text = "Automatische Backups (aus)";
			automatischeBackupsToolStripMenuItem.Click += automatischeBackupsToolStripMenuItem_Click;
			// 
			// schnellCheckAnzeigeToolStripMenuItem
			// 
			schnellCheckAnzeigeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { freieTischeToolStripMenuItem, laufendeSpieleToolStripMenuItem, anstehendeSpieleToolStripMenuItem });
			schnellCheckAnzeigeToolStripMenuItem.Name = "schnellCheckAnzeigeToolStripMenuItem";
			schnellCheckAnzeigeToolStripMenuItem.Size = new System.Drawing.Size(282, 38);
			schnellCheckAnzeigeToolStripMenuItem.Text = "Schnell-Check-Anzeige";
			// 
			// freieTischeToolStripMenuItem
			// 
			freieTischeToolStripMenuItem.Image = Properties.Resources.TischV;
			freieTischeToolStripMenuItem.Name = "freieTischeToolStripMenuItem";
			freieTischeToolStripMenuItem.Size = new System.Drawing.Size(347, 44);
			freieTischeToolStripMenuItem.Text = "[ ] Freie Tische";
			freieTischeToolStripMenuItem.Click += freieTischeToolStripMenuItem_Click;
			// 
			// laufendeSpieleToolStripMenuItem
			// 
			laufendeSpieleToolStripMenuItem.Image = Properties.Resources.Megaphon;
			laufendeSpieleToolStripMenuItem.Name = "laufendeSpieleToolStripMenuItem";
			laufendeSpieleToolStripMenuItem.Size = new System.Drawing.Size(347, 44);
			laufendeSpieleToolStripMenuItem.Text = "[ ] Laufende Spiele";
			laufendeSpieleToolStripMenuItem.Click += laufendeSpieleToolStripMenuItem_Click;
			// 
			// anstehendeSpieleToolStripMenuItem
			// 
			anstehendeSpieleToolStripMenuItem.Image = Properties.Resources.Spiele_Klein;
			anstehendeSpieleToolStripMenuItem.Name = "anstehendeSpieleToolStripMenuItem";
			anstehendeSpieleToolStripMenuItem.Size = new System.Drawing.Size(347, 44);
			anstehendeSpieleToolStripMenuItem.Text = "[ ] Nächsten Spiele";
			anstehendeSpieleToolStripMenuItem.Click += anstehendeSpieleToolStripMenuItem_Click;
			// 
			// LIVEToolStripMenuItem
			// 
			LIVEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { livePunkteingabeToolStripMenuItem, janovaSpielständeToolStripMenuItem, TTTurnierCenterToolStripMenuItem });
			LIVEToolStripMenuItem.Name = "LIVEToolStripMenuItem";
			LIVEToolStripMenuItem.Size = new System.Drawing.Size(78, 38);
			LIVEToolStripMenuItem.Text = "LIVE";
			// 
			// livePunkteingabeToolStripMenuItem
			// 
			livePunkteingabeToolStripMenuItem.Image = Properties.Resources.Zählgerät_Klein;
			livePunkteingabeToolStripMenuItem.Name = "livePunkteingabeToolStripMenuItem";
			livePunkteingabeToolStripMenuItem.Size = new System.Drawing.Size(447, 44);
			livePunkteingabeToolStripMenuItem.Text = "Live-Spielstand Eingabe [F4]";
			livePunkteingabeToolStripMenuItem.Click += livePunkteingabeToolStripMenuItem_Click;
			// 
			// janovaSpielständeToolStripMenuItem
			// 
			janovaSpielständeToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("janovaSpielständeToolStripMenuItem.Image");
			janovaSpielständeToolStripMenuItem.Name = "janovaSpielständeToolStripMenuItem";
			janovaSpielständeToolStripMenuItem.Size = new System.Drawing.Size(447, 44);
			janovaSpielständeToolStripMenuItem.Text = "Janova Live Spielstände";
			janovaSpielständeToolStripMenuItem.Click += janovaSpielständeToolStripMenuItem_Click;
			// 
			// TTTurnierCenterToolStripMenuItem
			// 
			TTTurnierCenterToolStripMenuItem.Image = Properties.Resources.Internet;
			TTTurnierCenterToolStripMenuItem.Name = "TTTurnierCenterToolStripMenuItem";
			TTTurnierCenterToolStripMenuItem.Size = new System.Drawing.Size(447, 44);
			TTTurnierCenterToolStripMenuItem.Text = "TT-Turnier Ergebnis Center";
			TTTurnierCenterToolStripMenuItem.Click += tTTurnierCenterToolStripMenuItem_Click;
			// 
			// viewerToolStripMenuItem
			// 
			viewerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { viewerKonfigurierenToolStripMenuItem, viewerAnzeigenToolStripMenuItem, viewerAnzeigenKonfig2ToolStripMenuItem, viewerAnzeigenKonfig3ToolStripMenuItem });
			viewerToolStripMenuItem.Name = "viewerToolStripMenuItem";
			viewerToolStripMenuItem.Size = new System.Drawing.Size(106, 38);
			viewerToolStripMenuItem.Text = "Viewer";
			// 
			// viewerKonfigurierenToolStripMenuItem
			// 
			viewerKonfigurierenToolStripMenuItem.Image = Properties.Resources.Viewer_Konfig;
			viewerKonfigurierenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			viewerKonfigurierenToolStripMenuItem.Name = "viewerKonfigurierenToolStripMenuItem";
			viewerKonfigurierenToolStripMenuItem.Size = new System.Drawing.Size(433, 44);
			viewerKonfigurierenToolStripMenuItem.Text = "Viewer konfigurieren";
			viewerKonfigurierenToolStripMenuItem.Click += viewerKonfigurierenToolStripMenuItem_Click;
			// 
			// viewerAnzeigenToolStripMenuItem
			// 
			viewerAnzeigenToolStripMenuItem.Image = Properties.Resources.tv;
			viewerAnzeigenToolStripMenuItem.Name = "viewerAnzeigenToolStripMenuItem";
			viewerAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(433, 44);
			viewerAnzeigenToolStripMenuItem.Text = "Viewer anzeigen (Konfig 1)";
			viewerAnzeigenToolStripMenuItem.Click += viewerAnzeigenToolStripMenuItem_Click;
			// 
			// viewerAnzeigenKonfig2ToolStripMenuItem
			// 
			viewerAnzeigenKonfig2ToolStripMenuItem.Image = Properties.Resources.tv;
			viewerAnzeigenKonfig2ToolStripMenuItem.Name = "viewerAnzeigenKonfig2ToolStripMenuItem";
			viewerAnzeigenKonfig2ToolStripMenuItem.Size = new System.Drawing.Size(433, 44);
			viewerAnzeigenKonfig2ToolStripMenuItem.Text = "Viewer anzeigen (Konfig 2)";
			viewerAnzeigenKonfig2ToolStripMenuItem.Click += viewerAnzeigenKonfig2ToolStripMenuItem_Click;
			// 
			// viewerAnzeigenKonfig3ToolStripMenuItem
			// 
			viewerAnzeigenKonfig3ToolStripMenuItem.Image = Properties.Resources.tv;
			viewerAnzeigenKonfig3ToolStripMenuItem.Name = "viewerAnzeigenKonfig3ToolStripMenuItem";
			viewerAnzeigenKonfig3ToolStripMenuItem.Size = new System.Drawing.Size(433, 44);
			viewerAnzeigenKonfig3ToolStripMenuItem.Text = "Viewer anzeigen (Konfig 3)";
			viewerAnzeigenKonfig3ToolStripMenuItem.Click += viewerAnzeigenKonfig3ToolStripMenuItem_Click;
			// 
			// hilfeToolStripMenuItem
			// 
			hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { handbuchToolStripMenuItem, lizenzToolStripMenuItem, tTTurnierImInternetToolStripMenuItem, informationKontaktToolStripMenuItem });
			hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
			hilfeToolStripMenuItem.Size = new System.Drawing.Size(119, 38);
			hilfeToolStripMenuItem.Text = "Support";
			// 
			// handbuchToolStripMenuItem
			// 
			handbuchToolStripMenuItem.Image = Properties.Resources.PDF;
			handbuchToolStripMenuItem.Name = "handbuchToolStripMenuItem";
			handbuchToolStripMenuItem.Size = new System.Drawing.Size(384, 44);
			handbuchToolStripMenuItem.Text = "Handbuch";
			handbuchToolStripMenuItem.Click += handbuchToolStripMenuItem_Click;
			// 
			// lizenzToolStripMenuItem
			// 
			lizenzToolStripMenuItem.Image = Properties.Resources.validyes;
			lizenzToolStripMenuItem.Name = "lizenzToolStripMenuItem";
			lizenzToolStripMenuItem.Size = new System.Drawing.Size(384, 44);
			lizenzToolStripMenuItem.Text = "Lizenz";
			lizenzToolStripMenuItem.Click += lizenzToolStripMenuItem_Click;
			// 
			// tTTurnierImInternetToolStripMenuItem
			// 
			tTTurnierImInternetToolStripMenuItem.Image = Properties.Resources.Internet;
			tTTurnierImInternetToolStripMenuItem.Name = "tTTurnierImInternetToolStripMenuItem";
			tTTurnierImInternetToolStripMenuItem.Size = new System.Drawing.Size(384, 44);
			tTTurnierImInternetToolStripMenuItem.Text = "TT-Turnier im Internet";
			tTTurnierImInternetToolStripMenuItem.Click += tTTurnierImInternetToolStripMenuItem_Click;
			// 
			// informationKontaktToolStripMenuItem
			// 
			informationKontaktToolStripMenuItem.Image = Properties.Resources.KontaktInfo;
			informationKontaktToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			informationKontaktToolStripMenuItem.Name = "informationKontaktToolStripMenuItem";
			informationKontaktToolStripMenuItem.Size = new System.Drawing.Size(384, 44);
			informationKontaktToolStripMenuItem.Text = "Information / Kontakt";
			informationKontaktToolStripMenuItem.Click += informationKontaktToolStripMenuItem_Click;
			// 
			// MainNavBar
			// 
			MainNavBar.ActiveBand = Band_Spiele;
			MainNavBar.Controls.Add(Band_Allgemein);
			MainNavBar.Controls.Add(Band_Klassen);
			MainNavBar.Controls.Add(Band_Spieler);
			MainNavBar.Controls.Add(Band_Spiele);
			MainNavBar.Controls.Add(Band_Export);
			MainNavBar.Dock = System.Windows.Forms.DockStyle.Left;
			MainNavBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			MainNavBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			MainNavBar.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			MainNavBar.Location = new System.Drawing.Point(0, 42);
			MainNavBar.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			MainNavBar.MinimizedPanelHeight = 23;
			MainNavBar.Name = "MainNavBar";
			MainNavBar.PopupHeight = 400;
			MainNavBar.ShowMoreOptionsButton = false;
			MainNavBar.Size = new System.Drawing.Size(352, 940);
			MainNavBar.TabIndex = 1;
			MainNavBar.Text = "naviBar1";
			MainNavBar.VisibleLargeButtons = 5;
			MainNavBar.ActiveBandChanged += MainNavBar_ActiveBandChanged;
			// 
			// Band_Spiele
			// 
			Band_Spiele.ClientArea.Controls.Add(Panel_Plannavi);
			Band_Spiele.ClientArea.Controls.Add(naviGroup_PlanUbersicht);
			Band_Spiele.ClientArea.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2003Blue;
			Band_Spiele.ClientArea.Location = new System.Drawing.Point(0, 0);
			Band_Spiele.ClientArea.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Band_Spiele.ClientArea.Name = "ClientArea";
			Band_Spiele.ClientArea.Size = new System.Drawing.Size(350, 722);
			Band_Spiele.ClientArea.TabIndex = 0;
			Band_Spiele.LargeImage = Properties.Resources.Spiele;
			Band_Spiele.LargeImageIndex = 0;
			Band_Spiele.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2003Blue;
			Band_Spiele.Location = new System.Drawing.Point(1, 27);
			Band_Spiele.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Band_Spiele.Name = "Band_Spiele";
			Band_Spiele.Size = new System.Drawing.Size(350, 722);
			Band_Spiele.SmallImage = Properties.Resources.Spiele_Klein;
			Band_Spiele.SmallImageIndex = 0;
			Band_Spiele.TabIndex = 18;
			Band_Spiele.Text = "Spielplan";
			// 
			// Panel_Plannavi
			// 
			Panel_Plannavi.AutoScroll = true;
			Panel_Plannavi.BackColor = System.Drawing.SystemColors.ControlLightLight;
			Panel_Plannavi.Controls.Add(naviGroup_PlanTeam);
			Panel_Plannavi.Controls.Add(naviGroup_PlanMixed);
			Panel_Plannavi.Controls.Add(naviGroup_PlanDoppel);
			Panel_Plannavi.Controls.Add(naviGroup_PlanEinzel);
			Panel_Plannavi.Dock = System.Windows.Forms.DockStyle.Fill;
			Panel_Plannavi.Location = new System.Drawing.Point(0, 144);
			Panel_Plannavi.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
			Panel_Plannavi.Name = "Panel_Plannavi";
			Panel_Plannavi.Size = new System.Drawing.Size(350, 578);
			Panel_Plannavi.TabIndex = 30;
			// 
			// naviGroup_PlanTeam
			// 
			naviGroup_PlanTeam.Caption = "Team";
			naviGroup_PlanTeam.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_PlanTeam.ExpandedHeight = 10;
			naviGroup_PlanTeam.HeaderContextMenuStrip = null;
			naviGroup_PlanTeam.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_PlanTeam.Location = new System.Drawing.Point(0, 97);
			naviGroup_PlanTeam.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_PlanTeam.Name = "naviGroup_PlanTeam";
			naviGroup_PlanTeam.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_PlanTeam.Size = new System.Drawing.Size(350, 10);
			naviGroup_PlanTeam.TabIndex = 13;
			naviGroup_PlanTeam.Text = "naviGroup4";
			// 
			// naviGroup_PlanMixed
			// 
			naviGroup_PlanMixed.Caption = "Mixed";
			naviGroup_PlanMixed.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_PlanMixed.Expanded = false;
			naviGroup_PlanMixed.ExpandedHeight = 10;
			naviGroup_PlanMixed.HeaderContextMenuStrip = null;
			naviGroup_PlanMixed.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_PlanMixed.Location = new System.Drawing.Point(0, 59);
			naviGroup_PlanMixed.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_PlanMixed.Name = "naviGroup_PlanMixed";
			naviGroup_PlanMixed.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_PlanMixed.Size = new System.Drawing.Size(350, 38);
			naviGroup_PlanMixed.TabIndex = 12;
			naviGroup_PlanMixed.Text = "naviGroup3";
			// 
			// naviGroup_PlanDoppel
			// 
			naviGroup_PlanDoppel.Caption = "Doppel";
			naviGroup_PlanDoppel.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_PlanDoppel.Expanded = false;
			naviGroup_PlanDoppel.ExpandedHeight = 10;
			naviGroup_PlanDoppel.HeaderContextMenuStrip = null;
			naviGroup_PlanDoppel.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_PlanDoppel.Location = new System.Drawing.Point(0, 21);
			naviGroup_PlanDoppel.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_PlanDoppel.Name = "naviGroup_PlanDoppel";
			naviGroup_PlanDoppel.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_PlanDoppel.Size = new System.Drawing.Size(350, 38);
			naviGroup_PlanDoppel.TabIndex = 11;
			naviGroup_PlanDoppel.Text = "naviGroup2";
			// 
			// naviGroup_PlanEinzel
			// 
			naviGroup_PlanEinzel.Caption = "Einzel";
			naviGroup_PlanEinzel.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_PlanEinzel.Expanded = false;
			naviGroup_PlanEinzel.ExpandedHeight = 10;
			naviGroup_PlanEinzel.HeaderContextMenuStrip = null;
			naviGroup_PlanEinzel.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_PlanEinzel.Location = new System.Drawing.Point(0, 0);
			naviGroup_PlanEinzel.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_PlanEinzel.Name = "naviGroup_PlanEinzel";
			naviGroup_PlanEinzel.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_PlanEinzel.Size = new System.Drawing.Size(350, 21);
			naviGroup_PlanEinzel.TabIndex = 10;
			naviGroup_PlanEinzel.Text = "naviGroup_PlanEinzel";
			// 
			// naviGroup_PlanUbersicht
			// 
			naviGroup_PlanUbersicht.Caption = "Übersicht";
			naviGroup_PlanUbersicht.Controls.Add(linkLabel_Spielplan_Run);
			naviGroup_PlanUbersicht.Controls.Add(linkLabel_Spielplan_Halle);
			naviGroup_PlanUbersicht.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_PlanUbersicht.ExpandedHeight = 75;
			naviGroup_PlanUbersicht.HeaderContextMenuStrip = null;
			naviGroup_PlanUbersicht.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_PlanUbersicht.Location = new System.Drawing.Point(0, 0);
			naviGroup_PlanUbersicht.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_PlanUbersicht.Name = "naviGroup_PlanUbersicht";
			naviGroup_PlanUbersicht.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_PlanUbersicht.Size = new System.Drawing.Size(350, 144);
			naviGroup_PlanUbersicht.TabIndex = 9;
			naviGroup_PlanUbersicht.Text = "naviGroup4";
			// 
			// linkLabel_Spielplan_Run
			// 
			linkLabel_Spielplan_Run.AutoSize = true;
			linkLabel_Spielplan_Run.BackColor = System.Drawing.Color.Transparent;
			linkLabel_Spielplan_Run.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			linkLabel_Spielplan_Run.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linkLabel_Spielplan_Run.Location = new System.Drawing.Point(52, 88);
			linkLabel_Spielplan_Run.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			linkLabel_Spielplan_Run.Name = "linkLabel_Spielplan_Run";
			linkLabel_Spielplan_Run.Size = new System.Drawing.Size(279, 29);
			linkLabel_Spielplan_Run.TabIndex = 11;
			linkLabel_Spielplan_Run.TabStop = true;
			linkLabel_Spielplan_Run.Text = "Laufende/nächste Spiele";
			linkLabel_Spielplan_Run.VisitedLinkColor = System.Drawing.Color.Blue;
			linkLabel_Spielplan_Run.LinkClicked += linkLabel_Spielplan_Run_LinkClicked;
			// 
			// linkLabel_Spielplan_Halle
			// 
			linkLabel_Spielplan_Halle.AutoSize = true;
			linkLabel_Spielplan_Halle.BackColor = System.Drawing.Color.Transparent;
			linkLabel_Spielplan_Halle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			linkLabel_Spielplan_Halle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linkLabel_Spielplan_Halle.Location = new System.Drawing.Point(52, 52);
			linkLabel_Spielplan_Halle.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			linkLabel_Spielplan_Halle.Name = "linkLabel_Spielplan_Halle";
			linkLabel_Spielplan_Halle.Size = new System.Drawing.Size(247, 29);
			linkLabel_Spielplan_Halle.TabIndex = 10;
			linkLabel_Spielplan_Halle.TabStop = true;
			linkLabel_Spielplan_Halle.Text = "Hallen-Tischübersicht";
			linkLabel_Spielplan_Halle.VisitedLinkColor = System.Drawing.Color.Blue;
			linkLabel_Spielplan_Halle.LinkClicked += linkLabel_Spielplan_Halle_LinkClicked;
			// 
			// Band_Allgemein
			// 
			Band_Allgemein.BackColor = System.Drawing.Color.AntiqueWhite;
			Band_Allgemein.ClientArea.Controls.Add(Gruppe_Planung);
			Band_Allgemein.ClientArea.Controls.Add(Gruppe_Tischverwaltung);
			Band_Allgemein.ClientArea.Controls.Add(Gruppe_Turnierdaten);
			Band_Allgemein.ClientArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			Band_Allgemein.ClientArea.ForeColor = System.Drawing.SystemColors.ControlText;
			Band_Allgemein.ClientArea.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2003Blue;
			Band_Allgemein.ClientArea.Location = new System.Drawing.Point(0, 0);
			Band_Allgemein.ClientArea.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Band_Allgemein.ClientArea.Name = "ClientArea";
			Band_Allgemein.ClientArea.Size = new System.Drawing.Size(1, 1);
			Band_Allgemein.ClientArea.TabIndex = 0;
			Band_Allgemein.LargeImage = Properties.Resources.Turnierdaten;
			Band_Allgemein.LargeImageIndex = -1;
			Band_Allgemein.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2003Blue;
			Band_Allgemein.Location = new System.Drawing.Point(1, 27);
			Band_Allgemein.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Band_Allgemein.Name = "Band_Allgemein";
			Band_Allgemein.Size = new System.Drawing.Size(0, 0);
			Band_Allgemein.SmallImage = Properties.Resources.Turnierdaten_Klein;
			Band_Allgemein.SmallImageIndex = 0;
			Band_Allgemein.TabIndex = 3;
			Band_Allgemein.Text = "Basisdaten";
			Band_Allgemein.Click += Band_Allgemein_Click;
			// 
			// Gruppe_Planung
			// 
			Gruppe_Planung.Caption = "Spiele-Planung";
			Gruppe_Planung.Controls.Add(linkLabel7);
			Gruppe_Planung.Controls.Add(NaviLink_PlanWizard);
			Gruppe_Planung.Controls.Add(linkLabel5);
			Gruppe_Planung.Controls.Add(NaviLink_PlanOver);
			Gruppe_Planung.Controls.Add(NaviLink_Planen);
			Gruppe_Planung.Dock = System.Windows.Forms.DockStyle.Top;
			Gruppe_Planung.ExpandedHeight = 232;
			Gruppe_Planung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			Gruppe_Planung.HeaderContextMenuStrip = null;
			Gruppe_Planung.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			Gruppe_Planung.Location = new System.Drawing.Point(0, 389);
			Gruppe_Planung.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Gruppe_Planung.Name = "Gruppe_Planung";
			Gruppe_Planung.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			Gruppe_Planung.Size = new System.Drawing.Size(1, 240);
			Gruppe_Planung.TabIndex = 8;
			Gruppe_Planung.Text = "naviGroup2";
			// 
			// linkLabel7
			// 
			linkLabel7.AutoSize = true;
			linkLabel7.BackColor = System.Drawing.Color.Transparent;
			linkLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			linkLabel7.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linkLabel7.Location = new System.Drawing.Point(52, 204);
			linkLabel7.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			linkLabel7.Name = "linkLabel7";
			linkLabel7.Size = new System.Drawing.Size(75, 29);
			linkLabel7.TabIndex = 12;
			linkLabel7.TabStop = true;
			linkLabel7.Text = "Tools";
			linkLabel7.VisitedLinkColor = System.Drawing.Color.Blue;
			linkLabel7.LinkClicked += linkLabel7_LinkClicked;
			// 
			// NaviLink_PlanWizard
			// 
			NaviLink_PlanWizard.AutoSize = true;
			NaviLink_PlanWizard.BackColor = System.Drawing.Color.Transparent;
			NaviLink_PlanWizard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			NaviLink_PlanWizard.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			NaviLink_PlanWizard.Location = new System.Drawing.Point(52, 129);
			NaviLink_PlanWizard.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			NaviLink_PlanWizard.Name = "NaviLink_PlanWizard";
			NaviLink_PlanWizard.Size = new System.Drawing.Size(183, 29);
			NaviLink_PlanWizard.TabIndex = 11;
			NaviLink_PlanWizard.TabStop = true;
			NaviLink_PlanWizard.Text = "Planung-Wizard";
			NaviLink_PlanWizard.VisitedLinkColor = System.Drawing.Color.Blue;
			NaviLink_PlanWizard.LinkClicked += NaviLink_PlanWizard_LinkClicked;
			// 
			// linkLabel5
			// 
			linkLabel5.AutoSize = true;
			linkLabel5.BackColor = System.Drawing.Color.Transparent;
			linkLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			linkLabel5.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linkLabel5.Location = new System.Drawing.Point(52, 88);
			linkLabel5.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			linkLabel5.Name = "linkLabel5";
			linkLabel5.Size = new System.Drawing.Size(160, 29);
			linkLabel5.TabIndex = 10;
			linkLabel5.TabStop = true;
			linkLabel5.Text = "Planung-Liste";
			linkLabel5.VisitedLinkColor = System.Drawing.Color.Blue;
			linkLabel5.LinkClicked += linkLabel5_LinkClicked_1;
			// 
			// NaviLink_PlanOver
			// 
			NaviLink_PlanOver.AutoSize = true;
			NaviLink_PlanOver.BackColor = System.Drawing.Color.Transparent;
			NaviLink_PlanOver.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			NaviLink_PlanOver.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			NaviLink_PlanOver.Location = new System.Drawing.Point(52, 165);
			NaviLink_PlanOver.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			NaviLink_PlanOver.Name = "NaviLink_PlanOver";
			NaviLink_PlanOver.Size = new System.Drawing.Size(225, 29);
			NaviLink_PlanOver.TabIndex = 9;
			NaviLink_PlanOver.TabStop = true;
			NaviLink_PlanOver.Text = "Matrix Konfiguration";
			NaviLink_PlanOver.VisitedLinkColor = System.Drawing.Color.Blue;
			NaviLink_PlanOver.LinkClicked += NaviLink_PlanOver_LinkClicked;
			// 
			// NaviLink_Planen
			// 
			NaviLink_Planen.AutoSize = true;
			NaviLink_Planen.BackColor = System.Drawing.Color.Transparent;
			NaviLink_Planen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			NaviLink_Planen.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			NaviLink_Planen.Location = new System.Drawing.Point(52, 50);
			NaviLink_Planen.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			NaviLink_Planen.Name = "NaviLink_Planen";
			NaviLink_Planen.Size = new System.Drawing.Size(173, 29);
			NaviLink_Planen.TabIndex = 8;
			NaviLink_Planen.TabStop = true;
			NaviLink_Planen.Text = "Planung-Matrix";
			NaviLink_Planen.VisitedLinkColor = System.Drawing.Color.Blue;
			NaviLink_Planen.LinkClicked += NaviLink_Planen_LinkClicked;
			// 
			// Gruppe_Tischverwaltung
			// 
			Gruppe_Tischverwaltung.Caption = "Tischverwaltung";
			Gruppe_Tischverwaltung.Controls.Add(NaviLink_Tisch);
			Gruppe_Tischverwaltung.Controls.Add(NaviLink_Hallen);
			Gruppe_Tischverwaltung.Dock = System.Windows.Forms.DockStyle.Top;
			Gruppe_Tischverwaltung.ExpandedHeight = 75;
			Gruppe_Tischverwaltung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			Gruppe_Tischverwaltung.HeaderContextMenuStrip = null;
			Gruppe_Tischverwaltung.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			Gruppe_Tischverwaltung.Location = new System.Drawing.Point(0, 231);
			Gruppe_Tischverwaltung.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Gruppe_Tischverwaltung.Name = "Gruppe_Tischverwaltung";
			Gruppe_Tischverwaltung.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			Gruppe_Tischverwaltung.Size = new System.Drawing.Size(1, 158);
			Gruppe_Tischverwaltung.TabIndex = 7;
			Gruppe_Tischverwaltung.Text = "Tischverwaltung";
			// 
			// NaviLink_Tisch
			// 
			NaviLink_Tisch.AutoSize = true;
			NaviLink_Tisch.BackColor = System.Drawing.Color.Transparent;
			NaviLink_Tisch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			NaviLink_Tisch.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			NaviLink_Tisch.Location = new System.Drawing.Point(52, 88);
			NaviLink_Tisch.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			NaviLink_Tisch.Name = "NaviLink_Tisch";
			NaviLink_Tisch.Size = new System.Drawing.Size(187, 29);
			NaviLink_Tisch.TabIndex = 7;
			NaviLink_Tisch.TabStop = true;
			NaviLink_Tisch.Text = "Tischanordnung";
			NaviLink_Tisch.VisitedLinkColor = System.Drawing.Color.Blue;
			NaviLink_Tisch.LinkClicked += NaviLink_Tisch_LinkClicked;
			// 
			// NaviLink_Hallen
			// 
			NaviLink_Hallen.AutoSize = true;
			NaviLink_Hallen.BackColor = System.Drawing.Color.Transparent;
			NaviLink_Hallen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			NaviLink_Hallen.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			NaviLink_Hallen.Location = new System.Drawing.Point(52, 50);
			NaviLink_Hallen.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			NaviLink_Hallen.Name = "NaviLink_Hallen";
			NaviLink_Hallen.Size = new System.Drawing.Size(248, 29);
			NaviLink_Hallen.TabIndex = 6;
			NaviLink_Hallen.TabStop = true;
			NaviLink_Hallen.Text = "Sporthalle und Tische";
			NaviLink_Hallen.VisitedLinkColor = System.Drawing.Color.Blue;
			NaviLink_Hallen.LinkClicked += NaviLink_Hallen_LinkClicked;
			// 
			// Gruppe_Turnierdaten
			// 
			Gruppe_Turnierdaten.Caption = "Turnierdaten";
			Gruppe_Turnierdaten.Controls.Add(linkLabel6);
			Gruppe_Turnierdaten.Controls.Add(NaviLink_Einstellung);
			Gruppe_Turnierdaten.Controls.Add(MarkerPic);
			Gruppe_Turnierdaten.Controls.Add(NaviLink_DatenErweitert);
			Gruppe_Turnierdaten.Controls.Add(NaviLink_Basisdaten);
			Gruppe_Turnierdaten.Dock = System.Windows.Forms.DockStyle.Top;
			Gruppe_Turnierdaten.ExpandedHeight = 120;
			Gruppe_Turnierdaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			Gruppe_Turnierdaten.HeaderContextMenuStrip = null;
			Gruppe_Turnierdaten.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			Gruppe_Turnierdaten.Location = new System.Drawing.Point(0, 0);
			Gruppe_Turnierdaten.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Gruppe_Turnierdaten.Name = "Gruppe_Turnierdaten";
			Gruppe_Turnierdaten.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			Gruppe_Turnierdaten.Size = new System.Drawing.Size(1, 231);
			Gruppe_Turnierdaten.TabIndex = 6;
			Gruppe_Turnierdaten.Text = "naviGroup2";
			// 
			// linkLabel6
			// 
			linkLabel6.AutoSize = true;
			linkLabel6.BackColor = System.Drawing.Color.Transparent;
			linkLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			linkLabel6.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linkLabel6.Location = new System.Drawing.Point(52, 169);
			linkLabel6.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			linkLabel6.Name = "linkLabel6";
			linkLabel6.Size = new System.Drawing.Size(221, 29);
			linkLabel6.TabIndex = 7;
			linkLabel6.TabStop = true;
			linkLabel6.Text = "Einstellung Tabelle";
			linkLabel6.VisitedLinkColor = System.Drawing.Color.Blue;
			linkLabel6.LinkClicked += linkLabel6_LinkClicked;
			// 
			// NaviLink_Einstellung
			// 
			NaviLink_Einstellung.AutoSize = true;
			NaviLink_Einstellung.BackColor = System.Drawing.Color.Transparent;
			NaviLink_Einstellung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			NaviLink_Einstellung.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			NaviLink_Einstellung.Location = new System.Drawing.Point(52, 129);
			NaviLink_Einstellung.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			NaviLink_Einstellung.Name = "NaviLink_Einstellung";
			NaviLink_Einstellung.Size = new System.Drawing.Size(159, 29);
			NaviLink_Einstellung.TabIndex = 6;
			NaviLink_Einstellung.TabStop = true;
			NaviLink_Einstellung.Text = "Einstellungen";
			NaviLink_Einstellung.VisitedLinkColor = System.Drawing.Color.Blue;
			NaviLink_Einstellung.LinkClicked += NaviLink_Einstellung_LinkClicked;
			// 
			// MarkerPic
			// 
			MarkerPic.BackColor = System.Drawing.Color.Transparent;
			MarkerPic.Image = Properties.Resources.Arrow_Green;
			MarkerPic.Location = new System.Drawing.Point(20, 56);
			MarkerPic.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			MarkerPic.Name = "MarkerPic";
			MarkerPic.Size = new System.Drawing.Size(28, 29);
			MarkerPic.TabIndex = 3;
			MarkerPic.TabStop = false;
			// 
			// NaviLink_DatenErweitert
			// 
			NaviLink_DatenErweitert.BackColor = System.Drawing.Color.Transparent;
			NaviLink_DatenErweitert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			NaviLink_DatenErweitert.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			NaviLink_DatenErweitert.Location = new System.Drawing.Point(52, 88);
			NaviLink_DatenErweitert.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			NaviLink_DatenErweitert.Name = "NaviLink_DatenErweitert";
			NaviLink_DatenErweitert.Size = new System.Drawing.Size(196, 29);
			NaviLink_DatenErweitert.TabIndex = 5;
			NaviLink_DatenErweitert.TabStop = true;
			NaviLink_DatenErweitert.Text = "Erweiterte Daten";
			NaviLink_DatenErweitert.VisitedLinkColor = System.Drawing.Color.Blue;
			NaviLink_DatenErweitert.LinkClicked += NaviLink_DatenErweitert_LinkClicked;
			// 
			// NaviLink_Basisdaten
			// 
			NaviLink_Basisdaten.AutoSize = true;
			NaviLink_Basisdaten.BackColor = System.Drawing.Color.Transparent;
			NaviLink_Basisdaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			NaviLink_Basisdaten.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			NaviLink_Basisdaten.Location = new System.Drawing.Point(52, 50);
			NaviLink_Basisdaten.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			NaviLink_Basisdaten.Name = "NaviLink_Basisdaten";
			NaviLink_Basisdaten.Size = new System.Drawing.Size(151, 29);
			NaviLink_Basisdaten.TabIndex = 4;
			NaviLink_Basisdaten.TabStop = true;
			NaviLink_Basisdaten.Text = "Turnierdaten";
			NaviLink_Basisdaten.VisitedLinkColor = System.Drawing.Color.Blue;
			NaviLink_Basisdaten.LinkClicked += NaviLink_Basisdaten_LinkClicked;
			// 
			// Band_Klassen
			// 
			Band_Klassen.ClientArea.Controls.Add(panel_Klassenavi);
			Band_Klassen.ClientArea.Controls.Add(Klassen_Gruppe1);
			Band_Klassen.ClientArea.Dock = System.Windows.Forms.DockStyle.Fill;
			Band_Klassen.ClientArea.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2003Blue;
			Band_Klassen.ClientArea.Location = new System.Drawing.Point(0, 0);
			Band_Klassen.ClientArea.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Band_Klassen.ClientArea.Name = "ClientArea";
			Band_Klassen.ClientArea.Size = new System.Drawing.Size(1, 1);
			Band_Klassen.ClientArea.TabIndex = 0;
			Band_Klassen.LargeImage = Properties.Resources.Klassen;
			Band_Klassen.LargeImageIndex = 0;
			Band_Klassen.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2003Blue;
			Band_Klassen.Location = new System.Drawing.Point(1, 27);
			Band_Klassen.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Band_Klassen.Name = "Band_Klassen";
			Band_Klassen.Size = new System.Drawing.Size(0, 0);
			Band_Klassen.SmallImage = Properties.Resources.Klassen_Klein;
			Band_Klassen.SmallImageIndex = 0;
			Band_Klassen.TabIndex = 8;
			Band_Klassen.Text = "Klassenverwaltung";
			// 
			// panel_Klassenavi
			// 
			panel_Klassenavi.AutoScroll = true;
			panel_Klassenavi.BackColor = System.Drawing.SystemColors.ControlLightLight;
			panel_Klassenavi.Controls.Add(naviGroup_Team);
			panel_Klassenavi.Controls.Add(naviGroup_Mixed);
			panel_Klassenavi.Controls.Add(naviGroup_Doppel);
			panel_Klassenavi.Controls.Add(naviGroup_Einzel);
			panel_Klassenavi.Dock = System.Windows.Forms.DockStyle.Fill;
			panel_Klassenavi.Location = new System.Drawing.Point(0, 154);
			panel_Klassenavi.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			panel_Klassenavi.Name = "panel_Klassenavi";
			panel_Klassenavi.Size = new System.Drawing.Size(1, 0);
			panel_Klassenavi.TabIndex = 5;
			// 
			// naviGroup_Team
			// 
			naviGroup_Team.Caption = "Team";
			naviGroup_Team.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_Team.ExpandedHeight = 63;
			naviGroup_Team.HeaderContextMenuStrip = null;
			naviGroup_Team.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_Team.Location = new System.Drawing.Point(0, 114);
			naviGroup_Team.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_Team.Name = "naviGroup_Team";
			naviGroup_Team.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_Team.Size = new System.Drawing.Size(1, 65);
			naviGroup_Team.TabIndex = 5;
			naviGroup_Team.Text = "naviGroup4";
			// 
			// naviGroup_Mixed
			// 
			naviGroup_Mixed.Caption = "Mixed";
			naviGroup_Mixed.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_Mixed.Expanded = false;
			naviGroup_Mixed.ExpandedHeight = 66;
			naviGroup_Mixed.HeaderContextMenuStrip = null;
			naviGroup_Mixed.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_Mixed.Location = new System.Drawing.Point(0, 76);
			naviGroup_Mixed.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_Mixed.Name = "naviGroup_Mixed";
			naviGroup_Mixed.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_Mixed.Size = new System.Drawing.Size(1, 38);
			naviGroup_Mixed.TabIndex = 4;
			naviGroup_Mixed.Text = "naviGroup3";
			// 
			// naviGroup_Doppel
			// 
			naviGroup_Doppel.Caption = "Doppel";
			naviGroup_Doppel.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_Doppel.Expanded = false;
			naviGroup_Doppel.ExpandedHeight = 82;
			naviGroup_Doppel.HeaderContextMenuStrip = null;
			naviGroup_Doppel.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_Doppel.Location = new System.Drawing.Point(0, 38);
			naviGroup_Doppel.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_Doppel.Name = "naviGroup_Doppel";
			naviGroup_Doppel.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_Doppel.Size = new System.Drawing.Size(1, 38);
			naviGroup_Doppel.TabIndex = 3;
			naviGroup_Doppel.Text = "naviGroup2";
			// 
			// naviGroup_Einzel
			// 
			naviGroup_Einzel.Caption = "Einzel";
			naviGroup_Einzel.Controls.Add(linkLabel2);
			naviGroup_Einzel.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_Einzel.Expanded = false;
			naviGroup_Einzel.ExpandedHeight = 65;
			naviGroup_Einzel.HeaderContextMenuStrip = null;
			naviGroup_Einzel.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_Einzel.Location = new System.Drawing.Point(0, 0);
			naviGroup_Einzel.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_Einzel.Name = "naviGroup_Einzel";
			naviGroup_Einzel.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_Einzel.Size = new System.Drawing.Size(1, 38);
			naviGroup_Einzel.TabIndex = 2;
			naviGroup_Einzel.Text = "naviGroup1";
			// 
			// linkLabel2
			// 
			linkLabel2.AutoSize = true;
			linkLabel2.Location = new System.Drawing.Point(80, 58);
			linkLabel2.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			linkLabel2.Name = "linkLabel2";
			linkLabel2.Size = new System.Drawing.Size(123, 29);
			linkLabel2.TabIndex = 0;
			linkLabel2.TabStop = true;
			linkLabel2.Text = "linkLabel2";
			// 
			// Klassen_Gruppe1
			// 
			Klassen_Gruppe1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			Klassen_Gruppe1.Caption = "Klassenverwaltung";
			Klassen_Gruppe1.Controls.Add(NaviLink_KlassenNeu);
			Klassen_Gruppe1.Controls.Add(NaviLink_Klassenverwaltung);
			Klassen_Gruppe1.Dock = System.Windows.Forms.DockStyle.Top;
			Klassen_Gruppe1.ExpandedHeight = 80;
			Klassen_Gruppe1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Klassen_Gruppe1.HeaderContextMenuStrip = null;
			Klassen_Gruppe1.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			Klassen_Gruppe1.Location = new System.Drawing.Point(0, 0);
			Klassen_Gruppe1.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Klassen_Gruppe1.Name = "Klassen_Gruppe1";
			Klassen_Gruppe1.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			Klassen_Gruppe1.Size = new System.Drawing.Size(1, 154);
			Klassen_Gruppe1.TabIndex = 0;
			Klassen_Gruppe1.Text = "Klassenverwaltung";
			// 
			// NaviLink_KlassenNeu
			// 
			NaviLink_KlassenNeu.AutoSize = true;
			NaviLink_KlassenNeu.BackColor = System.Drawing.Color.Transparent;
			NaviLink_KlassenNeu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			NaviLink_KlassenNeu.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			NaviLink_KlassenNeu.Location = new System.Drawing.Point(52, 96);
			NaviLink_KlassenNeu.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			NaviLink_KlassenNeu.Name = "NaviLink_KlassenNeu";
			NaviLink_KlassenNeu.Size = new System.Drawing.Size(225, 29);
			NaviLink_KlassenNeu.TabIndex = 30;
			NaviLink_KlassenNeu.TabStop = true;
			NaviLink_KlassenNeu.Text = "Neue Turnierklasse";
			NaviLink_KlassenNeu.VisitedLinkColor = System.Drawing.Color.Blue;
			NaviLink_KlassenNeu.LinkClicked += NaviLink_KlassenNeu_LinkClicked;
			// 
			// NaviLink_Klassenverwaltung
			// 
			NaviLink_Klassenverwaltung.AutoSize = true;
			NaviLink_Klassenverwaltung.BackColor = System.Drawing.Color.Transparent;
			NaviLink_Klassenverwaltung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			NaviLink_Klassenverwaltung.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			NaviLink_Klassenverwaltung.Location = new System.Drawing.Point(52, 56);
			NaviLink_Klassenverwaltung.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			NaviLink_Klassenverwaltung.Name = "NaviLink_Klassenverwaltung";
			NaviLink_Klassenverwaltung.Size = new System.Drawing.Size(197, 29);
			NaviLink_Klassenverwaltung.TabIndex = 29;
			NaviLink_Klassenverwaltung.TabStop = true;
			NaviLink_Klassenverwaltung.Text = "Klassenübersicht";
			NaviLink_Klassenverwaltung.VisitedLinkColor = System.Drawing.Color.Blue;
			NaviLink_Klassenverwaltung.LinkClicked += NaviLink_Klassenverwaltung_LinkClicked;
			// 
			// Band_Spieler
			// 
			Band_Spieler.ClientArea.Controls.Add(panel_Spielerliste);
			Band_Spieler.ClientArea.Controls.Add(Group_Schied);
			Band_Spieler.ClientArea.Controls.Add(Group_Teams);
			Band_Spieler.ClientArea.Controls.Add(Group_Import);
			Band_Spieler.ClientArea.Controls.Add(Group_Spieler);
			Band_Spieler.ClientArea.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2003Blue;
			Band_Spieler.ClientArea.Location = new System.Drawing.Point(0, 0);
			Band_Spieler.ClientArea.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Band_Spieler.ClientArea.Name = "ClientArea";
			Band_Spieler.ClientArea.Size = new System.Drawing.Size(1, 1);
			Band_Spieler.ClientArea.TabIndex = 0;
			Band_Spieler.LargeImage = Properties.Resources.Spieler;
			Band_Spieler.LargeImageIndex = 0;
			Band_Spieler.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2003Blue;
			Band_Spieler.Location = new System.Drawing.Point(1, 27);
			Band_Spieler.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Band_Spieler.Name = "Band_Spieler";
			Band_Spieler.Size = new System.Drawing.Size(0, 0);
			Band_Spieler.SmallImage = Properties.Resources.Spieler_Klein;
			Band_Spieler.SmallImageIndex = 0;
			Band_Spieler.TabIndex = 20;
			Band_Spieler.Text = "Spielerverwaltung";
			// 
			// panel_Spielerliste
			// 
			panel_Spielerliste.AutoScroll = true;
			panel_Spielerliste.BackColor = System.Drawing.Color.White;
			panel_Spielerliste.Controls.Add(Group_SpielerListe);
			panel_Spielerliste.Dock = System.Windows.Forms.DockStyle.Fill;
			panel_Spielerliste.Location = new System.Drawing.Point(0, 564);
			panel_Spielerliste.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			panel_Spielerliste.Name = "panel_Spielerliste";
			panel_Spielerliste.Size = new System.Drawing.Size(1, 0);
			panel_Spielerliste.TabIndex = 4;
			// 
			// Group_SpielerListe
			// 
			Group_SpielerListe.Caption = "Spielerliste";
			Group_SpielerListe.Dock = System.Windows.Forms.DockStyle.Top;
			Group_SpielerListe.ExpandedHeight = 51;
			Group_SpielerListe.HeaderContextMenuStrip = null;
			Group_SpielerListe.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			Group_SpielerListe.Location = new System.Drawing.Point(0, 0);
			Group_SpielerListe.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Group_SpielerListe.Name = "Group_SpielerListe";
			Group_SpielerListe.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			Group_SpielerListe.Size = new System.Drawing.Size(1, 98);
			Group_SpielerListe.TabIndex = 4;
			Group_SpielerListe.Text = "Group_SpielerListe";
			// 
			// Group_Schied
			// 
			Group_Schied.Caption = "Schiedsrichter";
			Group_Schied.Controls.Add(Link_Schiedsrichter);
			Group_Schied.Dock = System.Windows.Forms.DockStyle.Top;
			Group_Schied.ExpandedHeight = 55;
			Group_Schied.HeaderContextMenuStrip = null;
			Group_Schied.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			Group_Schied.Location = new System.Drawing.Point(0, 458);
			Group_Schied.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Group_Schied.Name = "Group_Schied";
			Group_Schied.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			Group_Schied.Size = new System.Drawing.Size(1, 106);
			Group_Schied.TabIndex = 2;
			Group_Schied.Text = "Group_Schied";
			// 
			// Link_Schiedsrichter
			// 
			Link_Schiedsrichter.AutoSize = true;
			Link_Schiedsrichter.BackColor = System.Drawing.Color.Transparent;
			Link_Schiedsrichter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			Link_Schiedsrichter.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			Link_Schiedsrichter.Location = new System.Drawing.Point(52, 52);
			Link_Schiedsrichter.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			Link_Schiedsrichter.Name = "Link_Schiedsrichter";
			Link_Schiedsrichter.Size = new System.Drawing.Size(167, 29);
			Link_Schiedsrichter.TabIndex = 5;
			Link_Schiedsrichter.TabStop = true;
			Link_Schiedsrichter.Text = "Schiedsrichter";
			Link_Schiedsrichter.VisitedLinkColor = System.Drawing.Color.Blue;
			Link_Schiedsrichter.LinkClicked += Link_Schiedsrichter_LinkClicked;
			// 
			// Group_Teams
			// 
			Group_Teams.Caption = "Teams";
			Group_Teams.Controls.Add(Link_Teams);
			Group_Teams.Dock = System.Windows.Forms.DockStyle.Top;
			Group_Teams.Expanded = false;
			Group_Teams.ExpandedHeight = 52;
			Group_Teams.HeaderContextMenuStrip = null;
			Group_Teams.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			Group_Teams.Location = new System.Drawing.Point(0, 427);
			Group_Teams.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Group_Teams.Name = "Group_Teams";
			Group_Teams.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			Group_Teams.Size = new System.Drawing.Size(1, 31);
			Group_Teams.TabIndex = 1;
			Group_Teams.Text = "Group_Teams";
			// 
			// Link_Teams
			// 
			Link_Teams.AutoSize = true;
			Link_Teams.BackColor = System.Drawing.Color.Transparent;
			Link_Teams.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			Link_Teams.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			Link_Teams.Location = new System.Drawing.Point(52, 54);
			Link_Teams.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			Link_Teams.Name = "Link_Teams";
			Link_Teams.Size = new System.Drawing.Size(88, 29);
			Link_Teams.TabIndex = 5;
			Link_Teams.TabStop = true;
			Link_Teams.Text = "Teams";
			Link_Teams.VisitedLinkColor = System.Drawing.Color.Blue;
			Link_Teams.LinkClicked += Link_Teams_LinkClicked;
			// 
			// Group_Import
			// 
			Group_Import.Caption = "Spieler importieren";
			Group_Import.Controls.Add(linkLabel4);
			Group_Import.Controls.Add(linkLabel_LiveListe);
			Group_Import.Controls.Add(clickttLabel);
			Group_Import.Controls.Add(Link_SpielerImport);
			Group_Import.Controls.Add(linkLabel3);
			Group_Import.Dock = System.Windows.Forms.DockStyle.Top;
			Group_Import.ExpandedHeight = 133;
			Group_Import.HeaderContextMenuStrip = null;
			Group_Import.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			Group_Import.Location = new System.Drawing.Point(0, 171);
			Group_Import.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Group_Import.Name = "Group_Import";
			Group_Import.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			Group_Import.Size = new System.Drawing.Size(1, 256);
			Group_Import.TabIndex = 0;
			Group_Import.Text = "Group_Import";
			// 
			// linkLabel4
			// 
			linkLabel4.AutoSize = true;
			linkLabel4.BackColor = System.Drawing.Color.Transparent;
			linkLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			linkLabel4.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linkLabel4.Location = new System.Drawing.Point(52, 206);
			linkLabel4.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			linkLabel4.Name = "linkLabel4";
			linkLabel4.Size = new System.Drawing.Size(214, 29);
			linkLabel4.TabIndex = 13;
			linkLabel4.TabStop = true;
			linkLabel4.Text = "Click-tt Spielerliste";
			linkLabel4.VisitedLinkColor = System.Drawing.Color.Blue;
			linkLabel4.LinkClicked += linkLabel4_LinkClicked_1;
			// 
			// linkLabel_LiveListe
			// 
			linkLabel_LiveListe.AutoSize = true;
			linkLabel_LiveListe.BackColor = System.Drawing.Color.Transparent;
			linkLabel_LiveListe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			linkLabel_LiveListe.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linkLabel_LiveListe.Location = new System.Drawing.Point(52, 90);
			linkLabel_LiveListe.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			linkLabel_LiveListe.Name = "linkLabel_LiveListe";
			linkLabel_LiveListe.Size = new System.Drawing.Size(237, 29);
			linkLabel_LiveListe.TabIndex = 12;
			linkLabel_LiveListe.TabStop = true;
			linkLabel_LiveListe.Text = "TischtennisLive Liste";
			linkLabel_LiveListe.VisitedLinkColor = System.Drawing.Color.Blue;
			linkLabel_LiveListe.LinkClicked += linkLabel_LiveListe_LinkClicked;
			// 
			// clickttLabel
			// 
			clickttLabel.AutoSize = true;
			clickttLabel.BackColor = System.Drawing.Color.Transparent;
			clickttLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			clickttLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			clickttLabel.Location = new System.Drawing.Point(52, 168);
			clickttLabel.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			clickttLabel.Name = "clickttLabel";
			clickttLabel.Size = new System.Drawing.Size(186, 29);
			clickttLabel.TabIndex = 11;
			clickttLabel.TabStop = true;
			clickttLabel.Text = "Click-tt Meldung";
			clickttLabel.VisitedLinkColor = System.Drawing.Color.Blue;
			clickttLabel.LinkClicked += clickttLabel_LinkClicked;
			// 
			// Link_SpielerImport
			// 
			Link_SpielerImport.AutoSize = true;
			Link_SpielerImport.BackColor = System.Drawing.Color.Transparent;
			Link_SpielerImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			Link_SpielerImport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			Link_SpielerImport.Location = new System.Drawing.Point(52, 52);
			Link_SpielerImport.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			Link_SpielerImport.Name = "Link_SpielerImport";
			Link_SpielerImport.Size = new System.Drawing.Size(247, 29);
			Link_SpielerImport.TabIndex = 8;
			Link_SpielerImport.TabStop = true;
			Link_SpielerImport.Text = "Aus Excel importieren";
			Link_SpielerImport.VisitedLinkColor = System.Drawing.Color.Blue;
			Link_SpielerImport.LinkClicked += Link_SpielerImport_LinkClicked;
			// 
			// linkLabel3
			// 
			linkLabel3.AutoSize = true;
			linkLabel3.BackColor = System.Drawing.Color.Transparent;
			linkLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			linkLabel3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linkLabel3.Location = new System.Drawing.Point(52, 129);
			linkLabel3.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			linkLabel3.Name = "linkLabel3";
			linkLabel3.Size = new System.Drawing.Size(257, 29);
			linkLabel3.TabIndex = 10;
			linkLabel3.TabStop = true;
			linkLabel3.Text = "TischtennisLive Online";
			linkLabel3.VisitedLinkColor = System.Drawing.Color.Blue;
			linkLabel3.LinkClicked += linkLabel3_LinkClicked_1;
			// 
			// Group_Spieler
			// 
			Group_Spieler.Caption = "Spieler";
			Group_Spieler.Controls.Add(link_SpielerNeu);
			Group_Spieler.Controls.Add(Link_SpielerKlassen);
			Group_Spieler.Controls.Add(Link_SpielerVerwalten);
			Group_Spieler.Dock = System.Windows.Forms.DockStyle.Top;
			Group_Spieler.ExpandedHeight = 89;
			Group_Spieler.HeaderContextMenuStrip = null;
			Group_Spieler.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			Group_Spieler.Location = new System.Drawing.Point(0, 0);
			Group_Spieler.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Group_Spieler.Name = "Group_Spieler";
			Group_Spieler.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			Group_Spieler.Size = new System.Drawing.Size(1, 171);
			Group_Spieler.TabIndex = 0;
			Group_Spieler.Text = "Group_Spieler";
			// 
			// link_SpielerNeu
			// 
			link_SpielerNeu.AutoSize = true;
			link_SpielerNeu.BackColor = System.Drawing.Color.Transparent;
			link_SpielerNeu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			link_SpielerNeu.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			link_SpielerNeu.Location = new System.Drawing.Point(52, 88);
			link_SpielerNeu.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			link_SpielerNeu.Name = "link_SpielerNeu";
			link_SpielerNeu.Size = new System.Drawing.Size(164, 29);
			link_SpielerNeu.TabIndex = 9;
			link_SpielerNeu.TabStop = true;
			link_SpielerNeu.Text = "Neuer Spieler";
			link_SpielerNeu.VisitedLinkColor = System.Drawing.Color.Blue;
			link_SpielerNeu.LinkClicked += link_SpielerNeu_LinkClicked;
			// 
			// Link_SpielerKlassen
			// 
			Link_SpielerKlassen.AutoSize = true;
			Link_SpielerKlassen.BackColor = System.Drawing.Color.Transparent;
			Link_SpielerKlassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			Link_SpielerKlassen.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			Link_SpielerKlassen.Location = new System.Drawing.Point(52, 125);
			Link_SpielerKlassen.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			Link_SpielerKlassen.Name = "Link_SpielerKlassen";
			Link_SpielerKlassen.Size = new System.Drawing.Size(193, 29);
			Link_SpielerKlassen.TabIndex = 6;
			Link_SpielerKlassen.TabStop = true;
			Link_SpielerKlassen.Text = "Klassenmeldung";
			Link_SpielerKlassen.VisitedLinkColor = System.Drawing.Color.Blue;
			Link_SpielerKlassen.LinkClicked += Link_SpielerKlassen_LinkClicked;
			// 
			// Link_SpielerVerwalten
			// 
			Link_SpielerVerwalten.AutoSize = true;
			Link_SpielerVerwalten.BackColor = System.Drawing.Color.Transparent;
			Link_SpielerVerwalten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			Link_SpielerVerwalten.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			Link_SpielerVerwalten.Location = new System.Drawing.Point(52, 52);
			Link_SpielerVerwalten.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			Link_SpielerVerwalten.Name = "Link_SpielerVerwalten";
			Link_SpielerVerwalten.Size = new System.Drawing.Size(189, 29);
			Link_SpielerVerwalten.TabIndex = 5;
			Link_SpielerVerwalten.TabStop = true;
			Link_SpielerVerwalten.Text = "Spielerübersicht";
			Link_SpielerVerwalten.VisitedLinkColor = System.Drawing.Color.Blue;
			Link_SpielerVerwalten.LinkClicked += Link_SpielerVerwalten_LinkClicked;
			// 
			// Band_Export
			// 
			Band_Export.ClientArea.Controls.Add(naviGroup3);
			Band_Export.ClientArea.Controls.Add(naviGroup2);
			Band_Export.ClientArea.Controls.Add(naviGroup1);
			Band_Export.ClientArea.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2003Blue;
			Band_Export.ClientArea.Location = new System.Drawing.Point(0, 0);
			Band_Export.ClientArea.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Band_Export.ClientArea.Name = "ClientArea";
			Band_Export.ClientArea.Size = new System.Drawing.Size(4, 2);
			Band_Export.ClientArea.TabIndex = 0;
			Band_Export.LargeImage = Properties.Resources.Export;
			Band_Export.LargeImageIndex = 0;
			Band_Export.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2003Blue;
			Band_Export.Location = new System.Drawing.Point(1, 27);
			Band_Export.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Band_Export.Name = "Band_Export";
			Band_Export.Size = new System.Drawing.Size(0, 0);
			Band_Export.SmallImage = Properties.Resources.Export_Klein;
			Band_Export.SmallImageIndex = 0;
			Band_Export.TabIndex = 16;
			Band_Export.Text = "Export";
			// 
			// naviGroup3
			// 
			naviGroup3.Caption = "Internet";
			naviGroup3.Controls.Add(link_click);
			naviGroup3.Controls.Add(link_Live);
			naviGroup3.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup3.Expanded = false;
			naviGroup3.ExpandedHeight = 80;
			naviGroup3.HeaderContextMenuStrip = null;
			naviGroup3.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup3.Location = new System.Drawing.Point(0, 308);
			naviGroup3.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup3.Name = "naviGroup3";
			naviGroup3.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup3.Size = new System.Drawing.Size(4, 162);
			naviGroup3.TabIndex = 9;
			naviGroup3.Text = "Internet";
			// 
			// link_click
			// 
			link_click.AutoSize = true;
			link_click.BackColor = System.Drawing.Color.Transparent;
			link_click.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			link_click.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			link_click.Location = new System.Drawing.Point(52, 90);
			link_click.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			link_click.Name = "link_click";
			link_click.Size = new System.Drawing.Size(86, 29);
			link_click.TabIndex = 34;
			link_click.TabStop = true;
			link_click.Text = "Click-tt";
			link_click.VisitedLinkColor = System.Drawing.Color.Blue;
			link_click.LinkClicked += link_click_LinkClicked;
			// 
			// link_Live
			// 
			link_Live.AutoSize = true;
			link_Live.BackColor = System.Drawing.Color.Transparent;
			link_Live.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			link_Live.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			link_Live.Location = new System.Drawing.Point(52, 50);
			link_Live.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			link_Live.Name = "link_Live";
			link_Live.Size = new System.Drawing.Size(180, 29);
			link_Live.TabIndex = 33;
			link_Live.TabStop = true;
			link_Live.Text = "TischtennisLive";
			link_Live.VisitedLinkColor = System.Drawing.Color.Blue;
			link_Live.LinkClicked += link_Live_LinkClicked;
			// 
			// naviGroup2
			// 
			naviGroup2.Caption = "Daten Export";
			naviGroup2.Controls.Add(link_XML);
			naviGroup2.Controls.Add(link_Excel);
			naviGroup2.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup2.ExpandedHeight = 80;
			naviGroup2.HeaderContextMenuStrip = null;
			naviGroup2.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup2.Location = new System.Drawing.Point(0, 154);
			naviGroup2.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup2.Name = "naviGroup2";
			naviGroup2.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup2.Size = new System.Drawing.Size(4, 154);
			naviGroup2.TabIndex = 8;
			naviGroup2.Text = "Daten Export";
			// 
			// link_XML
			// 
			link_XML.AutoSize = true;
			link_XML.BackColor = System.Drawing.Color.Transparent;
			link_XML.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			link_XML.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			link_XML.Location = new System.Drawing.Point(52, 92);
			link_XML.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			link_XML.Name = "link_XML";
			link_XML.Size = new System.Drawing.Size(138, 29);
			link_XML.TabIndex = 32;
			link_XML.TabStop = true;
			link_XML.Text = "XML Export";
			link_XML.VisitedLinkColor = System.Drawing.Color.Blue;
			link_XML.LinkClicked += link_XML_LinkClicked;
			// 
			// link_Excel
			// 
			link_Excel.AutoSize = true;
			link_Excel.BackColor = System.Drawing.Color.Transparent;
			link_Excel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			link_Excel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			link_Excel.Location = new System.Drawing.Point(52, 50);
			link_Excel.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			link_Excel.Name = "link_Excel";
			link_Excel.Size = new System.Drawing.Size(147, 29);
			link_Excel.TabIndex = 31;
			link_Excel.TabStop = true;
			link_Excel.Text = "Excel Export";
			link_Excel.VisitedLinkColor = System.Drawing.Color.Blue;
			link_Excel.LinkClicked += linkLabel5_LinkClicked;
			// 
			// naviGroup1
			// 
			naviGroup1.Caption = "Reporte";
			naviGroup1.Controls.Add(link_ReportRTF);
			naviGroup1.Controls.Add(link_ReportPDF);
			naviGroup1.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup1.ExpandedHeight = 80;
			naviGroup1.HeaderContextMenuStrip = null;
			naviGroup1.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup1.Location = new System.Drawing.Point(0, 0);
			naviGroup1.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup1.Name = "naviGroup1";
			naviGroup1.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup1.Size = new System.Drawing.Size(4, 154);
			naviGroup1.TabIndex = 7;
			naviGroup1.Text = "Reporte";
			// 
			// link_ReportRTF
			// 
			link_ReportRTF.AutoSize = true;
			link_ReportRTF.BackColor = System.Drawing.Color.Transparent;
			link_ReportRTF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			link_ReportRTF.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			link_ReportRTF.Location = new System.Drawing.Point(52, 88);
			link_ReportRTF.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			link_ReportRTF.Name = "link_ReportRTF";
			link_ReportRTF.Size = new System.Drawing.Size(222, 29);
			link_ReportRTF.TabIndex = 31;
			link_ReportRTF.TabStop = true;
			link_ReportRTF.Text = "RTF-Report (Word)";
			link_ReportRTF.VisitedLinkColor = System.Drawing.Color.Blue;
			link_ReportRTF.LinkClicked += linkLabel4_LinkClicked;
			// 
			// link_ReportPDF
			// 
			link_ReportPDF.AutoSize = true;
			link_ReportPDF.BackColor = System.Drawing.Color.Transparent;
			link_ReportPDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			link_ReportPDF.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			link_ReportPDF.Location = new System.Drawing.Point(52, 50);
			link_ReportPDF.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			link_ReportPDF.Name = "link_ReportPDF";
			link_ReportPDF.Size = new System.Drawing.Size(142, 29);
			link_ReportPDF.TabIndex = 30;
			link_ReportPDF.TabStop = true;
			link_ReportPDF.Text = "PDF-Report";
			link_ReportPDF.VisitedLinkColor = System.Drawing.Color.Blue;
			link_ReportPDF.LinkClicked += linkLabel3_LinkClicked;
			// 
			// linkLabel1
			// 
			linkLabel1.AutoSize = true;
			linkLabel1.Location = new System.Drawing.Point(41, 30);
			linkLabel1.Name = "linkLabel1";
			linkLabel1.Size = new System.Drawing.Size(64, 15);
			linkLabel1.TabIndex = 0;
			linkLabel1.TabStop = true;
			linkLabel1.Text = "linkLabel1";
			// 
			// statusStrip1
			// 
			statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel1, BaseProgressBar, toolStripStatus_Label, toolStripStatusLabel5, toolStripStatusLabel_Janova, toolStripStatusLabel4, toolStripStatus_TurnierCenter, toolStripStatusLabel2, toolStripQueue, toolStripStatusLabel3 });
			statusStrip1.Location = new System.Drawing.Point(352, 932);
			statusStrip1.Name = "statusStrip1";
			statusStrip1.Padding = new System.Windows.Forms.Padding(4, 0, 28, 0);
			statusStrip1.ShowItemToolTips = true;
			statusStrip1.Size = new System.Drawing.Size(1576, 50);
			statusStrip1.TabIndex = 3;
			statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			toolStripStatusLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			toolStripStatusLabel1.Size = new System.Drawing.Size(0, 40);
			toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BaseProgressBar
			// 
			BaseProgressBar.Name = "BaseProgressBar";
			BaseProgressBar.Size = new System.Drawing.Size(200, 38);
			BaseProgressBar.Value = 100;
			// 
			// toolStripStatus_Label
			// 
			toolStripStatus_Label.Name = "toolStripStatus_Label";
			toolStripStatus_Label.Size = new System.Drawing.Size(963, 40);
			toolStripStatus_Label.Spring = true;
			toolStripStatus_Label.Text = "TT-Turnier steht bereit";
			toolStripStatus_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabel5
			// 
			toolStripStatusLabel5.ForeColor = System.Drawing.SystemColors.ButtonShadow;
			toolStripStatusLabel5.Name = "toolStripStatusLabel5";
			toolStripStatusLabel5.Size = new System.Drawing.Size(20, 40);
			toolStripStatusLabel5.Text = "|";
			// 
			// toolStripStatusLabel_Janova
			// 
			toolStripStatusLabel_Janova.Enabled = false;
			toolStripStatusLabel_Janova.Image = (System.Drawing.Image)resources.GetObject("toolStripStatusLabel_Janova.Image");
			toolStripStatusLabel_Janova.Name = "toolStripStatusLabel_Janova";
			toolStripStatusLabel_Janova.Size = new System.Drawing.Size(20, 40);
			toolStripStatusLabel_Janova.ToolTipText = "Janova Anbindung";
			toolStripStatusLabel_Janova.Click += toolStripStatusLabel_Janova_Click;
			// 
			// toolStripStatusLabel4
			// 
			toolStripStatusLabel4.ForeColor = System.Drawing.SystemColors.ButtonShadow;
			toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			toolStripStatusLabel4.Size = new System.Drawing.Size(20, 40);
			toolStripStatusLabel4.Text = "|";
			// 
			// toolStripStatus_TurnierCenter
			// 
			toolStripStatus_TurnierCenter.Enabled = false;
			toolStripStatus_TurnierCenter.Image = Properties.Resources.Internet;
			toolStripStatus_TurnierCenter.Name = "toolStripStatus_TurnierCenter";
			toolStripStatus_TurnierCenter.Size = new System.Drawing.Size(20, 40);
			toolStripStatus_TurnierCenter.ToolTipText = "Automatische Ergebnis-Übermittlung zum Turnier Center";
			toolStripStatus_TurnierCenter.Click += tTTurnierCenterToolStripMenuItem_Click;
			// 
			// toolStripStatusLabel2
			// 
			toolStripStatusLabel2.ForeColor = System.Drawing.SystemColors.ButtonShadow;
			toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			toolStripStatusLabel2.Size = new System.Drawing.Size(20, 40);
			toolStripStatusLabel2.Text = "|";
			// 
			// toolStripQueue
			// 
			toolStripQueue.Enabled = false;
			toolStripQueue.Image = Properties.Resources.PrintQueue;
			toolStripQueue.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			toolStripQueue.IsLink = true;
			toolStripQueue.Name = "toolStripQueue";
			toolStripQueue.Size = new System.Drawing.Size(214, 40);
			toolStripQueue.Text = "Drucker-Queue";
			toolStripQueue.Click += toolStripQueue_Click;
			// 
			// toolStripStatusLabel3
			// 
			toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			toolStripStatusLabel3.Size = new System.Drawing.Size(63, 40);
			toolStripStatusLabel3.Text = "       ";
			// 
			// TurnierName_label
			// 
			TurnierName_label.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			TurnierName_label.BackColor = System.Drawing.Color.WhiteSmoke;
			TurnierName_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			TurnierName_label.Location = new System.Drawing.Point(1172, 0);
			TurnierName_label.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			TurnierName_label.Name = "TurnierName_label";
			TurnierName_label.Size = new System.Drawing.Size(752, 44);
			TurnierName_label.TabIndex = 4;
			TurnierName_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Panel_Check
			// 
			Panel_Check.AutoScroll = true;
			Panel_Check.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			Panel_Check.Controls.Add(labelHintText);
			Panel_Check.Controls.Add(naviGroup_SpieleNext);
			Panel_Check.Controls.Add(naviGroup_SpieleLaufen);
			Panel_Check.Controls.Add(naviGroup_FreieTische);
			Panel_Check.Controls.Add(Panel_Check_HeaderPanel);
			Panel_Check.Dock = System.Windows.Forms.DockStyle.Right;
			Panel_Check.Location = new System.Drawing.Point(1624, 42);
			Panel_Check.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Panel_Check.MaximumSize = new System.Drawing.Size(600, 0);
			Panel_Check.Name = "Panel_Check";
			Panel_Check.Size = new System.Drawing.Size(304, 890);
			Panel_Check.TabIndex = 5;
			// 
			// labelHintText
			// 
			labelHintText.Dock = System.Windows.Forms.DockStyle.Top;
			labelHintText.ForeColor = System.Drawing.Color.Maroon;
			labelHintText.Location = new System.Drawing.Point(0, 432);
			labelHintText.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			labelHintText.Name = "labelHintText";
			labelHintText.Size = new System.Drawing.Size(304, 132);
			labelHintText.TabIndex = 5;
			labelHintText.Text = "Bitte wählen sie aus der Haupt-Navigation die Elemente aus, die in den Check aufgenommen werden sollen";
			labelHintText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// naviGroup_SpieleNext
			// 
			naviGroup_SpieleNext.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			naviGroup_SpieleNext.Caption = "Nächste mögl. Spiele";
			naviGroup_SpieleNext.Controls.Add(panel_SchnellNext);
			naviGroup_SpieleNext.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_SpieleNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			naviGroup_SpieleNext.HeaderContextMenuStrip = null;
			naviGroup_SpieleNext.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_SpieleNext.Location = new System.Drawing.Point(0, 144);
			naviGroup_SpieleNext.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_SpieleNext.Name = "naviGroup_SpieleNext";
			naviGroup_SpieleNext.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_SpieleNext.Size = new System.Drawing.Size(304, 288);
			naviGroup_SpieleNext.TabIndex = 4;
			naviGroup_SpieleNext.Text = "Nächste Spiele";
			naviGroup_SpieleNext.Visible = false;
			// 
			// panel_SchnellNext
			// 
			panel_SchnellNext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel_SchnellNext.Dock = System.Windows.Forms.DockStyle.Fill;
			panel_SchnellNext.Location = new System.Drawing.Point(4, 22);
			panel_SchnellNext.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			panel_SchnellNext.Name = "panel_SchnellNext";
			panel_SchnellNext.Size = new System.Drawing.Size(296, 264);
			panel_SchnellNext.TabIndex = 2;
			// 
			// naviGroup_SpieleLaufen
			// 
			naviGroup_SpieleLaufen.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			naviGroup_SpieleLaufen.Caption = "Laufende Spiele";
			naviGroup_SpieleLaufen.Controls.Add(panel_SchnellRun);
			naviGroup_SpieleLaufen.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_SpieleLaufen.Expanded = false;
			naviGroup_SpieleLaufen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			naviGroup_SpieleLaufen.HeaderContextMenuStrip = null;
			naviGroup_SpieleLaufen.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_SpieleLaufen.Location = new System.Drawing.Point(0, 106);
			naviGroup_SpieleLaufen.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_SpieleLaufen.Name = "naviGroup_SpieleLaufen";
			naviGroup_SpieleLaufen.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_SpieleLaufen.Size = new System.Drawing.Size(304, 38);
			naviGroup_SpieleLaufen.TabIndex = 3;
			naviGroup_SpieleLaufen.Text = "Laufende Spiele";
			naviGroup_SpieleLaufen.Visible = false;
			// 
			// panel_SchnellRun
			// 
			panel_SchnellRun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel_SchnellRun.Dock = System.Windows.Forms.DockStyle.Fill;
			panel_SchnellRun.Location = new System.Drawing.Point(4, 22);
			panel_SchnellRun.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			panel_SchnellRun.Name = "panel_SchnellRun";
			panel_SchnellRun.Size = new System.Drawing.Size(296, 14);
			panel_SchnellRun.TabIndex = 1;
			// 
			// naviGroup_FreieTische
			// 
			naviGroup_FreieTische.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			naviGroup_FreieTische.Caption = "Freie Tische";
			naviGroup_FreieTische.Controls.Add(panel_SchnellFreieTische);
			naviGroup_FreieTische.Dock = System.Windows.Forms.DockStyle.Top;
			naviGroup_FreieTische.Expanded = false;
			naviGroup_FreieTische.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			naviGroup_FreieTische.HeaderContextMenuStrip = null;
			naviGroup_FreieTische.LayoutStyle = Guifreaks.Navisuite.NaviLayoutStyle.Office2007Blue;
			naviGroup_FreieTische.Location = new System.Drawing.Point(0, 68);
			naviGroup_FreieTische.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			naviGroup_FreieTische.Name = "naviGroup_FreieTische";
			naviGroup_FreieTische.Padding = new System.Windows.Forms.Padding(4, 22, 4, 2);
			naviGroup_FreieTische.Size = new System.Drawing.Size(304, 38);
			naviGroup_FreieTische.TabIndex = 2;
			naviGroup_FreieTische.Text = "Freie Tische";
			naviGroup_FreieTische.Visible = false;
			// 
			// panel_SchnellFreieTische
			// 
			panel_SchnellFreieTische.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel_SchnellFreieTische.Dock = System.Windows.Forms.DockStyle.Fill;
			panel_SchnellFreieTische.Location = new System.Drawing.Point(4, 22);
			panel_SchnellFreieTische.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			panel_SchnellFreieTische.Name = "panel_SchnellFreieTische";
			panel_SchnellFreieTische.Size = new System.Drawing.Size(296, 14);
			panel_SchnellFreieTische.TabIndex = 0;
			// 
			// Panel_Check_HeaderPanel
			// 
			Panel_Check_HeaderPanel.BackColor = System.Drawing.Color.IndianRed;
			Panel_Check_HeaderPanel.Controls.Add(progressBar_SchnellCheck);
			Panel_Check_HeaderPanel.Controls.Add(pictureBox_ReLoadSchnell);
			Panel_Check_HeaderPanel.Controls.Add(Panel_Check_HeaderLabel);
			Panel_Check_HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			Panel_Check_HeaderPanel.Location = new System.Drawing.Point(0, 0);
			Panel_Check_HeaderPanel.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Panel_Check_HeaderPanel.Name = "Panel_Check_HeaderPanel";
			Panel_Check_HeaderPanel.Size = new System.Drawing.Size(304, 68);
			Panel_Check_HeaderPanel.TabIndex = 1;
			// 
			// progressBar_SchnellCheck
			// 
			progressBar_SchnellCheck.Dock = System.Windows.Forms.DockStyle.Bottom;
			progressBar_SchnellCheck.Location = new System.Drawing.Point(0, 62);
			progressBar_SchnellCheck.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			progressBar_SchnellCheck.MarqueeAnimationSpeed = 1;
			progressBar_SchnellCheck.Maximum = 30;
			progressBar_SchnellCheck.Name = "progressBar_SchnellCheck";
			progressBar_SchnellCheck.Size = new System.Drawing.Size(304, 6);
			progressBar_SchnellCheck.TabIndex = 2;
			// 
			// pictureBox_ReLoadSchnell
			// 
			pictureBox_ReLoadSchnell.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			pictureBox_ReLoadSchnell.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox_ReLoadSchnell.Image = Properties.Resources.Backup_Restore;
			pictureBox_ReLoadSchnell.Location = new System.Drawing.Point(260, 15);
			pictureBox_ReLoadSchnell.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			pictureBox_ReLoadSchnell.Name = "pictureBox_ReLoadSchnell";
			pictureBox_ReLoadSchnell.Size = new System.Drawing.Size(40, 38);
			pictureBox_ReLoadSchnell.TabIndex = 1;
			pictureBox_ReLoadSchnell.TabStop = false;
			pictureBox_ReLoadSchnell.Click += pictureBox_ReLoadSchnell_Click;
			// 
			// Panel_Check_HeaderLabel
			// 
			Panel_Check_HeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
			Panel_Check_HeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			Panel_Check_HeaderLabel.ForeColor = System.Drawing.Color.White;
			Panel_Check_HeaderLabel.Location = new System.Drawing.Point(0, 0);
			Panel_Check_HeaderLabel.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
			Panel_Check_HeaderLabel.Name = "Panel_Check_HeaderLabel";
			Panel_Check_HeaderLabel.Size = new System.Drawing.Size(304, 58);
			Panel_Check_HeaderLabel.TabIndex = 0;
			Panel_Check_HeaderLabel.Text = "Schnell-Check";
			Panel_Check_HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// splitter_Check
			// 
			splitter_Check.BackColor = System.Drawing.Color.Maroon;
			splitter_Check.Dock = System.Windows.Forms.DockStyle.Right;
			splitter_Check.Location = new System.Drawing.Point(1616, 42);
			splitter_Check.Margin = new System.Windows.Forms.Padding(0);
			splitter_Check.MinSize = 0;
			splitter_Check.Name = "splitter_Check";
			splitter_Check.Size = new System.Drawing.Size(8, 890);
			splitter_Check.TabIndex = 7;
			splitter_Check.TabStop = false;
			// 
			// Main_PanelRight
			// 
			Main_PanelRight.AllowDrop = true;
			Main_PanelRight.AutoScroll = true;
			Main_PanelRight.BackColor = System.Drawing.Color.AntiqueWhite;
			Main_PanelRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			Main_PanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			Main_PanelRight.Location = new System.Drawing.Point(352, 42);
			Main_PanelRight.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			Main_PanelRight.Name = "Main_PanelRight";
			Main_PanelRight.Size = new System.Drawing.Size(1264, 890);
			Main_PanelRight.TabIndex = 8;
			// 
			// Backuptimer
			// 
			Backuptimer.Interval = 600000;
			Backuptimer.Tick += Backuptimer_Tick;
			// 
			// timerTestversion
			// 
			timerTestversion.Interval = 900000;
			timerTestversion.Tick += timerTestversion_Tick;
			// 
			// timer_SchnellCheck
			// 
			timer_SchnellCheck.Enabled = true;
			timer_SchnellCheck.Interval = 1000;
			timer_SchnellCheck.Tick += timer_SchnellCheck_Tick;
			// 
			// timer_TurnierCenter
			// 
			timer_TurnierCenter.Tick += timer_TurnierCenter_Tick;
			// 
			// JanovaTimer
			// 
			JanovaTimer.Tick += JanovaTimer_Tick;
			// 
			// MainForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1928, 982);
			Controls.Add(Main_PanelRight);
			Controls.Add(splitter_Check);
			Controls.Add(Panel_Check);
			Controls.Add(TurnierName_label);
			Controls.Add(statusStrip1);
			Controls.Add(MainNavBar);
			Controls.Add(menuStrip1);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			KeyPreview = true;
			Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
			MinimumSize = new System.Drawing.Size(1909, 942);
			Name = "MainForm";
			Text = "TT-Turnier";
			Load += MainForm_Load;
			Resize += MainForm_Resize;
			menuStrip1.ResumeLayout(false);
			menuStrip1.PerformLayout();
			MainNavBar.ResumeLayout(false);
			Band_Spiele.ClientArea.ResumeLayout(false);
			Band_Spiele.ResumeLayout(false);
			Panel_Plannavi.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)naviGroup_PlanTeam).EndInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_PlanMixed).EndInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_PlanDoppel).EndInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_PlanEinzel).EndInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_PlanUbersicht).EndInit();
			naviGroup_PlanUbersicht.ResumeLayout(false);
			naviGroup_PlanUbersicht.PerformLayout();
			Band_Allgemein.ClientArea.ResumeLayout(false);
			Band_Allgemein.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)Gruppe_Planung).EndInit();
			Gruppe_Planung.ResumeLayout(false);
			Gruppe_Planung.PerformLayout();
			((System.ComponentModel.ISupportInitialize)Gruppe_Tischverwaltung).EndInit();
			Gruppe_Tischverwaltung.ResumeLayout(false);
			Gruppe_Tischverwaltung.PerformLayout();
			((System.ComponentModel.ISupportInitialize)Gruppe_Turnierdaten).EndInit();
			Gruppe_Turnierdaten.ResumeLayout(false);
			Gruppe_Turnierdaten.PerformLayout();
			((System.ComponentModel.ISupportInitialize)MarkerPic).EndInit();
			Band_Klassen.ClientArea.ResumeLayout(false);
			Band_Klassen.ResumeLayout(false);
			panel_Klassenavi.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)naviGroup_Team).EndInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_Mixed).EndInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_Doppel).EndInit();
			((System.ComponentModel.ISupportInitialize)naviGroup_Einzel).EndInit();
			naviGroup_Einzel.ResumeLayout(false);
			naviGroup_Einzel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)Klassen_Gruppe1).EndInit();
			Klassen_Gruppe1.ResumeLayout(false);
			Klassen_Gruppe1.PerformLayout();
			Band_Spieler.ClientArea.ResumeLayout(false);
			Band_Spieler.ResumeLayout(false);
			panel_Spielerliste.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)Group_SpielerListe).EndInit();
			((System.ComponentModel.ISupportInitialize)Group_Schied).EndInit();
			Group_Schied.ResumeLayout(false);
			Group_Schied.PerformLayout();
			((System.ComponentModel.ISupportInitialize)Group_Teams).EndInit();
			Group_Teams.ResumeLayout(false);
			Group_Teams.PerformLayout();
			((System.ComponentModel.ISupportInitialize)Group_Import).EndInit();
			Group_Import.ResumeLayout(false);
			Group_Import.PerformLayout();
			((System.ComponentModel.ISupportInitialize)Group_Spieler).EndInit();
			Group_Spieler.ResumeLayout(false);
			Group_Spieler.PerformLayout();
			Band_Export.ClientArea.ResumeLayout(false);
			Band_Export.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)naviGroup3).EndInit();
			naviGroup3.ResumeLayout(false);
			naviGroup3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)naviGroup2).EndInit();
			naviGroup2.ResumeLayout(false);
			naviGroup2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)naviGroup1).EndInit();
			naviGroup1.ResumeLayout(false);
			naviGroup1.PerformLayout();
			statusStrip1.ResumeLayout(false);
			statusStrip1.PerformLayout();
			Panel_Check.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)naviGroup_SpieleNext).EndInit();
			naviGroup_SpieleNext.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)naviGroup_SpieleLaufen).EndInit();
			naviGroup_SpieleLaufen.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)naviGroup_FreieTische).EndInit();
			naviGroup_FreieTische.ResumeLayout(false);
			Panel_Check_HeaderPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pictureBox_ReLoadSchnell).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
