/*
 * Checks scanned SMT part labels against a production schedule through a web service and records
 * each accepted scan on the server. Scanner events go to HandleData, which treats a two-piece
 * label as part code plus lot and anything else as an operator ID. The mode comes from the
 * PartName the caller passes: "仓库" looks up lanes per part and needs them in ascending order under
 * section "L3801", while other values walk dsMATERIAL row by row under "L3802". The server's
 * returned sequence number in txtSEQ, strOldLane and iScanCnt carry progress between scans; BTN_OK
 * finalizes it with F_PLP4020_2 and BTN_CLEAR rolls it back with F_PLP4020_3. ScheduleId and
 * PartName must be set before the form loads, because PLP4020_Load reads them.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZALREDOR.Common;
using ZALREDOR.WebService;
using Bt.LibDef;

namespace ZALREDOR
{
    public partial class PLP4020 : System.Windows.Forms.Form
    {

        #region 用户自定义参数区域
        /// <summary>
        /// Role rows for the logged-in user from F_H000_GetRoleList; Role_Check filters Tables[0]
        /// by FORM_ID and FUNC_ID to decide which buttons are enabled.
        /// </summary>
        private DataSet ds_Role = new DataSet();
        private ScanCommon scanComm = new ScanCommon();
        /// <summary>
        /// Expected material rows, loaded in PLP4020_Load only when sPartName is "产线". HandleData's
        /// non-warehouse branch expects them in this order, and BTN_OK compares their row count
        /// with the server's count.
        /// </summary>
        private DataSet dsMATERIAL = new DataSet();
        /// <summary>
        /// Index of the next dsMATERIAL row a scan must match. For example, with 3 rows the third
        /// matching scan raises it to 3, equal to the row count, which completes the check and
        /// resets it to 0.
        /// </summary>
        private int iScanCnt = 0;
        /// <summary>
        /// Last lane accepted in warehouse mode. A later scan is recorded only if its lane compares
        /// greater as a string, so "10" sorts before "9". Empty means no lane has been accepted
        /// yet.
        /// </summary>
        private string strOldLane = string.Empty;
        #endregion

        /// <summary>
        /// The properties wrap the public fields below; setting either one sets the same value.
        /// </summary>
        public string ScheduleId
        {
            get { return sScheduleId; }
            set { sScheduleId = value; }
        }

        public string PartName
        {
            get { return sPartName; }
            set { sPartName = value; }
        }
        public string FCode
        {
            get { return sFCode; }
            set { sFCode = value; }
        }
        public string LineId
        {
            get { return sLineId; }
            set { sLineId = value; }
        }

        /// <summary>
        /// Read by PLP4020_Load and HandleData. sLineId and sFCode are passed unchanged to
        /// F_PLP4020_1 on every recorded scan.
        /// </summary>
        public string sScheduleId;
        public string sPartName;
        public string sFCode;
        public string sLineId;

        public PLP4020()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SMT配料照合　－　起動処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PLP4020_Load(object sender, EventArgs e)
        {
            // Any failure during startup shows MSG_COM_012 and leaves the form open. Buttons that
            // were disabled before the failure stay disabled.
            try
            {
                // Routes every scan to HandleData. BTN_CLOSE_Click removes this same handler
                // before closing.
                this.scanComm.Scaned += new ScanCommon.ScanedEventHandler(this.PLP4020_OnScaned);

                // Checking rdBtn1 raises rdBtn1_CheckedChanged, so the scanner is reconfigured as
                // soon as the form loads.
                this.rdBtn1.Checked = true;

                // Later checks test txtPosition.Text for "仓库", so the mode follows whatever
                // PartName the caller supplied.
                this.txtPosition.Text = this.sPartName;
                this.txtSchedule.Text = this.sScheduleId;

                // Each handler builds its own proxy with the same URL pattern from
                // SysVariable.ServiceIp.
                WebService.ws ws = new WebService.ws();
                string s_SvrIp = SysVariable.ServiceIp;
                ws.Url = "http://" + s_SvrIp + "/WebService/ws.asmx";
                //权限取得之前按钮不可用
                this.BTN_CLEAR.Enabled = false;
                // Both buttons stay off until the role list arrives, so a failed role fetch leaves
                // them disabled.
                this.BTN_OK.Enabled = false;
                this.ds_Role = ws.F_H000_GetRoleList(SysVariable.gStr_UserId);
                // May re-enable BTN_CLEAR and BTN_OK depending on the role rows.
                this.Role_Check();

                this.txtSMTSchedule.Text = ws.PLP4022_GetSMTScheduleId(this.sScheduleId);

                // Called with the schedule before any scan; its return value is not used.
                ws.F_PLP4020_0(this.sScheduleId);

                // Starts each form session with no accepted part, lane, sequence or row progress;
                // txtUserId must be filled by scanning an operator ID.
                this.txtUserId.Text = string.Empty;
                this.txtPartCD.Text = string.Empty;
                this.txtPartLot.Text = string.Empty;
                this.txtLane.Text = string.Empty;
                this.txtSEQ.Text = string.Empty;
                this.strOldLane = string.Empty;
                this.iScanCnt = 0;

                // In other modes dsMATERIAL stays the empty DataSet created with the field.
                if (this.sPartName.Equals("产线"))
                {
                    this.dsMATERIAL = ws.PLP4020_GetSMTMaterialList(this.sScheduleId);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        /// <summary>
        /// 权限設定
        /// ======================
        /// </summary>
        private void Role_Check()
        {
            string s_WId = string.Empty;

            // The form ID used for permission lookup depends on the mode: "PLP4020_2" for "产线",
            // "PLP4020_1" otherwise.
            if (sPartName.Equals("产线"))
            {
                s_WId = "PLP4020_2";
            }
            else
            {
                s_WId = "PLP4020_1";
            }

            // Tables[0] must exist in the returned DataSet. With no role rows at all, both buttons
            // stay disabled.
            if (this.ds_Role.Tables[0].Rows.Count > 0)
            {
                try
                {
                    //清空配料照合
                    DataRow[] dr = this.ds_Role.Tables[0].Select("FORM_ID = '" + s_WId + "' AND FUNC_ID= 'BTN_CLEAR'");
                    // Any matching row is enough to enable the button; several matching rows make
                    // no difference.
                    if (dr.Length > 0)
                    {
                        this.BTN_CLEAR.Enabled = true;
                    }
                    else
                    {
                        this.BTN_CLEAR.Enabled = false;
                    }

                    //配料照合
                    dr = this.ds_Role.Tables[0].Select("FORM_ID = '" + s_WId + "' AND FUNC_ID= 'BTN_OK'");
                    if (dr.Length > 0)
                    {
                        this.BTN_OK.Enabled = true;
                    }
                    else
                    {
                        this.BTN_OK.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    // Rethrown to PLP4020_Load's catch, which shows MSG_COM_012. A button enabled
                    // before the error keeps its state.
                    throw ex;
                }
            }
            else
            {
                this.BTN_CLEAR.Enabled = false;
                this.BTN_OK.Enabled = false;
            }
        }

        /// <summary>
        /// 用于處理掃描器獲取的掃描資料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PLP4020_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            // Passes the raw scanned text on, with no trimming or checks.
            HandleData(e.readData);
        }

        /// <summary>
        /// 自定義資料處理函式
        /// </summary>
        /// <param name="TheReaderData"></param>
        public void HandleData(string TheReaderData)
        {
            // Holds the warehouse-mode lane lookup; the line branch does not use it.
            DataSet ds_SMTMaterialLane = new DataSet();

            try
            {
                // The finally block restores the cursor on every return path and after exceptions.
                Cursor.Current = Cursors.WaitCursor;

                WebService.ws ws = new WebService.ws();
                string s_SvrIp = SysVariable.ServiceIp;
                ws.Url = "http://" + s_SvrIp + "/WebService/ws.asmx";

                // Exactly two pieces means a part label. Any other count falls through to the
                // operator-ID check at the end of this method.
                string[] sSmtPartInfo = CommonFunction.getSmtPartInfo(TheReaderData);
                if (sSmtPartInfo.Length == 2)
                {
                    string s_PartCD = string.Empty;
                    string s_PartLot = string.Empty;
                    string s_Lane = string.Empty;

                    // The piece of length 7 is taken as the lot and the other as the part code,
                    // with the first piece checked first. For example, ["1234567", "AB-99"] gives
                    // lot "1234567" and part "AB-99". If both pieces have length 7, the first is
                    // the lot. If neither does, MSG_PLP4022_004 is shown.
                    if (sSmtPartInfo[0].Length == 7)
                    {
                        s_PartCD = sSmtPartInfo[1];
                        s_PartLot = sSmtPartInfo[0];
                    }
                    else
                    {
                        if (sSmtPartInfo[1].Length == 7)
                        {
                            s_PartCD = sSmtPartInfo[0];
                            s_PartLot = sSmtPartInfo[1];
                        }
                        else
                        {
                            MessageBox.Show(SysVariable.MSG_PLP4022_004);
                            return;
                        }
                    }

                    // A part can only be recorded after an operator ID has been scanned and
                    // accepted.
                    if (this.txtUserId.Text.Equals(string.Empty))
                    {
                        MessageBox.Show(SysVariable.MSG_PLP4022_001);
                        return;
                    }

                    // Warehouse mode: find the lane or lanes for this part in the schedule and
                    // record the scan under "L3801".
                    if (this.txtPosition.Text.Equals("仓库"))
                    {
                        //仓库孔位检查
                        ds_SMTMaterialLane = ws.PLP4020_GetSMTMaterialLane(this.txtSchedule.Text, s_PartCD);

                        //工程ＢＯＭ不匹配情報をスキャン
                        if (ds_SMTMaterialLane.Tables[0].Rows.Count == 0)
                        {
                            // If the scanned code has no lanes, the schedule's alternate part code
                            // is tried. An empty alternate means the part does not belong to this
                            // schedule.
                            string s_PartCD_OR = ws.PLP4020_GetSMTOrPartCD(this.txtSchedule.Text, s_PartCD);
                            if (s_PartCD_OR.Equals(string.Empty))
                            {
                                // Every error path in this form uses this same buzzer pattern
                                // before its message.
                                BT_BUZZER_PARAM bpm = new BT_BUZZER_PARAM();
                                bpm.dwOn = 100;
                                bpm.dwOff = 200;
                                bpm.dwCount = 2;
                                bpm.bTone = 15;
                                bpm.bVolume = 3;
                                Bt.SysLib.Device.btBuzzer(1, bpm);
                                MessageBox.Show(SysVariable.MSG_PLP4020_001);
                                return;
                            }

                            // Second lookup, this time with the alternate code; no rows here is
                            // also an error.
                            ds_SMTMaterialLane = ws.PLP4020_GetSMTMaterialLane(this.txtSchedule.Text, s_PartCD_OR);

                            //SMT孔無し場合、エラーを表示する
                            if (ds_SMTMaterialLane.Tables[0].Rows.Count == 0)
                            {
                                BT_BUZZER_PARAM bpm = new BT_BUZZER_PARAM();
                                bpm.dwOn = 100;
                                bpm.dwOff = 200;
                                bpm.dwCount = 2;
                                bpm.bTone = 15;
                                bpm.bVolume = 3;
                                Bt.SysLib.Device.btBuzzer(1, bpm);
                                MessageBox.Show(SysVariable.MSG_PLP4020_001);
                                return;
                            }
                        }

                        // From here s_Lane must be chosen from the lookup rows.
                        s_Lane = string.Empty;

                        //SMT孔「１つ」
                        if (ds_SMTMaterialLane.Tables[0].Rows.Count == 1)
                        {
                            // With a single row, a DBNull lane is an error instead of an empty
                            // lane.
                            if (ds_SMTMaterialLane.Tables[0].Rows[0]["LANE"] != DBNull.Value)
                            {
                                s_Lane = ds_SMTMaterialLane.Tables[0].Rows[0]["LANE"].ToString().Trim();
                            }
                            else
                            {
                                BT_BUZZER_PARAM bpm = new BT_BUZZER_PARAM();
                                bpm.dwOn = 100;
                                bpm.dwOff = 200;
                                bpm.dwCount = 2;
                                bpm.bTone = 15;
                                bpm.bVolume = 3;
                                Bt.SysLib.Device.btBuzzer(1, bpm);
                                MessageBox.Show(SysVariable.MSG_PLP4020_001);
                                return;
                            }
                        }
                        else
                        {
                            // With several lanes, the part is the same as the last accepted one,
                            // so the first lane greater than strOldLane is chosen. For lanes
                            // "A01", "A02", "A03" and strOldLane "A01", it picks "A02". If none is
                            // greater, s_Lane ends as the last row's lane, which fails the order
                            // check below.
                            if (this.txtPartCD.Text.Trim().Equals(s_PartCD))
                            {

                                for (int i = 0; i <= ds_SMTMaterialLane.Tables[0].Rows.Count - 1; i++)
                                {
                                    s_Lane = ds_SMTMaterialLane.Tables[0].Rows[i]["LANE"].ToString().Trim();
                                    if (s_Lane.CompareTo(this.strOldLane) > 0)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A different part starts at the first row's lane.
                                if (ds_SMTMaterialLane.Tables[0].Rows[0]["LANE"] != DBNull.Value)
                                {
                                    s_Lane = ds_SMTMaterialLane.Tables[0].Rows[0]["LANE"].ToString().Trim();
                                }
                                else
                                {
                                    BT_BUZZER_PARAM bpm = new BT_BUZZER_PARAM();
                                    bpm.dwOn = 100;
                                    bpm.dwOff = 200;
                                    bpm.dwCount = 2;
                                    bpm.bTone = 15;
                                    bpm.bVolume = 3;
                                    Bt.SysLib.Device.btBuzzer(1, bpm);
                                    MessageBox.Show(SysVariable.MSG_PLP4020_001);
                                    return;
                                }
                            }
                        }

                        //モデル取得
                        string s_NA_MODEL = ds_SMTMaterialLane.Tables[0].Rows[0]["NA_MODEL"].ToString().Trim();

                        //SEQ取得
                        int smtSeq = -1;
                        // -1 is sent when no sequence exists yet. The server returns one on the
                        // first recorded scan, and later scans in the session reuse it.
                        if (this.txtSEQ.Text.Equals(string.Empty) == false)
                        {
                            smtSeq = int.Parse(this.txtSEQ.Text);
                        }

                        //ScanCheckテーブルへ登録する
                        if (this.strOldLane.Equals(string.Empty) ||
                            s_Lane.CompareTo(this.strOldLane) > 0)
                        {
                            //ＳＭＴ部品チェック情報を取得する
                            string sRtn = ws.F_PLP4020_1(this.txtSchedule.Text, smtSeq, "L3801", this.sLineId, s_NA_MODEL, this.sFCode, this.txtUserId.Text, "OK", s_Lane, s_PartCD, s_PartLot);
                            // "ERROR" is the service's failure value; nothing local changes in
                            // that case.
                            if (sRtn == "ERROR")
                            {
                                MessageBox.Show(SysVariable.MSG_COM_012);
                                return;
                            }
                            else
                            {
                                this.txtPartCD.Text = s_PartCD;
                                this.txtPartLot.Text = s_PartLot;

                                // strOldLane advances only after the server has accepted the scan.
                                this.strOldLane = s_Lane;
                                // Lanes longer than 5 characters are shown without their first 3
                                // characters. For example, "ABC1234" is shown as "1234"; a lane of
                                // 5 characters or fewer is shown unchanged.
                                if (s_Lane.Length > 5)
                                {
                                    this.txtLane.Text = s_Lane.Substring(3);
                                }
                                else
                                {
                                    this.txtLane.Text = s_Lane;
                                }

                                // The returned sequence is parsed back with int.Parse on the next
                                // scan, in BTN_OK and in BTN_CLEAR.
                                this.txtSEQ.Text = sRtn;
                            }
                        }
                        else
                        {
                            // Reached when the lane does not sort after strOldLane, which covers
                            // rescanning the same lane.
                            BT_BUZZER_PARAM bpm = new BT_BUZZER_PARAM();
                            bpm.dwOn = 100;
                            bpm.dwOff = 200;
                            bpm.dwCount = 2;
                            bpm.bTone = 15;
                            bpm.bVolume = 3;
                            Bt.SysLib.Device.btBuzzer(1, bpm);
                            MessageBox.Show(SysVariable.MSG_PLP4020_002);
                            return;
                        }

                        return;
                    }
                    else
                    {
                        // Line mode: the warehouse check for this schedule must already be done on
                        // the server.
                        if (ws.PLP4020_IsCangkuChecked(this.txtSchedule.Text.Trim()) == false)
                        {
                            MessageBox.Show(SysVariable.MSG_PLP4020_012);
                            return;
                        }

                        // Covers a null list or a list with no rows. A DataSet with no tables is
                        // not covered here, and indexing it throws into the catch below.
                        if (this.dsMATERIAL == null || this.dsMATERIAL.Tables[0].Rows.Count == 0)
                        {
                            MessageBox.Show(SysVariable.MSG_PLP4020_010);
                            return;
                        }

                        // Every expected row has already been matched, so further scans are
                        // rejected.
                        if (this.iScanCnt == this.dsMATERIAL.Tables[0].Rows.Count)
                        {
                            BT_BUZZER_PARAM bpm = new BT_BUZZER_PARAM();
                            bpm.dwOn = 100;
                            bpm.dwOff = 200;
                            bpm.dwCount = 2;
                            bpm.bTone = 15;
                            bpm.bVolume = 3;
                            Bt.SysLib.Device.btBuzzer(1, bpm);
                            MessageBox.Show(SysVariable.MSG_PLP4020_002);
                            return;
                        }

                        //SEQ取得
                        int smtSeq = -1;
                        if (this.txtSEQ.Text.Equals(string.Empty) == false)
                        {
                            smtSeq = int.Parse(this.txtSEQ.Text);
                        }

                        //モデル取得
                        string s_NA_MODEL = this.dsMATERIAL.Tables[0].Rows[this.iScanCnt]["NA_MODEL"].ToString().Trim();
                        // Only the row at iScanCnt is compared, so parts must be scanned in
                        // dsMATERIAL's row order.
                        s_Lane = this.dsMATERIAL.Tables[0].Rows[this.iScanCnt]["LANE"].ToString().Trim();

                        //「部品番号」または「部品番号(OR)」と一致する場合
                        if (s_PartCD.Equals(this.dsMATERIAL.Tables[0].Rows[this.iScanCnt]["CD_PARTS"].ToString().Trim()) ||
                            s_PartCD.Equals(this.dsMATERIAL.Tables[0].Rows[this.iScanCnt]["PART_CD_OR"].ToString().Trim()))
                        {
                            //ＳＭＴ部品チェック情報を取得する
                            //下段読取
                            string sRtn = ws.F_PLP4020_1(this.txtSchedule.Text, smtSeq, "L3802", this.sLineId, s_NA_MODEL, this.sFCode, this.txtUserId.Text, "OK", s_Lane, s_PartCD, s_PartLot);
                            // Unlike warehouse mode, a server error here sounds the buzzer.
                            if (sRtn == "ERROR")
                            {
                                BT_BUZZER_PARAM bpm = new BT_BUZZER_PARAM();
                                bpm.dwOn = 100;
                                bpm.dwOff = 200;
                                bpm.dwCount = 2;
                                bpm.bTone = 15;
                                bpm.bVolume = 3;
                                Bt.SysLib.Device.btBuzzer(1, bpm);
                                MessageBox.Show(SysVariable.MSG_COM_012);
                                return;
                            }
                            else
                            {
                                this.txtPartCD.Text = s_PartCD;
                                this.txtPartLot.Text = s_PartLot;

                                // Same display rule for lanes as in warehouse mode.
                                if (s_Lane.Length > 5)
                                {
                                    this.txtLane.Text = s_Lane.Substring(3);
                                }
                                else
                                {
                                    this.txtLane.Text = s_Lane;
                                }

                                this.txtSEQ.Text = sRtn;

                                // Matching the last row finishes the check on the spot with
                                // F_PLP4020_2, without pressing BTN_OK. For example, with 3 rows
                                // the third match makes iScanCnt 3, and the check completes.
                                this.iScanCnt = this.iScanCnt + 1;
                                if (this.iScanCnt == this.dsMATERIAL.Tables[0].Rows.Count)
                                {
                                    //ＳＭＴ部品チェック情報を設定する
                                    sRtn = ws.F_PLP4020_2(this.txtSchedule.Text, int.Parse(this.txtSEQ.Text), "L3802", this.txtUserId.Text);
                                    if (sRtn == "ERROR")
                                    {
                                        BT_BUZZER_PARAM bpm = new BT_BUZZER_PARAM();
                                        bpm.dwOn = 100;
                                        bpm.dwOff = 200;
                                        bpm.dwCount = 2;
                                        bpm.bTone = 15;
                                        bpm.bVolume = 3;
                                        Bt.SysLib.Device.btBuzzer(1, bpm);
                                        MessageBox.Show(SysVariable.MSG_PLP4020_007);
                                        return;
                                    }

                                    // After completion, the scan state is reset so the next part
                                    // starts a new sequence; the operator ID is kept.
                                    MessageBox.Show(SysVariable.MSG_PLP4020_006);

                                    this.txtPartCD.Text = string.Empty;
                                    this.txtPartLot.Text = string.Empty;
                                    this.txtLane.Text = string.Empty;
                                    this.txtSEQ.Text = string.Empty;
                                    this.strOldLane = string.Empty;
                                    this.iScanCnt = 0;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A wrong part does not advance iScanCnt, so the same row must be
                            // scanned again.
                            BT_BUZZER_PARAM bpm = new BT_BUZZER_PARAM();
                            bpm.dwOn = 100;
                            bpm.dwOff = 200;
                            bpm.dwCount = 2;
                            bpm.bTone = 15;
                            bpm.bVolume = 3;
                            Bt.SysLib.Device.btBuzzer(1, bpm);
                            MessageBox.Show(SysVariable.MSG_PLP4020_002);
                            return;
                        }

                        return;
                    }
                }
                else
                {
                    //WebServiceを呼出し、スキャンされた作業者が登録されてるかを検査する。
                    if (ws.PLP4020_IsUserExists(TheReaderData) == true)
                    {
                        //OK
                        this.txtUserId.Text = TheReaderData;
                    }
                    else
                    {
                        // Any text that is not a two-piece label and is unknown to the server is
                        // rejected; txtUserId keeps its previous value.
                        BT_BUZZER_PARAM bpm = new BT_BUZZER_PARAM();
                        bpm.dwOn = 100;
                        bpm.dwOff = 200;
                        bpm.dwCount = 2;
                        bpm.bTone = 15;
                        bpm.bVolume = 3;
                        Bt.SysLib.Device.btBuzzer(1, bpm);
                        MessageBox.Show(SysVariable.MSG_PLP4022_004);
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including int.Parse failing on txtSEQ and service call failures, end
                // here with the buzzer and MSG_COM_012.
                BT_BUZZER_PARAM bpm = new BT_BUZZER_PARAM();
                bpm.dwOn = 100;
                bpm.dwOff = 200;
                bpm.dwCount = 2;
                bpm.bTone = 15;
                bpm.bVolume = 3;
                Bt.SysLib.Device.btBuzzer(1, bpm);
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// サブスキャン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdBtn1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only when rdBtn1 becomes checked; unchecking does nothing.
            try
            {
                if (this.rdBtn1.Checked == true)
                {
                    // Reading is disabled while scanner properties change and enabled again
                    // afterwards.
                    Bt.ScanLib.Control.btScanDisable();
                    int ret;
                    IntPtr point = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    ret = Bt.ScanLib.Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, point);

                    // A default-initialized BT_SCAN_FD_SET_PARAM is what gets written to
                    // BT_SCAN_FD_SET below.
                    BT_SCAN_FD_SET_PARAM bPm = new BT_SCAN_FD_SET_PARAM();


                    IntPtr pValue = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    Marshal.StructureToPtr(bPm, pValue, false);
                    ret = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, pValue);

                    // Both unmanaged buffers are freed once the property has been set.
                    Marshal.FreeCoTaskMem(point);
                    Marshal.FreeCoTaskMem(pValue);

                    Bt.ScanLib.Control.btScanEnable();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the scanner library show their raw message.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 下段読取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdBtn2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs only when rdBtn2 becomes checked.
                if (this.rdBtn2.Checked == true)
                {

                    Bt.ScanLib.Control.btScanDisable();
                    Int32 ret;
                    // Sets the OEM data option to BT_OEMCONV_ALTERNATE before changing the end
                    // character.
                    Int32 oemConv = (Int32)BT_SCAN_DATA_METHOD.BT_OEMCONV_ALTERNATE;
                    IntPtr point = Marshal.AllocCoTaskMem(Marshal.SizeOf(oemConv));
                    Marshal.WriteInt32(point, oemConv);
                    ret = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ATTR.BT_SCAN_OEMDATA_OPTION, point);
                    Marshal.FreeCoTaskMem(point);
                    // Parsed with base 16, the prefixed string gives 44, which is written as the
                    // track-2 OEM end character.
                    Int32 endMark = Convert.ToInt32("0x2C", 16);
                    IntPtr pEndMark = Marshal.AllocCoTaskMem(Marshal.SizeOf(endMark));
                    Marshal.WriteInt32(pEndMark, endMark);

                    ret = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ATTR.BT_SCAN_TRACK2_OEMEND_CHAR, pEndMark);
                    Marshal.FreeCoTaskMem(pEndMark);
                    IntPtr point2 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    // Starts from the scanner's current BT_SCAN_FD_SET, read back into a struct,
                    // and changes only the fields below.
                    ret = Bt.ScanLib.Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, point2);

                    BT_SCAN_FD_SET_PARAM bPm = (BT_SCAN_FD_SET_PARAM)System.Runtime.InteropServices.Marshal.PtrToStructure(point2, typeof(BT_SCAN_FD_SET_PARAM));
                    // One code set of OEM type holding 2 codes: the first two each 1 to 20
                    // characters, the third and fourth 0.
                    bPm.typecount = 1;    //行数
                    bPm.rsv1 = 0;         //保留
                    bPm.codeset[0].type = (Byte)BT_SCAN_FD_CODE.BT_SCAN_OEM_CODE;
                    bPm.codeset[0].codecount = 2;
                    bPm.codeset[0].min1 = 1;
                    bPm.codeset[0].min2 = 1;
                    bPm.codeset[0].min3 = 0;
                    bPm.codeset[0].min4 = 0;
                    bPm.codeset[0].max1 = 20;
                    bPm.codeset[0].max2 = 20;
                    bPm.codeset[0].max3 = 0;
                    bPm.codeset[0].max4 = 0;
                    IntPtr pValue2 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                    Marshal.StructureToPtr(bPm, pValue2, false);
                    // The edited structure is written back before scanning is enabled again.
                    ret = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, pValue2);
                    Marshal.FreeCoTaskMem(point2);
                    Marshal.FreeCoTaskMem(pValue2);
                    Bt.ScanLib.Control.btScanEnable();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// 配料照合　－　閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_CLOSE_Click(object sender, EventArgs e)
        {
            // Removes the handler added in PLP4020_Load so scanner events stop reaching this form.
            this.scanComm.Scaned -= new ScanCommon.ScanedEventHandler(this.PLP4020_OnScaned);

            this.Close();
        }

        /// <summary>
        /// 配料照合　－　完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_OK_Click(object sender, EventArgs e)
        {
            // Both an operator and at least one accepted part are required. txtPartCD is set only
            // when a scan succeeds, together with txtSEQ.
            if (this.txtUserId.Text.Trim().Length == 0)
            {
                MessageBox.Show(SysVariable.MSG_PLP4022_001);
                return;
            }

            if (this.txtPartCD.Text.Trim().Length == 0)
            {
                MessageBox.Show(SysVariable.MSG_PLP4020_011);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                WebService.ws ws = new WebService.ws();
                string s_SvrIp = SysVariable.ServiceIp;
                ws.Url = "http://" + s_SvrIp + "/WebService/ws.asmx";

                // A txtSEQ that does not parse raises an exception, which ends in the catch with
                // MSG_COM_012.
                int smtSeq = int.Parse(this.txtSEQ.Text);

                string sRtn = string.Empty;

                //収納棚
                if (this.txtPosition.Text.Equals("仓库"))
                {
                    // Warehouse completion only needs the sequence; it does not check how many
                    // lanes were scanned.
                    sRtn = ws.F_PLP4020_2(this.txtSchedule.Text, smtSeq, "L3801", this.txtUserId.Text);
                    if (sRtn == "ERROR")
                    {
                        MessageBox.Show(SysVariable.MSG_PLP4020_005);
                        return;
                    }

                    // After success the session's scan state is cleared, and the next scan starts
                    // a new sequence.
                    MessageBox.Show(SysVariable.MSG_PLP4020_004);

                    this.txtPartCD.Text = string.Empty;
                    this.txtPartLot.Text = string.Empty;
                    this.txtLane.Text = string.Empty;
                    this.txtSEQ.Text = string.Empty;
                    this.strOldLane = string.Empty;
                    this.iScanCnt = 0;

                    return;
                }
                else
                {
                    // Line completion has the same warehouse-first rule as line-mode scanning.
                    if (ws.PLP4020_IsCangkuChecked(this.txtSchedule.Text.Trim()) == false)
                    {
                        MessageBox.Show(SysVariable.MSG_PLP4020_012);
                        return;
                    }

                    //未スキャン数
                    this.iScanCnt = ws.PLP4020_SMTCheckCnt(this.txtSchedule.Text.Trim(), smtSeq, "L3802");
                    // iScanCnt now holds the server's count. On a mismatch it keeps that value, so
                    // the next line-mode scan is compared with that row of dsMATERIAL.
                    if (this.iScanCnt != this.dsMATERIAL.Tables[0].Rows.Count)
                    {
                        MessageBox.Show(SysVariable.MSG_PLP4020_003);
                        return;
                    }

                    // Same completion call that HandleData makes after the last matching row.
                    sRtn = ws.F_PLP4020_2(this.txtSchedule.Text, smtSeq, "L3802", this.txtUserId.Text);
                    if (sRtn == "ERROR")
                    {
                        MessageBox.Show(SysVariable.MSG_PLP4020_007);
                        return;
                    }

                    MessageBox.Show(SysVariable.MSG_PLP4020_006);

                    this.txtPartCD.Text = string.Empty;
                    this.txtPartLot.Text = string.Empty;
                    this.txtLane.Text = string.Empty;
                    this.txtSEQ.Text = string.Empty;
                    this.strOldLane = string.Empty;
                    this.iScanCnt = 0;

                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed int.Parse or a service call failure, shows
                // MSG_COM_012.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 配料照合　－　清空配料照合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_CLEAR_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                WebService.ws ws = new WebService.ws();
                string s_SvrIp = SysVariable.ServiceIp;
                ws.Url = "http://" + s_SvrIp + "/WebService/ws.asmx";

                // With a sequence, the server records are cleared for the section that matches the
                // mode: "L3801" for "仓库", "L3802" otherwise.
                if (this.txtSEQ.Text.Equals(string.Empty) == false)
                {
                    int smtSeq = int.Parse(this.txtSEQ.Text);
                    string sSec = string.Empty;
                    if (this.txtPosition.Text.Equals("仓库"))
                    {
                        sSec = "L3801";
                    }
                    else
                    {
                        sSec = "L3802";
                    }

                    string sRtn = ws.F_PLP4020_3(this.txtSchedule.Text, smtSeq, sSec);
                    if (sRtn == "ERROR")
                    {
                        // Local state is reset even when the server clear fails, so the screen no
                        // longer shows the sequence.
                        MessageBox.Show(SysVariable.MSG_PLP4020_009);

                        this.txtPartCD.Text = string.Empty;
                        this.txtPartLot.Text = string.Empty;
                        this.txtLane.Text = string.Empty;
                        this.txtSEQ.Text = string.Empty;
                        this.strOldLane = string.Empty;
                        this.iScanCnt = 0;

                        return;
                    }
                    else
                    {
                        MessageBox.Show(SysVariable.MSG_PLP4020_008);

                        this.txtPartCD.Text = string.Empty;
                        this.txtPartLot.Text = string.Empty;
                        this.txtLane.Text = string.Empty;
                        this.txtSEQ.Text = string.Empty;
                        this.strOldLane = string.Empty;
                        this.iScanCnt = 0;
                    }

                    return;
                }

                //スキャン状態を初期化する。
                this.txtPartCD.Text = string.Empty;
                this.txtPartLot.Text = string.Empty;
                this.txtLane.Text = string.Empty;
                this.txtSEQ.Text = string.Empty;
                this.iScanCnt = 0;

                return;
            }
            catch (Exception ex)
            {
                // Reached if the service cannot be called or txtSEQ does not parse as a number.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
