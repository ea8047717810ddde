/*
 * Holds process-wide settings and user-facing text for the application as static members:
 * compile-time constants, mutable shared state, two shared DataSets and a large set of message
 * strings. Each message field is filled during type initialization by GetMSG. On first use, GetMSG
 * loads SLS_msg.xml from the executing assembly's directory into gDs_Msg, then looks up the
 * requested code in the first table. Static field initializers run in textual order, so gDs_Msg
 * exists before any message field asks for text, and every lookup shares that one cached DataSet.
 * filterText is a separate helper that trims whitespace and then the filter character from input
 * text.
 */
using System;
using System.IO;
using System.Data;

namespace ZALREDOR.Common
{
	
	/// <summary>
	/// Every member is static and the constructor is private, so a value set by one screen is seen
	/// by all other code in the process. The class takes no lock around any of these writes.
	/// </summary>
	public class SysVariable
	{

		#region 添加变量Add variable(A类3+B类3)
		/// <summary>
		/// Const fields are compile-time literals that the compiler copies into each referencing
		/// assembly, so a changed value reaches only callers that are rebuilt. The static fields
		/// further down are read at run time instead.
		/// </summary>
		public const int TIMER_INTERVAL = 30000;
		/// <summary>
		/// These file-name constants start with '/' and carry no base directory; this class never
		/// combines them with a path or opens them.
		/// </summary>
		public const string LOGFILENAME  = "/Application/RUNLOG.txt";
		public const string BATFILENAME = "/Temp/Update.bat";
		public const string MSMQFILENAME = "/Temp/InstallMsmq.bat";
		public const string CONFIGNAME  = "/SLS.txt";
		public const string gPOSITION = "ST-";
		/// <summary>
		/// This separator is the two-character carriage return plus line feed sequence, so its
		/// Length is 2, not 1.
		/// </summary>
		public const string gPARTFLAG = "\r\n";
        public const string gFCODE = "PL-";
        public const string gBL = "BL-";
        public const string gBC = "BC-";
        public const string gKB = "KB-";
        /// <summary>
        /// Unlike its neighbours, gTP has no trailing hyphen; gPallet ("T-") and gTP share the
        /// leading 'T', so a prefix test must compare against the whole constant.
        /// </summary>
        public const string gTP = "TP";
		/// <summary>
		/// gVersion starts empty and is separate from the version field below; nothing in this
		/// class assigns either one.
		/// </summary>
		public static string gVersion = string.Empty;
		public const string gSEVICENAME = "/WebService/ws.asmx";
		/// <summary>
		/// The stock codes are strings, so the leading zero is kept; parsing them as numbers would
		/// turn "0102" into 102.
		/// </summary>
		public const string bp_STOCK_CD = "0102";
		public const string xc_STOCK_CD = "0110";
		public const string gPallet = "T-";
		/// <summary>
		/// gPosition ("ZP-") and gPOSITION ("ST-") differ only by letter case in their names; C#
		/// treats them as two distinct fields with different values.
		/// </summary>
		public const string gPosition = "ZP-";
        public const string gSno = "%";
        public const string headerProductStockIn = "PSI";
        public const string headerSpecialStockIn = "SSI";
        public const string headerSpecialStockOut = "SSO";
        /// <summary>
        /// A single DataSet is created at type initialization and shared by the whole process. Its
        /// tables are filled outside this class, and any change made through this field is visible
        /// to every caller.
        /// </summary>
        public static DataSet ds_M_STOCK = new DataSet();
        public const string headerProductStockMove = "PSM";
        public const string STOCK_IN_01 = "P0101";
        public const string STOCK_IN_02 = "P0102";
        public const string STOCK_OUT_01 = "P0103";
        public const string STOCK_OUT_02 = "P0104";
        /// <summary>
        /// Held as the string "80", not as a number, so comparisons against it must be string
        /// comparisons.
        /// </summary>
        public const string S_TYPE_80 = "80";
        public const string IS_SN_TYPE_00 = "L3401";
        /// <summary>
        /// Like ds_M_STOCK, this is one shared instance that starts with no tables.
        /// </summary>
        public static DataSet ds_ScheduleId = new DataSet();
		#endregion 

		#region 系统常数 Variable

		/// <summary>
		/// Must stay above the first message field. Static initializers run top to bottom, and
		/// every GetMSG call made by the fields below reads and fills this DataSet.
		/// </summary>
		public static DataSet gDs_Msg=new DataSet();

		/// <summary>
		/// These flags start false and are plain static fields, so any code path can flip them and
		/// no ordering between threads is enforced here.
		/// </summary>
		public static bool isOpened = false;
		public static bool isExitOrChange = false;
		public static bool islogined=false;
		public static bool isFirst=false;
        /// <summary>
        /// These identifiers start as null, not empty. Calling a member on one before it is
        /// assigned throws, while string concatenation treats the null as empty text.
        /// </summary>
        public static string userID = null;
	    public static string DeviceID = null;
	    public static string ServerIP = null;
		public static string POSID = null;
		public static string BatteryLevel = null;
		public static string PowerStatus = null;
		public static string WireLessSignal = null;
		/// <summary>
		/// Starts at 1; this class never changes it.
		/// </summary>
		public static int OnlineStatus = 1;
		public static string SuperPassword = null;
		/// <summary>
		/// Null until assigned elsewhere; the type is not declared in this class.
		/// </summary>
		public static PowerManagement MyPowerManager;
		public static string version = "1.00.00";
		public static int MaxItemNumber = 9999;
		/// <summary>
		/// A double cannot hold 99999999.99 exactly, so comparisons use the nearest representable
		/// value.
		/// </summary>
		public static double MaxTotalAmount = 99999999.99;
		public static int TimeOut = 30;
		public static int SubmitTimes = 0;
        /// <summary>
        /// The byte holds 0 to 255, and the string copy starts empty; nothing here keeps the two in
        /// step.
        /// </summary>
        public static byte byteBatteryLifePercent = 0;
		public static string strBatteryLifePercent ="";
		public static string gStr_UserId;
		/// <summary>
		/// ServiceIp starts as "" while ServerIP above starts as null. These are two separate
		/// fields, so setting one leaves the other unchanged.
		/// </summary>
		public static string ServiceIp="";
		public static string FormId = "";
		
