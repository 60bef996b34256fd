namespace JALLEZA
{
    partial class formSubDisp_Auto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSubDisp_Auto));
            this.btncancel = new System.Windows.Forms.Button();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.Lbl_Protocol = new System.Windows.Forms.Label();
            this.Lbl_Stopbit = new System.Windows.Forms.Label();
            this.Lbl_Databit = new System.Windows.Forms.Label();
            this.Lbl_Parity = new System.Windows.Forms.Label();
            this.Lbl_No = new System.Windows.Forms.Label();
            this.Lbl_Speed = new System.Windows.Forms.Label();
            this.Lbl_Port = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btncancel
            // 
            resources.ApplyResources(this.btncancel, "btncancel");
            this.btncancel.Name = "btncancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click_1);
            // 
            // lbl3
            // 
            resources.ApplyResources(this.lbl3, "lbl3");
            this.lbl3.Name = "lbl3";
            // 
            // lbl4
            // 
            resources.ApplyResources(this.lbl4, "lbl4");
            this.lbl4.Name = "lbl4";
            // 
            // Lbl_Protocol
            // 
            this.Lbl_Protocol.BackColor = System.Drawing.Color.White;
            this.Lbl_Protocol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Lbl_Protocol, "Lbl_Protocol");
            this.Lbl_Protocol.Name = "Lbl_Protocol";
            // 
            // Lbl_Stopbit
            // 
            this.Lbl_Stopbit.BackColor = System.Drawing.Color.White;
            this.Lbl_Stopbit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Lbl_Stopbit, "Lbl_Stopbit");
            this.Lbl_Stopbit.Name = "Lbl_Stopbit";
            // 
            // Lbl_Databit
            // 
            this.Lbl_Databit.BackColor = System.Drawing.Color.White;
            this.Lbl_Databit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Lbl_Databit, "Lbl_Databit");
            this.Lbl_Databit.Name = "Lbl_Databit";
            // 
            // Lbl_Parity
            // 
            this.Lbl_Parity.BackColor = System.Drawing.Color.White;
            this.Lbl_Parity.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Lbl_Parity, "Lbl_Parity");
            this.Lbl_Parity.Name = "Lbl_Parity";
            // 
            // Lbl_No
            // 
            this.Lbl_No.BackColor = System.Drawing.Color.White;
            this.Lbl_No.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Lbl_No, "Lbl_No");
            this.Lbl_No.Name = "Lbl_No";
            // 
            // Lbl_Speed
            // 
            this.Lbl_Speed.BackColor = System.Drawing.Color.White;
            this.Lbl_Speed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Lbl_Speed, "Lbl_Speed");
            this.Lbl_Speed.Name = "Lbl_Speed";
            // 
            // Lbl_Port
            // 
            this.Lbl_Port.BackColor = System.Drawing.Color.White;
            this.Lbl_Port.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Lbl_Port, "Lbl_Port");
            this.Lbl_Port.Name = "Lbl_Port";
            // 
            // formSubDisp_Auto
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.Lbl_Protocol);
            this.Controls.Add(this.Lbl_Stopbit);
            this.Controls.Add(this.Lbl_Databit);
            this.Controls.Add(this.Lbl_Parity);
            this.Controls.Add(this.Lbl_No);
            this.Controls.Add(this.Lbl_Speed);
            this.Controls.Add(this.Lbl_Port);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSubDisp_Auto";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btncancel;
        internal System.Windows.Forms.Label lbl3;
        internal System.Windows.Forms.Label lbl4;
        internal System.Windows.Forms.Label Lbl_Protocol;
        internal System.Windows.Forms.Label Lbl_Stopbit;
        internal System.Windows.Forms.Label Lbl_Databit;
        internal System.Windows.Forms.Label Lbl_Parity;
        internal System.Windows.Forms.Label Lbl_No;
        internal System.Windows.Forms.Label Lbl_Speed;
        internal System.Windows.Forms.Label Lbl_Port;
    }
}
