using System.Windows.Forms;
namespace JALLEZA
{
    public class formSubDisp_TRS : Form
    {
        private TaskMgr _task;
        private bool _bEndFlag;
        public bool EndFlag { set { _bEndFlag = value; } }
        public formSubDisp_TRS(TaskMgr task) { _task = task; }
        public void LoadProc() { }
    }
}