		/// <summary>
		/// filterText converts this string to a char array and strips each of its characters from
		/// both ends. Adding a character here, for example "#*", would strip '*' as well.
		/// </summary>
		public const string filter_char = "#"; // フィルター文字


		#endregion

		/// <summary>
		/// The private constructor blocks instantiation; all access goes through the static
		/// members.
		/// </summary>
		private SysVariable()
		{
		}

		#region Message

		/// <summary>
		/// Each message field calls GetMSG once, during type initialization, with a code equal to
		/// its own name. The text then stays fixed unless code assigns the field, since these
		/// fields are not readonly. A code missing from SLS_msg.xml yields an empty string, not an
		/// exception.
		/// </summary>
		public static string MSG_D_100 = GetMSG("MSG_D_100");
		public static string MSG_F01_100 = GetMSG("MSG_F01_100");
		public static string MSG_F01_101 = GetMSG("MSG_F01_101");
		public static string MSG_F01_102 = GetMSG("MSG_F01_102");
		public static string MSG_F01_103 = GetMSG("MSG_F01_103");
		public static string MSG_F01_104 = GetMSG("MSG_F01_104");
		public static string MSG_F01_106 = GetMSG("MSG_F01_106");
		public static string MSG_F01_107 = GetMSG("MSG_F01_107");
		public static string MSG_F01_108 = GetMSG("MSG_F01_108");
		public static string MSG_F02_100 = GetMSG("MSG_F02_100");
		public static string MSG_F02_101 = GetMSG("MSG_F02_101");
		public static string MSG_F02_102 = GetMSG("MSG_F02_102");
		public static string MSG_F03_100 = GetMSG("MSG_F03_100");
		public static string MSG_F03_101 = GetMSG("MSG_F03_101");
		public static string MSG_F03_102 = GetMSG("MSG_F03_102");
		public static string MSG_F03_103 = GetMSG("MSG_F03_103");


		#region --Common
		/// <summary>
		/// 入力確認エラーメッセージ
		/// </summary>
		public static string MSG_200 = GetMSG("MSG_200");
		/// <summary>
		/// 通信失敗メッセージ
		/// </summary>
		public static string MSG_201 = GetMSG("MSG_201");

		/// <summary>
		/// 登録成功メッセージ
		/// </summary>
		public static string MSG_202 = GetMSG("MSG_202");

		/// <summary>
		/// 登録失敗メッセージ
		/// </summary>
		public static string MSG_203 = GetMSG("MSG_203");

		/// <summary>
		/// 系統対応可能人員の該当データがありません。
		/// </summary>
		public static string MSG_204 = GetMSG("MSG_204");

		/// <summary>
		/// 出荷依頼NO情報不正エラー
		/// </summary>
		public static string MSG_205 = GetMSG("MSG_205");

		/// <summary>
		/// 出荷依頼No.に紐付けられていない仕入先番号
		/// </summary>
		public static string MSG_206 = GetMSG("MSG_206");

		/// <summary>
		/// 出荷依頼No.に紐付けられていない倉庫コード
		/// </summary>
		public static string MSG_207 = GetMSG("MSG_207");

        /// <summary>
        /// 更新中のため使用できません。
        /// </summary>
        public static string MSG_COM_001 = GetMSG("MSG_COM_001");

        /// <summary>
        /// 更新に失敗しました。
        /// </summary>
        public static string MSG_COM_002 = GetMSG("MSG_COM_002");

        /// <summary>
        /// 対象Ｎｏ情報がありません。
        /// </summary>
        public static string MSG_COM_003 = GetMSG("MSG_COM_003");

        /// <summary>
        /// 指定された入荷入力日に該当データが存在しません。
        /// </summary>
        public static string MSG_COM_004 = GetMSG("MSG_COM_004");

        /// <summary>
        /// 品目情報（未取得の場合、品番）を入力してください。
        /// </summary>
        public static string MSG_COM_005 = GetMSG("MSG_COM_005");

        /// <summary>
        /// 数量上限エラー。
        /// </summary>
        public static string MSG_COM_006 = GetMSG("MSG_COM_006");

        /// <summary>
        /// 数量超過エラー。
        /// </summary>
        public static string MSG_COM_007 = GetMSG("MSG_COM_007");

        /// <summary>
        /// 数量を入力してください。
        /// </summary>
        public static string MSG_COM_008 = GetMSG("MSG_COM_008");

        /// <summary>
        /// パレットNo.を入力してください。
        /// </summary>
        public static string MSG_COM_009 = GetMSG("MSG_COM_009");

        /// <summary>
        /// パレットNo.とRFIDの不一致。
        /// </summary>
        public static string MSG_COM_010 = GetMSG("MSG_COM_010");

        /// <summary>
        /// 品番が入力されていません。
        /// </summary>
        public static string MSG_COM_011 = GetMSG("MSG_COM_011");

        /// <summary>
        /// 入荷処理が完了していません。倉庫画面にて残務作成を行ってください。
        /// </summary>
        public static string MSG_COM_012 = GetMSG("MSG_COM_012");

        /// <summary>
        /// 棚番が入力されていません。
        /// </summary>
        public static string MSG_COM_013 = GetMSG("MSG_COM_013");

		/// <summary>
		/// 本棚番数量上限オーバー。
		/// </summary>
		public static string MSG_COM_014 = GetMSG("MSG_COM_014");

		#endregion

		#region --A 入出庫処理
		#region ---F01 入荷
		#region ----F0101-100 入荷業務メニュー画面
		/// <summary>
		/// 入荷入力日に該当する検収・数え完了データがありません。
		/// </summary>
		public static string MSG_F01_001 = GetMSG("MSG_F01_001");

		/// <summary>
		/// 表示データがありません。
		/// </summary>
		public static string MSG_F01_002 = GetMSG("MSG_F01_002");
		#endregion
		#endregion
		#endregion

