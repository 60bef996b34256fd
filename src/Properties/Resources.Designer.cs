namespace JALLEZA.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JALLEZA.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap cancel {
            get {
                object obj = ResourceManager.GetObject("cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string cbbloggingitem1 {
            get {
                return ResourceManager.GetString("cbbloggingitem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string cbbloggingitem2 {
            get {
                return ResourceManager.GetString("cbbloggingitem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string cmd004 {
            get {
                return ResourceManager.GetString("cmd004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string comnumber {
            get {
                return ResourceManager.GetString("comnumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string comsendwait {
            get {
                return ResourceManager.GetString("comsendwait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string comstop {
            get {
                return ResourceManager.GetString("comstop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Copy {
            get {
                object obj = ResourceManager.GetObject("Copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap exit {
            get {
                object obj = ResourceManager.GetObject("exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap gamensetting_copy {
            get {
                object obj = ResourceManager.GetObject("gamensetting_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Help {
            get {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Information {
            get {
                object obj = ResourceManager.GetObject("Information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap kikicopy {
            get {
                object obj = ResourceManager.GetObject("kikicopy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap kikitoroku {
            get {
                object obj = ResourceManager.GetObject("kikitoroku", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string lblhumi {
            get {
                return ResourceManager.GetString("lblhumi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string lbltemp {
            get {
                return ResourceManager.GetString("lbltemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string lbltextdry {
            get {
                return ResourceManager.GetString("lbltextdry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string lbltexthum {
            get {
                return ResourceManager.GetString("lbltexthum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string lbltextwet {
            get {
                return ResourceManager.GetString("lbltextwet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string log00 {
            get {
                return ResourceManager.GetString("log00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string log01 {
            get {
                return ResourceManager.GetString("log01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string logDeviceName {
            get {
                return ResourceManager.GetString("logDeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap looging {
            get {
                object obj = ResourceManager.GetObject("looging", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_000_formMain {
            get {
                return ResourceManager.GetString("Main_000_formMain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_001_mnu_File {
            get {
                return ResourceManager.GetString("Main_001_mnu_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_002_PrinterPToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_002_PrinterPToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_003_EndEToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_003_EndEToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_004_mnu_Set {
            get {
                return ResourceManager.GetString("Main_004_mnu_Set", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_005_mnuChgName {
            get {
                return ResourceManager.GetString("Main_005_mnuChgName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_006_mnuSetting {
            get {
                return ResourceManager.GetString("Main_006_mnuSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_008_mnu_User {
            get {
                return ResourceManager.GetString("Main_008_mnu_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_009_LoggingLToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_009_LoggingLToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_010_mnu_Start {
            get {
                return ResourceManager.GetString("Main_010_mnu_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_011_mnu_FileStop {
            get {
                return ResourceManager.GetString("Main_011_mnu_FileStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_015_CommunicationConditionCToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_015_CommunicationConditionCToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_016_mnu_Help {
            get {
                return ResourceManager.GetString("Main_016_mnu_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_017_HelpMToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_017_HelpMToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_018_VersionInformationVToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_018_VersionInformationVToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_019_tabMulti {
            get {
                return ResourceManager.GetString("Main_019_tabMulti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_020_tabOne {
            get {
                return ResourceManager.GetString("Main_020_tabOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_021_tablog {
            get {
                return ResourceManager.GetString("Main_021_tablog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_022_Label8 {
            get {
                return ResourceManager.GetString("Main_022_Label8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_023_Label7 {
            get {
                return ResourceManager.GetString("Main_023_Label7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_024_Label4 {
            get {
                return ResourceManager.GetString("Main_024_Label4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_025_Label3 {
            get {
                return ResourceManager.GetString("Main_025_Label3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_026_Label2 {
            get {
                return ResourceManager.GetString("Main_026_Label2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_027_cmbValueRead_Items1 {
            get {
                return ResourceManager.GetString("Main_027_cmbValueRead_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_028_cmbValueRead_Items2 {
            get {
                return ResourceManager.GetString("Main_028_cmbValueRead_Items2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_029_Label1 {
            get {
                return ResourceManager.GetString("Main_029_Label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_030_Label5 {
            get {
                return ResourceManager.GetString("Main_030_Label5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_031_Label6 {
            get {
                return ResourceManager.GetString("Main_031_Label6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_032_Label12 {
            get {
                return ResourceManager.GetString("Main_032_Label12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_032_Label9 {
            get {
                return ResourceManager.GetString("Main_032_Label9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_033_lblLogCycle {
            get {
                return ResourceManager.GetString("Main_033_lblLogCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Main_034_loggingCycleToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_034_loggingCycleToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Msg_search1 {
            get {
                return ResourceManager.GetString("Msg_search1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg000 {
            get {
                return ResourceManager.GetString("msg000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg001 {
            get {
                return ResourceManager.GetString("msg001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg002 {
            get {
                return ResourceManager.GetString("msg002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg005 {
            get {
                return ResourceManager.GetString("msg005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg006 {
            get {
                return ResourceManager.GetString("msg006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg007 {
            get {
                return ResourceManager.GetString("msg007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg013 {
            get {
                return ResourceManager.GetString("msg013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg014 {
            get {
                return ResourceManager.GetString("msg014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg015 {
            get {
                return ResourceManager.GetString("msg015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg016 {
            get {
                return ResourceManager.GetString("msg016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg017 {
            get {
                return ResourceManager.GetString("msg017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg018 {
            get {
                return ResourceManager.GetString("msg018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg0181 {
            get {
                return ResourceManager.GetString("msg0181", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg019 {
            get {
                return ResourceManager.GetString("msg019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg020 {
            get {
                return ResourceManager.GetString("msg020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg022 {
            get {
                return ResourceManager.GetString("msg022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg023 {
            get {
                return ResourceManager.GetString("msg023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg035 {
            get {
                return ResourceManager.GetString("msg035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg036 {
            get {
                return ResourceManager.GetString("msg036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg038 {
            get {
                return ResourceManager.GetString("msg038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg039 {
            get {
                return ResourceManager.GetString("msg039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg040 {
            get {
                return ResourceManager.GetString("msg040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg043 {
            get {
                return ResourceManager.GetString("msg043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg044 {
            get {
                return ResourceManager.GetString("msg044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg045 {
            get {
                return ResourceManager.GetString("msg045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg046 {
            get {
                return ResourceManager.GetString("msg046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg047 {
            get {
                return ResourceManager.GetString("msg047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg048 {
            get {
                return ResourceManager.GetString("msg048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg049 {
            get {
                return ResourceManager.GetString("msg049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg050 {
            get {
                return ResourceManager.GetString("msg050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg051 {
            get {
                return ResourceManager.GetString("msg051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg052 {
            get {
                return ResourceManager.GetString("msg052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg055 {
            get {
                return ResourceManager.GetString("msg055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg056 {
            get {
                return ResourceManager.GetString("msg056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg057 {
            get {
                return ResourceManager.GetString("msg057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg058 {
            get {
                return ResourceManager.GetString("msg058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg064 {
            get {
                return ResourceManager.GetString("msg064", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg065 {
            get {
                return ResourceManager.GetString("msg065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg115 {
            get {
                return ResourceManager.GetString("msg115", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg116 {
            get {
                return ResourceManager.GetString("msg116", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg1161 {
            get {
                return ResourceManager.GetString("msg1161", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg117 {
            get {
                return ResourceManager.GetString("msg117", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg126 {
            get {
                return ResourceManager.GetString("msg126", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg127 {
            get {
                return ResourceManager.GetString("msg127", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg134 {
            get {
                return ResourceManager.GetString("msg134", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg135 {
            get {
                return ResourceManager.GetString("msg135", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg141 {
            get {
                return ResourceManager.GetString("msg141", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg142 {
            get {
                return ResourceManager.GetString("msg142", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg143 {
            get {
                return ResourceManager.GetString("msg143", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg144 {
            get {
                return ResourceManager.GetString("msg144", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg147 {
            get {
                return ResourceManager.GetString("msg147", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg148 {
            get {
                return ResourceManager.GetString("msg148", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg149 {
            get {
                return ResourceManager.GetString("msg149", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msg150 {
            get {
                return ResourceManager.GetString("msg150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msgbox024 {
            get {
                return ResourceManager.GetString("msgbox024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msgbox025 {
            get {
                return ResourceManager.GetString("msgbox025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msgbox027 {
            get {
                return ResourceManager.GetString("msgbox027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msgbox029 {
            get {
                return ResourceManager.GetString("msgbox029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msgbox030 {
            get {
                return ResourceManager.GetString("msgbox030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string msgbox031 {
            get {
                return ResourceManager.GetString("msgbox031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Open {
            get {
                object obj = ResourceManager.GetObject("Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Opening_0000_formOpening {
            get {
                return ResourceManager.GetString("Opening_0000_formOpening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Opening_0001_cmbValueRead_Items {
            get {
                return ResourceManager.GetString("Opening_0001_cmbValueRead_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Opening_0002_cmbValueRead_Items1 {
            get {
                return ResourceManager.GetString("Opening_0002_cmbValueRead_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Opening_0007_toolStripStatusLabelMakerName {
            get {
                return ResourceManager.GetString("Opening_0007_toolStripStatusLabelMakerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string Opening_0008_toolStripStatusLabelState {
            get {
                return ResourceManager.GetString("Opening_0008_toolStripStatusLabelState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string outputtype1 {
            get {
                return ResourceManager.GetString("outputtype1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string outputtype2 {
            get {
                return ResourceManager.GetString("outputtype2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string outtype1 {
            get {
                return ResourceManager.GetString("outtype1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string outtype2 {
            get {
                return ResourceManager.GetString("outtype2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Password {
            get {
                object obj = ResourceManager.GetObject("Password", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Portt {
            get {
                object obj = ResourceManager.GetObject("Portt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Portt4 {
            get {
                object obj = ResourceManager.GetObject("Portt4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Print {
            get {
                object obj = ResourceManager.GetObject("Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string ReadDisp_000_formReadDisp {
            get {
                return ResourceManager.GetString("ReadDisp_000_formReadDisp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string ReadDisp_001_Label1 {
            get {
                return ResourceManager.GetString("ReadDisp_001_Label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string ReadDisp_002_lblMsg {
            get {
                return ResourceManager.GetString("ReadDisp_002_lblMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap rood {
            get {
                object obj = ResourceManager.GetObject("rood", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Screen_3_main {
            get {
                object obj = ResourceManager.GetObject("Screen_3_main", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap setting_2 {
            get {
                object obj = ResourceManager.GetObject("setting_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap setting_copy {
            get {
                object obj = ResourceManager.GetObject("setting_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingDisp_000_formSettingDisp {
            get {
                return ResourceManager.GetString("SettingDisp_000_formSettingDisp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingDisp_001_Label1 {
            get {
                return ResourceManager.GetString("SettingDisp_001_Label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingDisp_002_Label3 {
            get {
                return ResourceManager.GetString("SettingDisp_002_Label3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingDisp_003_cmdOk {
            get {
                return ResourceManager.GetString("SettingDisp_003_cmdOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingDisp_004_cmdCancel {
            get {
                return ResourceManager.GetString("SettingDisp_004_cmdCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingName_000_formSettingName {
            get {
                return ResourceManager.GetString("SettingName_000_formSettingName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingName_001_btnOK {
            get {
                return ResourceManager.GetString("SettingName_001_btnOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingName_002_button1 {
            get {
                return ResourceManager.GetString("SettingName_002_button1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingName_003_Column1_HeaderText {
            get {
                return ResourceManager.GetString("SettingName_003_Column1_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingName_004_Column2_HeaderText {
            get {
                return ResourceManager.GetString("SettingName_004_Column2_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingName_005_Column3_HeaderText {
            get {
                return ResourceManager.GetString("SettingName_005_Column3_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SettingName_006_Label1 {
            get {
                return ResourceManager.GetString("SettingName_006_Label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_About_000_formSubDisp_About {
            get {
                return ResourceManager.GetString("SubDisp_About_000_formSubDisp_About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_About_001_Button1 {
            get {
                return ResourceManager.GetString("SubDisp_About_001_Button1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_About_002_Label1 {
            get {
                return ResourceManager.GetString("SubDisp_About_002_Label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_About_003_Label2 {
            get {
                return ResourceManager.GetString("SubDisp_About_003_Label2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_About_005_Label4 {
            get {
                return ResourceManager.GetString("SubDisp_About_005_Label4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_About_006_lblVersion {
            get {
                return ResourceManager.GetString("SubDisp_About_006_lblVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Copy_000_formSubDisp_Copy {
            get {
                return ResourceManager.GetString("SubDisp_Copy_000_formSubDisp_Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Copy_001_btnEND {
            get {
                return ResourceManager.GetString("SubDisp_Copy_001_btnEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Copy_002_btnOK {
            get {
                return ResourceManager.GetString("SubDisp_Copy_002_btnOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Copy_003_groupBox1 {
            get {
                return ResourceManager.GetString("SubDisp_Copy_003_groupBox1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Copy_004_groupBox3 {
            get {
                return ResourceManager.GetString("SubDisp_Copy_004_groupBox3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_000_formSubDisp_File {
            get {
                return ResourceManager.GetString("SubDisp_File_000_formSubDisp_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_001_btnCancelCh {
            get {
                return ResourceManager.GetString("SubDisp_File_001_btnCancelCh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_002_btnCancelPt {
            get {
                return ResourceManager.GetString("SubDisp_File_002_btnCancelPt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_003_btnChannel {
            get {
                return ResourceManager.GetString("SubDisp_File_003_btnChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_004_btnOKCh {
            get {
                return ResourceManager.GetString("SubDisp_File_004_btnOKCh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_005_btnOKPt {
            get {
                return ResourceManager.GetString("SubDisp_File_005_btnOKPt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_006_btnPattern {
            get {
                return ResourceManager.GetString("SubDisp_File_006_btnPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_007_grbChannel {
            get {
                return ResourceManager.GetString("SubDisp_File_007_grbChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_008_grbPattern {
            get {
                return ResourceManager.GetString("SubDisp_File_008_grbPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_011_Label2 {
            get {
                return ResourceManager.GetString("SubDisp_File_011_Label2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_012_Label3 {
            get {
                return ResourceManager.GetString("SubDisp_File_012_Label3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_013_Label4 {
            get {
                return ResourceManager.GetString("SubDisp_File_013_Label4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_014_Label5 {
            get {
                return ResourceManager.GetString("SubDisp_File_014_Label5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_015_Label6 {
            get {
                return ResourceManager.GetString("SubDisp_File_015_Label6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_016_Label7 {
            get {
                return ResourceManager.GetString("SubDisp_File_016_Label7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_017_Label8 {
            get {
                return ResourceManager.GetString("SubDisp_File_017_Label8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_018_Label9 {
            get {
                return ResourceManager.GetString("SubDisp_File_018_Label9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_019_P_cmbPtCopy_Items {
            get {
                return ResourceManager.GetString("SubDisp_File_019_P_cmbPtCopy_Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_020_P_cmbPtCopy_Items1 {
            get {
                return ResourceManager.GetString("SubDisp_File_020_P_cmbPtCopy_Items1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_021_P_cmbPtCopy_Items2 {
            get {
                return ResourceManager.GetString("SubDisp_File_021_P_cmbPtCopy_Items2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_022_P_cmbPtCopy_Items3 {
            get {
                return ResourceManager.GetString("SubDisp_File_022_P_cmbPtCopy_Items3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_023_P_cmbPtCopy_Items4 {
            get {
                return ResourceManager.GetString("SubDisp_File_023_P_cmbPtCopy_Items4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_024_P_cmbPtCopy_Items5 {
            get {
                return ResourceManager.GetString("SubDisp_File_024_P_cmbPtCopy_Items5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_025_P_cmbPtCopy_Items6 {
            get {
                return ResourceManager.GetString("SubDisp_File_025_P_cmbPtCopy_Items6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_026_P_cmbPtCopy_Items7 {
            get {
                return ResourceManager.GetString("SubDisp_File_026_P_cmbPtCopy_Items7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_027_P_cmbPtCopy_Items8 {
            get {
                return ResourceManager.GetString("SubDisp_File_027_P_cmbPtCopy_Items8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_File_028_P_cmbPtCopy_Items9 {
            get {
                return ResourceManager.GetString("SubDisp_File_028_P_cmbPtCopy_Items9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_LoadSave_000_formSubDisp_LoadSave {
            get {
                return ResourceManager.GetString("SubDisp_LoadSave_000_formSubDisp_LoadSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_LoadSave_001_btnEnd {
            get {
                return ResourceManager.GetString("SubDisp_LoadSave_001_btnEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_LoadSave_002_btnLoad {
            get {
                return ResourceManager.GetString("SubDisp_LoadSave_002_btnLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_LoadSave_003_btnSave {
            get {
                return ResourceManager.GetString("SubDisp_LoadSave_003_btnSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_LoadSave_004_lbl1fileName {
            get {
                return ResourceManager.GetString("SubDisp_LoadSave_004_lbl1fileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_LoadSave_005_lbl95unit {
            get {
                return ResourceManager.GetString("SubDisp_LoadSave_005_lbl95unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_btn1 {
            get {
                return ResourceManager.GetString("SubDisp_Search_btn1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_btn2 {
            get {
                return ResourceManager.GetString("SubDisp_Search_btn2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_btn3 {
            get {
                return ResourceManager.GetString("SubDisp_Search_btn3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_btn4 {
            get {
                return ResourceManager.GetString("SubDisp_Search_btn4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_btn5 {
            get {
                return ResourceManager.GetString("SubDisp_Search_btn5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_groupb1 {
            get {
                return ResourceManager.GetString("SubDisp_Search_groupb1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_groupb2 {
            get {
                return ResourceManager.GetString("SubDisp_Search_groupb2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_groupb3 {
            get {
                return ResourceManager.GetString("SubDisp_Search_groupb3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_Label3 {
            get {
                return ResourceManager.GetString("SubDisp_Search_Label3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_Label4 {
            get {
                return ResourceManager.GetString("SubDisp_Search_Label4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_msg1 {
            get {
                return ResourceManager.GetString("SubDisp_Search_msg1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_msg2 {
            get {
                return ResourceManager.GetString("SubDisp_Search_msg2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_msg3 {
            get {
                return ResourceManager.GetString("SubDisp_Search_msg3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_msg4 {
            get {
                return ResourceManager.GetString("SubDisp_Search_msg4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Search_title1 {
            get {
                return ResourceManager.GetString("SubDisp_Search_title1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_000_formSubDisp_Set_New {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_000_formSubDisp_Set_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_158_btnOtherDisplay {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_158_btnOtherDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_171_FileFToolStripMenuItem {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_171_FileFToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_172_PrintPToolStripMenuItem {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_172_PrintPToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_173_EndOfTheSettingScreenEToolStripMenuItem {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_173_EndOfTheSettingScreenEToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_174_UserUToolStripMenuItem {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_174_UserUToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_175_UnittounitSettingValueCopyJToolStripMenuItem {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_175_UnittounitSettingValueCopyJToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_176_SettingValueCopyOnTheScreenCToolStripMenuItem {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_176_SettingValueCopyOnTheScreenCToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_177_SettingValueSaveLoadFToolStripMenuItem {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_177_SettingValueSaveLoadFToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_178_OneUnitYToolStripMenuItem {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_178_OneUnitYToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_179_UnitsAToolStripMenuItem1 {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_179_UnitsAToolStripMenuItem1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_180_SendingAndReceivingOfTheSettingValueGToolStripMenuItem {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_180_SendingAndReceivingOfTheSettingValueGToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_181_tabPage2 {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_181_tabPage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_201_Label1 {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_201_Label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_203_Label3 {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_203_Label3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_204_Label37 {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_204_Label37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_205_Label38 {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_205_Label38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_210_lblmError {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_210_lblmError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_instrument1 {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_instrument1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_instrument2 {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_instrument2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_lblsendwaitName {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_lblsendwaitName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_protocol0 {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_protocol0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_protocol1 {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_protocol1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_Set_New_protocol2 {
            get {
                return ResourceManager.GetString("SubDisp_Set_New_protocol2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_TRS_000_formSubDisp_TRS {
            get {
                return ResourceManager.GetString("SubDisp_TRS_000_formSubDisp_TRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_TRS_001_btnEND {
            get {
                return ResourceManager.GetString("SubDisp_TRS_001_btnEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_TRS_002_btnReci {
            get {
                return ResourceManager.GetString("SubDisp_TRS_002_btnReci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_TRS_003_btnSend {
            get {
                return ResourceManager.GetString("SubDisp_TRS_003_btnSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_TRS_004_btnSTOP {
            get {
                return ResourceManager.GetString("SubDisp_TRS_004_btnSTOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string SubDisp_TRS_005_Label1 {
            get {
                return ResourceManager.GetString("SubDisp_TRS_005_Label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tabMultiChannel_000_Column1_HeaderText {
            get {
                return ResourceManager.GetString("tabMultiChannel_000_Column1_HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tabSingleChannel_000_Label1 {
            get {
                return ResourceManager.GetString("tabSingleChannel_000_Label1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tabSingleChannel_004_lblErrDisp {
            get {
                return ResourceManager.GetString("tabSingleChannel_004_lblErrDisp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tabSingleChannel_005_lblPatternLinkN {
            get {
                return ResourceManager.GetString("tabSingleChannel_005_lblPatternLinkN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tabSingleChannel_006_lblPatternLinkV {
            get {
                return ResourceManager.GetString("tabSingleChannel_006_lblPatternLinkV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tani000 {
            get {
                return ResourceManager.GetString("tani000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tani002 {
            get {
                return ResourceManager.GetString("tani002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tani003 {
            get {
                return ResourceManager.GetString("tani003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tani004 {
            get {
                return ResourceManager.GetString("tani004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tani008 {
            get {
                return ResourceManager.GetString("tani008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tani010 {
            get {
                return ResourceManager.GetString("tani010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tani011 {
            get {
                return ResourceManager.GetString("tani011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tani012 {
            get {
                return ResourceManager.GetString("tani012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string tani014 {
            get {
                return ResourceManager.GetString("tani014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Icon THT_icon {
            get {
                object obj = ResourceManager.GetObject("THT_icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string timeLongFormat {
            get {
                return ResourceManager.GetString("timeLongFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        public static string timeShortFormat {
            get {
                return ResourceManager.GetString("timeShortFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap up_download {
            get {
                object obj = ResourceManager.GetObject("up_download", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
