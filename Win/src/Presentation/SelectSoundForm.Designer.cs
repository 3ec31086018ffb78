namespace Win.Presentation
{
    partial class SelectSoundForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSoundForm));
            this.lblAddSounds = new DevExpress.XtraEditors.LabelControl();
            this.gridSound = new System.Windows.Forms.DataGridView();
            this.colPage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seconds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddSound = new System.Windows.Forms.DataGridViewButtonColumn();
            this.RemoveSound = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lblAddMusic = new DevExpress.XtraEditors.LabelControl();
            this.btnChangeMusic = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveMusic = new DevExpress.XtraEditors.SimpleButton();
            this.lblBackgroundMusic = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridSound)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAddSounds
            // 
            this.lblAddSounds.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAddSounds.Appearance.Options.UseFont = true;
            this.lblAddSounds.Location = new System.Drawing.Point(13, 13);
            this.lblAddSounds.Name = "lblAddSounds";
            this.lblAddSounds.Size = new System.Drawing.Size(177, 13);
            this.lblAddSounds.TabIndex = 0;
            this.lblAddSounds.Text = "1. Add Sound and Set Durations";
            // 
            // gridSound
            // 
            this.gridSound.AllowUserToAddRows = false;
            this.gridSound.AllowUserToDeleteRows = false;
            this.gridSound.AllowUserToResizeRows = false;
            this.gridSound.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSound.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSound.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridSound.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSound.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPage,
            this.Sound,
            this.Seconds,
            this.colAddSound,
            this.RemoveSound});
            this.gridSound.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridSound.Location = new System.Drawing.Point(12, 32);
            this.gridSound.Name = "gridSound";
            this.gridSound.RowTemplate.Height = 21;
            this.gridSound.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSound.Size = new System.Drawing.Size(495, 106);
            this.gridSound.TabIndex = 1;
            this.gridSound.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.gridSound_CellParsing);
            this.gridSound.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSound_CellEndEdit);
            this.gridSound.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridSound_DataError);
            this.gridSound.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSound_CellClick);
            // 
            // colPage
            // 
            this.colPage.DataPropertyName = "Page";
            this.colPage.FillWeight = 71.97586F;
            this.colPage.HeaderText = "Page";
            this.colPage.Name = "colPage";
            this.colPage.ReadOnly = true;
            this.colPage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Sound
            // 
            this.Sound.DataPropertyName = "Sound";
            this.Sound.FillWeight = 133.5552F;
            this.Sound.HeaderText = "Sound";
            this.Sound.Name = "Sound";
            this.Sound.ReadOnly = true;
            this.Sound.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Seconds
            // 
            this.Seconds.DataPropertyName = "Seconds";
            this.Seconds.FillWeight = 60.9137F;
            this.Seconds.HeaderText = "Seconds";
            this.Seconds.Name = "Seconds";
            this.Seconds.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAddSound
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.colAddSound.DefaultCellStyle = dataGridViewCellStyle1;
            this.colAddSound.FillWeight = 133.5552F;
            this.colAddSound.HeaderText = "";
            this.colAddSound.Name = "colAddSound";
            this.colAddSound.Text = "Add Sound";
            this.colAddSound.UseColumnTextForButtonValue = true;
            // 
            // RemoveSound
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.RemoveSound.DefaultCellStyle = dataGridViewCellStyle2;
            this.RemoveSound.HeaderText = "";
            this.RemoveSound.Name = "RemoveSound";
            this.RemoveSound.Text = "Remove Sound";
            this.RemoveSound.UseColumnTextForButtonValue = true;
            // 
            // lblAddMusic
            // 
            this.lblAddMusic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAddMusic.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAddMusic.Appearance.Options.UseFont = true;
            this.lblAddMusic.Location = new System.Drawing.Point(13, 144);
            this.lblAddMusic.Name = "lblAddMusic";
            this.lblAddMusic.Size = new System.Drawing.Size(70, 13);
            this.lblAddMusic.TabIndex = 2;
            this.lblAddMusic.Text = "2. Add Music";
            // 
            // btnChangeMusic
            // 
            this.btnChangeMusic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnChangeMusic.Location = new System.Drawing.Point(12, 182);
            this.btnChangeMusic.Name = "btnChangeMusic";
            this.btnChangeMusic.Size = new System.Drawing.Size(124, 23);
            this.btnChangeMusic.TabIndex = 4;
            this.btnChangeMusic.Text = "Change Music";
            this.btnChangeMusic.Click += new System.EventHandler(this.btnChangeMusic_Click);
            // 
            // btnRemoveMusic
            // 
            this.btnRemoveMusic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemoveMusic.Location = new System.Drawing.Point(142, 182);
            this.btnRemoveMusic.Name = "btnRemoveMusic";
            this.btnRemoveMusic.Size = new System.Drawing.Size(124, 23);
            this.btnRemoveMusic.TabIndex = 5;
            this.btnRemoveMusic.Text = "Remove Music";
            this.btnRemoveMusic.Click += new System.EventHandler(this.btnRemoveMusic_Click);
            // 
            // lblBackgroundMusic
            // 
            this.lblBackgroundMusic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBackgroundMusic.Location = new System.Drawing.Point(12, 163);
            this.lblBackgroundMusic.Name = "lblBackgroundMusic";
            this.lblBackgroundMusic.Size = new System.Drawing.Size(119, 13);
            this.lblBackgroundMusic.TabIndex = 3;
            this.lblBackgroundMusic.Text = "Background Music : none";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(253, 218);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(124, 23);
            this.btnApply.TabIndex = 6;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(383, 218);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(124, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SelectSoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(519, 253);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblBackgroundMusic);
            this.Controls.Add(this.btnChangeMusic);
            this.Controls.Add(this.btnRemoveMusic);
            this.Controls.Add(this.lblAddMusic);
            this.Controls.Add(this.gridSound);
            this.Controls.Add(this.lblAddSounds);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(727, 291);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(427, 280);
            this.Name = "SelectSoundForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Sound and Set Durations - Greeting Card";
            this.Load += new System.EventHandler(this.SelectSoundForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridSound)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblAddSounds;
        private System.Windows.Forms.DataGridView gridSound;
        private DevExpress.XtraEditors.LabelControl lblAddMusic;
        private DevExpress.XtraEditors.SimpleButton btnChangeMusic;
        private DevExpress.XtraEditors.SimpleButton btnRemoveMusic;
        private DevExpress.XtraEditors.LabelControl lblBackgroundMusic;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sound;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seconds;
        private System.Windows.Forms.DataGridViewButtonColumn colAddSound;
        private System.Windows.Forms.DataGridViewButtonColumn RemoveSound;
    }
}