		#region 機能ID
		/// <summary>
		/// 機能ID A001
		/// </summary>
		public static string FUNCTION_ID_0001 = GetMSG("FUNCTION_ID_0001");
		/// <summary>
		/// 機能ID A002
		/// </summary>
		public static string FUNCTION_ID_0002 = GetMSG("FUNCTION_ID_0002");

		/// <summary>
		/// 機能ID A003
		/// </summary>
		public static string FUNCTION_ID_0003 = GetMSG("FUNCTION_ID_0003");

		/// <summary>
		/// 機能ID A004
		/// </summary>
		public static string FUNCTION_ID_0004 = GetMSG("FUNCTION_ID_0004");
		#endregion

		#region 機能説明
		/// <summary>
		/// A001_入出庫処理
		/// </summary>
		public static string DESCRIPTION_0001 = GetMSG("DESCRIPTION_0001");
		/// <summary>
		/// A001_出荷処理
		/// </summary>
		public static string DESCRIPTION_0002 = GetMSG("DESCRIPTION_0002");
		/// <summary>
		/// A001_棚卸処理
		/// </summary>
		public static string DESCRIPTION_0003 = GetMSG("DESCRIPTION_0003");
		/// <summary>
		/// A001_物流移動
		/// </summary>
		public static string DESCRIPTION_0004 = GetMSG("DESCRIPTION_0004");

		#endregion 

		#region メッセージの説明
		/// <summary>
		/// 入力確認エラー
		/// </summary>
		public static string MESSAGETYPE_P001 = GetMSG("MESSAGETYPE_P001");
		/// <summary>
		/// ＷＳ通信失敗
		/// </summary>
		public static string MESSAGETYPE_P002 = GetMSG("MESSAGETYPE_P002");
		/// <summary>
		/// 登録成功
		/// </summary>
		public static string MESSAGETYPE_P003 = GetMSG("MESSAGETYPE_P003");
		/// <summary>
		/// 登録失敗
		/// </summary>
		public static string MESSAGETYPE_P004 = GetMSG("MESSAGETYPE_P004");
		/// <summary>
		/// 出荷依頼NO情報不正エラー
		/// </summary>
		public static string MESSAGETYPE_P005 = GetMSG("MESSAGETYPE_P005");
		/// <summary>
		/// 出荷依頼NOに紐づかない仕入先番号
		/// </summary>
		public static string MESSAGETYPE_P006 = GetMSG("MESSAGETYPE_P006");
		/// <summary>
		/// 出荷依頼NOに紐づかない倉庫コード
		/// </summary>
		public static string MESSAGETYPE_P007 = GetMSG("MESSAGETYPE_P007");
		#endregion 

		#region MSG
		/// <summary>
		/// 指示された棚番が異なります。入庫作業を中止してください。
		/// </summary>
		public static string MSG_Q_001 = GetMSG("MSG_Q_001");

		/// <summary>
		/// 棚の状態が使用不可のため、棚入れ、間口入れできません。
		/// </summary>
		public static string MSG_Q_002 = GetMSG("MSG_Q_002");

		/// <summary>
		/// 必要情報が未入力です。
		/// </summary>
		public static string MSG_Q_003 = GetMSG("MSG_Q_003");

		/// <summary>
		/// 出荷依頼NOが未入力です。
		/// </summary>
		public static string MSG_Q_004 = GetMSG("MSG_Q_004");

		/// <summary>
		/// 出荷数量が未入力です。
		/// </summary>
		public static string MSG_Q_005 = GetMSG("MSG_Q_005");

		/// <summary>
		/// 棚番が未入力です。
		/// </summary>
		public static string MSG_Q_006 = GetMSG("MSG_Q_006");

		/// <summary>
		/// 指示された棚番が異なります。出庫作業を中止してください。
		/// </summary>
		public static string MSG_Q_007 = GetMSG("MSG_Q_007");

		/// <summary>
		/// 入荷・出荷指示情報がありません。
		/// </summary>
		public static string MSG_H999_001= GetMSG("MSG_H999_001");

		/// <summary>
		/// 仕入先区分が不正です。
		/// </summary>
		public static string MSG_H999_002 = GetMSG("MSG_H999_002");

		/// <summary>
		/// 紐付けられていない倉庫コードです。
		/// </summary>
		public static string MSG_H999_003 = GetMSG("MSG_H999_003");

		/// <summary>
		/// 収容エリア（ＭＰＬ以外）更新不可。
		/// </summary>
		public static string MSG_H999_004 = GetMSG("MSG_H999_004");

		/// <summary>
		/// ＭＰＬから収容エリアへの入庫。
		/// </summary>
		public static string MSG_H999_005 = GetMSG("MSG_H999_005");
		#endregion

        #region --4020 入荷入力

        /// <summary>
        /// 完了
        /// </summary>
        public static string MSG_PLP4020_001 = GetMSG("MSG_PLP4020_001");

        /// <summary>
        /// 入荷を完了してよろしいですか？
        /// </summary>
        public static string MSG_PLP4020_002 = GetMSG("MSG_PLP4020_002");

        /// <summary>
        /// 入荷個数を修正してください。間違っていなければの「OK」を押して下さい。品番が誤っている場合は「理由」内「品番誤」を入力して下さい。
        /// </summary>
        public static string MSG_PLP4020_003 = GetMSG("MSG_PLP4020_003");

        /// <summary>
        /// 入荷单位为0时，不允许保存完了。
        /// </summary>
        public static string MSG_PLP4020_004 = GetMSG("MSG_PLP4020_004");

        /// <summary>
        /// 数量過入荷。数量を修正してください。
        /// </summary>
        public static string MSG_PLP4020_005 = GetMSG("MSG_PLP4020_005");

        /// <summary>
        /// この変更手施了，将导致预计数量为负。
        /// </summary>
        public static string MSG_PLP4020_006 = GetMSG("MSG_PLP4020_006");

        /// <summary>
        /// 该数量已经入荷，请清除入荷数量后重新再试一次
        /// </summary>
        public static string MSG_PLP4020_007 = GetMSG("MSG_PLP4020_007");

