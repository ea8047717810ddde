/*
 * Handheld form for issuing stocked parts against a work order. Scanned barcodes are split into
 * fields, and the first field picks the action: USER sets the responsible person, GD sets the work
 * order and clears the part fields, and BP looks up the box's stock row and proposes a quantity.
 * Each lookup refuses to run until the earlier ones are filled, which fixes the scan order as
 * person, then order, then box. The issue button re-reads stock and checks quantity, status,
 * first-in-first-out order and expiry before the web service records the issue. FIFO, expiry and
 * off-order issues each need a confirmation plus a credential dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Bt.ScanLib;
using Bt.LibDef;
using System.Runtime.InteropServices;
using ZALREDOR.WebServiceNew;
using ZALREDOR.Common;

namespace ZALREDOR
{
    public class HT0010 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_Schedule_ID;
        private System.Windows.Forms.TextBox txt_ReceiveId;
        private System.Windows.Forms.TextBox txt_BoxNo;
        private System.Windows.Forms.TextBox txt_PartCd;
        private System.Windows.Forms.TextBox txt_PartName;
        private System.Windows.Forms.TextBox txt_PartLot;
        /// <summary>
        /// The only text box not set ReadOnly: SearchPart proposes a value, the user may change it,
        /// and BTN_01_Click validates it.
        /// </summary>
        private System.Windows.Forms.TextBox txt_Qty;
        private System.Windows.Forms.Button BTN_01;
        private System.Windows.Forms.Button BTN_02;
        /// <summary>
        /// Hidden and never shown. HandleData gives it focus before processing each scan.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Text shows the person's name, and Tag holds the scanned user code that BTN_01_Click
        /// sends to the issue service.
        /// </summary>
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label label8;

        public HT0010()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        //定义ScanCommon扫描类
        ZALREDOR.Common.ScanCommon scanComm = new ZALREDOR.Common.ScanCommon();
        //定义ws_P0对象
        ZALREDOR.WebServiceNew.ws sv = new ZALREDOR.WebServiceNew.ws();

        //定义FIFO判定Flag
        private string m_strFIFOFlag = "";

        /// <summary>
        /// Hooks the scan event and points the web service at the configured server IP. The scanner
        /// is disabled before its property is set and re-enabled afterwards.
        /// </summary>
        private void HT0010_Load(object sender, System.EventArgs e)
        {
            //事件注册
            scanComm.Scaned += new ScanCommon.ScanedEventHandler(HT0010_OnScaned);

            //获取服务器IP
            string ServiceIp = SysVariable.ServiceIp;

            //WEBservice-URL
            this.sv.Url = "http://" + ServiceIp + "/WebService/ws.asmx";

            //1.关闭扫描
            Bt.ScanLib.Control.btScanDisable();

            //2.获取扫描条码属性
            int retval;
            IntPtr TmpPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
            retval = Bt.ScanLib.Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, TmpPtr);

            //3.设置扫描条码属性
            BT_SCAN_FD_SET_PARAM Param = new BT_SCAN_FD_SET_PARAM();
            // A default-constructed parameter struct is copied into unmanaged memory, because the
            // native setter takes a pointer rather than a managed struct.
            IntPtr srcPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
            Marshal.StructureToPtr(Param, srcPtr, false);
            retval = Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, srcPtr);

            //释放内存
            Marshal.FreeCoTaskMem(TmpPtr);
            // Both unmanaged buffers are freed only after the native calls that use them have
            // returned.
            Marshal.FreeCoTaskMem(srcPtr);

            //4.开启扫描
            Bt.ScanLib.Control.btScanEnable();
        }

        /// <summary>
        /// 扫描成功畅通后，画面自动读取值，画面自动解析值
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">ScanEventArgs</param>
        //扫描成功获得扫描值
        public void HT0010_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            // readData is the raw barcode text and is handed on unchanged for parsing and
            // dispatch.
            this.HandleData(e.readData);
        }

        /// <summary>
        /// 查询责任人1名
        /// </summary>
        /// <param name="strUser">扫描数据</param>
        private void SearchUser(string[] strUser)
        {
            // Element 1 of the parsed label is the user code. A label with fewer fields throws
            // here, and HandleData's catch reports it.
            try
            {
                //查询责任人
                System.Data.DataSet userInfo = sv.GetUserName(strUser[1]);

                //如果没查到人，提示消息
                if (userInfo.Tables[0].Rows.Count == 0)
                {
                    // When no user is found, the previously shown name and Tag are left as they
                    // were.
                    MessageBox.Show(SysVariable.MSG_PLP3010_014);
                    return;
                }

                // Only the first returned row is used.
                txt_Name.Text = userInfo.Tables[0].Rows[0]["USER_NAME"].ToString();
                txt_Name.Tag = strUser[1];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询出库零件对应工单
        /// </summary>
        /// <param name="strGD">扫描数据</param>
        private void SearchGD(string[] strGD)
        {
            // Element 1 of the parsed label is the work order number, shown as scanned.
            try
            {
                string strGDH = strGD[1];

                //判断责任人文本框是否为空
                if (string.Empty.Equals(txt_Name.Text.Trim()))
                {
                    // A person must be scanned first, so the order is not set without one.
                    MessageBox.Show(SysVariable.MSG_PLP3010_013);
                    return;
                }

                //工单画面中带出画面的控件赋值
                this.txt_Schedule_ID.Text = strGDH;

                //初始化文本内容
                this.txt_ReceiveId.Text = string.Empty;
                // Part fields are cleared so a box loaded under the previous order is not carried
                // over to the new one.
                this.txt_Qty.Text = string.Empty;
                this.txt_PartName.Text = string.Empty;
                this.txt_PartCd.Text = string.Empty;
                this.txt_BoxNo.Text = string.Empty;
                this.txt_PartLot.Text = string.Empty;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询出库零件
        /// </summary>
        /// <param name="str_Part">扫描数据</param>
        private void SearchPart(string[] str_Part)
        {
            // Element 1 of the label is the receive id and element 2 the box number.
            try
            {
                string strReceiveId = string.Empty;
                string boxNo = string.Empty;

                strReceiveId = str_Part[1];
                boxNo = str_Part[2];

                //判断责任人文本框是否为空
                if (string.Empty.Equals(txt_Name.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_013);
                    return;
                }

                //判断工单画面中是否带出工单号
                if (string.Empty.Equals(txt_Schedule_ID.Text.Trim()))
                {
                    // The box is only looked up once a work order is present.
                    MessageBox.Show(SysVariable.MSG_HT0010_003);
                    return;
                }

                //寄售库部品明细
                System.Data.DataSet stockDetail = sv.PLP3115_PART_STOCK_DTL(strReceiveId, boxNo);
                // With no stock row, a message is shown and the current fields stay as they were.
                if (stockDetail.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_004);
                    return;
                }

                // A stock row whose STATUS_FLAG equals this code is refused. BTN_01_Click repeats
                // the same test at issue time.
                if (stockDetail.Tables[0].Rows[0]["STATUS_FLAG"].ToString() == "L2402")
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_005);
                    return;
                }

                //取得计划外出库对应的工单里的计划外出库数，在出库时判定数量
                System.Data.DataSet outPlan = sv.HT0010_GetPART_OUT_PLAN(stockDetail.Tables[0].Rows[0]["PART_CD"].ToString(), txt_Schedule_ID.Text);

                // No plan row for this part code and work order means the part is not on the
                // order. The user must confirm, then pass the credential dialog to continue.
                if (outPlan.Tables[0].Rows.Count == 0)
                {
                    //非工单材料继续出库的场合，用户名密码判定
                    if (DialogResult.No == MessageBox.Show(SysVariable.MSG_HT0010_012, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                    {
                        return;
                    }
                    else
                    {
                        // The wait cursor set by HandleData is cleared so it does not show over
                        // the modal dialog.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        PLP6001 fw = new PLP6001();
                        fw.initVal_LblText = "非工单材料要继续出库，请输入用户名，密码。";
                        fw.initVal_FORM_ID = "PLP6000";
                        fw.initVal_FUNC_ID = "BTN_11";
                        fw.ShowDialog();
                        // An mFlag of "0" aborts before any field is filled. Any other value lets
                        // the box load.
                        m_strFIFOFlag = fw.mFlag;

                        if (m_strFIFOFlag.Equals("0"))
                        {
                            return;
                        }
                    }
                }

                // All part fields come from the first stock row.
                this.txt_PartCd.Text = stockDetail.Tables[0].Rows[0]["PART_CD"].ToString();
                this.txt_PartName.Text = stockDetail.Tables[0].Rows[0]["PART_NAME"].ToString();
                this.txt_ReceiveId.Text = stockDetail.Tables[0].Rows[0]["RECEIVE_ID"].ToString();
                this.txt_PartLot.Text = stockDetail.Tables[0].Rows[0]["PART_LOT"].ToString();
                this.txt_BoxNo.Text = stockDetail.Tables[0].Rows[0]["BOX_NO"].ToString();

                //处理方法1:从view_plp3090_8 里取得工单的数量。
                //out_plan里的数量如果存在，则是该工单里计划外出库的数量。（计划外出库==0）
                double remainingQty;
                double planQty;

                // Example: QTY 10 and OUT_QTY 4 leave 6. With CURR_QTY 5, 6 exceeds 5, so 5 is
                // proposed. With OUT_QTY 12 the remainder -2 is clamped to 0, and 0 is passed on.
                if (outPlan.Tables[0].Rows.Count > 0)
                {
                    //入荷数
                    planQty = System.Convert.ToDouble(outPlan.Tables[0].Rows[0]["QTY"].ToString());
                    //出库数
                    remainingQty = planQty - System.Convert.ToDouble(outPlan.Tables[0].Rows[0]["OUT_QTY"].ToString());

                    //如果(入荷数-累计出库数小于0),赋值为0
                    if (remainingQty < 0) { remainingQty = 0.0; }

                    //如果新数（计划外出库数）大于当前数，则以当前数付给计划外出库数
                    if (remainingQty > System.Convert.ToDouble(stockDetail.Tables[0].Rows[0]["CURR_QTY"].ToString()))
                    {
                        this.txt_Qty.Text = CommonFunction.strToIntTxt(stockDetail.Tables[0].Rows[0]["CURR_QTY"].ToString());
                    }
                    //否则，出库数量把计划外的数量赋值
                    else
                    {
                        this.txt_Qty.Text = CommonFunction.strToIntTxt(remainingQty.ToString());
                    }
                }
                //不存在计划外出库数，以当前数赋值。
                else
                {
                    // An off-order part that was authorised has no plan row, so the whole current
                    // quantity is proposed.
                    this.txt_Qty.Text = CommonFunction.strToIntTxt(stockDetail.Tables[0].Rows[0]["CURR_QTY"].ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 处理扫描数据
        /// </summary>
        /// <param name="TheReaderData">条形码数据</param>
        public void HandleData(string TheReaderData)
        {
            // Errors from all three lookups, including service failures and short labels, end in
            // the catch below with one generic message.
            try
            {
                //写扫描数据
                this.textBox1.Focus();

                //光标：在查询等候时，光标等候状态。
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                //解密扫描的条形码
                string[] labelInfo = CommonFunction.getLableInfo(TheReaderData);

                // Element 0 of the parsed label selects the lookup.
                if (labelInfo[0].Equals("USER"))
                {
                    SearchUser(labelInfo);
                }
                else if (labelInfo[0].Equals("GD"))//扫描出库零件对应的工单
                {
                    SearchGD(labelInfo);
                }
                else if (labelInfo[0].Equals("BP"))//扫描出库零件
                {
                    SearchPart(labelInfo);
                }
                else
                {
                    // For an unknown prefix, the return still runs the finally block, so the
                    // cursor is reset.
                    MessageBox.Show(SysVariable.MSG_HT0060_006);
                    return;
                }

                //光标：在查询结束后，光标恢复默认值。
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                //光标：在查询结束后，光标恢复默认值。
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #region "出库"
        /// <summary>
        /// 我司部品出库
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void BTN_01_Click(object sender, System.EventArgs e)
        {
            // Scans are detached first so that a scan arriving during the service calls or the
            // modal dialogs cannot rewrite the fields being issued. The finally block re-attaches
            // on every exit, including the early returns.
            try
            {
                //事件解绑
                scanComm.Scaned -= new ScanCommon.ScanedEventHandler(HT0010_OnScaned);

                //光标：在查询等候时，光标等候状态。
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                //判断寄售库更新状况
                System.Data.DataSet stockDetail = sv.PLP3115_PART_STOCK_DTL(this.txt_ReceiveId.Text.Trim(), this.txt_BoxNo.Text.Trim());
                // Stock is re-read here rather than trusting the values loaded at scan time,
                // because the box may have changed since then.
                if (stockDetail.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_004);
                    return;
                }

                //获取部品上架时间
                DataSet earliestInDate = sv.HT0010_GetIN_DATE(this.txt_PartCd.Text.Trim());

                //取得当前批的接收时间
                DataSet boxInDate = sv.HT0010_GetNOWIN_DATE(this.txt_ReceiveId.Text.Trim(), this.txt_BoxNo.Text.Trim());

                //额外取得当前数
                string currQty = stockDetail.Tables[0].Rows[0]["CURR_QTY"].ToString();


                //验证数量
                if (this.txt_Qty.Text.Trim() == "" || Convert.ToDouble(this.txt_Qty.Text.Trim()) == 0)
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_014);
                    return;
                }

                // Example: quantity 8 against a current quantity of 5 is refused. Quantities up to
                // 5 pass.
                if (Convert.ToDouble(this.txt_Qty.Text.Trim()) > Convert.ToDouble(currQty))
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_007);
                    return;
                }

                // The checks run in a fixed order: quantity, status, FIFO, then expiry. An
                // override dialog is only reached after the earlier checks have passed.
                if (stockDetail.Tables[0].Rows[0]["STATUS_FLAG"].ToString() == "L2402")
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_005);
                    return;
                }

                //FIFO判定
                if (Convert.ToDateTime(boxInDate.Tables[0].Rows[0]["RECEIVE_DATE"].ToString()) > Convert.ToDateTime(earliestInDate.Tables[0].Rows[0]["RECEIVE_DATE"].ToString()))
                {
                    //不满足"先进先出"原则出库的场合，用户名密码判定
                    if (DialogResult.No == MessageBox.Show(SysVariable.MSG_HT0010_010, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                    {
                        return;
                    }
                    else
                    {
                        //光标：光标恢复默认值。
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        // This is reached when this box's receive date is later than the earliest
                        // receive date for the part code. Only the first row of each date set is
                        // read, so an empty set throws and shows the generic message.
                        PLP6001 fw = new PLP6001();
                        fw.initVal_LblText = "不满足“先进先出”原则，要继续出库，请输入用户名，密码。";
                        fw.initVal_FORM_ID = "PLP6000";
                        fw.initVal_FUNC_ID = "BTN_10";
                        fw.ShowDialog();
                        // The same flag field is reused by all three override dialogs. It is
                        // reassigned before each test, so an earlier "continue" never carries
                        // over.
                        m_strFIFOFlag = fw.mFlag;

                        if (m_strFIFOFlag.Equals("0"))
                        {
                            return;
                        }
                    }
                }

                //有效期限判定
                string EFFECTIVE_DT = stockDetail.Tables[0].Rows[0]["EFFECTIVE_DT"].ToString();
                // EFFECTIVE_DT is compared with the device's current time. An empty or unparseable
                // date throws and shows the generic message.
                if (Convert.ToDateTime(EFFECTIVE_DT) < DateTime.Now)
                {
                    //超出有效期出库的场合，用户名密码判定
                    if (DialogResult.No == MessageBox.Show(SysVariable.MSG_HT0010_011, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                    {
                        return;
                    }
                    else
                    {
                        //光标：光标恢复默认值。
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        PLP6001 fw = new PLP6001();
                        fw.initVal_LblText = "部品超出有效期继续出库，请输入用户名，密码。";
                        fw.initVal_FORM_ID = "PLP6000";
                        fw.initVal_FUNC_ID = "BTN_12";
                        fw.ShowDialog();
                        m_strFIFOFlag = fw.mFlag;

                        if (m_strFIFOFlag.Equals("0"))
                        {
                            return;
                        }
                    }
                }

                #region 部品出库
                //取得位置码
                string POSITION_CD = stockDetail.Tables[0].Rows[0]["POSITION_CD"].ToString();

                //取得GD
                string workOrderNo = this.txt_Schedule_ID.Text.Split('-')[0];

                // workOrderNo keeps the text before the first '-', so 'A12-3' gives 'A12'. If no
                // USER label was scanned, Tag is null, ToString throws, and the catch shows the
                // generic message.
                bool bFlag = false;
                //部品一般出库
                bFlag = sv.HT0010(txt_Name.Tag.ToString(), workOrderNo, "", SysVariable.gStr_UserId, this.txt_ReceiveId.Text.Trim(),
                                    this.txt_PartCd.Text.Trim(), this.txt_PartLot.Text.Trim(), this.txt_BoxNo.Text.Trim(), POSITION_CD,
                                    this.txt_Qty.Text.Trim(), currQty, "", "HT0010");

                //判断本次是否出库成功
                if (!bFlag)
                {
                    // On a false result, the fields stay filled so the issue can be retried.
                    MessageBox.Show(SysVariable.MSG_HT0010_008);
                    return;
                }
                #endregion
                //通过则提示
                MessageBox.Show(SysVariable.MSG_HT0010_009);

                // After a successful issue, the fields are not cleared, so pressing the button
                // again re-checks against the updated current quantity.
                return;
            }
            catch
            {
                // Any exception from the service calls or conversions above is reported with one
                // generic message.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                //光标：在查询结束后，光标恢复默认值。
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                //事件注册
                scanComm.Scaned += new ScanCommon.ScanedEventHandler(HT0010_OnScaned);
            }
        }
        #endregion

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void BTN_02_Click(object sender, System.EventArgs e)
        {
            //事件解绑
            scanComm.Scaned -= new ScanCommon.ScanedEventHandler(HT0010_OnScaned);

            //画面关闭
            this.Close();
        }

        #region "Visual Studio.NET窗体设计器支持"
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Releases designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the Load event that attaches the scan handler and
        /// configures the scanner.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_Schedule_ID = new System.Windows.Forms.TextBox();
            this.txt_ReceiveId = new System.Windows.Forms.TextBox();
            this.txt_BoxNo = new System.Windows.Forms.TextBox();
            this.txt_PartCd = new System.Windows.Forms.TextBox();
            this.txt_PartName = new System.Windows.Forms.TextBox();
            this.txt_PartLot = new System.Windows.Forms.TextBox();
            this.txt_Qty = new System.Windows.Forms.TextBox();
            this.BTN_01 = new System.Windows.Forms.Button();
            this.BTN_02 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "工单号";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(12, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.Text = "现品票编号";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(12, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.Text = "箱号";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(12, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.Text = "材料编码";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(12, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.Text = "材料名称";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(12, 187);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 20);
            this.label6.Text = "部品批号";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(13, 216);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 20);
            this.label7.Text = "数量";
            // 
            // txt_Schedule_ID
            // 
            this.txt_Schedule_ID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Schedule_ID.Location = new System.Drawing.Point(84, 39);
            this.txt_Schedule_ID.Name = "txt_Schedule_ID";
            this.txt_Schedule_ID.ReadOnly = true;
            this.txt_Schedule_ID.Size = new System.Drawing.Size(136, 20);
            this.txt_Schedule_ID.TabIndex = 7;
            // 
            // txt_ReceiveId
            // 
            this.txt_ReceiveId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_ReceiveId.Location = new System.Drawing.Point(84, 68);
            this.txt_ReceiveId.Name = "txt_ReceiveId";
            this.txt_ReceiveId.ReadOnly = true;
            this.txt_ReceiveId.Size = new System.Drawing.Size(136, 20);
            this.txt_ReceiveId.TabIndex = 7;
            // 
            // txt_BoxNo
            // 
            this.txt_BoxNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_BoxNo.Location = new System.Drawing.Point(84, 97);
            this.txt_BoxNo.Name = "txt_BoxNo";
            this.txt_BoxNo.ReadOnly = true;
            this.txt_BoxNo.Size = new System.Drawing.Size(136, 20);
            this.txt_BoxNo.TabIndex = 7;
            // 
            // txt_PartCd
            // 
            this.txt_PartCd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartCd.Location = new System.Drawing.Point(84, 126);
            this.txt_PartCd.Name = "txt_PartCd";
            this.txt_PartCd.ReadOnly = true;
            this.txt_PartCd.Size = new System.Drawing.Size(136, 20);
            this.txt_PartCd.TabIndex = 7;
            // 
            // txt_PartName
            // 
            this.txt_PartName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartName.Location = new System.Drawing.Point(84, 155);
            this.txt_PartName.Name = "txt_PartName";
            this.txt_PartName.ReadOnly = true;
            this.txt_PartName.Size = new System.Drawing.Size(136, 20);
            this.txt_PartName.TabIndex = 7;
            // 
            // txt_PartLot
            // 
            this.txt_PartLot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartLot.Location = new System.Drawing.Point(84, 184);
            this.txt_PartLot.Name = "txt_PartLot";
            this.txt_PartLot.ReadOnly = true;
            this.txt_PartLot.Size = new System.Drawing.Size(136, 20);
            this.txt_PartLot.TabIndex = 7;
            // 
            // txt_Qty
            // 
            this.txt_Qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Qty.Location = new System.Drawing.Point(84, 213);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.Size = new System.Drawing.Size(136, 20);
            this.txt_Qty.TabIndex = 7;
            // 
            // BTN_01
            // 
            this.BTN_01.Location = new System.Drawing.Point(86, 260);
            this.BTN_01.Name = "BTN_01";
            this.BTN_01.Size = new System.Drawing.Size(65, 20);
            this.BTN_01.TabIndex = 8;
            this.BTN_01.Text = "出库";
            this.BTN_01.Click += new System.EventHandler(this.BTN_01_Click);
            // 
            // BTN_02
            // 
            this.BTN_02.Location = new System.Drawing.Point(156, 260);
            this.BTN_02.Name = "BTN_02";
            this.BTN_02.Size = new System.Drawing.Size(65, 20);
            this.BTN_02.TabIndex = 8;
            this.BTN_02.Text = "关闭";
            this.BTN_02.Click += new System.EventHandler(this.BTN_02_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 271);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(10, 23);
            this.textBox1.TabIndex = 16;
            this.textBox1.Visible = false;
            // 
            // txt_Name
            // 
            this.txt_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Name.Location = new System.Drawing.Point(84, 12);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.ReadOnly = true;
            this.txt_Name.Size = new System.Drawing.Size(136, 20);
            this.txt_Name.TabIndex = 25;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(13, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 20);
            this.label8.Text = "责任人";
            // 
            // HT0010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.BTN_02);
            this.Controls.Add(this.BTN_01);
            this.Controls.Add(this.txt_Qty);
            this.Controls.Add(this.txt_PartLot);
            this.Controls.Add(this.txt_PartName);
            this.Controls.Add(this.txt_PartCd);
            this.Controls.Add(this.txt_BoxNo);
            this.Controls.Add(this.txt_ReceiveId);
            this.Controls.Add(this.txt_Schedule_ID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "HT0010";
            this.Text = "HT0010(附件出库)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.HT0010_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
