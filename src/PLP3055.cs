/*
 * Shows one schedule's parts to issue and records each scanned part box against it through the web
 * service `ws`, whose URL is rebuilt from `SysVariable.ServiceIp` on every use. `Load` sets up the
 * barcode reader and subscribes to `ScanCommon.Scaned`, checks the user's role, and fills the
 * header fields and the assignment grid. It reads `ScheduleId` and `OutType`, so callers must set
 * them before showing the form. Each scan goes through `HandleData`: it checks delivery,
 * inspection, expiry, remaining quantity and lot, asks for a quantity in `PLP3052`, finds or
 * creates the assign ID in `m_strAssignID`, and records the box. `BTN_02` later completes the
 * issue for that assign ID, and `InitialFrom` reloads `m_dtAssign` from the service after most
 * steps. The scan handler is detached while any modal dialog is open and when the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using ZALREDOR.WebService;
using ZALREDOR.Common;
using Bt.ScanLib;
using Bt.LibDef;

// （一）工程出库确认查询
namespace ZALREDOR
{
    /// <summary>
    /// Form for confirming the issue of parts for one schedule; its title and the role form ID both
    /// depend on OutType.
    /// </summary>
    public class PLP3055 : System.Windows.Forms.Form
    {
        #region 画面部品
        private System.Windows.Forms.Button BTN_10;
        private System.Windows.Forms.Button BTN_02;
        private System.Windows.Forms.TextBox txtProcess;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtOrderQty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSchedule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGrid dgrid;
        private System.Windows.Forms.TextBox txtFCode;
        private System.Windows.Forms.Label label3;
        #endregion

        #region 成员变量
        /// <summary>
        /// Property ID passed to both btScanGetProperty and btScanSetProperty in Load, so the
        /// reader setting is read and written under the same ID.
        /// </summary>
        private const uint SCN_PROPERTY_FD_SET = 3328;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Role rows for the current user; Role_Check reads its first table, so it must be filled
        /// before Role_Check runs.
        /// </summary>
        private System.Data.DataSet ds_Role = new DataSet();

        ScanCommon scanComm = new ZALREDOR.Common.ScanCommon();
        public string sScheduleId;
        /// <summary>
        /// Process code from the order header; the value "0102" makes the assign-ID calls pass an
        /// empty process argument, and any other value makes them pass "0".
        /// </summary>
        public string sProcess = string.Empty;
        public string sOutType;
        public string sNextOutFlg;

        /// <summary>
        /// Assign ID for the current issue; it is fetched again from the service at each scan and
        /// at confirm, and only HandleData creates a new one when none exists.
        /// </summary>
        private string m_strAssignID = string.Empty;
        /// <summary>
        /// Assignment rows bound to the grid; InitialFrom sets its TableName to "Assign" so the
        /// table style mapped in Load applies to it.
        /// </summary>
        private DataTable m_dtAssign = new DataTable();
        #endregion

        #region 构造方法
        public PLP3055()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }
        #endregion
        #region 资源解放
        /// <summary> 使用中のリソースをすべてクリーンアップします。</summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary> デザイナ サポートに必要なメソッドです。 </summary>
        private void InitializeComponent()
        {
            this.BTN_10 = new System.Windows.Forms.Button();
            this.BTN_02 = new System.Windows.Forms.Button();
            this.txtProcess = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtOrderQty = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSchedule = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgrid = new System.Windows.Forms.DataGrid();
            this.txtFCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BTN_10
            // 
            this.BTN_10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_10.Location = new System.Drawing.Point(170, 272);
            this.BTN_10.Name = "BTN_10";
            this.BTN_10.Size = new System.Drawing.Size(65, 20);
            this.BTN_10.TabIndex = 10;
            this.BTN_10.Text = "关闭";
            this.BTN_10.Click += new System.EventHandler(this.BTN_10_Click);
            // 
            // BTN_02
            // 
            this.BTN_02.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_02.Location = new System.Drawing.Point(99, 272);
            this.BTN_02.Name = "BTN_02";
            this.BTN_02.Size = new System.Drawing.Size(65, 20);
            this.BTN_02.TabIndex = 6;
            this.BTN_02.Text = "出库确定";
            this.BTN_02.Click += new System.EventHandler(this.BTN_02_Click);
            // 
            // txtProcess
            // 
            this.txtProcess.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtProcess.Location = new System.Drawing.Point(59, 55);
            this.txtProcess.Name = "txtProcess";
            this.txtProcess.ReadOnly = true;
            this.txtProcess.Size = new System.Drawing.Size(50, 20);
            this.txtProcess.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(4, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 16);
            this.label5.Text = "工程";
            // 
            // txtOrderQty
            // 
            this.txtOrderQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtOrderQty.Location = new System.Drawing.Point(175, 55);
            this.txtOrderQty.Name = "txtOrderQty";
            this.txtOrderQty.ReadOnly = true;
            this.txtOrderQty.Size = new System.Drawing.Size(59, 20);
            this.txtOrderQty.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(119, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 16);
            this.label2.Text = "计划数量";
            // 
            // txtSchedule
            // 
            this.txtSchedule.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtSchedule.Location = new System.Drawing.Point(60, 3);
            this.txtSchedule.Name = "txtSchedule";
            this.txtSchedule.ReadOnly = true;
            this.txtSchedule.Size = new System.Drawing.Size(175, 20);
            this.txtSchedule.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 16);
            this.label1.Text = "预约计划";
            // 
            // dgrid
            // 
            this.dgrid.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.dgrid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.dgrid.GridLineColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgrid.Location = new System.Drawing.Point(3, 81);
            this.dgrid.Name = "dgrid";
            this.dgrid.Size = new System.Drawing.Size(232, 183);
            this.dgrid.TabIndex = 4;
            // 
            // txtFCode
            // 
            this.txtFCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtFCode.Location = new System.Drawing.Point(59, 29);
            this.txtFCode.Name = "txtFCode";
            this.txtFCode.ReadOnly = true;
            this.txtFCode.Size = new System.Drawing.Size(175, 20);
            this.txtFCode.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(4, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 16);
            this.label3.Text = "机种";
            // 
            // PLP3055
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.txtFCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgrid);
            this.Controls.Add(this.txtProcess);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtOrderQty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSchedule);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTN_02);
            this.Controls.Add(this.BTN_10);
            this.Name = "PLP3055";
            this.Text = "PLP3055(出库确定)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP3055_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region 公有方法
        /// <summary>
        /// Must be set before the form loads; Load, InitialFrom, HandleData and BTN_02_Click all
        /// pass it to the service.
        /// </summary>
        public string ScheduleId
        {
            get
            {
                return this.sScheduleId;
            }
            set
            {
                this.sScheduleId = value;
            }
        }

        /// <summary>
        /// L4502 and L4503 choose the title and the role form ID; any other value leaves strFormID
        /// empty in Role_Check. Must not be null, because Load calls Equals on it and the catch
        /// would only show MSG_COM_012.
        /// </summary>
        public string OutType
        {
            get
            {
                return this.sOutType;
            }
            set
            {
                this.sOutType = value;
            }
        }

        /// <summary>
        /// Passed unchanged to F_PLP3055_PartScan for every recorded box.
        /// </summary>
        public string NextOutFlg
        {
            get
            {
                return this.sNextOutFlg;
            }
            set
            {
                this.sNextOutFlg = value;
            }
        }
        #endregion

        #region 私有方法
        // 画面ロード
        private void PLP3055_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Subscribed before the reader is enabled, so every scan reaches HandleData;
                // BTN_10_Click removes the same handler before closing.
                this.scanComm.Scaned += new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3055_OnScaned);
                #region" Barcode reader initialize "
                // 無条件でScan機能をDisable
                Bt.ScanLib.Control.btScanDisable();

                // 現在のシンボル設定状況確認
                int ret;
                // Unmanaged buffer sized for BT_SCAN_FD_SET_PARAM, because the native call writes
                // the current setting through a pointer.
                IntPtr pAllBcrSetting = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                ret = Bt.ScanLib.Setting.btScanGetProperty(SCN_PROPERTY_FD_SET, pAllBcrSetting);

                // シンボル設定
                BT_SCAN_FD_SET_PARAM param = new BT_SCAN_FD_SET_PARAM();
                // A default-constructed parameter struct is copied into unmanaged memory, because
                // btScanSetProperty takes a pointer rather than the managed struct.
                IntPtr pParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                Marshal.StructureToPtr(param, pParam, false);

                ret = Bt.ScanLib.Setting.btScanSetProperty(SCN_PROPERTY_FD_SET, pParam);

                // メモリ解放
                Marshal.FreeCoTaskMem(pAllBcrSetting);
                Marshal.FreeCoTaskMem(pParam);

                // Barcode readerを有効化する
                Bt.ScanLib.Control.btScanEnable();
                #endregion

                ws wsobj = new ws();
                string ip = ZALREDOR.Common.SysVariable.ServiceIp;
                wsobj.Url = "http://" + ip + "/WebService/ws.asmx";
                //权限取得之前按钮不可用
                this.BTN_02.Enabled = false;
                // BTN_02 was disabled just above and only Role_Check enables it; if this call
                // throws, the catch shows MSG_COM_012 and the button stays disabled.
                this.ds_Role = wsobj.F_H000_GetRoleList(ZALREDOR.Common.SysVariable.gStr_UserId);
                this.Role_Check();

                // Only the window title changes here; Role_Check repeats the same OutType test to
                // pick the form ID.
                if (this.sOutType.Equals("L4502"))
                {
                    this.Text = "PLP3055_1(捆包辅材出库)";
                }
                else if (this.sOutType.Equals("L4503"))
                {
                    this.Text = "PLP3055_2(COCK部品出库)";
                }

                DataSet ds = new DataSet();
                ds = wsobj.PLP3055_GetOrderInfo(this.sScheduleId);
                // An empty header returns early, leaving the fields blank and the grid unbound
                // while the form stays open.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                this.txtSchedule.Text = ds.Tables[0].Rows[0]["SCHEDULE_ID"].ToString();
                // The model field shows the code and the name joined by a full-width colon.
                this.txtFCode.Text    = ds.Tables[0].Rows[0]["F_CODE"].ToString() + "：" + ds.Tables[0].Rows[0]["F_CODENAME"].ToString();
                this.txtProcess.Text  = ds.Tables[0].Rows[0]["PROCESS_NAME"].ToString();
                this.txtOrderQty.Text = ds.Tables[0].Rows[0]["ORDER_QTY"].ToString();
                // Kept for the later assign-ID calls, which derive their process argument from it.
                this.sProcess         = ds.Tables[0].Rows[0]["PROCESS"].ToString();

                // 初期化
                this.InitialFrom();

                // The table style is added after InitialFrom binds the Assign table, and
                // grdStyleSet then looks up its column styles by column name.
                DataGridTableStyle ts = new DataGridTableStyle();
                ts.MappingName = "Assign";
                this.dgrid.TableStyles.Clear();
                this.dgrid.TableStyles.Add(ts);

                this.grdStyleSet();
            }
            catch (Exception)
            {
                // Any failure in reader setup, service calls or grid styling ends here with one
                // generic message.
                MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_COM_012);
            }
        }
        // 权限检查
        private void Role_Check()
        {
            // Stays empty for any OutType other than the two below, and the filter then searches
            // for an empty FORM_ID.
            string strFormID = string.Empty;

            if (this.sOutType.Equals("L4502"))
            {
                strFormID = "PLP3055_1";
            }
            else if (this.sOutType.Equals("L4503"))
            {
                strFormID = "PLP3055_2";
            }

            // With no role rows at all the button is disabled without running the filter.
            if (this.ds_Role.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // Grants BTN_02 only when a row matches both this form ID and the function ID
                    // "BTN_02".
                    DataRow[] drAuth = this.ds_Role.Tables[0].Select("FORM_ID = '" + strFormID + "' AND FUNC_ID= 'BTN_02'");
                    if (drAuth.Length > 0 )
                    {
                        BTN_02.Enabled = true;
                    }
                    else
                    {
                        BTN_02.Enabled = false;
                    }
                }
                catch(Exception ex)
                {
                    throw ex;
                }
            }
            else
                BTN_02.Enabled = false;
        }
        // DataGrid样式设置
        private void grdStyleSet()
        {
            // Each column below is looked up by the name returned by PLP3055_GetAssignData, so an
            // unknown name fails. OUT_FLAG is kept for sorting but gets zero width so it is
            // hidden.
            this.dgrid.GridLineStyle = DataGridLineStyle.Solid;

            // 部品番号
            this.dgrid.TableStyles["Assign"].GridColumnStyles["PART_CD"].Width      = 100;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["PART_CD"].HeaderText = "部品编号";

            // SAP棚番
            this.dgrid.TableStyles["Assign"].GridColumnStyles["SAP_LOCATION"].Width      = 55;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["SAP_LOCATION"].HeaderText = "SAP库位";

            // 標準置場
            this.dgrid.TableStyles["Assign"].GridColumnStyles["POSITION_CD"].Width      = 85;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["POSITION_CD"].HeaderText = "标准存储仓位";

            // 理論数
            this.dgrid.TableStyles["Assign"].GridColumnStyles["ACTUAL_QTY"].Width      = 60;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["ACTUAL_QTY"].HeaderText = "理论数";

            // 預定数
            this.dgrid.TableStyles["Assign"].GridColumnStyles["ORDER_QTY"].Width      = 60;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["ORDER_QTY"].HeaderText = "预定数";

            // 出庫数
            this.dgrid.TableStyles["Assign"].GridColumnStyles["OUT_QTY_HIS"].Width      = 80;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["OUT_QTY_HIS"].HeaderText = "历史出库数";

            // お渡し数
            this.dgrid.TableStyles["Assign"].GridColumnStyles["OUT_QTY"].Width      = 80;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["OUT_QTY"].HeaderText = "当前出库数";

            // 出庫FLAG
            this.dgrid.TableStyles["Assign"].GridColumnStyles["OUT_FLAG"].Width      = 0;
        }
        // 据点选择列表
        private void InitialFrom()
        {
            // Replaces m_dtAssign with a fresh table on each call, so local changes such as
            // OUT_FLAG marks made in HandleData are discarded.
            try
            {
                ws wsobj = new ws();
                string ip = ZALREDOR.Common.SysVariable.ServiceIp;
                wsobj.Url = "http://" + ip + "/WebService/ws.asmx";

                // 席の情報を取得
                DataSet dsAssign = new DataSet();
                dsAssign = wsobj.PLP3055_GetAssignData(this.sScheduleId, this.sOutType);

                // Only the first table of the result is used; an empty DataSet would throw, and
                // the caller's catch handles it.
                this.m_dtAssign = dsAssign.Tables[0];
                // Renamed so the "Assign" table style mapping matches this table.
                this.m_dtAssign.TableName                              = "Assign";
                this.dgrid.DataSource = this.m_dtAssign;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        // 处理扫描的数据
        public void PLP3055_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            // Raw reader text is passed on unchanged; all parsing happens in HandleData.
            string readerData = e.readData;
            this.HandleData(readerData);
        }
        // 处理扫描的数据
        public void HandleData(string TheReaderData)
        {
            DataSet ds = new DataSet();
            try
            {
                // The finally block resets the cursor, so every return path below ends with the
                // default cursor.
                Cursor.Current = Cursors.WaitCursor;

                ws wsobj = new ws();
                string ip = ZALREDOR.Common.SysVariable.ServiceIp;
                wsobj.Url = "http://" + ip + "/WebService/ws.asmx";

                // 执行扫描操作
                #region " 部品バーコード処理 "
                string[] strPartInfo = CommonFunction.getPartInfo(TheReaderData);
                // Only a six-field result whose first field is "B" is handled as a part label;
                // field 1 is the receive ID and field 4 the box number.
                if (strPartInfo.Length == 6 && strPartInfo[0].Equals("B"))
                {
                    string  strReceiveId = string.Empty;
                    string  strBoxNo     = string.Empty;

                    strReceiveId = strPartInfo[1];
                    strBoxNo     = strPartInfo[4];

                    // 部品納入情報の存在チェック
                    ds = wsobj.PLP3050_GetPartInfo(strReceiveId, strBoxNo);
                    // No delivery row for this receive ID and box number: the scan is refused
                    // without touching the list.
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3050_003);
                        return;
                    }

                    // ③該当部品がIQCステータスが「未検査」の場合はその旨のメッセージ
                    if (!ds.Tables[0].Rows[0]["STATUS_FLAG"].ToString().Equals("L2401") )
                    {
                        MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3050_013);
                        return;
                    }

                    // ④該当部品がIQCステータスが「ハ不良」の場合はその旨のメッセージ
                    if (ds.Tables[0].Rows[0]["IQC_STATUS"].ToString().Equals("L2003"))
                    {
                        MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3050_014);
                        return;
                    }

                    // ⑤該当部品の使用期限の有無チェック。
                    // a「使用期限日」が設定されていれば、「システム日付」と比較
                    if ( !ds.Tables[0].Rows[0]["EFFECTIVE_DT"].ToString().Equals(string.Empty) 
                      && DateTime.Compare(Convert.ToDateTime(ds.Tables[0].Rows[0]["EFFECTIVE_DT"]), Convert.ToDateTime(ds.Tables[0].Rows[0]["SYSTEM_DT"]))<0 )
                    {
                        // Reached only when EFFECTIVE_DT is non-empty and earlier than SYSTEM_DT.
                        // Both dates come from the same service row, so the comparison uses the
                        // service's date, not the handheld clock.
                        MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3050_015);
                        return;
                    }

                    // 部品番号チェック
                    DataSet dsPartCD   = new DataSet();
                    // Stock row for this part and lot; its QTY later caps the stock quantity
                    // offered in PLP3052.
                    dsPartCD = wsobj.PLP3055_GetPartLotInfo(ds.Tables[0].Rows[0]["PART_CD"].ToString(), ds.Tables[0].Rows[0]["PART_LOT"].ToString());
                    if (dsPartCD.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3050_016);
                        // On this and the following refusals the list is reloaded, so the grid
                        // shows the service's current state.
                        this.InitialFrom();
                        return;
                    }
                    string strCheckPartCD   = ds.Tables[0].Rows[0]["PART_CD"].ToString();
                    // 預定数チェック
                    DataSet dsCheck   = wsobj.PLP3055_CheckAssignData(this.sScheduleId
                                                                     ,this.sOutType
                                                                     ,strCheckPartCD);
                    // No assignment line exists for this part under the schedule and out type.
                    if (dsCheck.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3055_001);
                        this.InitialFrom();
                        return;
                    }
                    //　預定数(ORDER_QTY) ＜＝　出庫数(OUT_QTY_HIS) ＋　お渡し数(OUT_QTY)
                    if (Convert.ToDecimal(dsCheck.Tables[0].Rows[0]["ORDER_QTY"]) <= Convert.ToDecimal(dsCheck.Tables[0].Rows[0]["OUT_QTY_HIS"]) + Convert.ToDecimal(dsCheck.Tables[0].Rows[0]["OUT_QTY"]))
                    {
                        // Refused when nothing remains: remaining = ORDER_QTY - OUT_QTY_HIS -
                        // OUT_QTY. For example, 10 ordered, 6 issued and 4 pending give 0, so the
                        // scan stops here.
                        MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3050_016);
                        this.InitialFrom();
                        return;
                    }

                    // Queried with an empty lot; the PART_LOT of the first row returned is
                    // compared with the scanned lot, and a mismatch asks for confirmation in
                    // PLP3056.
                    DataSet dsCheckPart   = wsobj.PLP3055_GetPartLotInfo(ds.Tables[0].Rows[0]["PART_CD"].ToString()
                                                                        ,string.Empty);
                    if (!ds.Tables[0].Rows[0]["PART_LOT"].ToString().Equals(dsCheckPart.Tables[0].Rows[0]["PART_LOT"].ToString()))
                    {
                        Cursor.Current = Cursors.Default;
                        // The handler is detached while the modal dialog is open so that a scan
                        // cannot re-enter HandleData, then attached again after the dialog closes.
                        this.scanComm.Scaned -= new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3055_OnScaned);


                        PLP3056 PLP3056frm = new PLP3056(ZALREDOR.Common.SysVariable.MSG_PLP3055_002 , "确认信息:");

                        DialogResult dr = PLP3056frm.ShowDialog();
                        PLP3056frm.Dispose();
                        Cursor.Current = Cursors.WaitCursor;
                        this.scanComm.Scaned += new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3055_OnScaned);

                        // Only No cancels; any other dialog result continues with the scanned lot.
                        if (dr == DialogResult.No)
                        {
                            return;
                        }
                    }

                    decimal stockQty = new decimal();
                    // Stock quantity is the smaller of the box's CURR_QTY and the lot's QTY. For
                    // example, CURR_QTY 50 and QTY 30 give 30, and equal values take CURR_QTY.
                    if (Convert.ToDecimal(ds.Tables[0].Rows[0]["CURR_QTY"]) > Convert.ToDecimal(dsPartCD.Tables[0].Rows[0]["QTY"]))
                    {
                        stockQty = Convert.ToDecimal(dsPartCD.Tables[0].Rows[0]["QTY"]);
                    }
                    else
                    {
                        stockQty = Convert.ToDecimal(ds.Tables[0].Rows[0]["CURR_QTY"]);
                    }


                    decimal AssignQty = new decimal();
                    // The same remaining quantity checked above, so it is greater than zero here.
                    // For example, 10 - 6 - 1 gives 3.
                    AssignQty = Convert.ToDecimal(dsCheck.Tables[0].Rows[0]["ORDER_QTY"]) - Convert.ToDecimal(dsCheck.Tables[0].Rows[0]["OUT_QTY_HIS"]) - Convert.ToDecimal(dsCheck.Tables[0].Rows[0]["OUT_QTY"]);
                    int    intOutQty = 0;

                    Cursor.Current = Cursors.Default;
                    this.scanComm.Scaned -= new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3055_OnScaned);

                    // 出库数
                    PLP3052 PLP3052frm = new PLP3052();
                    // PLP3052 receives the remaining and stock quantities as strings, and on OK
                    // its sOutQty holds the entered quantity.
                    PLP3052frm.sOrderQty = AssignQty.ToString();
                    PLP3052frm.StockQty = stockQty.ToString();
                    DialogResult dr1 = PLP3052frm.ShowDialog();
                    PLP3052frm.Dispose();
                    Cursor.Current = Cursors.WaitCursor;
                    this.scanComm.Scaned += new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3055_OnScaned);
                    if (dr1 == DialogResult.OK)
                    {
                        // Convert.ToInt32 accepts only a whole number, so any other text throws
                        // and the generic message is shown.
                        intOutQty = Convert.ToInt32(PLP3052frm.sOutQty);
                    }
                    else
                    {
                        return;
                    }

                    string strProcess = string.Empty;
                    // Same rule as in BTN_02_Click, so that scanning and confirming look up the
                    // same assign ID.
                    if (!this.sProcess.Equals("0102"))
                    {
                        strProcess = "0";
                    }
                    DataSet dsAssignID = wsobj.PLP3050_GetAssigningID(this.sScheduleId, strProcess, this.sOutType);
                    if (dsAssignID.Tables[0].Rows.Count > 0)
                    {
                        this.m_strAssignID = dsAssignID.Tables[0].Rows[0]["ASSIGN_ID"].ToString();
                    }
                    else
                    {
                        this.m_strAssignID = string.Empty;
                    }
                    if (this.m_strAssignID.Equals(string.Empty))
                    {
                        // No open assign ID exists yet, so a new one is requested; the service
                        // signals failure with the string "ERROR".
                        string strAssignID = wsobj.F_PLP3050_GetSeq(this.sScheduleId,strProcess,ZALREDOR.Common.SysVariable.gStr_UserId);
                        if (strAssignID == "ERROR")
                        {
                            MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_COM_012);
                            return;
                        }
                        this.m_strAssignID = strAssignID;
                    }

                    // Records this box, with its part, lot, location and chosen quantity, under
                    // the assign ID; "ERROR" again signals failure.
                    string strResult = wsobj.F_PLP3055_PartScan(this.sScheduleId,strProcess,this.m_strAssignID,this.sOutType,strReceiveId,strBoxNo,ds.Tables[0].Rows[0]["PART_CD"].ToString()
                                                               ,ds.Tables[0].Rows[0]["PART_LOT"].ToString(),ds.Tables[0].Rows[0]["POSITION_CD"].ToString(), intOutQty.ToString(), this.sNextOutFlg, ZALREDOR.Common.SysVariable.gStr_UserId);
                    if(strResult == "ERROR")
                    {
                        MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3050_004);
                        return;
                    }

                    // 初期化
                    this.InitialFrom();
                    // After the reload, rows for the scanned part get OUT_FLAG -1, so they sort
                    // ahead of rows with higher flags.
                    string modFilter = "PART_CD = '" + ds.Tables[0].Rows[0]["PART_CD"].ToString() + "' " ;
                    // 存在チェック
                    if (m_dtAssign.Select(modFilter).Length > 0)
                    {
                        DataRow[] drCheckS = m_dtAssign.Select(modFilter);
                        for (int i = 0; i < drCheckS.Length; i++)
                        {
                            // 库位排序使用
                            drCheckS[i]["OUT_FLAG"] = -1;    // 不可选择部品
                        }
                    }

                    // 按库位排序
                    DataView dv = this.m_dtAssign.DefaultView;
                    // Sorted by OUT_FLAG, then location, then part; ToTable copies the rows in
                    // that order into a new table that replaces m_dtAssign.
                    dv.Sort = "OUT_FLAG, POSITION_CD, PART_CD";
                    DataTable myDataTable = dv.ToTable();
                    this.m_dtAssign = myDataTable;
                }
                else
                {
                    // Any scan that does not parse as a part label ends here.
                    MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3050_005);
                    return;
                }

                Cursor.Current = Cursors.Default;
                #endregion
            }
            catch (Exception)
            {
                MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_COM_012);
            }

            finally
            {
                // Runs on every path, including the early returns inside the try block.
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region 按键操作
        // 「出库数量确定」按钮
        private void BTN_02_Click(object sender, System.EventArgs e)
        {
            try
            {
                ws wsobj = new ws();
                string ip = ZALREDOR.Common.SysVariable.ServiceIp;
                wsobj.Url = "http://" + ip + "/WebService/ws.asmx";

                string strProcess = string.Empty;
                // Empty process for "0102" and "0" otherwise, matching HandleData so that both
                // find the same assign ID.
                if (!this.sProcess.Equals("0102"))
                {
                    strProcess = "0";
                }
                DataSet dsAssignID = wsobj.PLP3050_GetAssigningID(this.sScheduleId, strProcess, this.sOutType);
                if (dsAssignID.Tables[0].Rows.Count > 0)
                {
                    this.m_strAssignID = dsAssignID.Tables[0].Rows[0]["ASSIGN_ID"].ToString();
                }
                else
                {
                    this.m_strAssignID = string.Empty;
                }

                // Without an assign ID there is nothing to complete; unlike HandleData, this path
                // never creates one.
                if (this.m_strAssignID.Equals(string.Empty))
                {
                    MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3050_006);
                    this.InitialFrom();
                    return;
                }

                // The user confirms before the service call; the default button is Yes.
                DialogResult result =
                    MessageBox.Show( ZALREDOR.Common.SysVariable.MSG_PLP3050_009, "确认信息:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if(result == DialogResult.No)
                {
                    return;
                }

                // Reloaded before completion, so the list reflects the service's state at confirm
                // time.
                this.InitialFrom();

                // Completes the issue for the whole assign ID; the service signals failure with
                // the string "ERROR".
                string strResult = wsobj.F_PLP3055_StockOutComplete(this.m_strAssignID, ZALREDOR.Common.SysVariable.gStr_UserId);
                if(strResult == "ERROR")
                {
                    MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3050_007);
                    return;
                }
                else
                {
                    // On success the grid is emptied and BTN_02 is disabled; nothing in this form
                    // enables it again, though scans still reach HandleData.
                    this.m_dtAssign.Rows.Clear();
                    this.dgrid.DataSource = this.m_dtAssign;
                    this.BTN_02.Enabled  = false;
                    MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_PLP3050_008);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(ZALREDOR.Common.SysVariable.MSG_COM_012);
            }
        }
        // 「关闭」按钮
        private void BTN_10_Click(object sender, System.EventArgs e)
        {
            // Detaches the same handler added in Load, so this form stops receiving scans once it
            // is closed.
            this.scanComm.Scaned -= new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3055_OnScaned);
            this.Close();
        }
        #endregion
    }
}