        /// <summary>
        /// 没有数量差异报告
        /// </summary>
        public static string MSG_PLP4020_008 = GetMSG("MSG_PLP4020_008");

        /// <summary>
        /// These codes have no description here; their text comes only from the SLS_msg.xml rows
        /// with the same code names.
        /// </summary>
        public static string MSG_PLP4020_009 = GetMSG("MSG_PLP4020_009");
        public static string MSG_PLP4020_010 = GetMSG("MSG_PLP4020_010");
        public static string MSG_PLP4020_011 = GetMSG("MSG_PLP4020_011");
        public static string MSG_PLP4020_012 = GetMSG("MSG_PLP4020_012");
        public static string MSG_PLP4020_013 = GetMSG("MSG_PLP4020_013");

        #endregion

		#region --4021 ーコード入荷入力
		/// <summary>
		/// 対象Ｎｏを入力してください
		/// </summary>
		public static string MSG_PLP4021_001 = GetMSG("MSG_PLP4021_001");

		/// <summary>
		/// パレットｰ№
		/// </summary>
		public static string MSG_PLP4021_002 = GetMSG("MSG_PLP4021_002");

		/// <summary>
		/// パレットｰ№を入力してください
		/// </summary>
		public static string MSG_PLP4021_003 = GetMSG("MSG_PLP4021_003");

		/// <summary>
		/// 同じﾊﾟﾚｯﾄﾅﾝﾊﾞｰが存在しています
		/// </summary>
		public static string MSG_PLP4021_004 = GetMSG("MSG_PLP4021_004");

		/// <summary>
		/// 数量オーバー
		/// </summary>
		public static string MSG_PLP4021_005 = GetMSG("MSG_PLP4021_005");
		#endregion

        #region --4022 ーコード入荷一覧
        /// <summary>
        /// 対象Ｎｏを入力してください
        /// </summary>
        public static string MSG_PLP4022_001 = GetMSG("MSG_PLP4022_001");

        /// <summary>
        /// 入荷日で情報がありません
        /// </summary>
        public static string MSG_PLP4022_002 = GetMSG("MSG_PLP4022_002");

        /// <summary>
        /// 仕入先番号を入力してください
        /// </summary>
        public static string MSG_PLP4022_003 = GetMSG("MSG_PLP4022_003");

        /// <summary>
        /// 品番で検索
        /// </summary>
        public static string MSG_PLP4022_004 = GetMSG("MSG_PLP4022_004");

        /// <summary>
        /// ﾊﾟﾚｯﾄ#で検索
        /// </summary>
        public static string MSG_PLP4022_005 = GetMSG("MSG_PLP4022_005");

        /// <summary>
        /// 明細NOを入力してください
        /// </summary>
        public static string MSG_PLP4022_006 = GetMSG("MSG_PLP4022_006");

        /// <summary>
        /// 検索が未入力
        /// </summary>
        public static string MSG_PLP4022_007 = GetMSG("MSG_PLP4022_007");

        /// <summary>
        /// 削除する場合は、「削除」ボタン押下して下さい
        /// </summary>
        public static string MSG_PLP4022_008 = GetMSG("MSG_PLP4022_008");

        /// <summary>
        /// 棚待ち表示！
        /// </summary>
        public static string MSG_PLP4022_009 = GetMSG("MSG_PLP4022_009");

        /// <summary>
        /// 削除は、棚待ち状態のみ
        /// </summary>
        public static string MSG_PLP4022_010 = GetMSG("MSG_PLP4022_010");

        /// <summary>
        /// 削除する対象は選ばれていません
        /// </summary>
        public static string MSG_PLP4022_011 = GetMSG("MSG_PLP4022_011");
        #endregion

		#region --4025　入荷作業者選択

		/// <summary>
		/// 作業者ＩＤを選択して下さい。
		/// </summary>
		public static string MSG_PLP4025_001 = GetMSG("MSG_PLP4025_001");
		/// <summary>
		/// 作業者ＩＤは使用できません。
		/// </summary>
		public static string MSG_PLP4025_002 = GetMSG("MSG_PLP4025_002");
		/// <summary>
		/// ミス率が5％を超えています。部品確認場の位置を確認して、再取り組み下さい。
		/// </summary>
		public static string MSG_PLP4025_003 = GetMSG("MSG_PLP4025_003");
		#endregion

		#region --1035
		/// <summary>
		/// Adding a message to this group needs both a field here and a matching MSG_CODE row in
		/// SLS_msg.xml; a field alone resolves to "".
		/// </summary>
		public static string MSG_PLP1035_001 = GetMSG("MSG_PLP1035_001");
		public static string MSG_PLP1035_002 = GetMSG("MSG_PLP1035_002");
		public static string MSG_PLP1035_003 = GetMSG("MSG_PLP1035_003");
		public static string MSG_PLP1035_004 = GetMSG("MSG_PLP1035_004");
		public static string MSG_PLP1035_005 = GetMSG("MSG_PLP1035_005");
		public static string MSG_PLP1035_006 = GetMSG("MSG_PLP1035_006");
		public static string MSG_PLP1035_007 = GetMSG("MSG_PLP1035_007");
		public static string MSG_PLP1035_008 = GetMSG("MSG_PLP1035_008");
		public static string MSG_PLP1035_009 = GetMSG("MSG_PLP1035_009");
		#endregion


		#region --HT0010 登録画面
		/// <summary>
		/// シリアルの番号は30桁を超え、入力できません。
		/// </summary>
		public static string MSG_PLP3010_001 = GetMSG("MSG_PLP3010_001");

		/// <summary>
		/// 棚番の番号は15桁を超え、入力できません。
		/// </summary>
		public static string MSG_PLP3010_002 = GetMSG("MSG_PLP3010_002");

		/// <summary>
		/// 【F01】シリアルが未取得の品番+表示します。
		/// </summary>
		public static string MSG_PLP3010_003 = GetMSG("MSG_PLP3010_003");

