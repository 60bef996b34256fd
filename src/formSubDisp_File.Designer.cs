namespace JALLEZA
{
    partial class formSubDisp_File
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSubDisp_File));
            this.cmbChEnd = new System.Windows.Forms.ComboBox();
            this.btnOKCh = new System.Windows.Forms.Button();
            this.btnCancelCh = new System.Windows.Forms.Button();
            this.cmbChCopy = new System.Windows.Forms.ComboBox();
            this.grbChannel = new System.Windows.Forms.GroupBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.grbChannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbChEnd
            // 
            this.cmbChEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChEnd.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChEnd, "cmbChEnd");
            this.cmbChEnd.Name = "cmbChEnd";
            this.cmbChEnd.SelectedIndexChanged += new System.EventHandler(this.cmbChEnd_SelectedIndexChanged);
            // 
            // btnOKCh
            // 
            resources.ApplyResources(this.btnOKCh, "btnOKCh");
            this.btnOKCh.Name = "btnOKCh";
            this.btnOKCh.Tag = "1";
            this.btnOKCh.UseVisualStyleBackColor = true;
            this.btnOKCh.Click += new System.EventHandler(this.btnOKCh_Click);
            // 
            // btnCancelCh
            // 
            this.btnCancelCh.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancelCh, "btnCancelCh");
            this.btnCancelCh.Name = "btnCancelCh";
            this.btnCancelCh.Tag = "2";
            this.btnCancelCh.UseVisualStyleBackColor = true;
            this.btnCancelCh.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbChCopy
            // 
            this.cmbChCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChCopy.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChCopy, "cmbChCopy");
            this.cmbChCopy.Name = "cmbChCopy";
            this.cmbChCopy.SelectedIndexChanged += new System.EventHandler(this.cmbChCopy_SelectedIndexChanged);
            // 
            // grbChannel
            // 
            this.grbChannel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.grbChannel.Controls.Add(this.btnOKCh);
            this.grbChannel.Controls.Add(this.cmbChEnd);
            this.grbChannel.Controls.Add(this.cmbChCopy);
            this.grbChannel.Controls.Add(this.btnCancelCh);
            this.grbChannel.Controls.Add(this.Label5);
            this.grbChannel.Controls.Add(this.Label3);
            this.grbChannel.Controls.Add(this.Label4);
            this.grbChannel.Controls.Add(this.Label2);
            resources.ApplyResources(this.grbChannel, "grbChannel");
            this.grbChannel.Name = "grbChannel";
            this.grbChannel.TabStop = false;
            // 
            // Label5
            // 
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // Label2
            // 
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.Name = "Label2";
            // 
            // formSubDisp_File
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grbChannel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSubDisp_File";
            this.Load += new System.EventHandler(this.formSubDisp_File_Load);
            this.grbChannel.ResumeLayout(false);
            this.grbChannel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ComboBox cmbChEnd;
        internal System.Windows.Forms.Button btnOKCh;
        internal System.Windows.Forms.Button btnCancelCh;
        internal System.Windows.Forms.ComboBox cmbChCopy;
        internal System.Windows.Forms.GroupBox grbChannel;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label2;
    }
}
