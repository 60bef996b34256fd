/*
 * Startup window that shows load progress and lets the user view and change the serial link
 * settings kept in the TaskMgr's system XML parameters. The constructor sets localized texts and
 * keeps the TaskMgr, and Load then copies the stored parameters into the controls. The port button
 * opens the settings panel, and OK saves any changes and either returns to the progress view or
 * sets ForceEnd on the TaskMgr. The form cannot close until EndFlag is set to true; until then a
 * Yes in the close prompt only sets ForceEnd.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;

namespace JALLEZA
{
public partial class formOpening : Form
{
    #region//フィールド

    /// <summary>
    /// Set only through EndFlag; while false, every close attempt is cancelled in
    /// formOpening_FormClosing.
    /// </summary>
    bool _bEndFlag;
    TaskMgr _task;

    #endregion

    #region//プロパティ

    public bool EndFlag{
	set{
		_bEndFlag = value;
	}
    }

    public double ProgressValue {
	set {
		// Scales the value by 10 to fit the bar's Maximum of 1000, so input runs 0 to 100; 45.37
		// becomes 453.7 and the cast truncates it to 453, while a value outside 0 to 100 makes
		// ProgressBar.Value throw.
		double dTmp = value * 10;
		progressBar1.Value = (int)dTmp;
		// Repaints the bar at once rather than waiting for the message loop.
		progressBar1.Refresh();
	}
    }
    #endregion

    #region//共通メソッド

    private void InitLang_formOpening()
    {
        this.Text                       = Properties.Resources.Opening_0000_formOpening;
        // Clearing first replaces the designer's resource items instead of appending to them; Load
        // selects one of these two entries by index.
        this.cmbValueRead.Items.Clear();
        this.cmbValueRead.Items.AddRange(new object[] { Properties.Resources.Opening_0001_cmbValueRead_Items,
                                                        Properties.Resources.Opening_0002_cmbValueRead_Items1 });
        this.lblCommPort.Text           = Properties.Resources.Main_024_Label4;
        this.lblCommProtocol.Text       = Properties.Resources.Main_029_Label1;
        this.lblCommSpeed.Text          = Properties.Resources.Main_025_Label3;
        this.lblCommDatabitParity.Text  = Properties.Resources.Main_030_Label5;
        this.lblCommStopbit.Text        = Properties.Resources.Main_031_Label6;
        this.lblMaxConnect.Text         = Properties.Resources.Main_023_Label7;
        this.lblReading.Text            = Properties.Resources.Main_026_Label2;
        this.lblCommTimeout.Text        = Properties.Resources.Main_032_Label9;
        this.toolStripStatusLabelMakerName.Text = Properties.Resources.Opening_0007_toolStripStatusLabelMakerName;
    }
    #endregion

    #region//イベントプロシージャ

    public formOpening(TaskMgr task)
    {

        this.InitializeComponent();
        // Must follow InitializeComponent, because it writes to controls that InitializeComponent
        // creates.
        this.InitLang_formOpening();
        this._task = task;
    }


    private void formOpening_Load(object sender, EventArgs e)
    {
        try
        {
            Icon = Properties.Resources.THT_icon;
            // numMaxConnect only accepts 1 to 31; a stored value outside that range throws, which
            // skips every assignment below and shows the error in the catch.
            this.numMaxConnect.Value = _task.SystemXML.Paramater.MaxConnect;       //	通信局番
            this.cmbCommPort.Text = _task.SystemXML.Paramater.CommPort;             //	通信ポート
            this.cmbCommProtocol.Text = _task.SystemXML.Paramater.CommProtocol;     //	通信プロトコル
            this.cmbCommDatabitParity.Text = _task.SystemXML.Paramater.CommDatabitParity;  //	データビット
            this.cmbCommStop.Text = _task.SystemXML.Paramater.CommStop;             //	ストップビット
            this.cmbCommSpeed.Text = _task.SystemXML.Paramater.CommSpeed;        //	通信速度
            // ValueRead is used as an index into the two items added in InitLang_formOpening.
            this.cmbValueRead.SelectedIndex = _task.SystemXML.Paramater.ValueRead;        //	値の取り込み
            this.cmbCommTimeout.Text = _task.SystemXML.Paramater.CommTimeout;        //	通信タイムアウト
        }
        catch (Exception err)
        {
            MessageBox.Show(err.Message, System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }

    private void formOpening_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (!(_bEndFlag))
        {
            DialogResult result;
            string msg = Properties.Resources.msg001;
            string caption = Properties.Resources.msg002;
            // Whatever the answer, the close is cancelled below; Yes only sets ForceEnd on the
            // TaskMgr.
            result = MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                _task.ForceEnd = true;
            }

            e.Cancel = true;
            return;
        }
        // Once EndFlag is set, pumps pending messages for about 500 ms (50 passes of 10 ms) before
        // the close goes ahead.
        for(int i = 0; i < 50; i++ )
	{
	System.Windows.Forms.Application.DoEvents();
    	System.Threading.Thread.Sleep(10);
	}
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // If the file is not newly created and every control matches the stored value, nothing is
        // written and the panel simply closes.
        if ( ! _task._systemXML.bInitSystemFileFlag && 
            _task.SystemXML.Paramater.MaxConnect == (int)numMaxConnect.Value && 
            _task.SystemXML.Paramater.CommPort == cmbCommPort.Text && 
            _task.SystemXML.Paramater.CommProtocol == cmbCommProtocol.Text && 
            _task.SystemXML.Paramater.CommDatabitParity == cmbCommDatabitParity.Text && 
            _task.SystemXML.Paramater.CommSpeed == cmbCommSpeed.Text && 
            _task.SystemXML.Paramater.ValueRead == cmbValueRead.SelectedIndex && 
            _task.SystemXML.Paramater.CommTimeout == cmbCommTimeout.Text && 
            _task.SystemXML.Paramater.CommStop == cmbCommStop.Text)
        {
            pnlCommCondition.Visible = false;
            btnportset.Visible = true;
            return;
        }

        _task.SystemXML.Paramater.MaxConnect = (int)numMaxConnect.Value;
        _task.SystemXML.Paramater.CommPort = cmbCommPort.Text;
        _task.SystemXML.Paramater.CommProtocol = cmbCommProtocol.Text;
        _task.SystemXML.Paramater.CommDatabitParity = cmbCommDatabitParity.Text;
        _task.SystemXML.Paramater.CommStop = cmbCommStop.Text;
        _task.SystemXML.Paramater.CommSpeed = cmbCommSpeed.Text;
        _task.SystemXML.Paramater.CommTimeout = cmbCommTimeout.Text;
        _task.SystemXML.Paramater.ValueRead = cmbValueRead.SelectedIndex;
        // Write runs only after all eight fields are copied, so the file gets the complete new
        // set.
        _task.SystemXML.Write();

        // For a newly created file, clears the flag and goes back to the progress view; otherwise
        // shows a message and sets ForceEnd.
        if (_task._systemXML.bInitSystemFileFlag)
        {
            _task._systemXML.bInitSystemFileFlag = false;
            pnlCommCondition.Visible = false;
            btnportset.Visible = true;
        }
        else
        {
            string msg = Properties.Resources.msg016;
            MessageBox.Show(msg, Properties.Resources.msg000);
            _task.ForceEnd = true;
	}
    }

    private void mnuExit_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    #endregion

    /// <summary>
    /// The designer also wires this handler to cmbCommPort.Click, where it only sets the same
    /// visibility again.
    /// </summary>
    private void btnportset_Click(object sender, EventArgs e)
    {
        pnlCommCondition.Visible = true;
        btnportset.Visible = false;
    }

}
}