		/// <summary>
		/// シリアルの内容は既読みます
		/// </summary>
		public static string MSG_PLP3010_004 = GetMSG("MSG_PLP3010_004");

		/// <summary>
		/// シリアルは同一棚番の入出庫データを2回読み込みになりました。
		/// </summary>
		public static string MSG_PLP3010_005 = GetMSG("MSG_PLP3010_005");

        /// <summary>
        /// 作業数量もMPL予定数量を超えて、残りの入荷数量を以って、次の登録をします。よろしいですか ?
        /// </summary>
        public static string MSG_PLP3010_006 = GetMSG("MSG_PLP3010_006");

        /// <summary>
        /// MPL予定数量は０になりましたから、本パレットを完了扱いにします。
        /// </summary>
        public static string MSG_PLP3010_007 = GetMSG("MSG_PLP3010_007");

        /// <summary>
        /// パレット№が<ParttenNo>番号が未登録です。
        /// </summary>
        public static string MSG_PLP3010_008 = GetMSG("MSG_PLP3010_008");

        /// <summary>
        /// バーコードは数量と一致しませんでした。
        /// </summary>
        public static string MSG_PLP3010_009 = GetMSG("MSG_PLP3010_009");

        /// <summary>
        /// パレットNO不一致
        /// </summary>
        public static string MSG_PLP3010_010 = GetMSG("MSG_PLP3010_010");

        /// <summary>
        /// STDパック数不一致     
        /// </summary>
        public static string MSG_PLP3010_011 = GetMSG("MSG_PLP3010_011");

        /// <summary>
        /// 品番、数量が正しいか再度ご確認してください。
        /// </summary>
        public static string MSG_PLP3010_012 = GetMSG("MSG_PLP3010_012");

        /// <summary>
        /// 品番が不一致になります、よろしいですか  ( EXCELを作成する )
        /// </summary>
        public static string MSG_PLP3010_013 = GetMSG("MSG_PLP3010_013");

        /// <summary>
        /// 一致との確認になります。登録してもよろしいですか ?
        /// </summary>
        public static string MSG_PLP3010_014 = GetMSG("MSG_PLP3010_014");

        /// <summary>
        /// 数量 > ０が入力してください。
        /// </summary>
        public static string MSG_PLP3010_015 = GetMSG("MSG_PLP3010_015");
        #endregion

		#region --3020
		/// <summary>
		/// A group may hold a single code; the field name and the key passed to GetMSG must match
		/// exactly, because the lookup compares the whole code.
		/// </summary>
		public static string MSG_PLP3020_001 = GetMSG("MSG_PLP3020_001");
		#endregion

		#region --3050
		/// <summary>
		/// The fields are numbered in sequence, but each lookup is independent, so a gap or a
		/// missing row affects only its own field.
		/// </summary>
		public static string MSG_PLP3050_001 = GetMSG("MSG_PLP3050_001");
		public static string MSG_PLP3050_002 = GetMSG("MSG_PLP3050_002");
		public static string MSG_PLP3050_003 = GetMSG("MSG_PLP3050_003");
		public static string MSG_PLP3050_004 = GetMSG("MSG_PLP3050_004");
		public static string MSG_PLP3050_005 = GetMSG("MSG_PLP3050_005");
		public static string MSG_PLP3050_006 = GetMSG("MSG_PLP3050_006");
		public static string MSG_PLP3050_007 = GetMSG("MSG_PLP3050_007");
		public static string MSG_PLP3050_008 = GetMSG("MSG_PLP3050_008");
		public static string MSG_PLP3050_009 = GetMSG("MSG_PLP3050_009");
		public static string MSG_PLP3050_010 = GetMSG("MSG_PLP3050_010");
		public static string MSG_PLP3050_011 = GetMSG("MSG_PLP3050_011");
		public static string MSG_PLP3050_012 = GetMSG("MSG_PLP3050_012");
		public static string MSG_PLP3050_013 = GetMSG("MSG_PLP3050_013");
		public static string MSG_PLP3050_014 = GetMSG("MSG_PLP3050_014");
		public static string MSG_PLP3050_015 = GetMSG("MSG_PLP3050_015");
		public static string MSG_PLP3050_016 = GetMSG("MSG_PLP3050_016");
		public static string MSG_PLP3050_017 = GetMSG("MSG_PLP3050_017");
		public static string MSG_PLP3050_018 = GetMSG("MSG_PLP3050_018");
		public static string MSG_PLP3050_019 = GetMSG("MSG_PLP3050_019");
		public static string MSG_PLP3050_020 = GetMSG("MSG_PLP3050_020");
		public static string MSG_PLP3050_021 = GetMSG("MSG_PLP3050_021");
		#endregion

		#region --3051
		/// <summary>
		/// Each field costs one Select over the cached table at type initialization; the XML file
		/// is not parsed again for each field.
		/// </summary>
		public static string MSG_PLP3051_001 = GetMSG("MSG_PLP3051_001");
		public static string MSG_PLP3051_002 = GetMSG("MSG_PLP3051_002");
		public static string MSG_PLP3051_003 = GetMSG("MSG_PLP3051_003");
		public static string MSG_PLP3051_004 = GetMSG("MSG_PLP3051_004");
		public static string MSG_PLP3051_005 = GetMSG("MSG_PLP3051_005");
		#endregion

		#region --3052
		/// <summary>
		/// Same pattern: the text is fixed when the type initializes and later edits to the XML
		/// file are not picked up.
		/// </summary>
		public static string MSG_PLP3052_001 = GetMSG("MSG_PLP3052_001");
		public static string MSG_PLP3052_002 = GetMSG("MSG_PLP3052_002");
		public static string MSG_PLP3052_003 = GetMSG("MSG_PLP3052_003");
		public static string MSG_PLP3052_004 = GetMSG("MSG_PLP3052_004");
		#endregion

		#region --3055
		/// <summary>
		/// Both codes are looked up in the first table of gDs_Msg only.
		/// </summary>
		public static string MSG_PLP3055_001 = GetMSG("MSG_PLP3055_001");
		public static string MSG_PLP3055_002 = GetMSG("MSG_PLP3055_002");
		#endregion

