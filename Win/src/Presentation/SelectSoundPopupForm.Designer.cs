namespace Win.Presentation
{
	partial class SelectSoundPopupForm
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.DataGridView gridSound;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPage;
		private System.Windows.Forms.DataGridViewTextBoxColumn Sound;
		private DevExpress.XtraEditors.SimpleButton btnPlayerPlay;
		private DevExpress.XtraEditors.SimpleButton btnSelect;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.TrackBarControl tbPlayer;
		private DevExpress.XtraEditors.SimpleButton btnPlayerPause;
		private DevExpress.XtraEditors.SimpleButton btnPlayerStop;
		private System.Windows.Forms.Timer tmrPlayer;
		private DevExpress.XtraEditors.CheckEdit cbOwnSound;
		private DevExpress.XtraEditors.TextEdit txtOwnSoundPath;
		private DevExpress.XtraEditors.SimpleButton btnOwnSoundBrowse;
		private System.Windows.Forms.OpenFileDialog ofdOwnSound;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSoundPopupForm));
			this.gridSound = new System.Windows.Forms.DataGridView();
			this.colPage = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Sound = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnPlayerPlay = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.tbPlayer = new DevExpress.XtraEditors.TrackBarControl();
			this.btnPlayerPause = new DevExpress.XtraEditors.SimpleButton();
			this.btnPlayerStop = new DevExpress.XtraEditors.SimpleButton();
			this.tmrPlayer = new System.Windows.Forms.Timer(this.components);
			this.cbOwnSound = new DevExpress.XtraEditors.CheckEdit();
			this.txtOwnSoundPath = new DevExpress.XtraEditors.TextEdit();
			this.btnOwnSoundBrowse = new DevExpress.XtraEditors.SimpleButton();
			this.ofdOwnSound = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.gridSound)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPlayer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPlayer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOwnSound.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOwnSoundPath.Properties)).BeginInit();
			this.SuspendLayout();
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
				this.Sound});
			this.gridSound.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.gridSound.Location = new System.Drawing.Point(12, 12);
			this.gridSound.MultiSelect = false;
			this.gridSound.Name = "gridSound";
			this.gridSound.ReadOnly = true;
			this.gridSound.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
			this.gridSound.RowTemplate.Height = 21;
			this.gridSound.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridSound.Size = new System.Drawing.Size(498, 225);
			this.gridSound.TabIndex = 0;
			this.gridSound.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSound_CellDoubleClick);
			this.gridSound.SelectionChanged += new System.EventHandler(this.gridSound_SelectionChanged);
			// 
			// colPage
			// 
			this.colPage.DataPropertyName = "Name";
			this.colPage.FillWeight = 153.3658F;
			this.colPage.HeaderText = "Name";
			this.colPage.Name = "colPage";
			this.colPage.ReadOnly = true;
			this.colPage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Sound
			// 
			this.Sound.DataPropertyName = "Size";
			this.Sound.FillWeight = 52.16525F;
			this.Sound.HeaderText = "Size";
			this.Sound.Name = "Sound";
			this.Sound.ReadOnly = true;
			this.Sound.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// btnPlayerPlay
			// 
			this.btnPlayerPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPlayerPlay.Location = new System.Drawing.Point(12, 340);
			this.btnPlayerPlay.Name = "btnPlayerPlay";
			this.btnPlayerPlay.Size = new System.Drawing.Size(74, 23);
			this.btnPlayerPlay.TabIndex = 5;
			this.btnPlayerPlay.Text = "Play";
			this.btnPlayerPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelect.Location = new System.Drawing.Point(256, 377);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(124, 23);
			this.btnSelect.TabIndex = 8;
			this.btnSelect.Text = "Select";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(386, 377);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(124, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tbPlayer
			// 
			this.tbPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbPlayer.EditValue = null;
			this.tbPlayer.Location = new System.Drawing.Point(12, 291);
			this.tbPlayer.Name = "tbPlayer";
			this.tbPlayer.Properties.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.tbPlayer.Size = new System.Drawing.Size(498, 45);
			this.tbPlayer.TabIndex = 4;
			this.tbPlayer.ValueChanged += new System.EventHandler(this.tbPlayer_ValueChanged);
			// 
			// btnPlayerPause
			// 
			this.btnPlayerPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPlayerPause.Location = new System.Drawing.Point(92, 340);
			this.btnPlayerPause.Name = "btnPlayerPause";
			this.btnPlayerPause.Size = new System.Drawing.Size(74, 23);
			this.btnPlayerPause.TabIndex = 6;
			this.btnPlayerPause.Text = "Pause";
			this.btnPlayerPause.Click += new System.EventHandler(this.btnPlayerPause_Click);
			// 
			// btnPlayerStop
			// 
			this.btnPlayerStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPlayerStop.Location = new System.Drawing.Point(172, 340);
			this.btnPlayerStop.Name = "btnPlayerStop";
			this.btnPlayerStop.Size = new System.Drawing.Size(74, 23);
			this.btnPlayerStop.TabIndex = 7;
			this.btnPlayerStop.Text = "Stop";
			this.btnPlayerStop.Click += new System.EventHandler(this.btnPlayerStop_Click);
			// 
			// tmrPlayer
			// 
			this.tmrPlayer.Interval = 1000;
			this.tmrPlayer.Tick += new System.EventHandler(this.tmrPlayer_Tick);
			// 
			// cbOwnSound
			// 
			this.cbOwnSound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbOwnSound.Location = new System.Drawing.Point(12, 243);
			this.cbOwnSound.Name = "cbOwnSound";
			this.cbOwnSound.Properties.Caption = "Use own sound";
			this.cbOwnSound.Size = new System.Drawing.Size(136, 19);
			this.cbOwnSound.TabIndex = 1;
			this.cbOwnSound.CheckedChanged += new System.EventHandler(this.cbOwnSound_CheckedChanged);
			// 
			// txtOwnSoundPath
			// 
			this.txtOwnSoundPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtOwnSoundPath.Enabled = false;
			this.txtOwnSoundPath.Location = new System.Drawing.Point(15, 266);
			this.txtOwnSoundPath.Name = "txtOwnSoundPath";
			this.txtOwnSoundPath.Properties.ReadOnly = true;
			this.txtOwnSoundPath.Size = new System.Drawing.Size(365, 20);
			this.txtOwnSoundPath.TabIndex = 2;
			// 
			// btnOwnSoundBrowse
			// 
			this.btnOwnSoundBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOwnSoundBrowse.Enabled = false;
			this.btnOwnSoundBrowse.Location = new System.Drawing.Point(386, 265);
			this.btnOwnSoundBrowse.Name = "btnOwnSoundBrowse";
			this.btnOwnSoundBrowse.Size = new System.Drawing.Size(124, 23);
			this.btnOwnSoundBrowse.TabIndex = 3;
			this.btnOwnSoundBrowse.Text = "Browse";
			this.btnOwnSoundBrowse.Click += new System.EventHandler(this.btnOwnSoundBrowse_Click);
			// 
			// ofdOwnSound
			// 
			this.ofdOwnSound.Filter = "Sound Files (*.mp3;*.wav) |*.mp3;*.wav; | All Files (*.*) | *.*";
			// 
			// SelectSoundPopupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(522, 412);
			this.Controls.Add(this.txtOwnSoundPath);
			this.Controls.Add(this.btnOwnSoundBrowse);
			this.Controls.Add(this.cbOwnSound);
			this.Controls.Add(this.btnPlayerStop);
			this.Controls.Add(this.btnPlayerPause);
			this.Controls.Add(this.tbPlayer);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnPlayerPlay);
			this.Controls.Add(this.gridSound);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(530, 409);
			this.Name = "SelectSoundPopupForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Sound";
			this.Load += new System.EventHandler(this.SelectSoundPopupForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectSoundPopupForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.gridSound)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPlayer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPlayer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOwnSound.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOwnSoundPath.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
