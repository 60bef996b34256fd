/*
 * Loads and saves the communication settings as XML in System.xml, next to the executable. The
 * constructor reads the file when it exists; otherwise it uses the SystemParameter defaults and
 * raises bInitSystemFileFlag. Write serializes the current Paramater and replaces the whole file.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace JALLEZA
{
    /// <summary>
    /// システム設定（通信条件）
    /// </summary>
    public class SystemParameter
    {
        public string CommPort = "COM1";
        public string CommProtocol = "Shinko";
        public string CommSpeed = "9600";
        public string CommDatabitParity = "7 even";
        public string CommStop = "1 bit";
        public string CommKiki = "0";
        public string CommSendwait = "10";
        public string CommTimeout = "300";
        public int MaxConnect = 1;
        public int ValueRead = 0;
    }

    /// <summary>
    /// システム設定ファイル（プログラムと同じフォルダの System.xml）
    /// </summary>
    public class SystemXML
    {
        /// <summary>
        /// Never null after construction: it is either deserialized from the file or holds the
        /// defaults.
        /// </summary>
        public SystemParameter Paramater;

        /// <summary>
        /// 設定ファイルが無く、初期値を使っているとき true
        /// </summary>
        public bool bInitSystemFileFlag;

        public static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "System.xml"); }
        }

        public SystemXML()
        {
            // If the file exists but does not parse, XmlSerializer throws here and the exception
            // leaves the constructor.
            if (File.Exists(FilePath))
            {
                using (FileStream fs = File.OpenRead(FilePath))
                {
                    Paramater = (SystemParameter)new XmlSerializer(typeof(SystemParameter)).Deserialize(fs);
                }
            }
            else
            {
                Paramater = new SystemParameter();
                bInitSystemFileFlag = true;
            }
        }

        /// <summary>
        /// 設定ファイルへ書き込む
        /// </summary>
        public void Write()
        {
            // File.Create truncates any existing file, so the complete settings set is rewritten
            // every time.
            using (FileStream fs = File.Create(FilePath))
            {
                new XmlSerializer(typeof(SystemParameter)).Serialize(fs, Paramater);
            }
        }
    }
}