		#region --3060
		/// <summary>
		/// An empty result here means the code, the file or the expected column was not found, not
		/// that the text is blank.
		/// </summary>
		public static string MSG_PLP3060_001 = GetMSG("MSG_PLP3060_001");
		public static string MSG_PLP3060_002 = GetMSG("MSG_PLP3060_002");
		public static string MSG_PLP3060_003 = GetMSG("MSG_PLP3060_003");
		#endregion

		#region --3100
		/// <summary>
		/// Ten codes, each loaded by name; none of them is derived from another.
		/// </summary>
		public static string MSG_PLP3100_001 = GetMSG("MSG_PLP3100_001");
		public static string MSG_PLP3100_002 = GetMSG("MSG_PLP3100_002");
		public static string MSG_PLP3100_003 = GetMSG("MSG_PLP3100_003");
		public static string MSG_PLP3100_004 = GetMSG("MSG_PLP3100_004");
		public static string MSG_PLP3100_005 = GetMSG("MSG_PLP3100_005");
		public static string MSG_PLP3100_006 = GetMSG("MSG_PLP3100_006");
		public static string MSG_PLP3100_007 = GetMSG("MSG_PLP3100_007");
		public static string MSG_PLP3100_008 = GetMSG("MSG_PLP3100_008");
		public static string MSG_PLP3100_009 = GetMSG("MSG_PLP3100_009");
		public static string MSG_PLP3100_010 = GetMSG("MSG_PLP3100_010");
		#endregion

		#region --3115
		/// <summary>
		/// This group holds codes 001 to 020 in order, one field per code.
		/// </summary>
		public static string MSG_PLP3115_001 = GetMSG("MSG_PLP3115_001");
		public static string MSG_PLP3115_002 = GetMSG("MSG_PLP3115_002");
		public static string MSG_PLP3115_003 = GetMSG("MSG_PLP3115_003");
		public static string MSG_PLP3115_004 = GetMSG("MSG_PLP3115_004");
		public static string MSG_PLP3115_005 = GetMSG("MSG_PLP3115_005");
		public static string MSG_PLP3115_006 = GetMSG("MSG_PLP3115_006");
		public static string MSG_PLP3115_007 = GetMSG("MSG_PLP3115_007");
		public static string MSG_PLP3115_008 = GetMSG("MSG_PLP3115_008");
		public static string MSG_PLP3115_009 = GetMSG("MSG_PLP3115_009");
		public static string MSG_PLP3115_010 = GetMSG("MSG_PLP3115_010");
		public static string MSG_PLP3115_011 = GetMSG("MSG_PLP3115_011");
		public static string MSG_PLP3115_012 = GetMSG("MSG_PLP3115_012");
		public static string MSG_PLP3115_013 = GetMSG("MSG_PLP3115_013");
		public static string MSG_PLP3115_014 = GetMSG("MSG_PLP3115_014");
		public static string MSG_PLP3115_015 = GetMSG("MSG_PLP3115_015");
		public static string MSG_PLP3115_016 = GetMSG("MSG_PLP3115_016");
		public static string MSG_PLP3115_017 = GetMSG("MSG_PLP3115_017");
		public static string MSG_PLP3115_018 = GetMSG("MSG_PLP3115_018");
		public static string MSG_PLP3115_019 = GetMSG("MSG_PLP3115_019");
		public static string MSG_PLP3115_020 = GetMSG("MSG_PLP3115_020");
		#endregion

		#region --3135
		/// <summary>
		/// The fields are initialized in the order written, but the result does not depend on that
		/// order once gDs_Msg has loaded.
		/// </summary>
		public static string MSG_PLP3135_001 = GetMSG("MSG_PLP3135_001");
		public static string MSG_PLP3135_002 = GetMSG("MSG_PLP3135_002");
		public static string MSG_PLP3135_003 = GetMSG("MSG_PLP3135_003");
		public static string MSG_PLP3135_004 = GetMSG("MSG_PLP3135_004");
		public static string MSG_PLP3135_005 = GetMSG("MSG_PLP3135_005");
		public static string MSG_PLP3135_006 = GetMSG("MSG_PLP3135_006");
		public static string MSG_PLP3135_007 = GetMSG("MSG_PLP3135_007");
		public static string MSG_PLP3135_008 = GetMSG("MSG_PLP3135_008");
		public static string MSG_PLP3135_009 = GetMSG("MSG_PLP3135_009");
		public static string MSG_PLP3135_010 = GetMSG("MSG_PLP3135_010");
		public static string MSG_PLP3135_011 = GetMSG("MSG_PLP3135_011");
		public static string MSG_PLP3135_012 = GetMSG("MSG_PLP3135_012");
		public static string MSG_PLP3135_013 = GetMSG("MSG_PLP3135_013");
		public static string MSG_PLP3135_014 = GetMSG("MSG_PLP3135_014");
		public static string MSG_PLP3135_015 = GetMSG("MSG_PLP3135_015");
		public static string MSG_PLP3135_016 = GetMSG("MSG_PLP3135_016");
		public static string MSG_PLP3135_017 = GetMSG("MSG_PLP3135_017");
		#endregion

		#region --5041
		/// <summary>
		/// Codes 001 to 011, loaded the same way.
		/// </summary>
		public static string MSG_PLP5041_001 = GetMSG("MSG_PLP5041_001");
		public static string MSG_PLP5041_002 = GetMSG("MSG_PLP5041_002");
		public static string MSG_PLP5041_003 = GetMSG("MSG_PLP5041_003");
		public static string MSG_PLP5041_004 = GetMSG("MSG_PLP5041_004");
		public static string MSG_PLP5041_005 = GetMSG("MSG_PLP5041_005");
		public static string MSG_PLP5041_006 = GetMSG("MSG_PLP5041_006");
		public static string MSG_PLP5041_007 = GetMSG("MSG_PLP5041_007");
		public static string MSG_PLP5041_008 = GetMSG("MSG_PLP5041_008");
		public static string MSG_PLP5041_009 = GetMSG("MSG_PLP5041_009");
		public static string MSG_PLP5041_010 = GetMSG("MSG_PLP5041_010");
		public static string MSG_PLP5041_011 = GetMSG("MSG_PLP5041_011");
		#endregion

