using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using JALLEZA.Properties;

namespace JALLEZA {
    /// <summary>
    /// Single-device panel: readings, two output bars and alarm lamps for the device in
    /// MainSelectEqNo. InitializeProc must run before LoadProc or RefreshScreen.
    /// </summary>
    public class tabSingleChannel : UserControl {
        #region \ InitializeComponent(UserControl) /

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        internal ComboBox cmbEqName;
        internal Label Label1;
        internal Label lbltypename;
        private Label lbltype;
        private GroupBox groupBox9;
        private Timer timer2s;
        internal Label lbldown2;
        internal Label lblshort1;
        internal Label lbldown1;
        internal Label lblup2;
        internal Label lblbreak2;
        internal Label lblup1;
        internal Label lblbreak1;
        private GroupBox grbMV2;
        internal Label label3;
        internal ProgressBar prgMV2;
        internal Label lblMV2V;
        internal Label OC_lblMV2T;
        internal Label lblPrgBar2_50;
        internal Label lblPrgBar2_100;
        internal Label lblPrgBar2_0;
        internal Label lblshort2;
        internal Label lblPrgBar1_100;
        internal Label lblPrgBar1_0;
        internal Label lblPrgBar1_50;
        internal Label OC_lblMV1T;
        internal Label lblMV1V;
        internal ProgressBar prgMV1;
        internal Label label4;
        private GroupBox grbMV1;
        private GroupBox grbdismain;
        internal Label lbldryname;
        internal Label lblwetname;
        internal BlinkLabel lblDry;
        internal Label lblWet;
        private Label label11;
        internal Label lblhumname;
        internal BlinkLabel lblHum;
        private Label label10;
        private Label label12;
        internal Label lblErrDisp;


        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.cmbEqName = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.lbltypename = new System.Windows.Forms.Label();
            this.lbltype = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.timer2s = new System.Windows.Forms.Timer(this.components);
            this.lblshort2 = new System.Windows.Forms.Label();
            this.lbldown2 = new System.Windows.Forms.Label();
            this.lblshort1 = new System.Windows.Forms.Label();
            this.lbldown1 = new System.Windows.Forms.Label();
            this.lblup2 = new System.Windows.Forms.Label();
            this.lblbreak2 = new System.Windows.Forms.Label();
            this.lblup1 = new System.Windows.Forms.Label();
            this.lblbreak1 = new System.Windows.Forms.Label();
            this.grbMV2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.prgMV2 = new System.Windows.Forms.ProgressBar();
            this.lblMV2V = new System.Windows.Forms.Label();
            this.OC_lblMV2T = new System.Windows.Forms.Label();
            this.lblPrgBar2_50 = new System.Windows.Forms.Label();
            this.lblPrgBar2_100 = new System.Windows.Forms.Label();
            this.lblPrgBar2_0 = new System.Windows.Forms.Label();
            this.lblPrgBar1_100 = new System.Windows.Forms.Label();
            this.lblPrgBar1_0 = new System.Windows.Forms.Label();
            this.lblPrgBar1_50 = new System.Windows.Forms.Label();
            this.OC_lblMV1T = new System.Windows.Forms.Label();
            this.lblMV1V = new System.Windows.Forms.Label();
            this.prgMV1 = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.grbMV1 = new System.Windows.Forms.GroupBox();
            this.grbdismain = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblhumname = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbldryname = new System.Windows.Forms.Label();
            this.lblwetname = new System.Windows.Forms.Label();
            this.lblWet = new System.Windows.Forms.Label();
            this.lblErrDisp = new System.Windows.Forms.Label();
            this.lblHum = new JALLEZA.BlinkLabel();
            this.lblDry = new JALLEZA.BlinkLabel();
            this.groupBox9.SuspendLayout();
            this.grbMV2.SuspendLayout();
            this.grbMV1.SuspendLayout();
            this.grbdismain.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(12, 13);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(110, 20);
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbEqName
            // 
            this.cmbEqName.BackColor = System.Drawing.SystemColors.Window;
            this.cmbEqName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEqName.Location = new System.Drawing.Point(128, 10);
            this.cmbEqName.Name = "cmbEqName";
            this.cmbEqName.Size = new System.Drawing.Size(250, 24);
            this.cmbEqName.TabIndex = 0;
            this.cmbEqName.SelectedIndexChanged += new System.EventHandler(this.cmbEqName_SelectedIndexChanged);
            // 
            // grbdismain
            // 
            this.grbdismain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.grbdismain.Controls.Add(this.lblwetname);
            this.grbdismain.Controls.Add(this.lblWet);
            this.grbdismain.Controls.Add(this.label10);
            this.grbdismain.Controls.Add(this.lbldryname);
            this.grbdismain.Controls.Add(this.lblDry);
            this.grbdismain.Controls.Add(this.label11);
            this.grbdismain.Controls.Add(this.lblhumname);
            this.grbdismain.Controls.Add(this.lblHum);
            this.grbdismain.Controls.Add(this.label12);
            this.grbdismain.Location = new System.Drawing.Point(12, 42);
            this.grbdismain.Name = "grbdismain";
            this.grbdismain.Size = new System.Drawing.Size(776, 150);
            this.grbdismain.TabStop = false;
            // 
            // lblwetname
            // 
            this.lblwetname.Location = new System.Drawing.Point(14, 24);
            this.lblwetname.Name = "lblwetname";
            this.lblwetname.Size = new System.Drawing.Size(180, 22);
            // 
            // lblWet
            // 
            this.lblWet.BackColor = System.Drawing.Color.White;
            this.lblWet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWet.Font = new System.Drawing.Font("Microsoft Sans Serif", 32F, System.Drawing.FontStyle.Bold);
            this.lblWet.ForeColor = System.Drawing.Color.Green;
            this.lblWet.Location = new System.Drawing.Point(14, 52);
            this.lblWet.Name = "lblWet";
            this.lblWet.Size = new System.Drawing.Size(180, 70);
            this.lblWet.Text = "----";
            this.lblWet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label10.Location = new System.Drawing.Point(198, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 28);
            this.label10.Text = "°C";
            this.label10.UseCompatibleTextRendering = true;
            // 
            // lbldryname
            // 
            this.lbldryname.Location = new System.Drawing.Point(270, 24);
            this.lbldryname.Name = "lbldryname";
            this.lbldryname.Size = new System.Drawing.Size(180, 22);
            // 
            // lblDry
            // 
            this.lblDry.BackColor = System.Drawing.Color.White;
            this.lblDry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDry.Font = new System.Drawing.Font("Microsoft Sans Serif", 32F, System.Drawing.FontStyle.Bold);
            this.lblDry.ForeColor = System.Drawing.Color.Fuchsia;
            this.lblDry.Location = new System.Drawing.Point(270, 52);
            this.lblDry.Name = "lblDry";
            this.lblDry.Size = new System.Drawing.Size(180, 70);
            this.lblDry.Text = "----";
            this.lblDry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label11.Location = new System.Drawing.Point(454, 92);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 28);
            this.label11.Text = "°C";
            this.label11.UseCompatibleTextRendering = true;
            // 
            // lblhumname
            // 
            this.lblhumname.Location = new System.Drawing.Point(526, 24);
            this.lblhumname.Name = "lblhumname";
            this.lblhumname.Size = new System.Drawing.Size(180, 22);
            // 
            // lblHum
            // 
            this.lblHum.BackColor = System.Drawing.Color.White;
            this.lblHum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHum.Font = new System.Drawing.Font("Microsoft Sans Serif", 32F, System.Drawing.FontStyle.Bold);
            this.lblHum.ForeColor = System.Drawing.Color.Green;
            this.lblHum.Location = new System.Drawing.Point(526, 52);
            this.lblHum.Name = "lblHum";
            this.lblHum.Size = new System.Drawing.Size(180, 70);
            this.lblHum.Text = "----";
            this.lblHum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label12.Location = new System.Drawing.Point(710, 92);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 28);
            this.label12.Text = "%RH";
            this.label12.UseCompatibleTextRendering = true;
            // 
            // lblErrDisp
            // 
            this.lblErrDisp.BackColor = System.Drawing.Color.Red;
            this.lblErrDisp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblErrDisp.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.lblErrDisp.ForeColor = System.Drawing.Color.White;
            this.lblErrDisp.Location = new System.Drawing.Point(112, 92);
            this.lblErrDisp.Name = "lblErrDisp";
            this.lblErrDisp.Size = new System.Drawing.Size(576, 56);
            this.lblErrDisp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrDisp.Visible = false;
            // 
            // grbMV1
            // 
            this.grbMV1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.grbMV1.Controls.Add(this.label4);
            this.grbMV1.Controls.Add(this.lblMV1V);
            this.grbMV1.Controls.Add(this.OC_lblMV1T);
            this.grbMV1.Controls.Add(this.prgMV1);
            this.grbMV1.Controls.Add(this.lblPrgBar1_0);
            this.grbMV1.Controls.Add(this.lblPrgBar1_50);
            this.grbMV1.Controls.Add(this.lblPrgBar1_100);
            this.grbMV1.Location = new System.Drawing.Point(12, 200);
            this.grbMV1.Name = "grbMV1";
            this.grbMV1.Size = new System.Drawing.Size(380, 120);
            this.grbMV1.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(14, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 22);
            this.label4.Text = "MV";
            // 
            // lblMV1V
            // 
            this.lblMV1V.BackColor = System.Drawing.Color.Transparent;
            this.lblMV1V.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblMV1V.Location = new System.Drawing.Point(120, 24);
            this.lblMV1V.Name = "lblMV1V";
            this.lblMV1V.Size = new System.Drawing.Size(100, 24);
            this.lblMV1V.Text = "----";
            this.lblMV1V.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OC_lblMV1T
            // 
            this.OC_lblMV1T.Location = new System.Drawing.Point(224, 26);
            this.OC_lblMV1T.Name = "OC_lblMV1T";
            this.OC_lblMV1T.Size = new System.Drawing.Size(40, 22);
            this.OC_lblMV1T.Text = "%";
            // 
            // prgMV1
            // 
            this.prgMV1.Location = new System.Drawing.Point(14, 56);
            this.prgMV1.Maximum = 1000;
            this.prgMV1.Name = "prgMV1";
            this.prgMV1.Size = new System.Drawing.Size(352, 24);
            // 
            // lblPrgBar1_0
            // 
            this.lblPrgBar1_0.Location = new System.Drawing.Point(14, 86);
            this.lblPrgBar1_0.Name = "lblPrgBar1_0";
            this.lblPrgBar1_0.Size = new System.Drawing.Size(40, 20);
            this.lblPrgBar1_0.Text = "0";
            // 
            // lblPrgBar1_50
            // 
            this.lblPrgBar1_50.Location = new System.Drawing.Point(170, 86);
            this.lblPrgBar1_50.Name = "lblPrgBar1_50";
            this.lblPrgBar1_50.Size = new System.Drawing.Size(40, 20);
            this.lblPrgBar1_50.Text = "50";
            this.lblPrgBar1_50.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPrgBar1_100
            // 
            this.lblPrgBar1_100.Location = new System.Drawing.Point(326, 86);
            this.lblPrgBar1_100.Name = "lblPrgBar1_100";
            this.lblPrgBar1_100.Size = new System.Drawing.Size(40, 20);
            this.lblPrgBar1_100.Text = "100";
            this.lblPrgBar1_100.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grbMV2
            // 
            this.grbMV2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.grbMV2.Controls.Add(this.label3);
            this.grbMV2.Controls.Add(this.lblMV2V);
            this.grbMV2.Controls.Add(this.OC_lblMV2T);
            this.grbMV2.Controls.Add(this.prgMV2);
            this.grbMV2.Controls.Add(this.lblPrgBar2_0);
            this.grbMV2.Controls.Add(this.lblPrgBar2_50);
            this.grbMV2.Controls.Add(this.lblPrgBar2_100);
            this.grbMV2.Location = new System.Drawing.Point(408, 200);
            this.grbMV2.Name = "grbMV2";
            this.grbMV2.Size = new System.Drawing.Size(380, 120);
            this.grbMV2.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(14, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 22);
            this.label3.Text = "MV";
            // 
            // lblMV2V
            // 
            this.lblMV2V.BackColor = System.Drawing.Color.Transparent;
            this.lblMV2V.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblMV2V.Location = new System.Drawing.Point(120, 24);
            this.lblMV2V.Name = "lblMV2V";
            this.lblMV2V.Size = new System.Drawing.Size(100, 24);
            this.lblMV2V.Text = "----";
            this.lblMV2V.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OC_lblMV2T
            // 
            this.OC_lblMV2T.Location = new System.Drawing.Point(224, 26);
            this.OC_lblMV2T.Name = "OC_lblMV2T";
            this.OC_lblMV2T.Size = new System.Drawing.Size(40, 22);
            this.OC_lblMV2T.Text = "%";
            // 
            // prgMV2
            // 
            this.prgMV2.Location = new System.Drawing.Point(14, 56);
            this.prgMV2.Maximum = 1000;
            this.prgMV2.Name = "prgMV2";
            this.prgMV2.Size = new System.Drawing.Size(352, 24);
            // 
            // lblPrgBar2_0
            // 
            this.lblPrgBar2_0.Location = new System.Drawing.Point(14, 86);
            this.lblPrgBar2_0.Name = "lblPrgBar2_0";
            this.lblPrgBar2_0.Size = new System.Drawing.Size(40, 20);
            this.lblPrgBar2_0.Text = "0";
            // 
            // lblPrgBar2_50
            // 
            this.lblPrgBar2_50.Location = new System.Drawing.Point(170, 86);
            this.lblPrgBar2_50.Name = "lblPrgBar2_50";
            this.lblPrgBar2_50.Size = new System.Drawing.Size(40, 20);
            this.lblPrgBar2_50.Text = "50";
            this.lblPrgBar2_50.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPrgBar2_100
            // 
            this.lblPrgBar2_100.Location = new System.Drawing.Point(326, 86);
            this.lblPrgBar2_100.Name = "lblPrgBar2_100";
            this.lblPrgBar2_100.Size = new System.Drawing.Size(40, 20);
            this.lblPrgBar2_100.Text = "100";
            this.lblPrgBar2_100.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.groupBox9.Controls.Add(this.lblbreak1);
            this.groupBox9.Controls.Add(this.lblshort1);
            this.groupBox9.Controls.Add(this.lblup1);
            this.groupBox9.Controls.Add(this.lbldown1);
            this.groupBox9.Controls.Add(this.lblbreak2);
            this.groupBox9.Controls.Add(this.lblshort2);
            this.groupBox9.Controls.Add(this.lblup2);
            this.groupBox9.Controls.Add(this.lbldown2);
            this.groupBox9.Controls.Add(this.lbltypename);
            this.groupBox9.Controls.Add(this.lbltype);
            this.groupBox9.Location = new System.Drawing.Point(12, 328);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(776, 130);
            this.groupBox9.TabStop = false;
            // 
            // lblbreak1
            // 
            this.lblbreak1.BackColor = System.Drawing.Color.White;
            this.lblbreak1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblbreak1.Location = new System.Drawing.Point(14, 30);
            this.lblbreak1.Name = "lblbreak1";
            this.lblbreak1.Size = new System.Drawing.Size(90, 30);
            this.lblbreak1.Text = "Break 1";
            this.lblbreak1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblshort1
            // 
            this.lblshort1.BackColor = System.Drawing.Color.White;
            this.lblshort1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblshort1.Location = new System.Drawing.Point(112, 30);
            this.lblshort1.Name = "lblshort1";
            this.lblshort1.Size = new System.Drawing.Size(90, 30);
            this.lblshort1.Text = "Short 1";
            this.lblshort1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblup1
            // 
            this.lblup1.BackColor = System.Drawing.Color.White;
            this.lblup1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblup1.Location = new System.Drawing.Point(210, 30);
            this.lblup1.Name = "lblup1";
            this.lblup1.Size = new System.Drawing.Size(90, 30);
            this.lblup1.Text = "Over 1";
            this.lblup1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbldown1
            // 
            this.lbldown1.BackColor = System.Drawing.Color.White;
            this.lbldown1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbldown1.Location = new System.Drawing.Point(308, 30);
            this.lbldown1.Name = "lbldown1";
            this.lbldown1.Size = new System.Drawing.Size(90, 30);
            this.lbldown1.Text = "Under 1";
            this.lbldown1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblbreak2
            // 
            this.lblbreak2.BackColor = System.Drawing.Color.White;
            this.lblbreak2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblbreak2.Location = new System.Drawing.Point(14, 76);
            this.lblbreak2.Name = "lblbreak2";
            this.lblbreak2.Size = new System.Drawing.Size(90, 30);
            this.lblbreak2.Text = "Break 2";
            this.lblbreak2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblshort2
            // 
            this.lblshort2.BackColor = System.Drawing.Color.White;
            this.lblshort2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblshort2.Location = new System.Drawing.Point(112, 76);
            this.lblshort2.Name = "lblshort2";
            this.lblshort2.Size = new System.Drawing.Size(90, 30);
            this.lblshort2.Text = "Short 2";
            this.lblshort2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblup2
            // 
            this.lblup2.BackColor = System.Drawing.Color.White;
            this.lblup2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblup2.Location = new System.Drawing.Point(210, 76);
            this.lblup2.Name = "lblup2";
            this.lblup2.Size = new System.Drawing.Size(90, 30);
            this.lblup2.Text = "Over 2";
            this.lblup2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbldown2
            // 
            this.lbldown2.BackColor = System.Drawing.Color.White;
            this.lbldown2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbldown2.Location = new System.Drawing.Point(308, 76);
            this.lbldown2.Name = "lbldown2";
            this.lbldown2.Size = new System.Drawing.Size(90, 30);
            this.lbldown2.Text = "Under 2";
            this.lbldown2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbltypename
            // 
            this.lbltypename.Location = new System.Drawing.Point(440, 36);
            this.lbltypename.Name = "lbltypename";
            this.lbltypename.Size = new System.Drawing.Size(120, 22);
            // 
            // lbltype
            // 
            this.lbltype.BackColor = System.Drawing.Color.White;
            this.lbltype.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbltype.Location = new System.Drawing.Point(566, 33);
            this.lbltype.Name = "lbltype";
            this.lbltype.Size = new System.Drawing.Size(190, 26);
            this.lbltype.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer2s
            // 
            this.timer2s.Interval = 2000;
            // 
            // tabSingleChannel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.Controls.Add(this.lblErrDisp);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cmbEqName);
            this.Controls.Add(this.grbdismain);
            this.Controls.Add(this.grbMV1);
            this.Controls.Add(this.grbMV2);
            this.Controls.Add(this.groupBox9);
            this.Name = "tabSingleChannel";
            this.Size = new System.Drawing.Size(800, 470);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.grbMV2.ResumeLayout(false);
            this.grbMV2.PerformLayout();
            this.grbMV1.ResumeLayout(false);
            this.grbMV1.PerformLayout();
            this.grbdismain.ResumeLayout(false);
            this.grbdismain.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private int debugNo = 0;
        private TaskMgr _task;

        private void InitLang_tabSingleChannel() {
            Label1.Text = Resources.tabSingleChannel_000_Label1;

            lblErrDisp.Text = Resources.tabSingleChannel_004_lblErrDisp;

            lbltypename.Text = Resources.tabSingleChannel_005_lblPatternLinkN;
            lbltype.Text = Resources.tabSingleChannel_006_lblPatternLinkV;

            Label1.Text = Resources.SubDisp_Set_New_201_Label1;
            lblwetname.Text = Resources.lbltextwet;
            lbldryname.Text = Resources.lbltextdry;
            lblhumname.Text = Resources.lbltexthum;

            grbMV1.Text = Resources.lbltemp;
            grbMV2.Text = Resources.lblhumi;

            lbltypename.Visible = false;
            lbltype.Visible = false;
        }

        public tabSingleChannel() {
            InitializeComponent();
            InitLang_tabSingleChannel();

            // Both blink phases keep a white background, so only the text colour differs between
            // them.
            lblDry.Interval = 800;
            lblDry.BackColor = System.Drawing.Color.White;
            lblDry.ForeColor = System.Drawing.Color.Fuchsia;
            lblDry.BlinkOffBackColor = System.Drawing.Color.White;
            lblDry.BlinkOnBackColor = System.Drawing.Color.White;
            lblDry.BlinkOffForeColor = System.Drawing.Color.Green;
            lblDry.BlinkOnForeColor = System.Drawing.Color.White;

            this.Resize += tabSingleChannel_Resize;
        }

        private void tabSingleChannel_Resize(object sender, EventArgs e) {
            // No rescaling happens until a task has been attached.
            if (_task == null) return;
            ResizeControls();
            int selEqNo = _task.OCK.MainSelectEqNo;
        }

        public void InitializeProc(TaskMgr task) {
            _task = task;
        }

        /// <summary>
        /// InitializeProc must be called first, because _task is used directly.
        /// </summary>
        public void LoadProc() {
            SuspendLayout();
            int selEqNo = _task.OCK.MainSelectEqNo;

            // The layout at load time becomes the baseline for all later resizes.
            SaveSizes();

            EqNameUpdate();

            ResumeLayout();
            Refresh();
        }

        List<ControlPositionType> _uctF0 = null;
        List<ControlPositionType> _uctF1 = null;
        List<ControlPositionType> _uctF2 = null;
        private float _uctWidth = 0;
        private float _uctHeight = 0;

        /// <summary>
        /// Records the baseline layout that ResizeControls scales from. It covers only three levels
        /// of nesting. Children of a UserControl are not recorded. Calling it again replaces the
        /// baseline.
        /// </summary>
        private void SaveSizes() {
            _uctWidth = Width;
            _uctHeight = Height;
            _uctF0 = new List<ControlPositionType>();
            _uctF1 = new List<ControlPositionType>();
            _uctF2 = new List<ControlPositionType>();
            foreach (Control ctrl in Controls) {
                _uctF0.Add(Common.CreateControlPos(ctrl));
                if (!(ctrl is UserControl) && ctrl.HasChildren) {
                    foreach (Control ctrlF1 in ctrl.Controls) {
                        _uctF1.Add(Common.CreateControlPos(ctrlF1));
                        if (!(ctrlF1 is UserControl) && ctrlF1.HasChildren) {
                            foreach (Control ctrlF2 in ctrlF1.Controls) {
                                _uctF2.Add(Common.CreateControlPos(ctrlF2));
                            }
                        }
                    }
                }
            }
        }

        private void ResizeControls() {
            float wpro = 0;
            float hpro = 0;
            int fontSize = 10;
            int w = 0;
            int h = 0;
            int index = 0;
            int fontMax = 48;
            int fontMin = 9;
            // Scale factors are taken against the baseline from SaveSizes, not the current layout,
            // so rounding never builds up across resizes. Example: a baseline of 800x600 resized
            // to 1200x600 gives wpro 1.5 and hpro 1.0.
            wpro = ((float)Width) / _uctWidth;
            hpro = ((float)Height) / _uctHeight;
            SuspendLayout();
            foreach (Control ctrl in Controls) {
                // A negative index leaves the control untouched. That happens for a control with
                // no baseline entry.
                index = Common.SearchCtrlIndex(ctrl, _uctF0);
                if (index >= 0) {
                    ctrl.Left = (int)(wpro * _uctF0[index].Left);
                    ctrl.Top = (int)(hpro * _uctF0[index].Top);
                    w = (int)(wpro * _uctF0[index].Width);
                    h = (int)(hpro * _uctF0[index].Height);
                    ctrl.Size = new System.Drawing.Size(w, h);
                    // Fonts use the smaller factor so text only grows when both axes grow. The int
                    // cast truncates: 11pt at 0.9 gives 9.9, which becomes 9.
                    fontSize = (int)(_uctF0[index].FontSize * Math.Min(wpro, hpro));
                    // The 48pt ceiling only applies to controls named lblPV or lblSV. Every
                    // control still gets the 9pt floor.
                    if (fontSize > fontMax) {
                        if (ctrl.Name == "lblPV" || ctrl.Name == "lblSV") {
                            fontSize = fontMax;
                        }
                    }
                    if (fontSize < fontMin) {
                        fontSize = fontMin;
                    }
                    System.Drawing.Font font = new System.Drawing.Font(_uctF0[index].FontName, fontSize, _uctF0[index].FontStyle);
                    ctrl.Font = font;
                    if (ctrl is Label) {
                        var lbl = (Label)ctrl;
                        if (lbl.BorderStyle == BorderStyle.None) {
                            // Borderless right-aligned labels keep their scaled right edge. Their
                            // actual width may differ from w, so Left is taken back from that
                            // edge. Example: left 100, width 50 and wpro 2 give a right edge of
                            // 300, so a label 80 wide goes to 220.
                            if (lbl.TextAlign == ContentAlignment.BottomRight ||
                                lbl.TextAlign == ContentAlignment.MiddleRight ||
                                lbl.TextAlign == ContentAlignment.TopRight) {
                                int left = (int)(wpro * (_uctF0[index].Left + _uctF0[index].Width));
                                left = left - lbl.Width;
                                lbl.Left = left;
                            }
                        }
                    }
                    if (ctrl.HasChildren) {
                        foreach (Control ctrlF1 in ctrl.Controls) {
                            index = Common.SearchCtrlIndex(ctrlF1, _uctF1);
                            if (index >= 0) {
                                ctrlF1.Left = (int)(wpro * _uctF1[index].Left);
                                ctrlF1.Top = (int)(hpro * _uctF1[index].Top);
                                w = (int)(wpro * _uctF1[index].Width);
                                h = (int)(hpro * _uctF1[index].Height);
                                ctrlF1.Size = new System.Drawing.Size(w, h);
                                fontSize = (int)(_uctF1[index].FontSize * Math.Min(wpro, hpro));
                                if (fontSize > fontMax) {
                                    if (ctrlF1.Name == "lblPV" || ctrlF1.Name == "lblSV") {
                                        fontSize = fontMax;
                                    }
                                }
                                if (fontSize < fontMin) {
                                    fontSize = fontMin;
                                }
                                System.Drawing.Font font1 = new System.Drawing.Font(_uctF1[index].FontName, fontSize, _uctF1[index].FontStyle);
                                ctrlF1.Font = font1;
                                if (ctrlF1 is Label) {
                                    var lbl1 = (Label)ctrlF1;
                                    if (lbl1.BorderStyle == BorderStyle.None) {
                                        if (lbl1.TextAlign == ContentAlignment.BottomRight ||
                                            lbl1.TextAlign == ContentAlignment.MiddleRight ||
                                            lbl1.TextAlign == ContentAlignment.TopRight) {
                                            int left = (int)(wpro * (_uctF1[index].Left + _uctF1[index].Width));
                                            left = left - lbl1.Width;
                                            lbl1.Left = left;
                                        }
                                    }
                                }
                                if (ctrlF1.HasChildren) {
                                    foreach (Control ctrlF2 in ctrlF1.Controls) {
                                        index = Common.SearchCtrlIndex(ctrlF2, _uctF2);
                                        if (index >= 0) {
                                            ctrlF2.Left = (int)(wpro * _uctF2[index].Left);
                                            ctrlF2.Top = (int)(hpro * _uctF2[index].Top);
                                            w = (int)(wpro * _uctF2[index].Width);
                                            h = (int)(hpro * _uctF2[index].Height);
                                            ctrlF2.Size = new System.Drawing.Size(w, h);
                                            fontSize = (int)(_uctF2[index].FontSize * Math.Min(wpro, hpro));
                                            if (fontSize > fontMax) {
                                                if (ctrlF2.Name == "lblPV" || ctrlF2.Name == "lblSV") {
                                                    fontSize = fontMax;
                                                }
                                            }
                                            if (fontSize < fontMin) {
                                                fontSize = fontMin;
                                            }
                                            System.Drawing.Font font2 = new System.Drawing.Font(_uctF2[index].FontName, fontSize, _uctF2[index].FontStyle);
                                            ctrlF2.Font = font2;
                                            if (ctrlF2 is Label) {
                                                var lbl2 = (Label)ctrlF2;
                                                if (lbl2.BorderStyle == BorderStyle.None) {
                                                    if (lbl2.TextAlign == ContentAlignment.BottomRight ||
                                                        lbl2.TextAlign == ContentAlignment.MiddleRight ||
                                                        lbl2.TextAlign == ContentAlignment.TopRight) {
                                                        int left = (int)(wpro * (_uctF2[index].Left + _uctF2[index].Width));
                                                        left = left - lbl2.Width;
                                                        lbl2.Left = left;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the first ConnectCnt names. MainSelectEqNo is one-based and 0
        /// maps to the first entry. Setting SelectedIndex raises cmbEqName_SelectedIndexChanged.
        /// </summary>
        public void EqNameUpdate() {
            cmbEqName.Items.Clear();
            for (int i = 0; i < _task.OCK.ConnectCnt; i++) {
                cmbEqName.Items.Add(_task.EqNames[i]);
            }
            cmbEqName.SelectedIndex = Math.Max(0, _task.OCK.MainSelectEqNo - 1);
        }

        public void RefreshScreen() {
            int selEqNo = _task.OCK.MainSelectEqNo;
            string dicKey = Common.GetDicKey(selEqNo, (ushort)7);
            // Register 7 doubles as the indicator that the device has valid data. An empty entry
            // or a closed port switches to the error display.
            if (_task.DataEmpty[dicKey] || !_task.ComPortOpen) {
                // The error branch only acts when the banner first appears. While it stays up, the
                // readings are not repainted.
                if (!lblErrDisp.Visible) {
                    lblErrDisp.Visible = true;
                    grbdismain.Enabled = false;
                    grbMV1.Enabled = false;
                    grbMV2.Enabled = false;
                    // A device that has never been read gets its readings reset from DataDefaut.
                    // This runs before the screen is drawn. A device already read keeps its last
                    // values behind the banner.
                    if (!_task.ReadStat[selEqNo]) {
                        List<ComRWInf> ls = _task.GetItemList(EListType._AllRD, 0);
                        for (int i = 0; i < ls.Count; i++) {
                            ushort head = ls[i].nCom;
                            int hundreds = ls[i].hundredsDigit;
                            int wcnt = ls[i].DataNo;
                            if (wcnt == 0) {
                                for (ushort j = 0; j <= wcnt; j++) {
                                    dicKey = Common.GetDicKey(selEqNo, head);
                                    _task.DataRD[dicKey] = _task.DataDefaut[dicKey];
                                }
                            } else {
                                for (ushort j = 0; j < wcnt; j++) {
                                    dicKey = Common.GetDicKey(selEqNo, head);
                                    _task.DataRD[dicKey] = _task.DataDefaut[dicKey];
                                }
                            }
                        }
                        MoziShow();
                        StatusShow();

                        return;
                    }
                }
            } else {
                // Groups are re-enabled only on the change from error to normal. The readings are
                // refreshed on every call.
                if (lblErrDisp.Visible) {
                    lblErrDisp.Visible = false;
                    grbdismain.Enabled = true;
                    grbMV1.Enabled = true;
                    grbMV2.Enabled = true;
                }
                MoziShow();
                StatusShow();
            }
        }

        private void MoziShow() {
            int selEqNo = (int)_task.OCK.MainSelectEqNo;

            prgMV1.Minimum = 0;
            // Both bars use 0..1000, and StatusShow clamps raw readings to that range.
            prgMV1.Maximum = 1000;
            grbMV2.Visible = true;
            lblup2.Visible = true;
            prgMV2.Minimum = 0;
            prgMV2.Maximum = 1000;
        }

        private void StatusShow() {
            int selEqNo = (int)_task.OCK.MainSelectEqNo;
            try {
                // debugNo records how far the method got, so the error box can show the stage that
                // threw.
                debugNo = 1;
                debugNo = 2;
                // Bit values 4 and 8 are the flags shown on lblup1 and lbldown1. They replace the
                // wet reading with an up or down marker, and the up flag wins when both are set.
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck(4)) {
                    lblWet.Text = "----U";
                } else if (_task.Mon1_StateFlag[selEqNo].BitONCheck(8)) {
                    lblWet.Text = "----D";
                } else {
                    lblWet.Text = _task.MakeText(selEqNo, 7);
                }

                // Bit values 64 and 128 are the flags shown on lblup2 and lbldown2, and they do
                // the same for the dry reading. Humidity has no such override.
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck(64)) {
                    lblDry.Text = "----U";
                } else if (_task.Mon1_StateFlag[selEqNo].BitONCheck(128)) {
                    lblDry.Text = "----D";
                } else {
                    lblDry.Text = _task.MakeText(selEqNo, 11);
                }
                lblHum.Text = _task.MakeText(selEqNo, 8);
                debugNo = 3;
                debugNo = 4;
                //デューティ
                string dicKeyDuty = Common.GetDicKey((int)selEqNo, (ushort)12);
                // The raw value is read before the DataEmpty check. It is ignored when the entry
                // is empty.
                short v = _task.DataRD[dicKeyDuty];

                prgMV1.Minimum = 0;
                prgMV1.Maximum = 1000;
                lblMV1V.Text = _task.MakeText((int)selEqNo, 12);

                // ProgressBar.Value throws outside Minimum..Maximum, so the reading is clamped.
                // Example: 1250 gives 1000, -5 gives 0, and an empty reading gives 0.
                if (_task.DataEmpty[dicKeyDuty]) {
                    prgMV1.Value = prgMV1.Minimum;
                } else if (v > prgMV1.Maximum) {
                    prgMV1.Value = prgMV1.Maximum;
                } else {
                    prgMV1.Value = Math.Max(prgMV1.Minimum, v);
                }

                dicKeyDuty = Common.GetDicKey((int)selEqNo, (ushort)9);
                v = _task.DataRD[dicKeyDuty];

                prgMV2.Minimum = 0;
                prgMV2.Maximum = 1000;
                lblMV2V.Text = _task.MakeText((int)selEqNo, 9);

                if (_task.DataEmpty[dicKeyDuty]) {
                    prgMV2.Value = prgMV2.Minimum;
                } else if (v > prgMV2.Maximum) {
                    prgMV2.Value = prgMV2.Maximum;
                } else {
                    prgMV2.Value = Math.Max(prgMV1.Minimum, v);
                }

                //　警報情報
                debugNo = 16;
                debugNo = 18;
                // Bits 0 to 3 drive the first sensor's lamps and bits 4 to 7 the second's. A set
                // bit turns the lamp red.
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck((1 << 0))) {
                    lblbreak1.BackColor = System.Drawing.Color.Red;
                } else {
                    lblbreak1.BackColor = System.Drawing.Color.White;
                }
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck((1 << 1))) {
                    lblshort1.BackColor = System.Drawing.Color.Red;
                } else {
                    lblshort1.BackColor = System.Drawing.Color.White;
                }
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck((1 << 2))) {
                    lblup1.BackColor = System.Drawing.Color.Red;
                } else {
                    lblup1.BackColor = System.Drawing.Color.White;
                }
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck((1 << 3))) {
                    lbldown1.BackColor = System.Drawing.Color.Red;
                } else {
                    lbldown1.BackColor = System.Drawing.Color.White;
                }
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck((1 << 4))) {
                    lblbreak2.BackColor = System.Drawing.Color.Red;
                } else {
                    lblbreak2.BackColor = System.Drawing.Color.White;
                }
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck((1 << 5))) {
                    lblshort2.BackColor = System.Drawing.Color.Red;
                } else {
                    lblshort2.BackColor = System.Drawing.Color.White;
                }
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck((1 << 6))) {
                    lblup2.BackColor = System.Drawing.Color.Red;
                } else {
                    lblup2.BackColor = System.Drawing.Color.White;
                }
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck((1 << 7))) {
                    lbldown2.BackColor = System.Drawing.Color.Red;
                } else {
                    lbldown2.BackColor = System.Drawing.Color.White;
                }
                // Bit 8 selects the output type text. The label itself is hidden in
                // InitLang_tabSingleChannel.
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck((1 << 8))) {
                    lbltype.Text = Resources.outputtype2;
                } else {
                    lbltype.Text = Resources.outputtype1;
                }

            } catch (Exception ex) {
                string ermes = ex.Message;
                // The exception is only reported. The screen stays as far as it got.
                MessageBox.Show(ermes + debugNo,MethodInfo.GetCurrentMethod().Name+" [tabSingleChannel]");
            }
        }

        private void cmbEqName_SelectedIndexChanged(object sender, EventArgs e) {
            //描画のみ
            int selEqNo = cmbEqName.SelectedIndex + 1;
            if (selEqNo < 1) {
                return;
            }
            //同じ選択はスルー
            if (_task.OCK.MainSelectEqNo == selEqNo) {
                return;
            }
            //画面のみ変更は環境保存
            _task.OCK.MainSelectEqNo = selEqNo;
            //読出済の場合はスルー
            if (_task.ReadStat[selEqNo])
                return;
            //通信有りの場合オンラインデータ取得
            if (_task.Sendcomm.ConnectChk(selEqNo)) {
                // Blocks until the background read leaves the Processing state. It checks every 100 ms
                // and calls DoEvents so the window keeps painting. Other UI events, including
                // another selection change, can therefore run inside this wait. MainSelectEqNo has
                // already been switched at this point.
                _task.ThreadReadStart(selEqNo, _task.GetItemList(EListType._OnlineRD, 0), true);
                while (_task.ThreadReadState == EThreadState.Processing) {
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
                // An aborted read cancels the transfer and leaves ReadStat false, so the next
                // selection of this device tries again. Any other finished state counts as
                // success.
                if (_task.ThreadReadState == EThreadState.Abort) {
                    _task.ReadCancel(selEqNo);
                    _task.ReadStat[selEqNo] = false;
                    _task.RDFStat[selEqNo] = ERDFs._NoneFile;
                    return;
                } else {
                    // Marking the device as read makes later selections of it skip the online
                    // read.
                    _task.ReadStat[selEqNo] = true;
                    _task.RDFStat[selEqNo] = ERDFs._THTFile;
                }
            }
        }
    }
}
