/*
 * Small window with localized captions; its only action, the cancel button, clears the shared
 * task's searchflg and closes the form with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace JALLEZA
{
    public partial class formSubDisp_Auto : Form
    {
        private TaskMgr _task;

        #region  ----- InitLang -----
        private void InitLang_formSubDisp_Auto()
        {
            this.Text                  = Properties.Resources.msg000;      //親画面からパラメータにしない
            btncancel.Text             = Properties.Resources.SettingName_002_button1;  //親画面からパラメータにしない
            lbl3.Text                  = Properties.Resources.SubDisp_Search_Label3;      
            lbl4.Text                  = Properties.Resources.SubDisp_Search_Label4;      
        }
        #endregion

        public formSubDisp_Auto(TaskMgr task)
        {
            InitializeComponent();

            // Captions are set after InitializeComponent, so they replace the text applied from
            // the form's resources.
            InitLang_formSubDisp_Auto();
            _task = task;
        }

        private void btncancel_Click_1(object sender, EventArgs e)
        {
            _task.searchflg = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        
    }
}