		#region --5051
		/// <summary>
		/// Codes 001 to 010, loaded the same way.
		/// </summary>
		public static string MSG_PLP5051_001 = GetMSG("MSG_PLP5051_001");
		public static string MSG_PLP5051_002 = GetMSG("MSG_PLP5051_002");
		public static string MSG_PLP5051_003 = GetMSG("MSG_PLP5051_003");
		public static string MSG_PLP5051_004 = GetMSG("MSG_PLP5051_004");
		public static string MSG_PLP5051_005 = GetMSG("MSG_PLP5051_005");
		public static string MSG_PLP5051_006 = GetMSG("MSG_PLP5051_006");
		public static string MSG_PLP5051_007 = GetMSG("MSG_PLP5051_007");
		public static string MSG_PLP5051_008 = GetMSG("MSG_PLP5051_008");
		public static string MSG_PLP5051_009 = GetMSG("MSG_PLP5051_009");
		public static string MSG_PLP5051_010 = GetMSG("MSG_PLP5051_010");
		#endregion

		#region --5080
		/// <summary>
		/// Codes 005 to 007 have no field in this group; only the listed codes are read from the
		/// file.
		/// </summary>
		public static string MSG_PLP5080_001 = GetMSG("MSG_PLP5080_001");
		public static string MSG_PLP5080_002 = GetMSG("MSG_PLP5080_002");
		public static string MSG_PLP5080_003 = GetMSG("MSG_PLP5080_003");
		public static string MSG_PLP5080_004 = GetMSG("MSG_PLP5080_004");
		public static string MSG_PLP5080_008 = GetMSG("MSG_PLP5080_008");
		public static string MSG_PLP5080_009 = GetMSG("MSG_PLP5080_009");
		#endregion

		#region --5090
		/// <summary>
		/// Three codes, each read from SLS_msg.xml by name.
		/// </summary>
		public static string MSG_PLP5090_001 = GetMSG("MSG_PLP5090_001");
		public static string MSG_PLP5090_002 = GetMSG("MSG_PLP5090_002");
		public static string MSG_PLP5090_003 = GetMSG("MSG_PLP5090_003");
		#endregion

		#region --6000
		/// <summary>
		/// Ten codes, from 001 to 010.
		/// </summary>
		public static string MSG_PLP6000_001 = GetMSG("MSG_PLP6000_001");
		public static string MSG_PLP6000_002 = GetMSG("MSG_PLP6000_002");
		public static string MSG_PLP6000_003 = GetMSG("MSG_PLP6000_003");
		public static string MSG_PLP6000_004 = GetMSG("MSG_PLP6000_004");
		public static string MSG_PLP6000_005 = GetMSG("MSG_PLP6000_005");
		public static string MSG_PLP6000_006 = GetMSG("MSG_PLP6000_006");
		public static string MSG_PLP6000_007 = GetMSG("MSG_PLP6000_007");
		public static string MSG_PLP6000_008 = GetMSG("MSG_PLP6000_008");
		public static string MSG_PLP6000_009 = GetMSG("MSG_PLP6000_009");
		public static string MSG_PLP6000_010 = GetMSG("MSG_PLP6000_010");
		#endregion

		#region --6002
		/// <summary>
		/// Five codes, each read from SLS_msg.xml by name.
		/// </summary>
		public static string MSG_PLP6002_001 = GetMSG("MSG_PLP6002_001");
		public static string MSG_PLP6002_002 = GetMSG("MSG_PLP6002_002");
		public static string MSG_PLP6002_003 = GetMSG("MSG_PLP6002_003");
		public static string MSG_PLP6002_004 = GetMSG("MSG_PLP6002_004");
		public static string MSG_PLP6002_005 = GetMSG("MSG_PLP6002_005");
		#endregion

		#region --HT0010
		/// <summary>
		/// This group is separate from the earlier region whose header also says HT0010; those
		/// fields use PLP3010 codes, while these use HT0010 codes.
		/// </summary>
		public static string MSG_HT0010_001 = GetMSG("MSG_HT0010_001");
		public static string MSG_HT0010_002 = GetMSG("MSG_HT0010_002");
		public static string MSG_HT0010_003 = GetMSG("MSG_HT0010_003");
		public static string MSG_HT0010_004 = GetMSG("MSG_HT0010_004");
		public static string MSG_HT0010_005 = GetMSG("MSG_HT0010_005");
		public static string MSG_HT0010_006 = GetMSG("MSG_HT0010_006");
		public static string MSG_HT0010_007 = GetMSG("MSG_HT0010_007");
		public static string MSG_HT0010_008 = GetMSG("MSG_HT0010_008");
		public static string MSG_HT0010_009 = GetMSG("MSG_HT0010_009");
		public static string MSG_HT0010_010 = GetMSG("MSG_HT0010_010");
		public static string MSG_HT0010_011 = GetMSG("MSG_HT0010_011");
		public static string MSG_HT0010_012 = GetMSG("MSG_HT0010_012");
		public static string MSG_HT0010_013 = GetMSG("MSG_HT0010_013");
		public static string MSG_HT0010_014 = GetMSG("MSG_HT0010_014");
		#endregion

		#region --HT0020
		/// <summary>
		/// Three codes, each read from SLS_msg.xml by name.
		/// </summary>
		public static string MSG_HT0020_001 = GetMSG("MSG_HT0020_001");
		public static string MSG_HT0020_002 = GetMSG("MSG_HT0020_002");
		public static string MSG_HT0020_003 = GetMSG("MSG_HT0020_003");
		#endregion

		#region --HT0030
		/// <summary>
		/// Three codes, each read from SLS_msg.xml by name.
		/// </summary>
		public static string MSG_HT0030_001 = GetMSG("MSG_HT0030_001");
		public static string MSG_HT0030_002 = GetMSG("MSG_HT0030_002");
		public static string MSG_HT0030_003 = GetMSG("MSG_HT0030_003");
		#endregion

