namespace Win.Presentation
{
    partial class SelectFoldForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.PictureEdit peHalfFoldTall;
        private DevExpress.XtraEditors.PictureEdit peHalfFoldWide;
        private DevExpress.XtraEditors.PictureEdit peQuarterFoldTall;
        private DevExpress.XtraEditors.PictureEdit peQuarterFoldWide;
        private DevExpress.XtraEditors.LabelControl lblHalfFoldTall;
        private DevExpress.XtraEditors.LabelControl lblHalfFoldWide;
        private DevExpress.XtraEditors.LabelControl lblQuarterFoldWide;
        private DevExpress.XtraEditors.LabelControl lblQuarterFoldTall;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFoldForm));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lblHalfFoldTall = new DevExpress.XtraEditors.LabelControl();
            this.lblHalfFoldWide = new DevExpress.XtraEditors.LabelControl();
            this.lblQuarterFoldWide = new DevExpress.XtraEditors.LabelControl();
            this.lblQuarterFoldTall = new DevExpress.XtraEditors.LabelControl();
            this.peQuarterFoldWide = new DevExpress.XtraEditors.PictureEdit();
            this.peQuarterFoldTall = new DevExpress.XtraEditors.PictureEdit();
            this.peHalfFoldWide = new DevExpress.XtraEditors.PictureEdit();
            this.peHalfFoldTall = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.peQuarterFoldWide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peQuarterFoldTall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peHalfFoldWide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peHalfFoldTall.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(124, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(45, 384);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(124, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblHalfFoldTall
            // 
            this.lblHalfFoldTall.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblHalfFoldTall.Appearance.Options.UseFont = true;
            this.lblHalfFoldTall.Location = new System.Drawing.Point(41, 146);
            this.lblHalfFoldTall.Name = "lblHalfFoldTall";
            this.lblHalfFoldTall.Size = new System.Drawing.Size(71, 13);
            this.lblHalfFoldTall.TabIndex = 1;
            this.lblHalfFoldTall.Text = "Half Fold Tall";
            // 
            // lblHalfFoldWide
            // 
            this.lblHalfFoldWide.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblHalfFoldWide.Appearance.Options.UseFont = true;
            this.lblHalfFoldWide.Location = new System.Drawing.Point(196, 146);
            this.lblHalfFoldWide.Name = "lblHalfFoldWide";
            this.lblHalfFoldWide.Size = new System.Drawing.Size(79, 13);
            this.lblHalfFoldWide.TabIndex = 3;
            this.lblHalfFoldWide.Text = "Half Fold Wide";
            // 
            // lblQuarterFoldWide
            // 
            this.lblQuarterFoldWide.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblQuarterFoldWide.Appearance.Options.UseFont = true;
            this.lblQuarterFoldWide.Location = new System.Drawing.Point(185, 329);
            this.lblQuarterFoldWide.Name = "lblQuarterFoldWide";
            this.lblQuarterFoldWide.Size = new System.Drawing.Size(101, 13);
            this.lblQuarterFoldWide.TabIndex = 7;
            this.lblQuarterFoldWide.Text = "Quarter Fold Wide";
            // 
            // lblQuarterFoldTall
            // 
            this.lblQuarterFoldTall.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblQuarterFoldTall.Appearance.Options.UseFont = true;
            this.lblQuarterFoldTall.Location = new System.Drawing.Point(30, 329);
            this.lblQuarterFoldTall.Name = "lblQuarterFoldTall";
            this.lblQuarterFoldTall.Size = new System.Drawing.Size(93, 13);
            this.lblQuarterFoldTall.TabIndex = 5;
            this.lblQuarterFoldTall.Text = "Quarter Fold Tall";
            // 
            // peQuarterFoldWide
            // 
            this.peQuarterFoldWide.EditValue = global::Win.Properties.Resources.QuarterFoldWide;
            this.peQuarterFoldWide.Location = new System.Drawing.Point(171, 195);
            this.peQuarterFoldWide.Name = "peQuarterFoldWide";
            this.peQuarterFoldWide.Size = new System.Drawing.Size(128, 128);
            this.peQuarterFoldWide.TabIndex = 6;
            this.peQuarterFoldWide.TabStop = true;
            this.peQuarterFoldWide.DoubleClick += new System.EventHandler(this.peQuarterFoldWide_DoubleClick);
            this.peQuarterFoldWide.Enter += new System.EventHandler(this.peQuarterFoldWide_Enter);
            // 
            // peQuarterFoldTall
            // 
            this.peQuarterFoldTall.EditValue = global::Win.Properties.Resources.QuarterFoldTall;
            this.peQuarterFoldTall.Location = new System.Drawing.Point(12, 195);
            this.peQuarterFoldTall.Name = "peQuarterFoldTall";
            this.peQuarterFoldTall.Size = new System.Drawing.Size(128, 128);
            this.peQuarterFoldTall.TabIndex = 4;
            this.peQuarterFoldTall.TabStop = true;
            this.peQuarterFoldTall.DoubleClick += new System.EventHandler(this.peQuarterFoldTall_DoubleClick);
            this.peQuarterFoldTall.Enter += new System.EventHandler(this.peQuarterFoldTall_Enter);
            // 
            // peHalfFoldWide
            // 
            this.peHalfFoldWide.EditValue = global::Win.Properties.Resources.HalfFoldWide;
            this.peHalfFoldWide.Location = new System.Drawing.Point(171, 12);
            this.peHalfFoldWide.Name = "peHalfFoldWide";
            this.peHalfFoldWide.Size = new System.Drawing.Size(128, 128);
            this.peHalfFoldWide.TabIndex = 2;
            this.peHalfFoldWide.TabStop = true;
            this.peHalfFoldWide.DoubleClick += new System.EventHandler(this.peHalfFoldWide_DoubleClick);
            this.peHalfFoldWide.Enter += new System.EventHandler(this.peHalfFoldWide_Enter);
            // 
            // peHalfFoldTall
            // 
            this.peHalfFoldTall.EditValue = global::Win.Properties.Resources.HalfFoldTall;
            this.peHalfFoldTall.Location = new System.Drawing.Point(12, 12);
            this.peHalfFoldTall.Name = "peHalfFoldTall";
            this.peHalfFoldTall.Size = new System.Drawing.Size(128, 128);
            this.peHalfFoldTall.TabIndex = 0;
            this.peHalfFoldTall.TabStop = true;
            this.peHalfFoldTall.DoubleClick += new System.EventHandler(this.peHalfFoldTall_DoubleClick);
            this.peHalfFoldTall.Enter += new System.EventHandler(this.peHalfFoldTall_Enter);
            // 
            // SelectFoldForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(311, 419);
            this.ControlBox = false;
            this.Controls.Add(this.lblQuarterFoldWide);
            this.Controls.Add(this.lblQuarterFoldTall);
            this.Controls.Add(this.lblHalfFoldWide);
            this.Controls.Add(this.lblHalfFoldTall);
            this.Controls.Add(this.peQuarterFoldWide);
            this.Controls.Add(this.peQuarterFoldTall);
            this.Controls.Add(this.peHalfFoldWide);
            this.Controls.Add(this.peHalfFoldTall);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(327, 457);
            this.MinimumSize = new System.Drawing.Size(319, 446);
            this.Name = "SelectFoldForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select a fold";
            ((System.ComponentModel.ISupportInitialize)(this.peQuarterFoldWide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peQuarterFoldTall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peHalfFoldWide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peHalfFoldTall.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
