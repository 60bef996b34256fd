/*
 * Appends one CSV row of logged values per call to a daily file under the application's startup
 * folder, in Logging, then year, then month subfolders. WriteLogData builds the path and notes
 * whether the file exists. LoggingProc then writes the two header rows for a new file, followed by
 * the data row. An error message is shown once until a write succeeds again. Values come from
 * MakeText for six fixed items per unit, and all text is written in Shift-JIS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Media;

namespace JALLEZA
{
    public class logging
    {
        /// <summary>
        /// Set by WriteLogData before each write. The header and data methods rely on it, so
        /// calling them directly first would use an empty path.
        /// </summary>
        private string LogSaveFilePath = string.Empty;
        private TaskMgr _task;

        //ログ項目："WET_IN","DRY_IN","HUMI_IN","TEMP_OUT","HUMI_OUT","FLAG"
        private int ChanelNoMax = 6;
        //各機器のログファイルの構成情報
        private ushort[] loglist=new ushort[]{7,11,8,12,9,10};
        //項目名称
        private string[] logname = new string[] { "WET_IN", "DRY_IN", "HUMI_IN", "TEMP_OUT", "HUMI_OUT", "STAT_FLAG" };

        /// <summary>
        /// False means the next LoggingProc call writes the header first. WriteLogData sets it from
        /// whether the day's file already exists.
        /// </summary>
        private bool _bLogContinousFileFlag;
        //エラー情報（１回のみ出力）
        private bool _bLogErrorFlag;

        /// <summary>
        /// Cleared whenever a header is written; nothing here sets it to true.
        /// </summary>
        public bool run_restartflg = false;

        // コンストラクタ
        public logging(TaskMgr task)
        {
            _task = task;
        }

        //日付時刻から文字列を作成する関数(CSV保存時のフォーマット)
        private string MakeLongTimeAsString(DateTime date)
        {
            return (date.ToString(Properties.Resources.timeLongFormat));
        }

        //ファイルヘッダー書き込みメソッド
        public void LogWriteHeader()
        {
            List<string> result = new List<string>();
            StringBuilder sb = new StringBuilder();

            // 見出し（データタイプ）
            sb.Clear();
            sb.Append(String.Format(@"""{0}""", Properties.Resources.log00));
            sb.Append(",");
            // The header always has 95 unit groups of six columns, 570 in all after the label,
            // whatever ConnectCnt is.
            for (int i = 0; i < 95; i++)
            {
                for (int j = 0; j < ChanelNoMax; j++)
                {
                    // The first row repeats the device name with the unit number in each of its
                    // six columns: six columns for unit 1, then six for unit 2, and so on.
                    sb.Append(Properties.Resources.logDeviceName);
                    sb.Append((i + 1).ToString());
                    sb.Append(",");
                }
            }
            //CSVのヘッダーはこの文字列を追加する
            //格納用の配列に追加する
            result.Add(sb.ToString());

            //項目名
            sb.Clear();
            sb.Append(String.Format(@"""{0}""", Properties.Resources.log01));
            sb.Append(",");
            for (int i = 0; i < 95; i++)
            {
                for (int j = 0; j < ChanelNoMax; j++)
                {
                    sb.Append("");
                    // The names in logname follow the same order as the item numbers in loglist.
                    // Both arrays have to keep ChanelNoMax entries in matching order.
                    sb.Append(logname[j]);
                    sb.Append(",");
                }
            }

            result.Add(sb.ToString());

            // WriteAllLines replaces any existing file, which is why it runs only when the day's
            // file did not exist.
            File.WriteAllLines(
                LogSaveFilePath,
                result.ToArray(),
                Encoding.GetEncoding("Shift-JIS")
            );
        }

        //ログを保存するメソッド
        public void LogWriteData(DateTime nowDate)
        {
            StringBuilder sb = new StringBuilder();

            // 日時
            sb.Clear();
            sb.Append(MakeLongTimeAsString(nowDate));

            sb.Append(",");
            // DataConnect is indexed from 1, so column group i holds unit i + 1.
            for (int i = 0; i < _task.OCK.ConnectCnt; i++)
            {
                for (int j = 0; j < ChanelNoMax; j++)
                {
                    // A unit that is not connected writes empty fields, so the columns after it
                    // stay under their headers.
                    if (_task.DataConnect[i + 1])
                    {
                        //2015/05/29 連番号を文字列（桁数を変更可能）に変更
                        sb.Append(_task.MakeText(i + 1, loglist[j]));
                        sb.Append(",");
                    }
                    else
                    {
                        sb.Append(",");
                    }
                }
            }
            // The row ends with a bare line feed, while the header lines use the system line
            // ending.
            sb.Append("\n");//改行を追加

            //ログファイルへの書き込みをする
            File.AppendAllText(
                LogSaveFilePath,
                sb.ToString(),
                Encoding.GetEncoding("Shift-JIS")
            );
        }

        /// <summary>
        /// ログ収集用処理Process
        /// </summary>
        /// <param name="dtLog">ログ日時</param>
        public void LoggingProc(DateTime dtLog)
        {
            try
            {
                if (_bLogContinousFileFlag == false)
                {
                    _bLogContinousFileFlag = true;
                    //ファイルヘッダー情報を書き込み
                    LogWriteHeader();
                    run_restartflg = false;
                }

                LogWriteData(dtLog);


                // A successful write re-arms the error message, so the next failure is reported
                // again.
                _bLogErrorFlag = false;
            }
            catch (Exception ex)
            {
                if (_bLogErrorFlag == false)
                {
                    _bLogErrorFlag = true;
                    // Only the first failure in a row shows a message; later ones are silent.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// ログ書き込み操作と前のログ書き込み操作と同じファイルを作成
        /// 同一ファイルの場合（日時単位）、すでに、ファイルヘッダーが作成されているので LogWriteHeader 操作なし
        /// </summary>
        public void WriteLogData(TaskMgr task)
        {
            // The task passed in replaces the one given to the constructor, for this call and
            // later ones.
            _task = task;

            // 年、月、日付の設定
            int year, month, day;
            DateTime date = DateTime.Now;
            year = date.Year;
            month = date.Month;
            day = date.Day;

            // Month and day are written without leading zeros, so the 7th of a month ends the name
            // in _7.
            string fileName = string.Format("{0}_{1}_{2}.csv", year, month, day);

            // The folders are listed parent first, and each one is created if it is missing.
            string[] dirLogNameA = new string[]{Path.Combine(Application.StartupPath,"Logging"),""
                ,""};
            dirLogNameA[1] = Path.Combine(dirLogNameA[0], year.ToString());
            dirLogNameA[2] = Path.Combine(dirLogNameA[1], month.ToString());

            foreach (string dirLogName in dirLogNameA)
            {
                //ディレクトリがない場合、作成する
                if (!Directory.Exists(dirLogName))
                {
                    Directory.CreateDirectory(dirLogName);
                }
            }

            LogSaveFilePath = Path.Combine(dirLogNameA[2], fileName);

            //ファイルがある場合 ログファイルに追記する
            //ファイルがない場合 ログファイルを作成する
            if (File.Exists(LogSaveFilePath))
            {
                // An existing file already has its header, so only the new data row is appended.
                _bLogContinousFileFlag = true;
            }
            else
            {
                _bLogContinousFileFlag = false;
            }

            LoggingProc(date);
        }

    }
}
