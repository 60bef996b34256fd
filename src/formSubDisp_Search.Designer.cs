using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace JALLEZA
{
    public class formSubDisp_Search : System.Windows.Forms.Form
    {
        private TaskMgr _task;
        private formSubDisp_Auto _SearchDlg;
        private formSubDisp_Set_New _settingDlg;

        //コンボボックス
        ComboBox ComboBoxReserve;
        List<ComboBox> lstComboBoxs;
        //ラベル
        Label LableReserve;
        List<Label> lstLables;
        //ボタン
        Button ButtonReserve;
        List<Button> lstButtons;

        private System.ComponentModel.IContainer components;
        
        #region 表示言語初期化
        private void InitLang_formSubDisp_Search()
        {
            this.Text = Properties.Resources.SubDisp_Search_title1;
            btnReset.Text = Properties.Resources.SubDisp_Search_btn1;
            btnSearch.Text = Properties.Resources.SubDisp_Search_btn2;
            btnExit.Text = Properties.Resources.SubDisp_Search_btn3;
            btnWrite.Text = Properties.Resources.SubDisp_Search_btn5;
            lblCom.Text = Properties.Resources.Main_024_Label4;
            label1.Text = Properties.Resources.Main_029_Label1;
            label2.Text = Properties.Resources.Main_025_Label3;
            label5.Text = Properties.Resources.comnumber;
            label3.Text = Properties.Resources.Main_030_Label5;
            label4.Text = Properties.Resources.Main_031_Label6;
            label6.Text = Properties.Resources.SubDisp_Search_groupb3;
            groupBox2.Text = Properties.Resources.SubDisp_Search_groupb1;
            label7.Text = Properties.Resources.SubDisp_Search_groupb2;

            cmbPort.Text = _task.SystemXML.Paramater.CommPort;
            cmbProtocol.Text = _task.SystemXML.Paramater.CommProtocol;
            cmbDatabit.Text = _task.SystemXML.Paramater.CommDatabitParity;
            cmbSpeed.Text = _task.SystemXML.Paramater.CommSpeed;
            lblKiki.Text = _task.SystemXML.Paramater.CommKiki;
            cmbStopbit.Text = _task.SystemXML.Paramater.CommStop;
            lblSendwait.Text = _task.SystemXML.Paramater.CommSendwait;
            lblTimeout.Text = _task.SystemXML.Paramater.CommTimeout;
        }
        #endregion
        

        public formSubDisp_Search()
        {
            InitializeComponent();

            _task = new TaskMgr();

            #region 表示言語初期化
            InitLang_formSubDisp_Search();
            #endregion
        }

        private void ComSet_Set()
        {

            int i = 0;
            string[] coms = System.IO.Ports.SerialPort.GetPortNames();

            foreach (string port in coms.ToList<string>())
            {
                if (cmbPort.Text == port)
                {
                    i = 1;
                    break;
                }
            }

            if (i == 0)
            {
                //メッセージ　該当するポートがありません
                string msg = Properties.Resources.msg005;
                string cap = Properties.Resources.msg000;
                MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _task.OCK.Com.Port = cmbPort.Text;
            _task.LoadComSet(
                        _task.OCK.Com.Protocol,
                        _task.OCK.Com.Port,
                        _task.OCK.Com.Speed,
                        _task.OCK.Com.Parity,
                        _task.OCK.Com.Databit,
                        _task.OCK.Com.Stopbit,
                        _task.OCK.Com.TimeOut,
                        _task.OCK.Com.Sendwait
                        );
            this.Enabled = false;

            Int16 eqNo = Convert.ToInt16(_task.OCK.Com.Kiki);
            string value = null;
            i = 0;


            #region プロトコル
            //プロトコル
            switch (cmbProtocol.Text)
            {
                case "Shinko":
                    value = "0000";
                    break;
                case "Modbus ASCII":
                    value = "0001";
                    break;
                default:
                    value = "0002";
                    break;
            }
            Ecst stat = _task.Sendcomm.OneItemWrite(eqNo, 1, 0, value, true);
            if (stat == Ecst._OK)
            {
                stsLamp.BackColor = Color.LightGreen;
                stsStatus.Text = "";
            }
            else if (stat >= Ecst._NG)
            {
                i += 1;
                stsLamp.BackColor = Color.Red;
                stsStatus.Text = Properties.Resources.tabSingleChannel_004_lblErrDisp;
            }
            System.Threading.Thread.Sleep(50);
            Application.DoEvents();
            #endregion

            #region 機器番号
            value = "0000" + API.ConvShortToHex(Convert.ToInt16(lblKiki.Text));
            value = API.Right(value, 4);
            stat = _task.Sendcomm.OneItemWrite(eqNo, 2, 0, value, true);
            if (stat == Ecst._OK)
            {
                stsLamp.BackColor = SystemColors.ButtonFace;
                stsStatus.Text = "";
            }
            else if (stat >= Ecst._NG)
            {
                i += 1;
                stsLamp.BackColor = Color.Red;
                stsStatus.Text = Properties.Resources.tabSingleChannel_004_lblErrDisp;
            }
            System.Threading.Thread.Sleep(50);
            Application.DoEvents();
            #endregion

            #region 通信速度
            switch (cmbSpeed.Text)
            {
                case "9600":
                    value = "0000";
                    break;
                case "19200":
                    value = "0001";
                    break;
                case "38400":
                    value = "0002";
                    break;
            }
            stat = _task.Sendcomm.OneItemWrite(eqNo, 3, 0, value, true);
            if (stat == Ecst._OK)
            {
                stsLamp.BackColor = Color.LightGreen;
                stsStatus.Text = "";
            }
            else if (stat >= Ecst._NG)
            {
                i += 1;
                stsLamp.BackColor = Color.Red;
                stsStatus.Text = Properties.Resources.tabSingleChannel_004_lblErrDisp;
            }
            System.Threading.Thread.Sleep(50);
            Application.DoEvents();
            #endregion

            #region データ長・パリティ
            switch (cmbDatabit.Text)
            {
                case "8 none":
                    value = "0000";
                    break;
                case "7 none":
                    value = "0001";
                    break;
                case "8 even":
                    value = "0002";
                    break;
                case "7 even":
                    value = "0003";
                    break;
                case "8 odd":
                    value = "0004";
                    break;
                case "7 odd":
                    value = "0005";
                    break;
            }
            stat = _task.Sendcomm.OneItemWrite(eqNo, 4, 0, value, true);
            if (stat == Ecst._OK)
            {
                stsLamp.BackColor = SystemColors.ButtonFace;
                stsStatus.Text = "";
            }
            else if (stat >= Ecst._NG)
            {
                i += 1;
                stsLamp.BackColor = Color.Red;
                stsStatus.Text = Properties.Resources.tabSingleChannel_004_lblErrDisp;
            }
            System.Threading.Thread.Sleep(50);
            Application.DoEvents();
            #endregion

            #region ストップビット
            switch (cmbStopbit.Text)
            {
                case "1 bit":
                    value = "0001";
                    break;
                case "2 bit":
                    value = "0002";
                    break;
            }
            stat = _task.Sendcomm.OneItemWrite(eqNo, 5, 0, value, true);
            if (stat == Ecst._OK)
            {
                stsLamp.BackColor = Color.LightGreen;
                stsStatus.Text = "";
            }
            else if (stat >= Ecst._NG)
            {
                i += 1;
                stsLamp.BackColor = Color.Red;
                stsStatus.Text = Properties.Resources.tabSingleChannel_004_lblErrDisp;
            }
            System.Threading.Thread.Sleep(50);
            Application.DoEvents();
            #endregion

            #region 送信待ち
            value = "0000" + API.ConvShortToHex(Convert.ToInt16(lblSendwait.Text));
            value = API.Right(value, 4);
            stat = _task.Sendcomm.OneItemWrite(eqNo, 6, 0, value, true);
            if (stat == Ecst._OK)
            {
                stsLamp.BackColor = SystemColors.ButtonFace;
                stsStatus.Text = "";
            }
            else if (stat >= Ecst._NG)
            {
                i += 1;
                stsLamp.BackColor = Color.Red;
                stsStatus.Text = Properties.Resources.tabSingleChannel_004_lblErrDisp;
            }
            System.Threading.Thread.Sleep(50);
            Application.DoEvents();
            #endregion

            //メッセージ
            if (i == 0)
            {
                string msg;
                string cap;
                msg = Properties.Resources.SubDisp_Search_msg4;
                cap = Properties.Resources.msg000;
                MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string msg;
                string cap;
                msg = Properties.Resources.msgbox024 + Environment.NewLine;
                msg += Properties.Resources.msgbox025;
                cap = Properties.Resources.msg000;
                MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            this.Enabled = true;

        }

        private void ComSet_Update()
        {

            switch (cmbProtocol.Text)
            {
                case "Shinko":
                    _task.OCK.Com.Protocol = 0;
                    break;
                case "Modbus ASCII":
                    _task.OCK.Com.Protocol = 2;
                    break;
                case "Modbus RTU":
                    _task.OCK.Com.Protocol = 3;
                    break;
                default:
                    _task.OCK.Com.Protocol = 0;
                    break;
            }

            _task.OCK.Com.Port = cmbPort.Text;
            _task.OCK.Com.Speed = cmbSpeed.Text;

            switch (cmbDatabit.Text)
            {
                case "8 none":
                    _task.OCK.Com.Parity = System.IO.Ports.Parity.None;
                    _task.OCK.Com.Databit = "8";
                    break;
                case "7 none":
                    _task.OCK.Com.Parity = System.IO.Ports.Parity.None;
                    _task.OCK.Com.Databit = "7";
                    break;
                case "8 even":
                    _task.OCK.Com.Parity = System.IO.Ports.Parity.Even;
                    _task.OCK.Com.Databit = "8";
                    break;
                case "7 even":
                    _task.OCK.Com.Parity = System.IO.Ports.Parity.Even;
                    _task.OCK.Com.Databit = "7";
                    break;
                case "8 odd":
                    _task.OCK.Com.Parity = System.IO.Ports.Parity.Odd;
                    _task.OCK.Com.Databit = "8";
                    break;
                case "7 odd":
                    _task.OCK.Com.Parity = System.IO.Ports.Parity.Odd;
                    _task.OCK.Com.Databit = "7";
                    break;
                default:
                    _task.OCK.Com.Parity = System.IO.Ports.Parity.Odd;
                    _task.OCK.Com.Databit = "8";
                    break;
            }
            if (cmbStopbit.Text == "1 bit")
            {
                _task.OCK.Com.Stopbit = System.IO.Ports.StopBits.One;
            }
            else
            {
                _task.OCK.Com.Stopbit = System.IO.Ports.StopBits.Two;
            }
            _task.OCK.Com.TimeOut = Convert.ToInt16(lblTimeout.Text);
            _task.OCK.Com.Sendwait = 0;

            _task.OCK.Com.Kiki = lblKiki.Text;

            _task.OCK.Sendwait = lblSendwait.Text;

        }

        private void ComSet_Reset()
        {
            //プロトコル
            cmbProtocol.Text = "Shinko";
            lblKiki.Text = "0";
            cmbSpeed.Text = "9600";
            cmbDatabit.Text = "7 even";
            cmbStopbit.Text = "1 bit";
            lblSendwait.Text = "10";
        }

        private void ComSet_Search()
        {

            int i = 0;
            string[] coms = System.IO.Ports.SerialPort.GetPortNames();

            foreach (string port in coms.ToList<string>())
            {
                if (_task.OCK.Com.Port == port)
                {
                    i = 1;
                    break;
                }
            }

            if (i == 0)
            {
                //メッセージ　該当するポートがありません
                string msg = Properties.Resources.msg005;
                string cap = Properties.Resources.msg000;
                MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _SearchDlg = new formSubDisp_Auto(_task);
            _SearchDlg.Show();
            _SearchDlg.Select();
            _SearchDlg.Refresh();
            this.Enabled = false;

            bool res = true;
            int kiki = -1;

            _task.Protocol_Update(false);

            _task.LoadComSet(
            _task.OCK.Com.Protocol,
            _task.OCK.Com.Port,
            _task.OCK.Com.Speed,
            _task.OCK.Com.Parity,
            _task.OCK.Com.Databit,
            _task.OCK.Com.Stopbit,
            _task.OCK.Com.TimeOut,
            _task.OCK.Com.Sendwait
            );

            kiki = Convert.ToInt16(_task.OCK.Com.Kiki);

            if (_task.Sendcomm.ConnectChk(kiki))
            {
                _task.OCK.Com.Kiki = kiki.ToString();
                _task.Sendcomm.OneItemRead(kiki, 6, 0, 0);
                string key = Common.GetDicKey(kiki, 6);
                lblSendwait.Text = _task.DataRD[key].ToString();

            }
            else
            {
                kiki = -1;

                //protocol:0->2->3
                for (int iProtocol = 0; iProtocol <= 2; iProtocol++)
                {

                    switch (iProtocol)
                    {
                        case 0:
                            _task.OCK.Com.Protocol = 0;
                            break;
                        case 1:
                            _task.OCK.Com.Protocol = 2;
                            break;
                        case 2:
                            _task.OCK.Com.Protocol = 3;
                            break;
                    }

                    //speed:9600->19200->38400
                    for (int iSpeed = 0; iSpeed < 3; iSpeed++)
                    {
                        switch (iSpeed)
                        {
                            case 0:
                                _task.OCK.Com.Speed = "9600";
                                break;
                            case 1:
                                _task.OCK.Com.Speed = "19200";
                                break;
                            case 2:
                                _task.OCK.Com.Speed = "38400";
                                break;
                        }

                        //databit-parity:7even->7odd->7none->8even->8odd->8none 
                        for (int iDataparity = 0; iDataparity < 6; iDataparity++)
                        {
                            switch (iDataparity)
                            {
                                case 0:
                                    _task.OCK.Com.Databit = "7";
                                    _task.OCK.Com.Parity = System.IO.Ports.Parity.Even;
                                    break;
                                case 1:
                                    _task.OCK.Com.Databit = "7";
                                    _task.OCK.Com.Parity = System.IO.Ports.Parity.Odd;
                                    break;
                                case 2:
                                    _task.OCK.Com.Databit = "7";
                                    _task.OCK.Com.Parity = System.IO.Ports.Parity.None;
                                    break;
                                case 3:
                                    _task.OCK.Com.Databit = "8";
                                    _task.OCK.Com.Parity = System.IO.Ports.Parity.Even;
                                    break;
                                case 4:
                                    _task.OCK.Com.Databit = "8";
                                    _task.OCK.Com.Parity = System.IO.Ports.Parity.Odd;
                                    break;
                                case 5:
                                    _task.OCK.Com.Databit = "8";
                                    _task.OCK.Com.Parity = System.IO.Ports.Parity.None;
                                    break;
                            }

                            //stopbit:1->2
                            for (int iStopbit = 0; iStopbit < 2; iStopbit++)
                            {
                                switch (iStopbit)
                                {
                                    case 0:
                                        _task.OCK.Com.Stopbit = System.IO.Ports.StopBits.One;
                                        break;
                                    case 1:
                                        _task.OCK.Com.Stopbit = System.IO.Ports.StopBits.Two;
                                        break;
                                }

                                _task.Protocol_Update(false);
                                _task.LoadComSet(
                                _task.OCK.Com.Protocol,
                                _task.OCK.Com.Port,
                                _task.OCK.Com.Speed,
                                _task.OCK.Com.Parity,
                                _task.OCK.Com.Databit,
                                _task.OCK.Com.Stopbit,
                                _task.OCK.Com.TimeOut,
                                _task.OCK.Com.Sendwait
                                );

                                //kiki:0~95
                                for (i = 0; i < 96; i++)
                                {
                                    switch (_task.OCK.Com.Protocol)
                                    {
                                        case 0:
                                            _SearchDlg.Lbl_Protocol.Text = "Shinko";
                                            break;
                                        case 2:
                                            _SearchDlg.Lbl_Protocol.Text = "MODBUS ASCII";
                                            break;
                                        case 3:
                                            _SearchDlg.Lbl_Protocol.Text = "MODBUS RTU";
                                            break;
                                    }
                                    _SearchDlg.Lbl_Port.Text = _task.OCK.Com.Port;
                                    _SearchDlg.Lbl_Speed.Text = _task.OCK.Com.Speed.ToString();
                                    _SearchDlg.Lbl_Databit.Text = _task.OCK.Com.Databit;
                                    _SearchDlg.Lbl_Parity.Text = _task.OCK.Com.Parity.ToString();
                                    _SearchDlg.Lbl_Stopbit.Text = _task.OCK.Com.Stopbit.ToString();
                                    _SearchDlg.Lbl_No.Text = i.ToString();
                                    _SearchDlg.Refresh();

                                    res = _task.THTCom.PortOpen();
                                    if (!res)
                                    {
                                        break;
                                    }

                                    if (_task.Sendcomm.ConnectChk(i))
                                    {
                                        kiki = i;
                                        _task.OCK.Com.Kiki = kiki.ToString();
                                        _task.Sendcomm.OneItemRead(kiki, 6, 0, 0);
                                        string key = Common.GetDicKey(kiki, 6);
                                        lblSendwait.Text = _task.DataRD[key].ToString();

                                        break;
                                    }

                                    System.Windows.Forms.Application.DoEvents();

                                    if ((kiki > -1) || (!_task.searchflg))
                                    {
                                        break;
                                    }

                                }
                                if ((kiki > -1) || (!_task.searchflg))
                                {
                                    break;
                                }

                            }
                            if ((kiki > -1) || (!_task.searchflg))
                            {
                                break;
                            }

                        }
                        if ((kiki > -1) || (!_task.searchflg))
                        {
                            break;
                        }

                    }
                    if ((kiki > -1) || (!_task.searchflg))
                    {
                        break;
                    }

                }

            }


            if (kiki > -1)
            {
                switch (_task.OCK.Com.Protocol)
                {
                    case 0:
                        cmbProtocol.Text = "Shinko";
                        break;
                    case 2:
                        cmbProtocol.Text = "MODBUS ASCII";
                        break;
                    case 3:
                        cmbProtocol.Text = "MODBUS RTU";
                        break;
                }
                lblKiki.Text = kiki.ToString();
                cmbSpeed.Text = _task.OCK.Com.Speed.ToString();
                _SearchDlg.Lbl_Databit.Text = _task.OCK.Com.Databit;
                _SearchDlg.Lbl_Parity.Text = _task.OCK.Com.Parity.ToString();

                if (_task.OCK.Com.Parity == System.IO.Ports.Parity.Even)
                {
                    cmbDatabit.Text = _task.OCK.Com.Databit + " even";
                }
                else if (_task.OCK.Com.Parity == System.IO.Ports.Parity.Odd)
                {
                    cmbDatabit.Text = _task.OCK.Com.Databit + " odd";
                }
                else
                {
                    cmbDatabit.Text = _task.OCK.Com.Databit + " none";
                }
                if (_task.OCK.Com.Stopbit == System.IO.Ports.StopBits.One)
                {
                    cmbStopbit.Text = "1 bit";
                }
                else
                {
                    cmbStopbit.Text = "2 bit";
                }

                //メッセージ
                string msg;
                string cap;
                msg = Properties.Resources.msgbox029;
                cap = Properties.Resources.msg000;
                System.Windows.Forms.MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                stsLamp.BackColor = SystemColors.ButtonFace;
                stsStatus.Text = "";

            }
            else
            {
                // Nothing found: the shown settings, not the last one tried, stay in use.
                ComSet_Update();
                _task.Protocol_Update(false);
                stsLamp.BackColor = Color.Red;
                stsStatus.Text = Properties.Resources.tabSingleChannel_004_lblErrDisp;
            }

            _SearchDlg.Close();
            this.Enabled = true;
            this.BringToFront();
        }

        private void btncancel_Click(object sender, EventArgs e)
        {

            var button = sender as Button;
            if (button == null)
            {
                return;
            }

            UInt16 btnNo = (UInt16)lstButtons.IndexOf(button);

            switch (btnNo)
            {
                case 0:
                    ComSet_Update();
                    this.Close();
                    break;

                case 1:
                    ComSet_Reset();

                    stsLamp.BackColor = SystemColors.ButtonFace;
                    stsStatus.Text = "";

                    break;

                case 2:

                    _task.searchflg = true;

                    ComSet_Update();
                    ComSet_Search();
                    break;

                case 3:
                    ComSet_Set();
                    break;
            }
        }

        private void formSubDisp_Search_FormClosing(object sender, FormClosingEventArgs e)
        {
            comsave();
            _task.THTCom.PortClose();
        }

        private void formSubDisp_Search_Load(object sender, EventArgs e)
        {
            initialProc(_task);

            InitControl();
        }

        internal static void initialProc(TaskMgr task)
        {

            task.THTCom = new ShinkoComm_V203.STDComm();

            string[] paths = new string[]{
            System.IO.Path.Combine(Application.StartupPath, "Logging"),
            System.IO.Path.Combine(Application.StartupPath, "Setdata")
            };
            foreach (var path in paths.ToList<string>())
            {
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
            }
            task.LoggingDir = paths[0];
            task.SetDataDir = paths[1];

            //プロトコル
            switch (task.SystemXML.Paramater.CommProtocol)
            {
                case "Shinko":
                    task.OCK.Com.Protocol = 0;
                    break;
                case "Modbus ASCII":
                    task.OCK.Com.Protocol = 2;
                    break;
                case "Modbus RTU":
                    task.OCK.Com.Protocol = 3;
                    break;
                default:
                    task.OCK.Com.Protocol = 3;
                    break;
            }
            task.OCK.Com.Port = task.SystemXML.Paramater.CommPort;
            task.OCK.Com.Speed = task.SystemXML.Paramater.CommSpeed;

            switch (task.SystemXML.Paramater.CommDatabitParity)
            {
                case "8 none":
                    task.OCK.Com.Parity = System.IO.Ports.Parity.None;
                    task.OCK.Com.Databit = "8";
                    break;
                case "7 none":
                    task.OCK.Com.Parity = System.IO.Ports.Parity.None;
                    task.OCK.Com.Databit = "7";
                    break;
                case "8 even":
                    task.OCK.Com.Parity = System.IO.Ports.Parity.Even;
                    task.OCK.Com.Databit = "8";
                    break;
                case "7 even":
                    task.OCK.Com.Parity = System.IO.Ports.Parity.Even;
                    task.OCK.Com.Databit = "7";
                    break;
                case "8 odd":
                    task.OCK.Com.Parity = System.IO.Ports.Parity.Odd;
                    task.OCK.Com.Databit = "8";
                    break;
                case "7 odd":
                    task.OCK.Com.Parity = System.IO.Ports.Parity.Odd;
                    task.OCK.Com.Databit = "7";
                    break;
                default:
                    task.OCK.Com.Parity = System.IO.Ports.Parity.Odd;
                    task.OCK.Com.Databit = "8";
                    break;
            }
            if (task.SystemXML.Paramater.CommStop == "1 bit")
            {
                task.OCK.Com.Stopbit = System.IO.Ports.StopBits.One;
            }
            else
            {
                task.OCK.Com.Stopbit = System.IO.Ports.StopBits.Two;
            }
            task.OCK.Com.TimeOut = Convert.ToInt16(task.SystemXML.Paramater.CommTimeout);
            task.OCK.Com.Sendwait = 0;
            task.OCK.Sendwait = task.SystemXML.Paramater.CommSendwait;
            task.OCK.Com.Kiki = task.SystemXML.Paramater.CommKiki;
            task.Protocol_Update();

            if (task.ItemCommon == null) task.CreateDictionary();

            task.MonitorVer = Common.GetAssemblyVersion();

            task.Live = true;
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);

        }

        private void InitControl()
        {

            lstComboBoxs = new List<ComboBox>();
            ComboBoxReserve = new ComboBox();
            lstComboBoxs.Clear();

            lstLables = new List<Label>();
            LableReserve = new Label();
            lstLables.Clear();

            lstButtons = new List<Button>();
            ButtonReserve = new Button();
            lstButtons.Clear();

            for (short i = 0; i < 4; i++)
            {
                lstButtons.Add(ButtonReserve);
            }
            lstButtons[0] = btnExit;
            lstButtons[1] = btnReset;
            lstButtons[2] = btnSearch;
            lstButtons[3] = btnWrite;

            for (short i = 0; i < 13; i++)
            {
                lstComboBoxs.Add(ComboBoxReserve);
                lstLables.Add(LableReserve);
            }
            lstComboBoxs[0] = cmbPort;
            lstComboBoxs[1] = cmbProtocol;
            lstLables[2] = lblKiki;
            lstComboBoxs[3] = cmbSpeed;
            lstComboBoxs[4] = cmbDatabit;
            lstComboBoxs[5] = cmbStopbit;
            lstLables[6] = lblSendwait;
            lstLables[8] = lblTimeout;

            foreach (var cmb in lstComboBoxs.ToList<ComboBox>())
            {
                cmb.KeyDown += new KeyEventHandler(this.cmbBox_KeyDownUp);
                cmb.KeyUp += new KeyEventHandler(this.cmbBox_KeyDownUp);
                cmb.KeyPress += new KeyPressEventHandler(this.cmbBox_KeyPress);
            }

            foreach (var lbl in lstLables.ToList<Label>())
            {
                lbl.Click += new System.EventHandler(this.Label_Click);
                lbl.MouseMove += new MouseEventHandler(this.lstLables_MouseMove);
                lbl.MouseLeave += new EventHandler(this.lstLables_MouseLeave);
            }
        }


        private void Label_Click(object sender, EventArgs e)
        {
            UInt16 lblNo;
            string key = string.Empty;
            int EqNo = 0;

            var label = sender as Label;
            if (label == null)
            {
                return;
            }

            lblNo = (UInt16)lstLables.IndexOf(label);

            //	ダイアログ
            formSettingDisp form = new formSettingDisp(_task);

            form.DispMode = formSettingDisp.EDispMode.VALUE;

            form.EqNo = EqNo;

            form.nCom = lblNo;

            key = Common.GetDicKey(EqNo, lblNo);

            form.CurrentValue = Convert.ToInt16(lstLables[lblNo].Text);

            DialogResult ret = form.ShowDialog(this);
            form.Dispose();

            if (ret == DialogResult.Cancel)
            {
                return;
            }

            _task.DataRD[key] = form.SettingValue;
            lstLables[lblNo].Text = string.Format("{0}", _task.DataRD[key]);

            _task.SubDispUpdateReq = true;
        }

        private void lstLables_MouseMove(object sender, MouseEventArgs e)
        {
            var label = sender as Label;
            if (label == null)
            {
                return;
            }
            if (label.Font.Bold) return;
            label.Font = new Font(label.Font.Name, label.Font.Size, FontStyle.Bold);
        }

        private void lstLables_MouseLeave(object sender, EventArgs e)
        {
            var label = sender as Label;
            if (label == null)
            {
                return;
            }
            label.Font = new Font(label.Font.Name, label.Font.Size, FontStyle.Regular);
        }

        private void cmbBox_KeyDownUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbBox_TextChanged(object sender, EventArgs e)
        {

            try
            {
                string value = string.Empty;
                UInt16 ptNo;
                string key = string.Empty;

                Int16 eqNo = Convert.ToInt16(_task.OCK.Com.Kiki);

                var comboBox = sender as ComboBox;
                if (comboBox == null)
                {
                    return;
                }

                ptNo = (UInt16)lstComboBoxs.IndexOf(comboBox);
                key = Common.GetDicKey(eqNo, ptNo);

                Int16 iKind = _task.DataRD[key];

                if (ptNo == 5)
                {
                    if (iKind == comboBox.SelectedIndex + 1)
                    {
                        return;
                    }
                }
                else
                {
                    if (iKind == comboBox.SelectedIndex)
                    {
                        return;
                    }
                }

                if (ptNo == 1)
                {
                    value = API.Right("0000" + API.ConvShortToHex((Int16)comboBox.SelectedIndex), 4);
                    _task.Sendcomm.OneItemWrite(eqNo, ptNo, 0, value, true);

                    _task.SubDispUpdateReq = true;

                    if (comboBox.SelectedIndex == 0)
                    {
                        if (_task.DataRD[Common.GetDicKey(eqNo, 2)] > 30)
                        {
                            _task.DataRD[Common.GetDicKey(eqNo, 2)] = 30;
                            value = API.Right("0000" + API.ConvShortToHex(30), 4);
                            _task.Sendcomm.OneItemWrite(eqNo, 2, 0, value, true);

                            string s;
                            s = Properties.Resources.SubDisp_Set_New_instrument1;
                            s += Environment.NewLine + Properties.Resources.SubDisp_Set_New_instrument2 + " 30";
                            MessageBox.Show(s, Properties.Resources.msg000,
                              MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        if (_task.DataRD[Common.GetDicKey(eqNo, 2)] < 1)
                        {
                            _task.DataRD[Common.GetDicKey(eqNo, 2)] = 1;
                            value = API.Right("0000" + API.ConvShortToHex(1), 4);
                            _task.Sendcomm.OneItemWrite(eqNo, 2, 0, value, true);

                            string s;
                            s = Properties.Resources.SubDisp_Set_New_instrument1;
                            s += Environment.NewLine + Properties.Resources.SubDisp_Set_New_instrument2 + " 1";
                            MessageBox.Show(s, Properties.Resources.msg000,
                              MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else if (ptNo == 5)
                {
                    value = API.Right("0000" + API.ConvShortToHex((Int16)(comboBox.SelectedIndex + 1)), 4);
                    _task.Sendcomm.OneItemWrite(eqNo, ptNo, 0, value, true);

                    _task.SubDispUpdateReq = true;
                }
                else
                {
                    value = API.Right("0000" + API.ConvShortToHex((Int16)comboBox.SelectedIndex), 4);
                    _task.Sendcomm.OneItemWrite(eqNo, ptNo, 0, value, true);

                    _task.SubDispUpdateReq = true;

                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void lstComboBoxs_MouseMove(object sender, MouseEventArgs e)
        {
            var comboBox = sender as ComboBox;
            if (comboBox == null)
            {
                return;
            }

            comboBox.Font = new Font(comboBox.Font.Name, comboBox.Font.Size, FontStyle.Bold);
        }

        private void lstComboBoxs_MouseLeave(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;
            if (comboBox == null)
            {
                return;
            }

            comboBox.Font = new Font(comboBox.Font.Name, comboBox.Font.Size, FontStyle.Regular);
        }

        private void comsave()
        {
            _task.SystemXML.Paramater.CommProtocol = cmbProtocol.Text;
            _task.SystemXML.Paramater.CommPort = cmbPort.Text;
            _task.SystemXML.Paramater.CommKiki = lblKiki.Text;
            _task.SystemXML.Paramater.CommSpeed = cmbSpeed.Text;
            _task.SystemXML.Paramater.CommDatabitParity = cmbDatabit.Text;
            _task.SystemXML.Paramater.CommTimeout = lblTimeout.Text;
            _task.SystemXML.Paramater.CommSendwait = lblSendwait.Text;
            _task.SystemXML.Paramater.CommStop = cmbStopbit.Text;
            _task.SystemXML.Write();
        }



        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSubDisp_Search));
            this.lblCom = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbStopbit = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbDatabit = new System.Windows.Forms.ComboBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblKiki = new System.Windows.Forms.Label();
            this.lblSendwait = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSpeed = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.stsLamp = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsMeka = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCom
            // 
            resources.ApplyResources(this.lblCom, "lblCom");
            this.lblCom.Name = "lblCom";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Tag = "2";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbStopbit);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbDatabit);
            this.groupBox1.Controls.Add(this.btnReset);
            this.groupBox1.Controls.Add(this.lblKiki);
            this.groupBox1.Controls.Add(this.lblSendwait);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbSpeed);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbProtocol);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbPort);
            this.groupBox1.Controls.Add(this.lblCom);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbStopbit
            // 
            this.cmbStopbit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopbit.FormattingEnabled = true;
            this.cmbStopbit.Items.AddRange(new object[] {
            resources.GetString("cmbStopbit.Items"),
            resources.GetString("cmbStopbit.Items1")});
            resources.ApplyResources(this.cmbStopbit, "cmbStopbit");
            this.cmbStopbit.Name = "cmbStopbit";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmbDatabit
            // 
            this.cmbDatabit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatabit.FormattingEnabled = true;
            this.cmbDatabit.Items.AddRange(new object[] {
            resources.GetString("cmbDatabit.Items"),
            resources.GetString("cmbDatabit.Items1"),
            resources.GetString("cmbDatabit.Items2"),
            resources.GetString("cmbDatabit.Items3"),
            resources.GetString("cmbDatabit.Items4"),
            resources.GetString("cmbDatabit.Items5")});
            resources.ApplyResources(this.cmbDatabit, "cmbDatabit");
            this.cmbDatabit.Name = "cmbDatabit";
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.Tag = "1";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // lblKiki
            // 
            this.lblKiki.BackColor = System.Drawing.Color.White;
            this.lblKiki.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblKiki, "lblKiki");
            this.lblKiki.Name = "lblKiki";
            // 
            // lblSendwait
            // 
            this.lblSendwait.BackColor = System.Drawing.Color.White;
            this.lblSendwait.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblSendwait, "lblSendwait");
            this.lblSendwait.Name = "lblSendwait";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.Items.AddRange(new object[] {
            resources.GetString("cmbSpeed.Items"),
            resources.GetString("cmbSpeed.Items1"),
            resources.GetString("cmbSpeed.Items2")});
            resources.ApplyResources(this.cmbSpeed, "cmbSpeed");
            this.cmbSpeed.Name = "cmbSpeed";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocol.FormattingEnabled = true;
            this.cmbProtocol.Items.AddRange(new object[] {
            resources.GetString("cmbProtocol.Items"),
            resources.GetString("cmbProtocol.Items1"),
            resources.GetString("cmbProtocol.Items2")});
            resources.ApplyResources(this.cmbProtocol, "cmbProtocol");
            this.cmbProtocol.Name = "cmbProtocol";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Items.AddRange(new object[] {
            resources.GetString("cmbPort.Items"),
            resources.GetString("cmbPort.Items1"),
            resources.GetString("cmbPort.Items2"),
            resources.GetString("cmbPort.Items3"),
            resources.GetString("cmbPort.Items4"),
            resources.GetString("cmbPort.Items5"),
            resources.GetString("cmbPort.Items6"),
            resources.GetString("cmbPort.Items7"),
            resources.GetString("cmbPort.Items8"),
            resources.GetString("cmbPort.Items9"),
            resources.GetString("cmbPort.Items10"),
            resources.GetString("cmbPort.Items11"),
            resources.GetString("cmbPort.Items12"),
            resources.GetString("cmbPort.Items13"),
            resources.GetString("cmbPort.Items14"),
            resources.GetString("cmbPort.Items15")});
            resources.ApplyResources(this.cmbPort, "cmbPort");
            this.cmbPort.Name = "cmbPort";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Tag = "0";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnWrite
            // 
            resources.ApplyResources(this.btnWrite, "btnWrite");
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Tag = "3";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stsLamp,
            this.stsStatus,
            this.stsMeka});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // stsLamp
            // 
            resources.ApplyResources(this.stsLamp, "stsLamp");
            this.stsLamp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.stsLamp.Name = "stsLamp";
            // 
            // stsStatus
            // 
            resources.ApplyResources(this.stsStatus, "stsStatus");
            this.stsStatus.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.stsStatus.Name = "stsStatus";
            // 
            // stsMeka
            // 
            resources.ApplyResources(this.stsMeka, "stsMeka");
            this.stsMeka.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.stsMeka.Name = "stsMeka";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblTimeout);
            this.groupBox2.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblTimeout
            // 
            this.lblTimeout.BackColor = System.Drawing.Color.White;
            this.lblTimeout.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblTimeout, "lblTimeout");
            this.lblTimeout.Name = "lblTimeout";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // formSubDisp_Search
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(215)))), ((int)(((byte)(166)))));
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSubDisp_Search";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formSubDisp_Search_FormClosing);
            this.Load += new System.EventHandler(this.formSubDisp_Search_Load);
            this.groupBox1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblCom;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.ComboBox cmbStopbit;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbDatabit;
        internal System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbSpeed;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbProtocol;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel stsLamp;
        private System.Windows.Forms.ToolStripStatusLabel stsStatus;
        private System.Windows.Forms.ToolStripStatusLabel stsMeka;
        internal System.Windows.Forms.Label lblSendwait;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label lblKiki;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.Label lblTimeout;
        internal System.Windows.Forms.Label label7;
    }
}
