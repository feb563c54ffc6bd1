namespace TTTurnier.Funktion.Spielplan
{
    partial class Janova_Ergebnisse
    {
        /// <summary>
        /// Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_Titel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_Aktiv = new System.Windows.Forms.Label();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.checkBox_NurAktuelle = new System.Windows.Forms.CheckBox();
            this.progressBar_Tick = new System.Windows.Forms.ProgressBar();
            this.button_Get = new System.Windows.Forms.Button();
            this.SpieleGrid = new System.Windows.Forms.DataGridView();
            this.timer_ShowNext = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Klasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Spielnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Spieler1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Spieler2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JanovaStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JanSpielstand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bearbeiten = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Janova = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Tisch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Startzeit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JanStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpieleGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Titel
            // 
            this.label_Titel.AutoSize = true;
            this.label_Titel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Titel.Location = new System.Drawing.Point(144, 19);
            this.label_Titel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label_Titel.Name = "label_Titel";
            this.label_Titel.Size = new System.Drawing.Size(575, 44);
            this.label_Titel.TabIndex = 2;
            this.label_Titel.Text = "Janova Scoreboard Ergebnisse";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TTTurnier.Properties.Resources.Janova;
            this.pictureBox1.Location = new System.Drawing.Point(55, 12);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(51, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // label_Aktiv
            // 
            this.label_Aktiv.AutoSize = true;
            this.label_Aktiv.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_Aktiv.Location = new System.Drawing.Point(815, 19);
            this.label_Aktiv.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label_Aktiv.Name = "label_Aktiv";
            this.label_Aktiv.Size = new System.Drawing.Size(735, 74);
            this.label_Aktiv.TabIndex = 4;
            this.label_Aktiv.Text = "Die Anbindung an Janova ist nicht aktiviert.\r\nBitte überprüfen sie die Konfigurat" +
    "ion unter \"Tools\"";
            // 
            // panel_Main
            // 
            this.panel_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Main.Controls.Add(this.checkBox_NurAktuelle);
            this.panel_Main.Controls.Add(this.progressBar_Tick);
            this.panel_Main.Controls.Add(this.button_Get);
            this.panel_Main.Controls.Add(this.SpieleGrid);
            this.panel_Main.Location = new System.Drawing.Point(40, 96);
            this.panel_Main.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(1524, 822);
            this.panel_Main.TabIndex = 5;
            // 
            // checkBox_NurAktuelle
            // 
            this.checkBox_NurAktuelle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_NurAktuelle.AutoSize = true;
            this.checkBox_NurAktuelle.Checked = true;
            this.checkBox_NurAktuelle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_NurAktuelle.Location = new System.Drawing.Point(439, 756);
            this.checkBox_NurAktuelle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_NurAktuelle.Name = "checkBox_NurAktuelle";
            this.checkBox_NurAktuelle.Size = new System.Drawing.Size(319, 29);
            this.checkBox_NurAktuelle.TabIndex = 9;
            this.checkBox_NurAktuelle.Text = "Nur aktuelle Spiele anzeigen";
            this.checkBox_NurAktuelle.UseVisualStyleBackColor = true;
            this.checkBox_NurAktuelle.CheckedChanged += new System.EventHandler(this.checkBox_NurAktuelle_CheckedChanged);
            // 
            // progressBar_Tick
            // 
            this.progressBar_Tick.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBar_Tick.Location = new System.Drawing.Point(31, 801);
            this.progressBar_Tick.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressBar_Tick.Name = "progressBar_Tick";
            this.progressBar_Tick.Size = new System.Drawing.Size(336, 10);
            this.progressBar_Tick.TabIndex = 8;
            // 
            // button_Get
            // 
            this.button_Get.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Get.Location = new System.Drawing.Point(31, 745);
            this.button_Get.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button_Get.Name = "button_Get";
            this.button_Get.Size = new System.Drawing.Size(336, 48);
            this.button_Get.TabIndex = 7;
            this.button_Get.Text = "Spiele && Ergebnisse abrufen";
            this.button_Get.UseVisualStyleBackColor = true;
            this.button_Get.Click += new System.EventHandler(this.button_Get_Click);
            // 
            // SpieleGrid
            // 
            this.SpieleGrid.AllowUserToAddRows = false;
            this.SpieleGrid.AllowUserToDeleteRows = false;
            this.SpieleGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.SpieleGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.SpieleGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SpieleGrid.ColumnHeadersHeight = 46;
            this.SpieleGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SpieleGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Klasse,
            this.Spielnr,
            this.Spieler1,
            this.Spieler2,
            this.Status,
            this.JanovaStatus,
            this.JanSpielstand,
            this.Bearbeiten,
            this.Janova,
            this.Tisch,
            this.Startzeit,
            this.JanStart});
            this.SpieleGrid.Location = new System.Drawing.Point(15, 4);
            this.SpieleGrid.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.SpieleGrid.Name = "SpieleGrid";
            this.SpieleGrid.ReadOnly = true;
            this.SpieleGrid.RowHeadersVisible = false;
            this.SpieleGrid.RowHeadersWidth = 82;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.SpieleGrid.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.SpieleGrid.ShowCellToolTips = false;
            this.SpieleGrid.Size = new System.Drawing.Size(1505, 722);
            this.SpieleGrid.TabIndex = 6;
            this.SpieleGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SpieleGrid_CellClick);
            this.SpieleGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.SpieleGrid_CellPainting);
            // 
            // timer_ShowNext
            // 
            this.timer_ShowNext.Enabled = true;
            this.timer_ShowNext.Interval = 1000;
            this.timer_ShowNext.Tick += new System.EventHandler(this.timer_ShowNext_Tick);
            // 
            // Klasse
            // 
            this.Klasse.Frozen = true;
            this.Klasse.HeaderText = "Klasse";
            this.Klasse.MinimumWidth = 10;
            this.Klasse.Name = "Klasse";
            this.Klasse.ReadOnly = true;
            this.Klasse.Width = 130;
            // 
            // Spielnr
            // 
            this.Spielnr.FillWeight = 40F;
            this.Spielnr.Frozen = true;
            this.Spielnr.HeaderText = "Spielnr";
            this.Spielnr.MaxInputLength = 30;
            this.Spielnr.MinimumWidth = 30;
            this.Spielnr.Name = "Spielnr";
            this.Spielnr.ReadOnly = true;
            this.Spielnr.Width = 60;
            // 
            // Spieler1
            // 
            this.Spieler1.FillWeight = 150F;
            this.Spieler1.Frozen = true;
            this.Spieler1.HeaderText = "Spieler 1";
            this.Spieler1.MaxInputLength = 30;
            this.Spieler1.MinimumWidth = 30;
            this.Spieler1.Name = "Spieler1";
            this.Spieler1.ReadOnly = true;
            this.Spieler1.Width = 140;
            // 
            // Spieler2
            // 
            this.Spieler2.FillWeight = 150F;
            this.Spieler2.Frozen = true;
            this.Spieler2.HeaderText = "Spieler 2";
            this.Spieler2.MinimumWidth = 30;
            this.Spieler2.Name = "Spieler2";
            this.Spieler2.ReadOnly = true;
            this.Spieler2.Width = 140;
            // 
            // Status
            // 
            this.Status.FillWeight = 70F;
            this.Status.HeaderText = "Status";
            this.Status.MinimumWidth = 30;
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 80;
            // 
            // JanovaStatus
            // 
            this.JanovaStatus.HeaderText = "Janova Status";
            this.JanovaStatus.MinimumWidth = 10;
            this.JanovaStatus.Name = "JanovaStatus";
            this.JanovaStatus.ReadOnly = true;
            this.JanovaStatus.Width = 80;
            // 
            // JanSpielstand
            // 
            this.JanSpielstand.HeaderText = "Janova Spielstand";
            this.JanSpielstand.MinimumWidth = 10;
            this.JanSpielstand.Name = "JanSpielstand";
            this.JanSpielstand.ReadOnly = true;
            this.JanSpielstand.Width = 80;
            // 
            // Bearbeiten
            // 
            this.Bearbeiten.HeaderText = "Bearbeiten";
            this.Bearbeiten.MinimumWidth = 10;
            this.Bearbeiten.Name = "Bearbeiten";
            this.Bearbeiten.ReadOnly = true;
            this.Bearbeiten.Width = 80;
            // 
            // Janova
            // 
            this.Janova.HeaderText = "Janova";
            this.Janova.MinimumWidth = 10;
            this.Janova.Name = "Janova";
            this.Janova.ReadOnly = true;
            // 
            // Tisch
            // 
            this.Tisch.FillWeight = 80F;
            this.Tisch.HeaderText = "Tisch (Halle)";
            this.Tisch.MinimumWidth = 10;
            this.Tisch.Name = "Tisch";
            this.Tisch.ReadOnly = true;
            this.Tisch.Width = 120;
            // 
            // Startzeit
            // 
            this.Startzeit.FillWeight = 80F;
            this.Startzeit.HeaderText = "Startzeit";
            this.Startzeit.MinimumWidth = 10;
            this.Startzeit.Name = "Startzeit";
            this.Startzeit.ReadOnly = true;
            this.Startzeit.Width = 120;
            // 
            // JanStart
            // 
            this.JanStart.HeaderText = "Janova Start";
            this.JanStart.MinimumWidth = 10;
            this.JanStart.Name = "JanStart";
            this.JanStart.ReadOnly = true;
            this.JanStart.Width = 120;
            // 
            // Janova_Ergebnisse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MediumTurquoise;
            this.Controls.Add(this.panel_Main);
            this.Controls.Add(this.label_Aktiv);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_Titel);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "Janova_Ergebnisse";
            this.Size = new System.Drawing.Size(1596, 921);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpieleGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label label_Titel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_Aktiv;
        private System.Windows.Forms.Panel panel_Main;
        private System.Windows.Forms.Button button_Get;
        private System.Windows.Forms.DataGridView SpieleGrid;
        private System.Windows.Forms.ProgressBar progressBar_Tick;
        private System.Windows.Forms.Timer timer_ShowNext;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox checkBox_NurAktuelle;

        private int TurnierID;
        private MainForm CopyMainForm;
        
        private TTTurnier.Global.Data.Database db = new TTTurnier.Global.Data.Database();
        private System.Data.DataTable SpielerDT;
        private System.Data.DataTable SpieleDT;
        private System.Data.DataTable TischDT;
        private System.Data.DataTable TeamSpieleDT;
        private System.Data.DataTable SpieleLiveDT;
        private System.Windows.Forms.DataGridViewTextBoxCell cell1;
        private System.Windows.Forms.DataGridViewButtonCell cell2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Klasse;
        private System.Windows.Forms.DataGridViewTextBoxColumn Spielnr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Spieler1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Spieler2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn JanovaStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn JanSpielstand;
        private System.Windows.Forms.DataGridViewButtonColumn Bearbeiten;
        private System.Windows.Forms.DataGridViewButtonColumn Janova;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tisch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Startzeit;
        private System.Windows.Forms.DataGridViewTextBoxColumn JanStart;
    }
}
