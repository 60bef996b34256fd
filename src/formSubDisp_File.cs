/*
 * Copies one unit's stored data items onto another unit. On load, both drop-downs list the names
 * of the first ConnectCnt units, and OK stays disabled until the two selections differ. OK turns
 * both names back into 1-based unit numbers and walks the full item list. For every data key, it
 * copies the source unit's value into the target's DataCopy, choosing the source table by the
 * source's RDFStat. The target is then marked as holding copied data, its source name is recorded
 * and SubDispUpdateReq is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALLEZA
{
    public partial class formSubDisp_File : Form
    {
        private TaskMgr _task;
        
        #region  ----- InitLang -----
        private void InitLang_formSubDisp_File()
        {
            this.Text                   = Properties.Resources.SubDisp_File_000_formSubDisp_File;
            btnCancelCh.Text            = Properties.Resources.SubDisp_File_001_btnCancelCh;   
            btnOKCh.Text                = Properties.Resources.SubDisp_File_004_btnOKCh;
            grbChannel.Text             = Properties.Resources.SubDisp_File_000_formSubDisp_File;
            Label2.Text                 = Properties.Resources.SubDisp_File_011_Label2;
            Label3.Text                 = Properties.Resources.SubDisp_File_012_Label3;
            Label4.Text                 = Properties.Resources.SubDisp_File_013_Label4;
            Label5.Text                 = Properties.Resources.SubDisp_File_014_Label5;

        }
        #endregion

        public formSubDisp_File(TaskMgr task)
        {
            InitializeComponent();

            InitLang_formSubDisp_File();

            _task = task;
        }

        /// <summary>
        /// Both lists hold the same names in unit order. With ConnectCnt 0 the lists stay empty and
        /// nothing is selected.
        /// </summary>
        private void formSubDisp_File_Load(object sender, EventArgs e)
        {
            cmbChCopy.Items.Clear();
            cmbChEnd.Items.Clear();
            for (int nEq = 0; nEq < _task.OCK.ConnectCnt; nEq++)
            {
                cmbChCopy.Items.Add(_task.EqNames[nEq]);
                cmbChEnd.Items.Add(_task.EqNames[nEq]);
            }
            if (cmbChCopy.Items.Count > 0)
            {
                cmbChCopy.SelectedIndex = 0;
                cmbChEnd.SelectedIndex = 0;
            }

            // Both lists start on the same unit, so OK starts disabled and only a selection change
            // can enable it.
            btnOKCh.Enabled = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbChCopy_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbCh_SelectedIndexChangedCore();
        }

        private void cmbChEnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbCh_SelectedIndexChangedCore();
        }

        private void cmbCh_SelectedIndexChangedCore()
        {
            bool bEnabled = true;
            // Compares the shown names, so two units with the same name can never be copied
            // between.
            if(cmbChCopy.Text == cmbChEnd.Text)
            {
                bEnabled = false;
            }
            btnOKCh.Enabled = bEnabled;
        }

        private void btnOKCh_Click(object sender, EventArgs e)
        { 
            // IndexOf gives the 0-based array position, so +1 yields the unit number used in data
            // keys; a name that is not found gives 0.
            int nIndexSource = Array.IndexOf(_task.EqNames, cmbChCopy.Text) + 1; //同じ値は返らない前提
            int nIndexTarget = Array.IndexOf(_task.EqNames, cmbChEnd.Text) + 1; //同じ値は返らない前提

            // Equal numbers also arise when two units share a name, since IndexOf returns the
            // first match.
            if (nIndexSource == nIndexTarget)
            {
                return;
            }
            // Disabled during the copy and enabled again after it.
            btnOKCh.Enabled = false;

            string strDicKeySource;
            string strDicKeyTarget;
            ushort nCom;
            int nNum;

            //ファイル内容以外では、選択chの通信項目(集約)しかアクセスしないため、この方式とした。
            List<ComRWInf> myComRWInfList = _task.GetItemList(EListType._AllRD, 0);

            for (int i = 0; i < myComRWInfList.Count; i++)
            {
                nCom = myComRWInfList[i].nCom;              //先頭の番地
                nNum = myComRWInfList[i].DataNo;
                
                //１番地に1DATA、１番地に複数DATA(ワンワードデータ)で場合分け、ISで後ろのものが従になって欲しいので分けました。
                if (nNum == 0)
                {
                    for(ushort nNo = 0; nNo <= nNum; nNo++)
                    {
                        strDicKeySource = Common.GetDicKey(nIndexSource, (ushort)(nCom + nNo));
                        strDicKeyTarget = Common.GetDicKey(nIndexTarget, (ushort)(nCom + nNo));

                        // The source table follows the source unit's state: DataCopy for
                        // _CopyData, DataRead for _ReadFile, DataDefaut for _NoneFile, otherwise
                        // the polled DataRD. So copying from a unit that was itself a copy target
                        // passes its copied values on.
                        switch (_task.RDFStat[nIndexSource])
                        {
                            case ERDFs._CopyData:
                                _task.DataCopy[strDicKeyTarget] = _task.DataCopy[strDicKeySource];
                                break;
                            case ERDFs._ReadFile:
                                _task.DataCopy[strDicKeyTarget] = _task.DataRead[strDicKeySource];
                                break;
                            case ERDFs._NoneFile:
                                _task.DataCopy[strDicKeyTarget] = _task.DataDefaut[strDicKeySource];
                                break;
                            default :
                                _task.DataCopy[strDicKeyTarget] = _task.DataRD[strDicKeySource];
                                break;
                        }
                    }
                }
                else
                {
                    // Same table choice as above, over the DataNo consecutive items.
                    for(ushort nNo = 0; nNo < nNum; nNo++)
                    {
                        strDicKeySource = Common.GetDicKey(nIndexSource, (ushort)(nCom + nNo));
                        strDicKeyTarget = Common.GetDicKey(nIndexTarget, (ushort)(nCom + nNo));

                        switch (_task.RDFStat[nIndexSource])
                        {
                            case ERDFs._CopyData:
                                _task.DataCopy[strDicKeyTarget] = _task.DataCopy[strDicKeySource];
                                break;
                            case ERDFs._ReadFile:
                                _task.DataCopy[strDicKeyTarget] = _task.DataRead[strDicKeySource];
                                break;
                            case ERDFs._NoneFile:
                                _task.DataCopy[strDicKeyTarget] = _task.DataDefaut[strDicKeySource];
                                break;
                            default :
                                _task.DataCopy[strDicKeyTarget] = _task.DataRD[strDicKeySource];
                                break;
                        }
                    }
                }
            }

            btnOKCh.Enabled = true;
            _task.SourceEqName[nIndexTarget] = cmbChCopy.Text;
            // Set after the loop, so the target's own state did not affect what was read; later
            // copies that use this unit as the source take its DataCopy.
            _task.RDFStat[nIndexTarget] = ERDFs._CopyData;
            MessageBox.Show(Properties.Resources.msg1161, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Set only after the user closes the message box, since MessageBox.Show blocks until
            // then.
            _task.SubDispUpdateReq = true;

        }
    }
}