		#region --HT0060 棚入れ棚間口入力
		/// <summary>
		/// シリアル№は'<SERIAL_NO>'は既に棚入完了です。
		/// </summary>
		public static string MSG_HT0060_001 = GetMSG("MSG_HT0060_001");

		/// <summary>
		/// 対象№は'<TARGET>'は存在しません。間違ってると判断する場合、DB管理者に連絡してください。
		/// </summary>
		public static string MSG_HT0060_002 = GetMSG("MSG_HT0060_002");

		/// <summary>
		/// シリアル№の内容は棚入完了が同じです。
		/// </summary>
		public static string MSG_HT0060_003 = GetMSG("MSG_HT0060_003");

		/// <summary>
		/// SIVAL№を棚端末に通知。棚端末で棚指定登録してください。
		/// </summary>
		public static string MSG_HT0060_004 = GetMSG("MSG_HT0060_004");

		/// <summary>
		/// 登録完了
		/// </summary>
		public static string MSG_HT0060_005 = GetMSG("MSG_HT0060_005");

        /// <summary>
        /// This serial is already finished. Please continue on with checking in your containers.
        /// </summary>
        public static string MSG_HT0060_006 = GetMSG("MSG_HT0060_006");

        /// <summary>
        /// Undocumented codes in this group; their text comes only from the XML rows with the same
        /// code names.
        /// </summary>
        public static string MSG_HT0060_007 = GetMSG("MSG_HT0060_007");
        public static string MSG_HT0060_008 = GetMSG("MSG_HT0060_008");
        #endregion

		#region --HT0070 棚入れ棚間口出力
        /// <summary>
        /// 本棚に全数棚入れ完了
        /// </summary>
        public static string MSG_HT0070_001 = GetMSG("MSG_HT0070_001");

        /// <summary>
        /// 完成棚
        /// </summary>
        public static string MSG_HT0070_002 = GetMSG("MSG_HT0070_002");

        /// <summary>
        /// 数量内
        /// </summary>
        public static string MSG_HT0070_003 = GetMSG("MSG_HT0070_003");

        /// <summary>
        /// 実入数
        /// </summary>
        public static string MSG_HT0070_004 = GetMSG("MSG_HT0070_004");

        /// <summary>
        /// この棚は完成されています。この棚の内容をリスト
        /// </summary>
        public static string MSG_HT0070_005 = GetMSG("MSG_HT0070_005");

        /// <summary>
        /// 品番
        /// </summary>
        public static string MSG_HT0070_006 = GetMSG("MSG_HT0070_006");

        /// <summary>
        /// 数量
        /// </summary>
        public static string MSG_HT0070_007 = GetMSG("MSG_HT0070_007");
        #endregion

		/// <summary>
		/// メッセージを取得
		/// </summary>
		/// <param name="str_msgCode"></param>
		/// <returns></returns>
		public static string GetMSG(string str_msgCode) 
		{
			// Any exception in the lookup is swallowed and turned into an empty string, so callers
			// never see an error but may show blank text. The causes include a missing file,
			// malformed XML, a code with no row, or a filter expression that does not parse.
			try 
			{
				// Takes the assembly's CodeBase URI and converts it to a local file path, then
				// keeps only the directory. The message file is therefore looked for beside the
				// loaded assembly, whatever the current working directory is.
				string currentDir =  Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
				// The path is joined with a forward slash; Windows file APIs accept it as a
				// separator.
				string full_path = currentDir + "/SLS_msg.xml";           
				// The file is read only while the DataSet has no tables. It is parsed on the first
				// successful call and reused by every later call. If reading fails, Tables stays
				// empty and the next call tries again, so a missing file costs one failed read per
				// message field.
				if (gDs_Msg == null || gDs_Msg.Tables.Count==0)
				{
					// ReadXml infers the tables and columns from the file's elements when the
					// DataSet has no schema.
					gDs_Msg.ReadXml(full_path);		
				}

				// Builds a DataTable.Select filter by placing the code between single quotes and
				// matches the MSG_CODE column of the first table only. Example: the code MSG_200
				// gives the expression MSG_CODE = 'MSG_200'. A code containing a single quote
				// makes an invalid expression, which throws and lands in the catch.
				DataRow[] drMsg = gDs_Msg.Tables[0].Select("MSG_CODE = '" + str_msgCode + "'");

				// Takes the first matching row and returns its second column by position, not by
				// name. The column order that ReadXml infers from the file therefore decides which
				// value comes back. With no match, the row array is empty and indexing it throws,
				// which the catch maps to "". A DBNull value becomes "" through ToString.
				return drMsg[0].ItemArray[1].ToString();
			} 
			catch 
			{
				// The empty string is the only failure value and cannot be told apart from a
				// message whose text really is empty.
				return "";
			} 
			finally 
			{

			}
		}
		#endregion

		#region 過滤文字
		/// <summary>
		/// フィルター文字削除
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string filterText(string text) 
		{ 
			// The text must not be null: Trim is called before any check, so a null argument
			// throws here rather than being returned. Leading and trailing whitespace is removed
			// first.
			text = text.Trim();
			// Input made only of whitespace becomes "" and is returned at once. filter_char is a
			// non-empty constant, so its half of the test never returns early.
			if( String.IsNullOrEmpty(text) ||
				String.IsNullOrEmpty(filter_char) ) return text;

			// 文字型配列に変換
			char[] spc = filter_char.ToCharArray();
			// Each filter character is stripped from both ends repeatedly, stopping at the first
			// other character, while inner occurrences stay. Example: "  ##AB#12#  " becomes
			// "##AB#12#" and then "AB#12". Whitespace exposed by removing '#' is not trimmed
			// again: " # AB # " becomes "# AB #" and then " AB ".
			if( spc != null && spc.Length > 0 )
			{
				// 文字列のうるこの両端から削除
				text = text.Trim(spc);
			}

            // The result can still be empty: "###" trims to "".
            return text;
        }
		#endregion
	}
}
