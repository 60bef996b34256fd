/*
 * Shows the readings of one selected unit: wet, dry and humidity texts, two 0–1000 duty bars and
 * eight alarm lamps, all read from the shared TaskMgr. Callers must call InitializeProc before
 * LoadProc, and LoadProc before RefreshScreen, because all of them use _task. LoadProc records the
 * current layout as the 1:1 reference, and each later Resize scales every recorded control from
 * it. RefreshScreen either shows the red error banner with default data or draws the live values.
 * Picking a unit in the combo box stores it as MainSelectEqNo and may block while its data is read
 * in the background.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using JALLEZA.Properties;

namespace JALLEZA {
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
        /// <summary>
        /// Holds the reading texts and the eight alarm lamps; it is disabled together with grbMV1
        /// and grbMV2 while the error banner is shown.
        /// </summary>
        private GroupBox grbdismain;
        internal Label lbldryname;
        internal Label lblwetname;
        /// <summary>
        /// A BlinkLabel whose blink colours the constructor sets, while lblHum keeps only its
        /// designer settings.
        /// </summary>
        internal BlinkLabel lblDry;
        internal Label lblWet;
        private Label label11;
        internal Label lblhumname;
        internal BlinkLabel lblHum;
        private Label label10;
        private Label label12;
        /// <summary>
        /// Red banner for "no data". RefreshScreen also uses its Visible flag as the error state,
        /// so the groups are enabled or disabled only when this flag changes.
        /// </summary>
        internal Label lblErrDisp;


        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // The components container holds timer2s, so it is disposed here only on an explicit
            // Dispose and not from a finalizer.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tabSingleChannel));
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
            // cmbEqName
            // 
            this.cmbEqName.BackColor = System.Drawing.SystemColors.Window;
            this.cmbEqName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbEqName, "cmbEqName");
            this.cmbEqName.Name = "cmbEqName";
            this.cmbEqName.SelectedIndexChanged += new System.EventHandler(this.cmbEqName_SelectedIndexChanged);
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.Label1.Name = "Label1";
            // 
            // lbltypename
            // 
            resources.ApplyResources(this.lbltypename, "lbltypename");
            this.lbltypename.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lbltypename.Name = "lbltypename";
            // 
            // lbltype
            // 
            this.lbltype.BackColor = System.Drawing.Color.White;
            this.lbltype.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbltype, "lbltype");
            this.lbltype.Name = "lbltype";
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.groupBox9.Controls.Add(this.lbltype);
            this.groupBox9.Controls.Add(this.lbltypename);
            this.groupBox9.Controls.Add(this.cmbEqName);
            this.groupBox9.Controls.Add(this.Label1);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // timer2s
            // 
            this.timer2s.Interval = 2000;
            // 
            // lblshort2
            // 
            this.lblshort2.BackColor = System.Drawing.Color.White;
            this.lblshort2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblshort2, "lblshort2");
            this.lblshort2.Name = "lblshort2";
            // 
            // lbldown2
            // 
            this.lbldown2.BackColor = System.Drawing.Color.White;
            this.lbldown2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbldown2, "lbldown2");
            this.lbldown2.Name = "lbldown2";
            // 
            // lblshort1
            // 
            this.lblshort1.BackColor = System.Drawing.Color.White;
            this.lblshort1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblshort1, "lblshort1");
            this.lblshort1.Name = "lblshort1";
            // 
            // lbldown1
            // 
            this.lbldown1.BackColor = System.Drawing.Color.White;
            this.lbldown1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbldown1, "lbldown1");
            this.lbldown1.Name = "lbldown1";
            // 
            // lblup2
            // 
            this.lblup2.BackColor = System.Drawing.Color.White;
            this.lblup2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblup2, "lblup2");
            this.lblup2.Name = "lblup2";
            // 
            // lblbreak2
            // 
            this.lblbreak2.BackColor = System.Drawing.Color.White;
            this.lblbreak2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblbreak2, "lblbreak2");
            this.lblbreak2.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lblbreak2.Name = "lblbreak2";
            // 
            // lblup1
            // 
            this.lblup1.BackColor = System.Drawing.Color.White;
            this.lblup1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblup1, "lblup1");
            this.lblup1.Name = "lblup1";
            // 
            // lblbreak1
            // 
            this.lblbreak1.BackColor = System.Drawing.Color.White;
            this.lblbreak1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblbreak1, "lblbreak1");
            this.lblbreak1.Name = "lblbreak1";
            // 
            // grbMV2
            // 
            this.grbMV2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.grbMV2.Controls.Add(this.label3);
            this.grbMV2.Controls.Add(this.prgMV2);
            this.grbMV2.Controls.Add(this.lblMV2V);
            this.grbMV2.Controls.Add(this.OC_lblMV2T);
            this.grbMV2.Controls.Add(this.lblPrgBar2_50);
            this.grbMV2.Controls.Add(this.lblPrgBar2_100);
            this.grbMV2.Controls.Add(this.lblPrgBar2_0);
            resources.ApplyResources(this.grbMV2, "grbMV2");
            this.grbMV2.Name = "grbMV2";
            this.grbMV2.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.label3.Name = "label3";
            // 
            // prgMV2
            // 
            resources.ApplyResources(this.prgMV2, "prgMV2");
            this.prgMV2.Name = "prgMV2";
            // 
            // lblMV2V
            // 
            this.lblMV2V.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblMV2V, "lblMV2V");
            this.lblMV2V.Name = "lblMV2V";
            // 
            // OC_lblMV2T
            // 
            resources.ApplyResources(this.OC_lblMV2T, "OC_lblMV2T");
            this.OC_lblMV2T.Name = "OC_lblMV2T";
            // 
            // lblPrgBar2_50
            // 
            resources.ApplyResources(this.lblPrgBar2_50, "lblPrgBar2_50");
            this.lblPrgBar2_50.Name = "lblPrgBar2_50";
            // 
            // lblPrgBar2_100
            // 
            resources.ApplyResources(this.lblPrgBar2_100, "lblPrgBar2_100");
            this.lblPrgBar2_100.Name = "lblPrgBar2_100";
            // 
            // lblPrgBar2_0
            // 
            resources.ApplyResources(this.lblPrgBar2_0, "lblPrgBar2_0");
            this.lblPrgBar2_0.Name = "lblPrgBar2_0";
            // 
            // lblPrgBar1_100
            // 
            resources.ApplyResources(this.lblPrgBar1_100, "lblPrgBar1_100");
            this.lblPrgBar1_100.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lblPrgBar1_100.Name = "lblPrgBar1_100";
            // 
            // lblPrgBar1_0
            // 
            resources.ApplyResources(this.lblPrgBar1_0, "lblPrgBar1_0");
            this.lblPrgBar1_0.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lblPrgBar1_0.Name = "lblPrgBar1_0";
            // 
            // lblPrgBar1_50
            // 
            resources.ApplyResources(this.lblPrgBar1_50, "lblPrgBar1_50");
            this.lblPrgBar1_50.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lblPrgBar1_50.Name = "lblPrgBar1_50";
            // 
            // OC_lblMV1T
            // 
            resources.ApplyResources(this.OC_lblMV1T, "OC_lblMV1T");
            this.OC_lblMV1T.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.OC_lblMV1T.Name = "OC_lblMV1T";
            // 
            // lblMV1V
            // 
            this.lblMV1V.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblMV1V, "lblMV1V");
            this.lblMV1V.Name = "lblMV1V";
            // 
            // prgMV1
            // 
            resources.ApplyResources(this.prgMV1, "prgMV1");
            this.prgMV1.Name = "prgMV1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // grbMV1
            // 
            this.grbMV1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.grbMV1.Controls.Add(this.label4);
            this.grbMV1.Controls.Add(this.prgMV1);
            this.grbMV1.Controls.Add(this.lblMV1V);
            this.grbMV1.Controls.Add(this.OC_lblMV1T);
            this.grbMV1.Controls.Add(this.lblPrgBar1_50);
            this.grbMV1.Controls.Add(this.lblPrgBar1_0);
            this.grbMV1.Controls.Add(this.lblPrgBar1_100);
            resources.ApplyResources(this.grbMV1, "grbMV1");
            this.grbMV1.Name = "grbMV1";
            this.grbMV1.TabStop = false;
            // 
            // grbdismain
            // 
            this.grbdismain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.grbdismain.Controls.Add(this.label12);
            this.grbdismain.Controls.Add(this.label11);
            this.grbdismain.Controls.Add(this.lblhumname);
            this.grbdismain.Controls.Add(this.lblHum);
            this.grbdismain.Controls.Add(this.label10);
            this.grbdismain.Controls.Add(this.lblshort2);
            this.grbdismain.Controls.Add(this.lbldown2);
            this.grbdismain.Controls.Add(this.lblup2);
            this.grbdismain.Controls.Add(this.lblshort1);
            this.grbdismain.Controls.Add(this.lblbreak2);
            this.grbdismain.Controls.Add(this.lbldown1);
            this.grbdismain.Controls.Add(this.lbldryname);
            this.grbdismain.Controls.Add(this.lblup1);
            this.grbdismain.Controls.Add(this.lblbreak1);
            this.grbdismain.Controls.Add(this.lblwetname);
            this.grbdismain.Controls.Add(this.lblDry);
            this.grbdismain.Controls.Add(this.lblWet);
            resources.ApplyResources(this.grbdismain, "grbdismain");
            this.grbdismain.Name = "grbdismain";
            this.grbdismain.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.label12.UseCompatibleTextRendering = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.label11.UseCompatibleTextRendering = true;
            // 
            // lblhumname
            // 
            resources.ApplyResources(this.lblhumname, "lblhumname");
            this.lblhumname.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lblhumname.Name = "lblhumname";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.label10.UseCompatibleTextRendering = true;
            // 
            // lbldryname
            // 
            resources.ApplyResources(this.lbldryname, "lbldryname");
            this.lbldryname.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lbldryname.Name = "lbldryname";
            // 
            // lblwetname
            // 
            resources.ApplyResources(this.lblwetname, "lblwetname");
            this.lblwetname.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lblwetname.Name = "lblwetname";
            // 
            // lblWet
            // 
            this.lblWet.BackColor = System.Drawing.Color.White;
            this.lblWet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblWet, "lblWet");
            this.lblWet.ForeColor = System.Drawing.Color.Green;
            this.lblWet.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lblWet.Name = "lblWet";
            // 
            // lblErrDisp
            // 
            this.lblErrDisp.BackColor = System.Drawing.Color.Red;
            this.lblErrDisp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblErrDisp, "lblErrDisp");
            this.lblErrDisp.ForeColor = System.Drawing.Color.White;
            this.lblErrDisp.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lblErrDisp.Name = "lblErrDisp";
            // 
            // lblHum
            // 
            this.lblHum.BackColor = System.Drawing.Color.White;
            this.lblHum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblHum, "lblHum");
            this.lblHum.ForeColor = System.Drawing.Color.Green;
            this.lblHum.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lblHum.Name = "lblHum";
            // 
            // lblDry
            // 
            this.lblDry.BackColor = System.Drawing.Color.White;
            this.lblDry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblDry, "lblDry");
            this.lblDry.ForeColor = System.Drawing.Color.Fuchsia;
            this.lblDry.ImageKey = global::JALLEZA.Properties.Resources.msg065;
            this.lblDry.Name = "lblDry";
            // 
            // tabSingleChannel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            this.Controls.Add(this.lblErrDisp);
            this.Controls.Add(this.grbMV1);
            this.Controls.Add(this.grbMV2);
            this.Controls.Add(this.grbdismain);
            this.Controls.Add(this.groupBox9);
            this.Name = "tabSingleChannel";
            resources.ApplyResources(this, "$this");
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

        /// <summary>
        /// Progress marker set at points in StatusShow and appended to the error message its catch
        /// block shows.
        /// </summary>
        private int debugNo = 0;
        /// <summary>
        /// Null until InitializeProc runs, and the Resize handler does nothing while it is null.
        /// </summary>
        private TaskMgr _task;

        /// <summary>
        /// Label1 is assigned twice, and the SubDisp_Set_New_201_Label1 text set further down is
        /// the one that stays. The type row is hidden even though StatusShow still sets its text.
        /// </summary>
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

        /// <summary>
        /// Text is applied after InitializeComponent so that it overrides the resource text the
        /// designer set.
        /// </summary>
        public tabSingleChannel() {
            InitializeComponent();
            InitLang_tabSingleChannel();

            // Both blink back colours are white, so only the foreground alternates, between green
            // and white.
            lblDry.Interval = 800;
            lblDry.BackColor = System.Drawing.Color.White;
            lblDry.ForeColor = System.Drawing.Color.Fuchsia;
            lblDry.BlinkOffBackColor = System.Drawing.Color.White;
            lblDry.BlinkOnBackColor = System.Drawing.Color.White;
            lblDry.BlinkOffForeColor = System.Drawing.Color.Green;
            lblDry.BlinkOnForeColor = System.Drawing.Color.White;

            // Subscribed last, so resizes raised while the designer layout is being built are not
            // handled here.
            this.Resize += tabSingleChannel_Resize;
        }

        private void tabSingleChannel_Resize(object sender, EventArgs e) {
            if (_task == null) return;
            ResizeControls();
        }

        /// <summary>
        /// Must run before LoadProc, RefreshScreen and EqNameUpdate, which all dereference _task
        /// without a null check.
        /// </summary>
        public void InitializeProc(TaskMgr task) {
            _task = task;
        }

        /// <summary>
        /// SaveSizes takes the current size as the reference, so this must run while the control
        /// still has its design layout. EqNameUpdate then fills the combo, which can raise
        /// cmbEqName_SelectedIndexChanged.
        /// </summary>
        public void LoadProc() {
            SuspendLayout();

            SaveSizes();

            EqNameUpdate();

            ResumeLayout();
            Refresh();
        }

        /// <summary>
        /// Recorded positions for three depths: direct children, their children, and one level
        /// further down.
        /// </summary>
        List<ControlPositionType> _uctF0 = null;
        List<ControlPositionType> _uctF1 = null;
        List<ControlPositionType> _uctF2 = null;
        /// <summary>
        /// Kept as float so that Width / _uctWidth in ResizeControls is a fractional ratio, not
        /// integer division.
        /// </summary>
        private float _uctWidth = 0;
        private float _uctHeight = 0;

        /// <summary>
        /// The lists are rebuilt on every call, so calling it again makes the current size the new
        /// reference. Children of nested UserControls are not recorded.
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

        /// <summary>
        /// Scales each recorded control by wpro and hpro. For example, with a reference of 800x600
        /// and a new size of 1200x600, wpro is 1.5 and hpro is 1.0. A control at Left 100 and Width
        /// 200 then moves to Left 150 with Width 300, and a 12 pt font stays at 12 because the
        /// smaller ratio is used.
        /// </summary>
        private void ResizeControls() {
            float wpro = 0;
            float hpro = 0;
            int fontSize = 10;
            int w = 0;
            int h = 0;
            int index = 0;
            int fontMax = 48;
            int fontMin = 9;
            wpro = Width / _uctWidth;
            hpro = Height / _uctHeight;
            // Layout is suspended so the many position and size changes are applied in one pass at
            // ResumeLayout.
            SuspendLayout();
            foreach (Control ctrl in Controls) {
                // A negative index means the control was not recorded, and both it and its
                // children are left as they are.
                index = Common.SearchCtrlIndex(ctrl, _uctF0);
                if (index >= 0) {
                    ctrl.Left = (int)(wpro * _uctF0[index].Left);
                    ctrl.Top = (int)(hpro * _uctF0[index].Top);
                    w = (int)(wpro * _uctF0[index].Width);
                    h = (int)(hpro * _uctF0[index].Height);
                    ctrl.Size = new System.Drawing.Size(w, h);
                    // The cast truncates, so a 10 pt font at a ratio of 1.25 gives 12, not 13. The
                    // lower bound of 9 always applies, but the cap of 48 applies only to controls
                    // named lblPV or lblSV.
                    fontSize = (int)(_uctF0[index].FontSize * Math.Min(wpro, hpro));
                    if (fontSize > fontMax) {
                        if (ctrl.Name == "lblPV" || ctrl.Name == "lblSV") {
                            fontSize = fontMax;
                        }
                    }
                    if (fontSize < fontMin) {
                        fontSize = fontMin;
                    }
                    ctrl.Font = new System.Drawing.Font(_uctF0[index].FontName, fontSize, _uctF0[index].FontStyle);
                    if (ctrl is Label) {
                        var lbl = (Label)ctrl;
                        if (lbl.BorderStyle == BorderStyle.None) {
                            if (lbl.TextAlign == ContentAlignment.BottomRight ||
                                lbl.TextAlign == ContentAlignment.MiddleRight ||
                                lbl.TextAlign == ContentAlignment.TopRight) {
                                // Keeps the right edge of borderless right-aligned labels in
                                // place. The original right edge is scaled and the label's current
                                // Width is subtracted. For example, Left 100 and Width 50 at wpro
                                // 2 give a right edge of 300; if Width is now 100, Left becomes
                                // 200.
                                int left = (int)(wpro * (_uctF0[index].Left + _uctF0[index].Width));
                                left = left - lbl.Width;
                                lbl.Left = left;
                            }
                        }
                    }
                    // Only children of a control found in _uctF0 are visited, each looked up in
                    // the list for its own depth.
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
                                ctrlF1.Font = new System.Drawing.Font(_uctF1[index].FontName, fontSize, _uctF1[index].FontStyle);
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
                                            ctrlF2.Font = new System.Drawing.Font(_uctF2[index].FontName, fontSize, _uctF2[index].FontStyle);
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
            ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the list from the first ConnectCnt names. MainSelectEqNo is one-based; 0 maps
        /// to the first entry and a number past the list to its last (none when the list is
        /// empty). Setting SelectedIndex raises cmbEqName_SelectedIndexChanged.
        /// </summary>
        public void EqNameUpdate() {
            cmbEqName.Items.Clear();
            for (int i = 0; i < _task.OCK.ConnectCnt; i++) {
                cmbEqName.Items.Add(_task.EqNames[i]);
            }
            // The one-based MainSelectEqNo is clamped into the list. For example, a value of 3
            // with two names gives min(max(0, 2), 1) = 1, the second entry. The handler then sees
            // unit 2 and stores it in MainSelectEqNo.
            cmbEqName.SelectedIndex = Math.Min(Math.Max(0, _task.OCK.MainSelectEqNo - 1), cmbEqName.Items.Count - 1);
        }

        /// <summary>
        /// Data number 7 (the wet reading shown in lblWet) stands for the whole unit. If it is
        /// empty or the port is closed, the screen goes into the error state.
        /// </summary>
        public void RefreshScreen() {
            int selEqNo = _task.OCK.MainSelectEqNo;
            string dicKey = Common.GetDicKey(selEqNo, 7);
            if (_task.DataEmpty[dicKey] || !_task.ComPortOpen) {
                // The entry steps run only when the banner is not yet showing, so later calls in
                // the error state redraw nothing.
                if (!lblErrDisp.Visible) {
                    lblErrDisp.Visible = true;
                    grbdismain.Enabled = false;
                    grbMV1.Enabled = false;
                    grbMV2.Enabled = false;
                    // Only a unit that was never read gets its read values replaced by the
                    // defaults and redrawn. A unit already read keeps its last values under the
                    // banner.
                    if (!_task.ReadStat[selEqNo]) {
                        List<ComRWInf> ls = _task.GetItemList(EListType._AllRD, 0);
                        for (int i = 0; i < ls.Count; i++) {
                            ushort head = ls[i].nCom;
                            int wcnt = ls[i].DataNo;
                            // A count of 0 is treated as a single item, because j runs from 0 to 0
                            // once. Otherwise head 20 with a count of 3 resets data numbers 20, 21
                            // and 22.
                            if (wcnt == 0) {
                                for (ushort j = 0; j <= wcnt; j++) {
                                    dicKey = Common.GetDicKey(selEqNo, head + j);
                                    _task.DataRD[dicKey] = _task.DataDefaut[dicKey];
                                }
                            } else {
                                for (ushort j = 0; j < wcnt; j++) {
                                    dicKey = Common.GetDicKey(selEqNo, head + j);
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
                // Leaving the error state re-enables the groups once, and after that every call
                // redraws.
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

        /// <summary>
        /// Sets both bar ranges to 0–1000 and shows the second duty group and lblup2. StatusShow
        /// sets the same ranges again before writing values.
        /// </summary>
        private void MoziShow() {
            prgMV1.Minimum = 0;
            prgMV1.Maximum = 1000;
            grbMV2.Visible = true;
            lblup2.Visible = true;
            prgMV2.Minimum = 0;
            prgMV2.Maximum = 1000;
        }

        /// <summary>
        /// The bits that replace the wet text (4 and 8) are the same bits that light lblup1 and
        /// lbldown1. Likewise, 64 and 128 for the dry text are the bits for lblup2 and lbldown2, so
        /// an over- or under-range text matches its lamp.
        /// </summary>
        private void StatusShow() {
            int selEqNo = _task.OCK.MainSelectEqNo;
            try {
                debugNo = 1;
                debugNo = 2;
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck(4)) {
                    lblWet.Text = "----U";
                } else if (_task.Mon1_StateFlag[selEqNo].BitONCheck(8)) {
                    lblWet.Text = "----D";
                } else {
                    lblWet.Text = _task.MakeText(selEqNo, 7);
                }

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
                string dicKeyDuty = Common.GetDicKey(selEqNo, 12);
                // Raw duty value for data number 12; lblMV1V shows its formatted text from
                // MakeText.
                short v = _task.DataRD[dicKeyDuty];

                prgMV1.Minimum = 0;
                prgMV1.Maximum = 1000;
                lblMV1V.Text = _task.MakeText(selEqNo, 12);

                // ProgressBar.Value throws if set outside Minimum..Maximum, so the value is
                // clamped. An empty value gives 0, 1234 gives 1000, -5 gives 0 and 456 stays 456.
                if (_task.DataEmpty[dicKeyDuty]) {
                    prgMV1.Value = prgMV1.Minimum;
                } else if (v > prgMV1.Maximum) {
                    prgMV1.Value = prgMV1.Maximum;
                } else {
                    prgMV1.Value = Math.Max(prgMV1.Minimum, v);
                }

                // The second bar uses data number 9 and the same clamping. Both bars have a
                // minimum of 0.
                dicKeyDuty = Common.GetDicKey(selEqNo, 9);
                v = _task.DataRD[dicKeyDuty];

                prgMV2.Minimum = 0;
                prgMV2.Maximum = 1000;
                lblMV2V.Text = _task.MakeText(selEqNo, 9);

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
                // Bits 0 to 7 each turn one alarm lamp red when set and white when clear. Bit 8
                // picks which output-type text is put into lbltype.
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
                if (_task.Mon1_StateFlag[selEqNo].BitONCheck((1 << 8))) {
                    lbltype.Text = Resources.outputtype2;
                } else {
                    lbltype.Text = Resources.outputtype1;
                }

            } catch (Exception ex) {
                // The marker after the message tells which section failed. For example, a message
                // ending in 4 means the exception came after the humidity text, in the duty-bar
                // section.
                MessageBox.Show(ex.Message + debugNo,MethodInfo.GetCurrentMethod().Name+" [tabSingleChannel]");
            }
        }

        /// <summary>
        /// Index -1 (no selection, as with an empty list) gives 0 and is ignored, and picking the
        /// unit already stored changes nothing.
        /// </summary>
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
                // On abort the unit is left marked unread with no file state, so the next
                // selection of it tries the read again. On success it is marked read, so it is
                // skipped next time.
                if (_task.ThreadReadState == EThreadState.Abort) {
                    _task.ReadCancel(selEqNo);
                    _task.ReadStat[selEqNo] = false;
                    _task.RDFStat[selEqNo] = ERDFs._NoneFile;
                    return;
                } else {
                    _task.ReadStat[selEqNo] = true;
                    _task.RDFStat[selEqNo] = ERDFs._THTFile;
                }
            }
        }
    }
}
