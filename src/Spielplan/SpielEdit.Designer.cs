using System;
using System.Data.SqlClient;
using TTTurnier;
using System.Windows.Forms;
using Guifreaks.Navisuite;
using System.Collections.Generic;
using System.Drawing;

namespace TTTurnier.Funktion.Spielplan
{
	public partial class SpielEdit : Form
	{

        #region Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpielEdit));
            this.Panel_KlasseCode = new System.Windows.Forms.Panel();
            this.label_Spiel = new System.Windows.Forms.Label();
            this.label_Klasse = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Spl2 = new System.Windows.Forms.Label();
            this.label_Spl1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Tab_Plan = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button_Loeschen = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBox_Spl2 = new System.Windows.Forms.ComboBox();
            this.comboBox_Spl1 = new System.Windows.Forms.ComboBox();
            this.label_Planung_Hinweis = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button15 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox_Plan = new System.Windows.Forms.CheckBox();
            this.dateTim_DatumPlan = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.button_Queue = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.Tab_Auf = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_Janova = new System.Windows.Forms.Button();
            this.pictureBox_PlanNehmen = new System.Windows.Forms.PictureBox();
            this.label_NoChange2 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.TischVorschlag = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label_Tisch2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dateTime_Start = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.button14 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label_AufrufSR = new System.Windows.Forms.Label();
            this.label_AufrufSpl2 = new System.Windows.Forms.Label();
            this.label_AufrufSpl1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.button_AufrufSpl1 = new System.Windows.Forms.Button();
            this.label_Verwarntext = new System.Windows.Forms.Label();
            this.button_AufrufSR = new System.Windows.Forms.Button();
            this.button_AufrufSpl2 = new System.Windows.Forms.Button();
            this.button_Queue2 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button_Reset = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.Tab_Aufst = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.button_TeamAufDelete = new System.Windows.Forms.Button();
            this.button_TeamAuf = new System.Windows.Forms.Button();
            this.button_TeamAufVorschlag = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel_TeamAuf = new System.Windows.Forms.Panel();
            this.label_TeamError = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.Tab_Spiele = new System.Windows.Forms.TabPage();
            this.panel_TeamSpieleBack = new System.Windows.Forms.Panel();
            this.button_JanovaTeam = new System.Windows.Forms.Button();
            this.button_TeamBerichtResult = new System.Windows.Forms.Button();
            this.panel_SatzCheck = new System.Windows.Forms.Panel();
            this.radioButton_SatzOn = new System.Windows.Forms.RadioButton();
            this.radioButton_SatzOff = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.label_TeamSumSatz = new System.Windows.Forms.Label();
            this.panel_TeamSpiele = new System.Windows.Forms.Panel();
            this.label_NoTeamSpiel = new System.Windows.Forms.Label();
            this.label_TeamSatz = new System.Windows.Forms.Label();
            this.label_TeamSum = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.button_TeamSpiel = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.Tab_Run = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label_NoChange3 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBox_Ubernommen = new System.Windows.Forms.CheckBox();
            this.SatzIcon = new System.Windows.Forms.PictureBox();
            this.Satzpanel = new System.Windows.Forms.Panel();
            this.pictureBoxSatzError = new System.Windows.Forms.PictureBox();
            this.checkBox_ManuTeamErgeb = new System.Windows.Forms.CheckBox();
            this.dateTime_Ende = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox_SRPool = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox_Ergebnis = new System.Windows.Forms.ComboBox();
            this.checkBox_KL = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.buttonSpielBeenden = new System.Windows.Forms.Button();
            this.button_Queue3 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel_FarbCode = new System.Windows.Forms.Panel();
            this.label_Status = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Spieler2_HasRun = new System.Windows.Forms.PictureBox();
            this.Spieler1_HasRun = new System.Windows.Forms.PictureBox();
            this.label_SplB = new System.Windows.Forms.LinkLabel();
            this.label_SplA = new System.Windows.Forms.LinkLabel();
            this.SpielerStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Radio_TeamInput_Maus = new System.Windows.Forms.RadioButton();
            this.Radio_TeamInput_Hand = new System.Windows.Forms.RadioButton();
            this.panel_TeamModus = new System.Windows.Forms.Panel();
            this.comboBox_TischPlan = new GroupedComboBox();
            this.Combo_SR = new GroupedComboBox();
            this.Combo_Tisch2 = new GroupedComboBox();
            this.Combo_Tisch = new GroupedComboBox();
            this.tabControl1.SuspendLayout();
            this.Tab_Plan.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.Tab_Auf.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PlanNehmen)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TischVorschlag)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.Tab_Aufst.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel_TeamAuf.SuspendLayout();
            this.Tab_Spiele.SuspendLayout();
            this.panel_TeamSpieleBack.SuspendLayout();
            this.panel_SatzCheck.SuspendLayout();
            this.Tab_Run.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SatzIcon)).BeginInit();
            this.Satzpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSatzError)).BeginInit();
            this.panel_FarbCode.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spieler2_HasRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spieler1_HasRun)).BeginInit();
            this.SpielerStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel_TeamModus.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_KlasseCode
            // 
            this.Panel_KlasseCode.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.Panel_KlasseCode.Location = new System.Drawing.Point(554, 4);
            this.Panel_KlasseCode.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Panel_KlasseCode.Name = "Panel_KlasseCode";
            this.Panel_KlasseCode.Size = new System.Drawing.Size(31, 109);
            this.Panel_KlasseCode.TabIndex = 5;
            // 
            // label_Spiel
            // 
            this.label_Spiel.AutoSize = true;
            this.label_Spiel.Location = new System.Drawing.Point(202, 73);
            this.label_Spiel.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_Spiel.Name = "label_Spiel";
            this.label_Spiel.Size = new System.Drawing.Size(70, 25);
            this.label_Spiel.TabIndex = 4;
            this.label_Spiel.Text = "label4";
            // 
            // label_Klasse
            // 
            this.label_Klasse.AutoSize = true;
            this.label_Klasse.Location = new System.Drawing.Point(202, 21);
            this.label_Klasse.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_Klasse.Name = "label_Klasse";
            this.label_Klasse.Size = new System.Drawing.Size(70, 25);
            this.label_Klasse.TabIndex = 3;
            this.label_Klasse.Text = "label4";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.BurlyWood;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 66);
            this.label2.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 39);
            this.label2.TabIndex = 1;
            this.label2.Text = "Spiel";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.BurlyWood;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 39);
            this.label1.TabIndex = 0;
            this.label1.Text = "Spielklasse";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Spl2
            // 
            this.label_Spl2.BackColor = System.Drawing.Color.BurlyWood;
            this.label_Spl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Spl2.Location = new System.Drawing.Point(12, 66);
            this.label_Spl2.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_Spl2.Name = "label_Spl2";
            this.label_Spl2.Size = new System.Drawing.Size(140, 39);
            this.label_Spl2.TabIndex = 6;
            this.label_Spl2.Text = "Spieler 2";
            this.label_Spl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Spl1
            // 
            this.label_Spl1.BackColor = System.Drawing.Color.BurlyWood;
            this.label_Spl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Spl1.Location = new System.Drawing.Point(12, 14);
            this.label_Spl1.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_Spl1.Name = "label_Spl1";
            this.label_Spl1.Size = new System.Drawing.Size(140, 39);
            this.label_Spl1.TabIndex = 5;
            this.label_Spl1.Text = "Spieler 1";
            this.label_Spl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.Tab_Plan);
            this.tabControl1.Controls.Add(this.Tab_Auf);
            this.tabControl1.Controls.Add(this.Tab_Aufst);
            this.tabControl1.Controls.Add(this.Tab_Spiele);
            this.tabControl1.Controls.Add(this.Tab_Run);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.ItemSize = new System.Drawing.Size(92, 22);
            this.tabControl1.Location = new System.Drawing.Point(24, 157);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1575, 409);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl1.TabIndex = 2;
            // 
            // Tab_Plan
            // 
            this.Tab_Plan.BackColor = System.Drawing.Color.Wheat;
            this.Tab_Plan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Tab_Plan.Controls.Add(this.panel4);
            this.Tab_Plan.ImageIndex = 0;
            this.Tab_Plan.Location = new System.Drawing.Point(8, 30);
            this.Tab_Plan.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Tab_Plan.Name = "Tab_Plan";
            this.Tab_Plan.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Tab_Plan.Size = new System.Drawing.Size(1559, 371);
            this.Tab_Plan.TabIndex = 0;
            this.Tab_Plan.Text = "Spiel planen";
            this.Tab_Plan.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button_Loeschen);
            this.panel4.Controls.Add(this.groupBox4);
            this.panel4.Controls.Add(this.button15);
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Controls.Add(this.button_Queue);
            this.panel4.Controls.Add(this.button12);
            this.panel4.Controls.Add(this.button2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(7, 6);
            this.panel4.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1545, 359);
            this.panel4.TabIndex = 20;
            // 
            // button_Loeschen
            // 
            this.button_Loeschen.Image = global::TTTurnier.Properties.Resources.Delete;
            this.button_Loeschen.Location = new System.Drawing.Point(794, 275);
            this.button_Loeschen.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_Loeschen.Name = "button_Loeschen";
            this.button_Loeschen.Size = new System.Drawing.Size(216, 50);
            this.button_Loeschen.TabIndex = 20;
            this.button_Loeschen.Text = "  Spiel löschen";
            this.button_Loeschen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Loeschen.UseVisualStyleBackColor = true;
            this.button_Loeschen.Click += new System.EventHandler(this.button_Loeschen_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBox_Spl2);
            this.groupBox4.Controls.Add(this.comboBox_Spl1);
            this.groupBox4.Controls.Add(this.label_Planung_Hinweis);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Location = new System.Drawing.Point(621, 18);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox4.Size = new System.Drawing.Size(577, 241);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Spieler tauschen (KO Modus)";
            // 
            // comboBox_Spl2
            // 
            this.comboBox_Spl2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Spl2.FormattingEnabled = true;
            this.comboBox_Spl2.Location = new System.Drawing.Point(20, 152);
            this.comboBox_Spl2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.comboBox_Spl2.Name = "comboBox_Spl2";
            this.comboBox_Spl2.Size = new System.Drawing.Size(530, 33);
            this.comboBox_Spl2.TabIndex = 6;
            this.comboBox_Spl2.SelectedValueChanged += new System.EventHandler(this.comboBox_Spl_SelectedValueChanged);
            // 
            // comboBox_Spl1
            // 
            this.comboBox_Spl1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Spl1.FormattingEnabled = true;
            this.comboBox_Spl1.Location = new System.Drawing.Point(20, 68);
            this.comboBox_Spl1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.comboBox_Spl1.Name = "comboBox_Spl1";
            this.comboBox_Spl1.Size = new System.Drawing.Size(530, 33);
            this.comboBox_Spl1.TabIndex = 5;
            this.comboBox_Spl1.SelectedValueChanged += new System.EventHandler(this.comboBox_Spl_SelectedValueChanged);
            // 
            // label_Planung_Hinweis
            // 
            this.label_Planung_Hinweis.AutoSize = true;
            this.label_Planung_Hinweis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Planung_Hinweis.ForeColor = System.Drawing.Color.Red;
            this.label_Planung_Hinweis.Location = new System.Drawing.Point(16, 198);
            this.label_Planung_Hinweis.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_Planung_Hinweis.Name = "label_Planung_Hinweis";
            this.label_Planung_Hinweis.Size = new System.Drawing.Size(142, 26);
            this.label_Planung_Hinweis.TabIndex = 4;
            this.label_Planung_Hinweis.Text = "-- Hinweis --";
            this.label_Planung_Hinweis.Visible = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.BurlyWood;
            this.label6.Location = new System.Drawing.Point(20, 119);
            this.label6.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(535, 31);
            this.label6.TabIndex = 2;
            this.label6.Text = "Spieler 2";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.BurlyWood;
            this.label3.Location = new System.Drawing.Point(20, 36);
            this.label3.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(535, 31);
            this.label3.TabIndex = 0;
            this.label3.Text = "Spieler 1";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button15
            // 
            this.button15.Image = global::TTTurnier.Properties.Resources.PrintPreview;
            this.button15.Location = new System.Drawing.Point(356, 275);
            this.button15.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(52, 50);
            this.button15.TabIndex = 19;
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox_TischPlan);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.checkBox_Plan);
            this.groupBox3.Controls.Add(this.dateTim_DatumPlan);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(16, 18);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox3.Size = new System.Drawing.Size(566, 241);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Zeit- und Tischplanung";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.BurlyWood;
            this.label8.Location = new System.Drawing.Point(44, 141);
            this.label8.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(180, 39);
            this.label8.TabIndex = 3;
            this.label8.Text = "Geplanter Tisch";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_Plan
            // 
            this.checkBox_Plan.AutoSize = true;
            this.checkBox_Plan.Location = new System.Drawing.Point(12, 36);
            this.checkBox_Plan.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.checkBox_Plan.Name = "checkBox_Plan";
            this.checkBox_Plan.Size = new System.Drawing.Size(163, 29);
            this.checkBox_Plan.TabIndex = 2;
            this.checkBox_Plan.Text = "Spiel planen";
            this.checkBox_Plan.UseVisualStyleBackColor = true;
            this.checkBox_Plan.CheckedChanged += new System.EventHandler(this.checkBox_Plan_CheckedChanged);
            // 
            // dateTim_DatumPlan
            // 
            this.dateTim_DatumPlan.CustomFormat = "dd. MMM. yyyy, HH:mm \'Uhr\'";
            this.dateTim_DatumPlan.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTim_DatumPlan.Location = new System.Drawing.Point(233, 82);
            this.dateTim_DatumPlan.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.dateTim_DatumPlan.Name = "dateTim_DatumPlan";
            this.dateTim_DatumPlan.Size = new System.Drawing.Size(316, 31);
            this.dateTim_DatumPlan.TabIndex = 1;
            this.dateTim_DatumPlan.ValueChanged += new System.EventHandler(this.dateTim_DatumPlan_ValueChanged);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.BurlyWood;
            this.label7.Location = new System.Drawing.Point(44, 82);
            this.label7.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(180, 39);
            this.label7.TabIndex = 0;
            this.label7.Text = "Geplante Zeit";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_Queue
            // 
            this.button_Queue.Image = global::TTTurnier.Properties.Resources.PrintQueue;
            this.button_Queue.Location = new System.Drawing.Point(420, 275);
            this.button_Queue.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_Queue.Name = "button_Queue";
            this.button_Queue.Size = new System.Drawing.Size(92, 50);
            this.button_Queue.TabIndex = 18;
            this.button_Queue.UseVisualStyleBackColor = true;
            this.button_Queue.Click += new System.EventHandler(this.button_Queue_Click);
            // 
            // button12
            // 
            this.button12.Image = global::TTTurnier.Properties.Resources.validyes;
            this.button12.Location = new System.Drawing.Point(124, 275);
            this.button12.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(190, 50);
            this.button12.TabIndex = 14;
            this.button12.Text = "Übernehmen";
            this.button12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button2
            // 
            this.button2.Image = global::TTTurnier.Properties.Resources.Drucken;
            this.button2.Location = new System.Drawing.Point(524, 275);
            this.button2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(52, 50);
            this.button2.TabIndex = 3;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Tab_Auf
            // 
            this.Tab_Auf.BackColor = System.Drawing.Color.Wheat;
            this.Tab_Auf.Controls.Add(this.panel3);
            this.Tab_Auf.ImageKey = "Megaphon.gif";
            this.Tab_Auf.Location = new System.Drawing.Point(8, 30);
            this.Tab_Auf.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Tab_Auf.Name = "Tab_Auf";
            this.Tab_Auf.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Tab_Auf.Size = new System.Drawing.Size(1559, 371);
            this.Tab_Auf.TabIndex = 1;
            this.Tab_Auf.Text = "Spiel aufrufen und starten";
            this.Tab_Auf.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button_Janova);
            this.panel3.Controls.Add(this.pictureBox_PlanNehmen);
            this.panel3.Controls.Add(this.label_NoChange2);
            this.panel3.Controls.Add(this.groupBox7);
            this.panel3.Controls.Add(this.button14);
            this.panel3.Controls.Add(this.groupBox5);
            this.panel3.Controls.Add(this.button_Queue2);
            this.panel3.Controls.Add(this.button13);
            this.panel3.Controls.Add(this.button3);
            this.panel3.Controls.Add(this.button_Reset);
            this.panel3.Controls.Add(this.button7);
            this.panel3.Controls.Add(this.button6);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(7, 6);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1545, 359);
            this.panel3.TabIndex = 18;
            // 
            // button_Janova
            // 
            this.button_Janova.Image = global::TTTurnier.Properties.Resources.Janova_Klein;
            this.button_Janova.Location = new System.Drawing.Point(303, 275);
            this.button_Janova.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_Janova.Name = "button_Janova";
            this.button_Janova.Size = new System.Drawing.Size(52, 50);
            this.button_Janova.TabIndex = 22;
            this.button_Janova.UseVisualStyleBackColor = true;
            this.button_Janova.Click += new System.EventHandler(this.button_Janova_Click);
            // 
            // pictureBox_PlanNehmen
            // 
            this.pictureBox_PlanNehmen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_PlanNehmen.Image = global::TTTurnier.Properties.Resources.Spiele_Klein;
            this.pictureBox_PlanNehmen.Location = new System.Drawing.Point(552, 14);
            this.pictureBox_PlanNehmen.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox_PlanNehmen.Name = "pictureBox_PlanNehmen";
            this.pictureBox_PlanNehmen.Size = new System.Drawing.Size(40, 43);
            this.pictureBox_PlanNehmen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_PlanNehmen.TabIndex = 20;
            this.pictureBox_PlanNehmen.TabStop = false;
            this.pictureBox_PlanNehmen.Click += new System.EventHandler(this.pictureBox_PlanNehmen_Click);
            // 
            // label_NoChange2
            // 
            this.label_NoChange2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.label_NoChange2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_NoChange2.ForeColor = System.Drawing.Color.Black;
            this.label_NoChange2.Location = new System.Drawing.Point(617, 273);
            this.label_NoChange2.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_NoChange2.Name = "label_NoChange2";
            this.label_NoChange2.Size = new System.Drawing.Size(580, 54);
            this.label_NoChange2.TabIndex = 19;
            this.label_NoChange2.Text = "Die Spieler stehen noch nicht fest";
            this.label_NoChange2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.TischVorschlag);
            this.groupBox7.Controls.Add(this.Combo_SR);
            this.groupBox7.Controls.Add(this.Combo_Tisch2);
            this.groupBox7.Controls.Add(this.Combo_Tisch);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.label_Tisch2);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.dateTime_Start);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Location = new System.Drawing.Point(16, 16);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox7.Size = new System.Drawing.Size(566, 241);
            this.groupBox7.TabIndex = 12;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Spieldaten";
            // 
            // TischVorschlag
            // 
            this.TischVorschlag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TischVorschlag.Image = global::TTTurnier.Properties.Resources.Birne;
            this.TischVorschlag.Location = new System.Drawing.Point(524, 93);
            this.TischVorschlag.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.TischVorschlag.Name = "TischVorschlag";
            this.TischVorschlag.Size = new System.Drawing.Size(13, 14);
            this.TischVorschlag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.TischVorschlag.TabIndex = 11;
            this.TischVorschlag.TabStop = false;
            this.TischVorschlag.Click += new System.EventHandler(this.TischVorschlag_Click);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.BurlyWood;
            this.label20.Location = new System.Drawing.Point(17, 184);
            this.label20.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(160, 39);
            this.label20.TabIndex = 7;
            this.label20.Text = "Schiedsrichter";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Tisch2
            // 
            this.label_Tisch2.BackColor = System.Drawing.Color.BurlyWood;
            this.label_Tisch2.Location = new System.Drawing.Point(17, 136);
            this.label_Tisch2.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_Tisch2.Name = "label_Tisch2";
            this.label_Tisch2.Size = new System.Drawing.Size(160, 39);
            this.label_Tisch2.TabIndex = 5;
            this.label_Tisch2.Text = "Tisch (Zusatz)";
            this.label_Tisch2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.BurlyWood;
            this.label14.Location = new System.Drawing.Point(17, 86);
            this.label14.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(160, 39);
            this.label14.TabIndex = 3;
            this.label14.Text = "Tisch";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTime_Start
            // 
            this.dateTime_Start.CustomFormat = "dd. MMM. yyyy, HH:mm \'Uhr\'";
            this.dateTime_Start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTime_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTime_Start.Location = new System.Drawing.Point(199, 39);
            this.dateTime_Start.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.dateTime_Start.Name = "dateTime_Start";
            this.dateTime_Start.Size = new System.Drawing.Size(316, 32);
            this.dateTime_Start.TabIndex = 1;
            this.dateTime_Start.ValueChanged += new System.EventHandler(this.dateTime_Start_ValueChanged);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.BurlyWood;
            this.label15.Location = new System.Drawing.Point(17, 39);
            this.label15.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(160, 39);
            this.label15.TabIndex = 0;
            this.label15.Text = "Start Zeit";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button14
            // 
            this.button14.Image = global::TTTurnier.Properties.Resources.PrintPreview;
            this.button14.Location = new System.Drawing.Point(373, 275);
            this.button14.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(52, 50);
            this.button14.TabIndex = 17;
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button15_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label_AufrufSR);
            this.groupBox5.Controls.Add(this.label_AufrufSpl2);
            this.groupBox5.Controls.Add(this.label_AufrufSpl1);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.button_AufrufSpl1);
            this.groupBox5.Controls.Add(this.label_Verwarntext);
            this.groupBox5.Controls.Add(this.button_AufrufSR);
            this.groupBox5.Controls.Add(this.button_AufrufSpl2);
            this.groupBox5.Location = new System.Drawing.Point(613, 16);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox5.Size = new System.Drawing.Size(584, 241);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            // 
            // label_AufrufSR
            // 
            this.label_AufrufSR.AutoSize = true;
            this.label_AufrufSR.ForeColor = System.Drawing.Color.Red;
            this.label_AufrufSR.Location = new System.Drawing.Point(184, 186);
            this.label_AufrufSR.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_AufrufSR.Name = "label_AufrufSR";
            this.label_AufrufSR.Size = new System.Drawing.Size(82, 25);
            this.label_AufrufSR.TabIndex = 12;
            this.label_AufrufSR.Text = "label13";
            // 
            // label_AufrufSpl2
            // 
            this.label_AufrufSpl2.AutoSize = true;
            this.label_AufrufSpl2.ForeColor = System.Drawing.Color.Red;
            this.label_AufrufSpl2.Location = new System.Drawing.Point(184, 134);
            this.label_AufrufSpl2.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_AufrufSpl2.Name = "label_AufrufSpl2";
            this.label_AufrufSpl2.Size = new System.Drawing.Size(70, 25);
            this.label_AufrufSpl2.TabIndex = 11;
            this.label_AufrufSpl2.Text = "label5";
            // 
            // label_AufrufSpl1
            // 
            this.label_AufrufSpl1.AutoSize = true;
            this.label_AufrufSpl1.ForeColor = System.Drawing.Color.Red;
            this.label_AufrufSpl1.Location = new System.Drawing.Point(184, 82);
            this.label_AufrufSpl1.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_AufrufSpl1.Name = "label_AufrufSpl1";
            this.label_AufrufSpl1.Size = new System.Drawing.Size(70, 25);
            this.label_AufrufSpl1.TabIndex = 10;
            this.label_AufrufSpl1.Text = "label5";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.BurlyWood;
            this.label19.Location = new System.Drawing.Point(12, 179);
            this.label19.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(160, 39);
            this.label19.TabIndex = 9;
            this.label19.Text = "Schiedsrichter";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.BurlyWood;
            this.label18.Location = new System.Drawing.Point(12, 127);
            this.label18.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(160, 39);
            this.label18.TabIndex = 8;
            this.label18.Text = "Spieler 2";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.BurlyWood;
            this.label17.Location = new System.Drawing.Point(12, 75);
            this.label17.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(160, 39);
            this.label17.TabIndex = 7;
            this.label17.Text = "Spieler 1";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_AufrufSpl1
            // 
            this.button_AufrufSpl1.Location = new System.Drawing.Point(404, 73);
            this.button_AufrufSpl1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_AufrufSpl1.Name = "button_AufrufSpl1";
            this.button_AufrufSpl1.Size = new System.Drawing.Size(160, 44);
            this.button_AufrufSpl1.TabIndex = 6;
            this.button_AufrufSpl1.Text = "2. Aufruf";
            this.button_AufrufSpl1.UseVisualStyleBackColor = true;
            this.button_AufrufSpl1.Click += new System.EventHandler(this.button_AufrufSpl1_Click);
            // 
            // label_Verwarntext
            // 
            this.label_Verwarntext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Verwarntext.Location = new System.Drawing.Point(12, 21);
            this.label_Verwarntext.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_Verwarntext.Name = "label_Verwarntext";
            this.label_Verwarntext.Size = new System.Drawing.Size(562, 46);
            this.label_Verwarntext.TabIndex = 5;
            this.label_Verwarntext.Text = "Das Spiel wurde aufgerufen";
            this.label_Verwarntext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_AufrufSR
            // 
            this.button_AufrufSR.Location = new System.Drawing.Point(404, 177);
            this.button_AufrufSR.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_AufrufSR.Name = "button_AufrufSR";
            this.button_AufrufSR.Size = new System.Drawing.Size(160, 44);
            this.button_AufrufSR.TabIndex = 4;
            this.button_AufrufSR.Text = "2. Aufruf";
            this.button_AufrufSR.UseVisualStyleBackColor = true;
            this.button_AufrufSR.Click += new System.EventHandler(this.button_AufrufSR_Click);
            // 
            // button_AufrufSpl2
            // 
            this.button_AufrufSpl2.Location = new System.Drawing.Point(404, 125);
            this.button_AufrufSpl2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_AufrufSpl2.Name = "button_AufrufSpl2";
            this.button_AufrufSpl2.Size = new System.Drawing.Size(160, 44);
            this.button_AufrufSpl2.TabIndex = 3;
            this.button_AufrufSpl2.Text = "2. Aufruf";
            this.button_AufrufSpl2.UseVisualStyleBackColor = true;
            this.button_AufrufSpl2.Click += new System.EventHandler(this.button_AufrufSpl2_Click);
            // 
            // button_Queue2
            // 
            this.button_Queue2.Image = global::TTTurnier.Properties.Resources.PrintQueue;
            this.button_Queue2.Location = new System.Drawing.Point(428, 275);
            this.button_Queue2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_Queue2.Name = "button_Queue2";
            this.button_Queue2.Size = new System.Drawing.Size(92, 50);
            this.button_Queue2.TabIndex = 16;
            this.button_Queue2.UseVisualStyleBackColor = true;
            this.button_Queue2.Click += new System.EventHandler(this.button_Queue_Click);
            // 
            // button13
            // 
            this.button13.Image = global::TTTurnier.Properties.Resources.validyes;
            this.button13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button13.Location = new System.Drawing.Point(94, 275);
            this.button13.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(190, 50);
            this.button13.TabIndex = 15;
            this.button13.Text = "Übernehmen";
            this.button13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button3
            // 
            this.button3.Image = global::TTTurnier.Properties.Resources.Drucken;
            this.button3.Location = new System.Drawing.Point(524, 275);
            this.button3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(52, 50);
            this.button3.TabIndex = 9;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button2_Click);
            // 
            // button_Reset
            // 
            this.button_Reset.Image = global::TTTurnier.Properties.Resources.Reset;
            this.button_Reset.Location = new System.Drawing.Point(22, 275);
            this.button_Reset.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(52, 50);
            this.button_Reset.TabIndex = 10;
            this.button_Reset.UseVisualStyleBackColor = true;
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
            // 
            // button7
            // 
            this.button7.Image = global::TTTurnier.Properties.Resources.Megaphon;
            this.button7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button7.Location = new System.Drawing.Point(620, 275);
            this.button7.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(206, 50);
            this.button7.TabIndex = 13;
            this.button7.Text = "Spiel aufrufen";
            this.button7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Image = global::TTTurnier.Properties.Resources.Start;
            this.button6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button6.Location = new System.Drawing.Point(986, 275);
            this.button6.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(200, 50);
            this.button6.TabIndex = 11;
            this.button6.Text = "Spiel starten";
            this.button6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(830, 289);
            this.label10.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(154, 25);
            this.label10.TabIndex = 14;
            this.label10.Text = ".. oder gleich ..";
            // 
            // Tab_Aufst
            // 
            this.Tab_Aufst.BackColor = System.Drawing.Color.Wheat;
            this.Tab_Aufst.Controls.Add(this.panel6);
            this.Tab_Aufst.ImageIndex = 2;
            this.Tab_Aufst.Location = new System.Drawing.Point(8, 30);
            this.Tab_Aufst.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Tab_Aufst.Name = "Tab_Aufst";
            this.Tab_Aufst.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Tab_Aufst.Size = new System.Drawing.Size(1559, 371);
            this.Tab_Aufst.TabIndex = 3;
            this.Tab_Aufst.Text = "Spieler-Aufstellung";
            this.Tab_Aufst.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.button_TeamAufDelete);
            this.panel6.Controls.Add(this.button_TeamAuf);
            this.panel6.Controls.Add(this.button_TeamAufVorschlag);
            this.panel6.Controls.Add(this.label13);
            this.panel6.Controls.Add(this.label9);
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.panel_TeamAuf);
            this.panel6.Controls.Add(this.label21);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(7, 6);
            this.panel6.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1545, 359);
            this.panel6.TabIndex = 0;
            // 
            // button_TeamAufDelete
            // 
            this.button_TeamAufDelete.Image = global::TTTurnier.Properties.Resources.Delete;
            this.button_TeamAufDelete.Location = new System.Drawing.Point(948, 9);
            this.button_TeamAufDelete.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_TeamAufDelete.Name = "button_TeamAufDelete";
            this.button_TeamAufDelete.Size = new System.Drawing.Size(56, 50);
            this.button_TeamAufDelete.TabIndex = 18;
            this.button_TeamAufDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_TeamAufDelete.UseVisualStyleBackColor = true;
            this.button_TeamAufDelete.Click += new System.EventHandler(this.button_TeamAufDelete_Click);
            // 
            // button_TeamAuf
            // 
            this.button_TeamAuf.Image = global::TTTurnier.Properties.Resources.validyes;
            this.button_TeamAuf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_TeamAuf.Location = new System.Drawing.Point(1012, 9);
            this.button_TeamAuf.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_TeamAuf.Name = "button_TeamAuf";
            this.button_TeamAuf.Size = new System.Drawing.Size(190, 50);
            this.button_TeamAuf.TabIndex = 16;
            this.button_TeamAuf.Text = "Übernehmen";
            this.button_TeamAuf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_TeamAuf.UseVisualStyleBackColor = true;
            this.button_TeamAuf.Click += new System.EventHandler(this.button_TeamAuf_Click);
            // 
            // button_TeamAufVorschlag
            // 
            this.button_TeamAufVorschlag.Image = global::TTTurnier.Properties.Resources.Birne;
            this.button_TeamAufVorschlag.Location = new System.Drawing.Point(883, 9);
            this.button_TeamAufVorschlag.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_TeamAufVorschlag.Name = "button_TeamAufVorschlag";
            this.button_TeamAufVorschlag.Size = new System.Drawing.Size(56, 50);
            this.button_TeamAufVorschlag.TabIndex = 17;
            this.button_TeamAufVorschlag.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_TeamAufVorschlag.UseVisualStyleBackColor = true;
            this.button_TeamAufVorschlag.Click += new System.EventHandler(this.button_TeamAufVorschlag_Click);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.BurlyWood;
            this.label13.Location = new System.Drawing.Point(624, 19);
            this.label13.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(586, 39);
            this.label13.TabIndex = 3;
            this.label13.Text = "Team 2";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.BurlyWood;
            this.label9.Location = new System.Drawing.Point(430, 19);
            this.label9.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(196, 39);
            this.label9.TabIndex = 2;
            this.label9.Text = "Aufstellung";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.BurlyWood;
            this.label5.Location = new System.Drawing.Point(26, 19);
            this.label5.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(428, 39);
            this.label5.TabIndex = 1;
            this.label5.Text = "Team 1";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_TeamAuf
            // 
            this.panel_TeamAuf.AutoScroll = true;
            this.panel_TeamAuf.Controls.Add(this.label_TeamError);
            this.panel_TeamAuf.Location = new System.Drawing.Point(12, 64);
            this.panel_TeamAuf.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel_TeamAuf.Name = "panel_TeamAuf";
            this.panel_TeamAuf.Size = new System.Drawing.Size(1196, 257);
            this.panel_TeamAuf.TabIndex = 0;
            // 
            // label_TeamError
            // 
            this.label_TeamError.AutoSize = true;
            this.label_TeamError.Location = new System.Drawing.Point(48, 66);
            this.label_TeamError.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_TeamError.Name = "label_TeamError";
            this.label_TeamError.Size = new System.Drawing.Size(82, 25);
            this.label_TeamError.TabIndex = 0;
            this.label_TeamError.Text = "label22";
            this.label_TeamError.Visible = false;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.BurlyWood;
            this.label21.Location = new System.Drawing.Point(12, 19);
            this.label21.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(136, 39);
            this.label21.TabIndex = 4;
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Tab_Spiele
            // 
            this.Tab_Spiele.BackColor = System.Drawing.Color.Wheat;
            this.Tab_Spiele.Controls.Add(this.panel_TeamSpieleBack);
            this.Tab_Spiele.ImageIndex = 3;
            this.Tab_Spiele.Location = new System.Drawing.Point(8, 30);
            this.Tab_Spiele.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Tab_Spiele.Name = "Tab_Spiele";
            this.Tab_Spiele.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Tab_Spiele.Size = new System.Drawing.Size(1559, 371);
            this.Tab_Spiele.TabIndex = 4;
            this.Tab_Spiele.Text = "Spielergebnisse";
            this.Tab_Spiele.UseVisualStyleBackColor = true;
            // 
            // panel_TeamSpieleBack
            // 
            this.panel_TeamSpieleBack.Controls.Add(this.button_JanovaTeam);
            this.panel_TeamSpieleBack.Controls.Add(this.button_TeamBerichtResult);
            this.panel_TeamSpieleBack.Controls.Add(this.panel_SatzCheck);
            this.panel_TeamSpieleBack.Controls.Add(this.label_TeamSumSatz);
            this.panel_TeamSpieleBack.Controls.Add(this.panel_TeamSpiele);
            this.panel_TeamSpieleBack.Controls.Add(this.label_NoTeamSpiel);
            this.panel_TeamSpieleBack.Controls.Add(this.label_TeamSatz);
            this.panel_TeamSpieleBack.Controls.Add(this.label_TeamSum);
            this.panel_TeamSpieleBack.Controls.Add(this.label23);
            this.panel_TeamSpieleBack.Controls.Add(this.button_TeamSpiel);
            this.panel_TeamSpieleBack.Controls.Add(this.label22);
            this.panel_TeamSpieleBack.Controls.Add(this.label24);
            this.panel_TeamSpieleBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TeamSpieleBack.Location = new System.Drawing.Point(7, 6);
            this.panel_TeamSpieleBack.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel_TeamSpieleBack.Name = "panel_TeamSpieleBack";
            this.panel_TeamSpieleBack.Size = new System.Drawing.Size(1545, 359);
            this.panel_TeamSpieleBack.TabIndex = 0;
            // 
            // button_JanovaTeam
            // 
            this.button_JanovaTeam.Image = global::TTTurnier.Properties.Resources.Janova_Klein;
            this.button_JanovaTeam.Location = new System.Drawing.Point(565, 284);
            this.button_JanovaTeam.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_JanovaTeam.Name = "button_JanovaTeam";
            this.button_JanovaTeam.Size = new System.Drawing.Size(52, 50);
            this.button_JanovaTeam.TabIndex = 28;
            this.button_JanovaTeam.UseVisualStyleBackColor = true;
            this.button_JanovaTeam.Click += new System.EventHandler(this.button_JanovaTeam_Click);
            // 
            // button_TeamBerichtResult
            // 
            this.button_TeamBerichtResult.Image = global::TTTurnier.Properties.Resources.PrintPreview;
            this.button_TeamBerichtResult.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_TeamBerichtResult.Location = new System.Drawing.Point(631, 284);
            this.button_TeamBerichtResult.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_TeamBerichtResult.Name = "button_TeamBerichtResult";
            this.button_TeamBerichtResult.Size = new System.Drawing.Size(96, 50);
            this.button_TeamBerichtResult.TabIndex = 27;
            this.button_TeamBerichtResult.Text = "      x:x";
            this.button_TeamBerichtResult.UseVisualStyleBackColor = true;
            this.button_TeamBerichtResult.Click += new System.EventHandler(this.button_TeamBerichtResult_Click);
            // 
            // panel_SatzCheck
            // 
            this.panel_SatzCheck.Controls.Add(this.radioButton_SatzOn);
            this.panel_SatzCheck.Controls.Add(this.radioButton_SatzOff);
            this.panel_SatzCheck.Controls.Add(this.label25);
            this.panel_SatzCheck.Location = new System.Drawing.Point(58, 284);
            this.panel_SatzCheck.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel_SatzCheck.Name = "panel_SatzCheck";
            this.panel_SatzCheck.Size = new System.Drawing.Size(380, 54);
            this.panel_SatzCheck.TabIndex = 26;
            this.panel_SatzCheck.Visible = false;
            // 
            // radioButton_SatzOn
            // 
            this.radioButton_SatzOn.AutoSize = true;
            this.radioButton_SatzOn.Location = new System.Drawing.Point(274, 9);
            this.radioButton_SatzOn.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.radioButton_SatzOn.Name = "radioButton_SatzOn";
            this.radioButton_SatzOn.Size = new System.Drawing.Size(74, 29);
            this.radioButton_SatzOn.TabIndex = 2;
            this.radioButton_SatzOn.Text = "Ein";
            this.radioButton_SatzOn.UseVisualStyleBackColor = true;
            this.radioButton_SatzOn.CheckedChanged += new System.EventHandler(this.radioButton_Satz_CheckedChanged);
            // 
            // radioButton_SatzOff
            // 
            this.radioButton_SatzOff.AutoSize = true;
            this.radioButton_SatzOff.Checked = true;
            this.radioButton_SatzOff.Location = new System.Drawing.Point(176, 9);
            this.radioButton_SatzOff.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.radioButton_SatzOff.Name = "radioButton_SatzOff";
            this.radioButton_SatzOff.Size = new System.Drawing.Size(80, 29);
            this.radioButton_SatzOff.TabIndex = 1;
            this.radioButton_SatzOff.TabStop = true;
            this.radioButton_SatzOff.Text = "Aus";
            this.radioButton_SatzOff.UseVisualStyleBackColor = true;
            this.radioButton_SatzOff.CheckedChanged += new System.EventHandler(this.radioButton_Satz_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 14);
            this.label25.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(161, 25);
            this.label25.TabIndex = 0;
            this.label25.Text = "Satzergebnisse";
            // 
            // label_TeamSumSatz
            // 
            this.label_TeamSumSatz.BackColor = System.Drawing.Color.BurlyWood;
            this.label_TeamSumSatz.Location = new System.Drawing.Point(1102, 291);
            this.label_TeamSumSatz.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_TeamSumSatz.Name = "label_TeamSumSatz";
            this.label_TeamSumSatz.Size = new System.Drawing.Size(84, 39);
            this.label_TeamSumSatz.TabIndex = 25;
            this.label_TeamSumSatz.Text = "0:0";
            this.label_TeamSumSatz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_TeamSpiele
            // 
            this.panel_TeamSpiele.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_TeamSpiele.AutoScroll = true;
            this.panel_TeamSpiele.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_TeamSpiele.Location = new System.Drawing.Point(20, 44);
            this.panel_TeamSpiele.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel_TeamSpiele.Name = "panel_TeamSpiele";
            this.panel_TeamSpiele.Size = new System.Drawing.Size(1519, 234);
            this.panel_TeamSpiele.TabIndex = 22;
            // 
            // label_NoTeamSpiel
            // 
            this.label_NoTeamSpiel.AutoSize = true;
            this.label_NoTeamSpiel.ForeColor = System.Drawing.Color.Red;
            this.label_NoTeamSpiel.Location = new System.Drawing.Point(32, 298);
            this.label_NoTeamSpiel.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_NoTeamSpiel.Name = "label_NoTeamSpiel";
            this.label_NoTeamSpiel.Size = new System.Drawing.Size(556, 25);
            this.label_NoTeamSpiel.TabIndex = 1;
            this.label_NoTeamSpiel.Text = "Bitte legen sie zunächst die Aufstellung für das Spiel fest";
            this.label_NoTeamSpiel.Visible = false;
            // 
            // label_TeamSatz
            // 
            this.label_TeamSatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_TeamSatz.BackColor = System.Drawing.Color.BurlyWood;
            this.label_TeamSatz.Location = new System.Drawing.Point(1042, 7);
            this.label_TeamSatz.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_TeamSatz.Name = "label_TeamSatz";
            this.label_TeamSatz.Size = new System.Drawing.Size(861, 39);
            this.label_TeamSatz.TabIndex = 24;
            this.label_TeamSatz.Text = "Ergebnis";
            this.label_TeamSatz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TeamSum
            // 
            this.label_TeamSum.BackColor = System.Drawing.Color.BurlyWood;
            this.label_TeamSum.Location = new System.Drawing.Point(1039, 291);
            this.label_TeamSum.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_TeamSum.Name = "label_TeamSum";
            this.label_TeamSum.Size = new System.Drawing.Size(65, 39);
            this.label_TeamSum.TabIndex = 23;
            this.label_TeamSum.Text = "0:0";
            this.label_TeamSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.BurlyWood;
            this.label23.Location = new System.Drawing.Point(20, 7);
            this.label23.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(104, 39);
            this.label23.TabIndex = 18;
            this.label23.Text = "Spiel";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_TeamSpiel
            // 
            this.button_TeamSpiel.Image = global::TTTurnier.Properties.Resources.validyes;
            this.button_TeamSpiel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_TeamSpiel.Location = new System.Drawing.Point(760, 284);
            this.button_TeamSpiel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_TeamSpiel.Name = "button_TeamSpiel";
            this.button_TeamSpiel.Size = new System.Drawing.Size(190, 50);
            this.button_TeamSpiel.TabIndex = 21;
            this.button_TeamSpiel.Text = "Übernehmen";
            this.button_TeamSpiel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_TeamSpiel.UseVisualStyleBackColor = true;
            this.button_TeamSpiel.Click += new System.EventHandler(this.button_TeamSpiel_Click);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.BurlyWood;
            this.label22.Location = new System.Drawing.Point(562, 7);
            this.label22.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(504, 39);
            this.label22.TabIndex = 19;
            this.label22.Text = "Team 2";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.BurlyWood;
            this.label24.Location = new System.Drawing.Point(120, 7);
            this.label24.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(463, 39);
            this.label24.TabIndex = 17;
            this.label24.Text = "Team 1";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Tab_Run
            // 
            this.Tab_Run.BackColor = System.Drawing.Color.Wheat;
            this.Tab_Run.Controls.Add(this.panel5);
            this.Tab_Run.ImageIndex = 4;
            this.Tab_Run.Location = new System.Drawing.Point(8, 30);
            this.Tab_Run.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Tab_Run.Name = "Tab_Run";
            this.Tab_Run.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Tab_Run.Size = new System.Drawing.Size(1559, 371);
            this.Tab_Run.TabIndex = 2;
            this.Tab_Run.Text = "Spiel beenden";
            this.Tab_Run.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label_NoChange3);
            this.panel5.Controls.Add(this.groupBox6);
            this.panel5.Controls.Add(this.button9);
            this.panel5.Controls.Add(this.button10);
            this.panel5.Controls.Add(this.buttonSpielBeenden);
            this.panel5.Controls.Add(this.button_Queue3);
            this.panel5.Controls.Add(this.button18);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(7, 6);
            this.panel5.Margin = new System.Windows.Forms.Padding(16);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel5.Size = new System.Drawing.Size(1545, 359);
            this.panel5.TabIndex = 22;
            // 
            // label_NoChange3
            // 
            this.label_NoChange3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.label_NoChange3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_NoChange3.Location = new System.Drawing.Point(636, 277);
            this.label_NoChange3.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_NoChange3.Name = "label_NoChange3";
            this.label_NoChange3.Size = new System.Drawing.Size(561, 54);
            this.label_NoChange3.TabIndex = 22;
            this.label_NoChange3.Text = "Die Spieler stehen noch nicht fest";
            this.label_NoChange3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBox_Ubernommen);
            this.groupBox6.Controls.Add(this.SatzIcon);
            this.groupBox6.Controls.Add(this.Satzpanel);
            this.groupBox6.Controls.Add(this.dateTime_Ende);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.checkBox_SRPool);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.comboBox_Ergebnis);
            this.groupBox6.Controls.Add(this.checkBox_KL);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Location = new System.Drawing.Point(16, 16);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox6.Size = new System.Drawing.Size(1181, 243);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Spielergebnis";
            // 
            // checkBox_Ubernommen
            // 
            this.checkBox_Ubernommen.AutoSize = true;
            this.checkBox_Ubernommen.Location = new System.Drawing.Point(463, 48);
            this.checkBox_Ubernommen.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.checkBox_Ubernommen.Name = "checkBox_Ubernommen";
            this.checkBox_Ubernommen.Size = new System.Drawing.Size(90, 29);
            this.checkBox_Ubernommen.TabIndex = 23;
            this.checkBox_Ubernommen.Text = "Über";
            this.toolTip1.SetToolTip(this.checkBox_Ubernommen, "Ergebnis wurde übernommen");
            this.checkBox_Ubernommen.UseVisualStyleBackColor = true;
            // 
            // SatzIcon
            // 
            this.SatzIcon.BackColor = System.Drawing.Color.BurlyWood;
            this.SatzIcon.Cursor = System.Windows.Forms.Cursors.Help;
            this.SatzIcon.Image = global::TTTurnier.Properties.Resources.Birne;
            this.SatzIcon.Location = new System.Drawing.Point(86, 116);
            this.SatzIcon.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.SatzIcon.Name = "SatzIcon";
            this.SatzIcon.Size = new System.Drawing.Size(13, 14);
            this.SatzIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SatzIcon.TabIndex = 12;
            this.SatzIcon.TabStop = false;
            // 
            // Satzpanel
            // 
            this.Satzpanel.Controls.Add(this.pictureBoxSatzError);
            this.Satzpanel.Controls.Add(this.checkBox_ManuTeamErgeb);
            this.Satzpanel.Location = new System.Drawing.Point(212, 96);
            this.Satzpanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Satzpanel.Name = "Satzpanel";
            this.Satzpanel.Size = new System.Drawing.Size(967, 75);
            this.Satzpanel.TabIndex = 8;
            // 
            // pictureBoxSatzError
            // 
            this.pictureBoxSatzError.BackColor = System.Drawing.Color.Wheat;
            this.pictureBoxSatzError.Cursor = System.Windows.Forms.Cursors.Help;
            this.pictureBoxSatzError.Image = global::TTTurnier.Properties.Resources.warning;
            this.pictureBoxSatzError.Location = new System.Drawing.Point(929, 29);
            this.pictureBoxSatzError.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBoxSatzError.Name = "pictureBoxSatzError";
            this.pictureBoxSatzError.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSatzError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxSatzError.TabIndex = 13;
            this.pictureBoxSatzError.TabStop = false;
            this.pictureBoxSatzError.Visible = false;
            // 
            // checkBox_ManuTeamErgeb
            // 
            this.checkBox_ManuTeamErgeb.AutoSize = true;
            this.checkBox_ManuTeamErgeb.Location = new System.Drawing.Point(20, 19);
            this.checkBox_ManuTeamErgeb.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.checkBox_ManuTeamErgeb.Name = "checkBox_ManuTeamErgeb";
            this.checkBox_ManuTeamErgeb.Size = new System.Drawing.Size(601, 29);
            this.checkBox_ManuTeamErgeb.TabIndex = 0;
            this.checkBox_ManuTeamErgeb.Text = "Manuelle Ergebniseingabe (unabhängig von Einzelspielen";
            this.checkBox_ManuTeamErgeb.UseVisualStyleBackColor = true;
            this.checkBox_ManuTeamErgeb.Visible = false;
            this.checkBox_ManuTeamErgeb.CheckedChanged += new System.EventHandler(this.checkBox_ManuTeamErgeb_CheckedChanged);
            // 
            // dateTime_Ende
            // 
            this.dateTime_Ende.CustomFormat = "dd. MMM. yyyy, HH:mm \'Uhr\'";
            this.dateTime_Ende.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTime_Ende.Location = new System.Drawing.Point(824, 44);
            this.dateTime_Ende.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.dateTime_Ende.Name = "dateTime_Ende";
            this.dateTime_Ende.Size = new System.Drawing.Size(316, 31);
            this.dateTime_Ende.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.BurlyWood;
            this.label4.Location = new System.Drawing.Point(634, 44);
            this.label4.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 39);
            this.label4.TabIndex = 6;
            this.label4.Text = "Spielende";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_SRPool
            // 
            this.checkBox_SRPool.AutoSize = true;
            this.checkBox_SRPool.Location = new System.Drawing.Point(230, 189);
            this.checkBox_SRPool.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.checkBox_SRPool.Name = "checkBox_SRPool";
            this.checkBox_SRPool.Size = new System.Drawing.Size(467, 29);
            this.checkBox_SRPool.TabIndex = 5;
            this.checkBox_SRPool.Text = "Verlierer in Schiedsrichter-Pool übernehmen";
            this.checkBox_SRPool.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.BurlyWood;
            this.label16.Location = new System.Drawing.Point(16, 182);
            this.label16.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(180, 39);
            this.label16.TabIndex = 4;
            this.label16.Text = "Schiedsrichter";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Ergebnis
            // 
            this.comboBox_Ergebnis.AutoCompleteCustomSource.AddRange(new string[] {
            "3:0",
            "0:3"});
            this.comboBox_Ergebnis.BackColor = System.Drawing.Color.Snow;
            this.comboBox_Ergebnis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Ergebnis.FormattingEnabled = true;
            this.comboBox_Ergebnis.Location = new System.Drawing.Point(224, 43);
            this.comboBox_Ergebnis.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.comboBox_Ergebnis.Name = "comboBox_Ergebnis";
            this.comboBox_Ergebnis.Size = new System.Drawing.Size(136, 33);
            this.comboBox_Ergebnis.TabIndex = 3;
            this.comboBox_Ergebnis.SelectedValueChanged += new System.EventHandler(this.comboBox_Ergebnis_SelectedValueChanged);
            // 
            // checkBox_KL
            // 
            this.checkBox_KL.AutoSize = true;
            this.checkBox_KL.Location = new System.Drawing.Point(380, 48);
            this.checkBox_KL.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.checkBox_KL.Name = "checkBox_KL";
            this.checkBox_KL.Size = new System.Drawing.Size(70, 29);
            this.checkBox_KL.TabIndex = 2;
            this.checkBox_KL.Text = "KL";
            this.toolTip1.SetToolTip(this.checkBox_KL, "Kampflose Wertung");
            this.checkBox_KL.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.BurlyWood;
            this.label12.Location = new System.Drawing.Point(16, 94);
            this.label12.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(180, 77);
            this.label12.TabIndex = 1;
            this.label12.Text = "Sätze";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.BurlyWood;
            this.label11.Location = new System.Drawing.Point(14, 44);
            this.label11.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(180, 39);
            this.label11.TabIndex = 0;
            this.label11.Text = "Ergebnis";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button9
            // 
            this.button9.Image = global::TTTurnier.Properties.Resources.Reset;
            this.button9.Location = new System.Drawing.Point(22, 275);
            this.button9.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(52, 50);
            this.button9.TabIndex = 21;
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button_Reset_Click);
            // 
            // button10
            // 
            this.button10.Image = global::TTTurnier.Properties.Resources.PrintPreview;
            this.button10.Location = new System.Drawing.Point(356, 275);
            this.button10.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(52, 50);
            this.button10.TabIndex = 20;
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button15_Click);
            // 
            // buttonSpielBeenden
            // 
            this.buttonSpielBeenden.Image = global::TTTurnier.Properties.Resources.Haken;
            this.buttonSpielBeenden.Location = new System.Drawing.Point(758, 275);
            this.buttonSpielBeenden.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.buttonSpielBeenden.Name = "buttonSpielBeenden";
            this.buttonSpielBeenden.Size = new System.Drawing.Size(322, 50);
            this.buttonSpielBeenden.TabIndex = 16;
            this.buttonSpielBeenden.Text = "  Spiel beenden";
            this.buttonSpielBeenden.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSpielBeenden.UseVisualStyleBackColor = true;
            this.buttonSpielBeenden.Click += new System.EventHandler(this.buttonSpielBeenden_Click);
            // 
            // button_Queue3
            // 
            this.button_Queue3.Image = global::TTTurnier.Properties.Resources.PrintQueue;
            this.button_Queue3.Location = new System.Drawing.Point(420, 275);
            this.button_Queue3.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button_Queue3.Name = "button_Queue3";
            this.button_Queue3.Size = new System.Drawing.Size(92, 50);
            this.button_Queue3.TabIndex = 19;
            this.button_Queue3.UseVisualStyleBackColor = true;
            this.button_Queue3.Click += new System.EventHandler(this.button_Queue_Click);
            // 
            // button18
            // 
            this.button18.Image = global::TTTurnier.Properties.Resources.Drucken;
            this.button18.Location = new System.Drawing.Point(524, 275);
            this.button18.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(52, 50);
            this.button18.TabIndex = 18;
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button2_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Spiele_Klein.gif");
            this.imageList1.Images.SetKeyName(1, "Megaphon.gif");
            this.imageList1.Images.SetKeyName(2, "Spieler_Klein.gif");
            this.imageList1.Images.SetKeyName(3, "Klassen_Klein.gif");
            this.imageList1.Images.SetKeyName(4, "Haken.gif");
            // 
            // panel_FarbCode
            // 
            this.panel_FarbCode.BackColor = System.Drawing.Color.LightGreen;
            this.panel_FarbCode.Controls.Add(this.label_Status);
            this.panel_FarbCode.Location = new System.Drawing.Point(-20, 591);
            this.panel_FarbCode.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel_FarbCode.Name = "panel_FarbCode";
            this.panel_FarbCode.Size = new System.Drawing.Size(1342, 43);
            this.panel_FarbCode.TabIndex = 3;
            // 
            // label_Status
            // 
            this.label_Status.BackColor = System.Drawing.Color.Transparent;
            this.label_Status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Status.Location = new System.Drawing.Point(0, 0);
            this.label_Status.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(1342, 43);
            this.label_Status.TabIndex = 0;
            this.label_Status.Text = "xxx";
            this.label_Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Wheat;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.Panel_KlasseCode);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label_Spiel);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label_Klasse);
            this.panel1.Location = new System.Drawing.Point(28, 18);
            this.panel1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 120);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Wheat;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.Spieler2_HasRun);
            this.panel2.Controls.Add(this.Spieler1_HasRun);
            this.panel2.Controls.Add(this.label_SplB);
            this.panel2.Controls.Add(this.label_SplA);
            this.panel2.Controls.Add(this.label_Spl1);
            this.panel2.Controls.Add(this.label_Spl2);
            this.panel2.Location = new System.Drawing.Point(670, 18);
            this.panel2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(590, 120);
            this.panel2.TabIndex = 5;
            // 
            // Spieler2_HasRun
            // 
            this.Spieler2_HasRun.Cursor = System.Windows.Forms.Cursors.Help;
            this.Spieler2_HasRun.Image = global::TTTurnier.Properties.Resources.Backup_Create;
            this.Spieler2_HasRun.Location = new System.Drawing.Point(544, 73);
            this.Spieler2_HasRun.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Spieler2_HasRun.Name = "Spieler2_HasRun";
            this.Spieler2_HasRun.Size = new System.Drawing.Size(16, 16);
            this.Spieler2_HasRun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Spieler2_HasRun.TabIndex = 13;
            this.Spieler2_HasRun.TabStop = false;
            // 
            // Spieler1_HasRun
            // 
            this.Spieler1_HasRun.Cursor = System.Windows.Forms.Cursors.Help;
            this.Spieler1_HasRun.Image = global::TTTurnier.Properties.Resources.Backup_Create;
            this.Spieler1_HasRun.Location = new System.Drawing.Point(544, 21);
            this.Spieler1_HasRun.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Spieler1_HasRun.Name = "Spieler1_HasRun";
            this.Spieler1_HasRun.Size = new System.Drawing.Size(16, 16);
            this.Spieler1_HasRun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Spieler1_HasRun.TabIndex = 12;
            this.Spieler1_HasRun.TabStop = false;
            // 
            // label_SplB
            // 
            this.label_SplB.AutoSize = true;
            this.label_SplB.DisabledLinkColor = System.Drawing.Color.Black;
            this.label_SplB.Location = new System.Drawing.Point(164, 73);
            this.label_SplB.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_SplB.Name = "label_SplB";
            this.label_SplB.Size = new System.Drawing.Size(110, 25);
            this.label_SplB.TabIndex = 10;
            this.label_SplB.TabStop = true;
            this.label_SplB.Text = "linkLabel1";
            this.label_SplB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_SplB_LinkClicked);
            // 
            // label_SplA
            // 
            this.label_SplA.ActiveLinkColor = System.Drawing.Color.Red;
            this.label_SplA.AutoSize = true;
            this.label_SplA.DisabledLinkColor = System.Drawing.Color.Black;
            this.label_SplA.Location = new System.Drawing.Point(164, 21);
            this.label_SplA.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.label_SplA.Name = "label_SplA";
            this.label_SplA.Size = new System.Drawing.Size(110, 25);
            this.label_SplA.TabIndex = 9;
            this.label_SplA.TabStop = true;
            this.label_SplA.Text = "linkLabel1";
            this.label_SplA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_SplA_LinkClicked);
            // 
            // SpielerStrip
            // 
            this.SpielerStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.SpielerStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItem1,
            this.StripMenuItem2});
            this.SpielerStrip.Name = "SpielerStrip";
            this.SpielerStrip.Size = new System.Drawing.Size(182, 80);
            // 
            // StripMenuItem1
            // 
            this.StripMenuItem1.Name = "StripMenuItem1";
            this.StripMenuItem1.Size = new System.Drawing.Size(181, 38);
            this.StripMenuItem1.Text = "Spieler 1";
            this.StripMenuItem1.Click += new System.EventHandler(this.StripMenuItem1_Click);
            // 
            // StripMenuItem2
            // 
            this.StripMenuItem2.Name = "StripMenuItem2";
            this.StripMenuItem2.Size = new System.Drawing.Size(181, 38);
            this.StripMenuItem2.Text = "Spieler 2";
            this.StripMenuItem2.Click += new System.EventHandler(this.StripMenuItem2_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Spieleingabe";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Help;
            this.pictureBox1.Image = global::TTTurnier.Properties.Resources.Modus_Maus;
            this.pictureBox1.Location = new System.Drawing.Point(14, 49);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(51, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Team-Satz Eingabe per Maus");
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Help;
            this.pictureBox2.Image = global::TTTurnier.Properties.Resources.Modus_Key;
            this.pictureBox2.Location = new System.Drawing.Point(135, 48);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(30, 30);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox2, "Team-Satz Eingabe per Tastatur");
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // Radio_TeamInput_Maus
            // 
            this.Radio_TeamInput_Maus.AutoSize = true;
            this.Radio_TeamInput_Maus.Checked = true;
            this.Radio_TeamInput_Maus.Location = new System.Drawing.Point(20, 18);
            this.Radio_TeamInput_Maus.Name = "Radio_TeamInput_Maus";
            this.Radio_TeamInput_Maus.Size = new System.Drawing.Size(27, 26);
            this.Radio_TeamInput_Maus.TabIndex = 6;
            this.Radio_TeamInput_Maus.TabStop = true;
            this.Radio_TeamInput_Maus.UseVisualStyleBackColor = true;
            this.Radio_TeamInput_Maus.CheckedChanged += new System.EventHandler(this.Radio_TeamInput_Maus_CheckedChanged);
            // 
            // Radio_TeamInput_Hand
            // 
            this.Radio_TeamInput_Hand.AutoSize = true;
            this.Radio_TeamInput_Hand.Location = new System.Drawing.Point(137, 18);
            this.Radio_TeamInput_Hand.Name = "Radio_TeamInput_Hand";
            this.Radio_TeamInput_Hand.Size = new System.Drawing.Size(27, 26);
            this.Radio_TeamInput_Hand.TabIndex = 7;
            this.Radio_TeamInput_Hand.UseVisualStyleBackColor = true;
            this.Radio_TeamInput_Hand.CheckedChanged += new System.EventHandler(this.Radio_TeamInput_Hand_CheckedChanged);
            // 
            // panel_TeamModus
            // 
            this.panel_TeamModus.BackColor = System.Drawing.Color.Wheat;
            this.panel_TeamModus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_TeamModus.Controls.Add(this.pictureBox1);
            this.panel_TeamModus.Controls.Add(this.Radio_TeamInput_Maus);
            this.panel_TeamModus.Controls.Add(this.pictureBox2);
            this.panel_TeamModus.Controls.Add(this.Radio_TeamInput_Hand);
            this.panel_TeamModus.Location = new System.Drawing.Point(1321, 18);
            this.panel_TeamModus.Name = "panel_TeamModus";
            this.panel_TeamModus.Size = new System.Drawing.Size(229, 120);
            this.panel_TeamModus.TabIndex = 15;
            this.panel_TeamModus.Visible = false;
            // 
            // comboBox_TischPlan
            // 
            this.comboBox_TischPlan.DropDownHeight = 200;
            this.comboBox_TischPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TischPlan.FormattingEnabled = true;
            this.comboBox_TischPlan.GroupMember = "";
            this.comboBox_TischPlan.IntegralHeight = false;
            this.comboBox_TischPlan.Location = new System.Drawing.Point(233, 141);
            this.comboBox_TischPlan.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.comboBox_TischPlan.MaxDropDownItems = 16;
            this.comboBox_TischPlan.Name = "comboBox_TischPlan";
            this.comboBox_TischPlan.Size = new System.Drawing.Size(316, 32);
            this.comboBox_TischPlan.TabIndex = 4;
            this.comboBox_TischPlan.SelectedValueChanged += new System.EventHandler(this.dateTim_DatumPlan_ValueChanged);
            // 
            // Combo_SR
            // 
            this.Combo_SR.DropDownHeight = 200;
            this.Combo_SR.FormattingEnabled = true;
            this.Combo_SR.GroupMember = "";
            this.Combo_SR.IntegralHeight = false;
            this.Combo_SR.Location = new System.Drawing.Point(199, 184);
            this.Combo_SR.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Combo_SR.Name = "Combo_SR";
            this.Combo_SR.Size = new System.Drawing.Size(316, 32);
            this.Combo_SR.TabIndex = 10;
            this.Combo_SR.SelectedValueChanged += new System.EventHandler(this.dateTime_Start_ValueChanged);
            // 
            // Combo_Tisch2
            // 
            this.Combo_Tisch2.DropDownHeight = 200;
            this.Combo_Tisch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo_Tisch2.FormattingEnabled = true;
            this.Combo_Tisch2.GroupMember = "";
            this.Combo_Tisch2.IntegralHeight = false;
            this.Combo_Tisch2.Location = new System.Drawing.Point(199, 134);
            this.Combo_Tisch2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Combo_Tisch2.Name = "Combo_Tisch2";
            this.Combo_Tisch2.Size = new System.Drawing.Size(316, 32);
            this.Combo_Tisch2.TabIndex = 9;
            this.Combo_Tisch2.SelectedValueChanged += new System.EventHandler(this.dateTime_Start_ValueChanged);
            // 
            // Combo_Tisch
            // 
            this.Combo_Tisch.DropDownHeight = 200;
            this.Combo_Tisch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo_Tisch.FormattingEnabled = true;
            this.Combo_Tisch.GroupMember = "";
            this.Combo_Tisch.IntegralHeight = false;
            this.Combo_Tisch.Location = new System.Drawing.Point(199, 84);
            this.Combo_Tisch.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Combo_Tisch.Name = "Combo_Tisch";
            this.Combo_Tisch.Size = new System.Drawing.Size(316, 32);
            this.Combo_Tisch.TabIndex = 8;
            this.Combo_Tisch.SelectedValueChanged += new System.EventHandler(this.dateTime_Start_ValueChanged);
            // 
            // SpielEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.ClientSize = new System.Drawing.Size(1619, 632);
            this.Controls.Add(this.panel_TeamModus);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel_FarbCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpielEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spiel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpielEdit_FormClosing);
            this.Shown += new System.EventHandler(this.SpielEdit_Shown);
            this.tabControl1.ResumeLayout(false);
            this.Tab_Plan.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.Tab_Auf.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PlanNehmen)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TischVorschlag)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.Tab_Aufst.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel_TeamAuf.ResumeLayout(false);
            this.panel_TeamAuf.PerformLayout();
            this.Tab_Spiele.ResumeLayout(false);
            this.panel_TeamSpieleBack.ResumeLayout(false);
            this.panel_TeamSpieleBack.PerformLayout();
            this.panel_SatzCheck.ResumeLayout(false);
            this.panel_SatzCheck.PerformLayout();
            this.Tab_Run.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SatzIcon)).EndInit();
            this.Satzpanel.ResumeLayout(false);
            this.Satzpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSatzError)).EndInit();
            this.panel_FarbCode.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spieler2_HasRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spieler1_HasRun)).EndInit();
            this.SpielerStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel_TeamModus.ResumeLayout(false);
            this.panel_TeamModus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
