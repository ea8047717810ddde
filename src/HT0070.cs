/*
 * A handheld finished-goods shipping screen. On load it hooks the scanner event and writes a
 * default FD_SET setting to the scanner. Each scanned label goes to HandleData, which branches on
 * the label prefix. A "CH" label selects a shipment plan. A "CB" label checks a box against the
 * web service, records it on the selected plan, and then sets the plan status from the plan
 * totals. The text boxes are the screen's only state: txt_Out_Plan_Id carries the chosen plan
 * across scans, and closing the form unhooks the scan handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using ZALREDOR.Common;

namespace ZALREDOR
{
    /// <summary>
    /// 成品出货
    /// </summary>
    public class HT0070 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Several of these boxes are hidden in InitializeComponent but are still read when a
        /// shipment is recorded. txt_InStockName, txt_ORDER and txt_PRODUCT_ID are only ever
        /// cleared in the shown code, so they send empty strings.
        /// </summary>
        private System.Windows.Forms.TextBox txt_BOARD_ID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_PAPER_ID;
        private System.Windows.Forms.TextBox txt_PRODUCT_ID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BTN_10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_ORDER;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_InStockId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_RemainBoxCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_InStockName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_Out_Plan_Id;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Qty;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_CB_ID;
        private System.Windows.Forms.Label label9;

        //扫描
        private ScanCommon scanComm = new ScanCommon();

        private System.ComponentModel.IContainer components = null;

        public HT0070()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// 画面加载时，注册扫描事件并设置扫描器
        /// </summary>
        private void HT0070_Load(object sender, EventArgs e)
        {
            // Any failure while registering the handler or configuring the scanner is reported
            // only as the generic MSG_COM_012 message, and the form stays open.
            try
            {
                // 扫描条码
                scanComm.Scaned += new ZALREDOR.Common.ScanCommon.ScanedEventHandler(HT0070_OnScaned);

                ZALREDOR.WebService.ws aWs = new ZALREDOR.WebService.ws();
                aWs.Url = "http://" + SysVariable.ServiceIp + "/WebService/ws.asmx";

                int result;

                // Scanning is disabled while the FD_SET property is rewritten and is enabled again
                // once both buffers are freed.
                Bt.ScanLib.Control.btScanDisable();
                // Both unmanaged buffers are sized from the managed struct layout and come from
                // CoTaskMem, so each must be released with FreeCoTaskMem further down.
                IntPtr pCurrentFdSet = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                result = Bt.ScanLib.Setting.btScanGetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, pCurrentFdSet);

                // A freshly constructed struct holds only default field values, and that is what
                // gets written as the new FD_SET setting.
                Bt.LibDef.BT_SCAN_FD_SET_PARAM fdParam = new Bt.LibDef.BT_SCAN_FD_SET_PARAM();

                IntPtr pNewFdSet = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                // fDeleteOld is false because the newly allocated buffer holds no earlier
                // structure that would need releasing.
                Marshal.StructureToPtr(fdParam, pNewFdSet, false);

                result = Bt.ScanLib.Setting.btScanSetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, pNewFdSet);

                Marshal.FreeCoTaskMem(pCurrentFdSet);
                Marshal.FreeCoTaskMem(pNewFdSet);

                Bt.ScanLib.Control.btScanEnable();
            }
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }

        #region 执行扫描会触发该事件
        /// <summary>
        /// 执行扫描会触发该事件
        /// </summary>
        public void HT0070_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            // The raw scanned string is passed on unchanged, so every scan takes the same path
            // through HandleData.
            HandleData(e.readData);
        }
        #endregion

        #region 条形码取值进行处理

        /// <summary>
        /// 成品出货扫描
        /// </summary>
        public void HandleData(string TheReaderData)
        {
            try
            {
                // The wait cursor is restored in the finally block, so every early return and
                // every exception still resets it.
                Cursor.Current = Cursors.WaitCursor;
                ZALREDOR.WebServiceNew.ws aWs = new ZALREDOR.WebServiceNew.ws();
                aWs.Url = "http://" + SysVariable.ServiceIp + "/WebService/ws.asmx";

                // labelInfo[0] is the prefix that picks the branch and labelInfo[1] is the id sent
                // to the service. Both CH and CB handling index element 1.
                string[] labelInfo = CommonFunction.getLableInfo(TheReaderData);

                #region 出货计划票
                if (labelInfo[0].Equals("CH"))
                {
                    DataSet dsCH = aWs.HT0070_007(labelInfo[1]);
                    if (dsCH.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show(SysVariable.MSG_HT0070_001);
                        return;
                    }
                    // M2003 is the status written further down once a plan is fully shipped, so a
                    // completed plan cannot be selected again.
                    if (dsCH.Tables[0].Rows[0]["OUT_STATUS"].ToString() == "M2003")
                    {
                        MessageBox.Show(SysVariable.MSG_HT0070_007);
                        return;
                    }

                    // The plan id stays here until the next CH scan, and every later CB scan is
                    // recorded against it.
                    txt_Out_Plan_Id.Text = labelInfo[1];

                    //新的计划初始化下面不需要显示的内容
                    txt_InStockId.Text = string.Empty;
                    txt_InStockName.Text = string.Empty;
                    txt_PAPER_ID.Text = string.Empty;
                    txt_ORDER.Text = string.Empty;
                    txt_BOARD_ID.Text = string.Empty;
                    txt_PRODUCT_ID.Text = string.Empty;
                    txt_Qty.Text = string.Empty;
                    txt_RemainBoxCount.Text = string.Empty;
                }
                #endregion
                else
                {
                    #region 铲本号
                    if (labelInfo[0].Equals("CB"))
                    {
                        // A CB scan before any plan has been chosen is refused, because the insert
                        // below needs a plan id.
                        if (string.Empty.Equals(txt_Out_Plan_Id.Text))
                        {
                            MessageBox.Show(SysVariable.MSG_HT0070_002);
                            return;
                        }

                        // The box name from the first returned row, not the scanned id, is what
                        // the later shipped, stock and insert calls use.
                        DataSet dsBox = aWs.HT0060_005(labelInfo[1]);
                        if (dsBox.Tables[0].Rows.Count == 0)
                        {
                            MessageBox.Show(SysVariable.MSG_HT0060_008);
                            return;
                        }

                        txt_CB_ID.Text = dsBox.Tables[0].Rows[0]["T_PRODUCT_BOX_NAME"].ToString();

                        // Any row returned for this box name rejects the scan.
                        DataSet dsBoxShipped = aWs.HT0070_011(txt_CB_ID.Text);
                        if(dsBoxShipped.Tables[0].Rows.Count > 0)
                        {
                            //铲本在已经存在其他计划上已经使用
                            MessageBox.Show(SysVariable.MSG_HT0070_006);
                            return;
                        }

                        // HT0070_010 is only checked for emptiness. The quantity comes from a
                        // separate HT0070_009 query, whose first row is read without a count
                        // check.
                        DataSet dsStockInfo = aWs.HT0070_010(txt_CB_ID.Text);
                        if (dsStockInfo.Tables[0].Rows.Count == 0)
                        {
                            //未找到库存情报
                            MessageBox.Show(SysVariable.MSG_HT0070_003);
                            return;
                        }
                        else
                        {
                            DataSet dsStockInfo1 = aWs.HT0070_009(txt_CB_ID.Text);
                            txt_Qty.Text = CommonFunction.strToIntTxt(dsStockInfo1.Tables[0].Rows[0]["CURR_QTY"].ToString());

                        }

                        // The box is recorded on the plan with code M1701 and the current user.
                        // Empty strings fill the parameters this screen does not supply.
                        bool boolResult1 = aWs.HT0070_002(txt_Out_Plan_Id.Text.Trim(),txt_CB_ID.Text, "M1701", SysVariable.gStr_UserId, txt_InStockName.Text.Trim(), "", txt_ORDER.Text.Trim(),
                           txt_PRODUCT_ID.Text.Trim(), "", txt_Qty.Text.Trim(),"");

                        if (!boolResult1)
                        {
                            MessageBox.Show(SysVariable.MSG_HT0070_005);
                            return;
                        }

                        #region M1703 - 2014/10/14 EL7垂直库

                        // 成品出货（出货入）
                        // 系统会判断是否全部出货完毕。
                        // 全部出货则修改出货计划状态为出货完了。

                        bool boolResult2;
                        // Plan totals are read after the insert, so the box just recorded is
                        // already counted.
                        DataSet dsPlanQty = aWs.HT0070_004(txt_Out_Plan_Id.Text.Trim());

                        // 总包装箱数量 = 实际出货良品数量 
                        if (dsPlanQty.Tables[0].Rows[0]["PRO_COUNT"].ToString() == dsPlanQty.Tables[0].Rows[0]["CURR_QTY"].ToString())
                        {
                            boolResult2 = aWs.HT0070_005(txt_Out_Plan_Id.Text.Trim(), SysVariable.gStr_UserId, "M2003");
                        }
                        else
                        {
                            boolResult2 = aWs.HT0070_005(txt_Out_Plan_Id.Text.Trim(), SysVariable.gStr_UserId, "M2002");
                        }

                        // A failed status update shows the same message as a failed insert, but
                        // the box row written above is not undone here.
                        if (!boolResult2)
                        {
                            MessageBox.Show(SysVariable.MSG_HT0070_005);
                            return;
                        }
                        #endregion  M1703 - 2014/10/14 EL7垂直库
                    }
                    else
                    {
                        // For any other prefix, the selected plan and box id are kept and only the
                        // detail fields are cleared.
                        MessageBox.Show(SysVariable.MSG_HT0060_006);
                        //show出来提示
                        txt_PAPER_ID.Text = string.Empty;
                        txt_ORDER.Text = string.Empty;
                        txt_BOARD_ID.Text = string.Empty;
                        txt_PRODUCT_ID.Text = string.Empty;
                        txt_Qty.Text = string.Empty;
                        txt_RemainBoxCount.Text = string.Empty;
                    }
                    #endregion
                }


            }
            catch (Exception)
            {
                // Service, network and indexing errors all end here and produce the same generic
                // message.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// The handler is removed before closing so later scans no longer reach this form. Removing
        /// a new delegate instance works because delegates compare equal by target and method.
        /// </summary>
        private void BTN_10_Click(object sender, System.EventArgs e)
        {
            //扫描
            scanComm.Scaned -= new ZALREDOR.Common.ScanCommon.ScanedEventHandler(HT0070_OnScaned);
            this.Close();
        }

        /// <summary>
        /// components is disposed only on an explicit dispose, never from a finalizer, and the base
        /// Form then releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_BOARD_ID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_PAPER_ID = new System.Windows.Forms.TextBox();
            this.txt_PRODUCT_ID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.BTN_10 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_ORDER = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_InStockId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_RemainBoxCount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_InStockName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_Out_Plan_Id = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Qty = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_CB_ID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txt_BOARD_ID
            // 
            this.txt_BOARD_ID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_BOARD_ID.Location = new System.Drawing.Point(91, 161);
            this.txt_BOARD_ID.Name = "txt_BOARD_ID";
            this.txt_BOARD_ID.ReadOnly = true;
            this.txt_BOARD_ID.Size = new System.Drawing.Size(140, 20);
            this.txt_BOARD_ID.TabIndex = 5;
            this.txt_BOARD_ID.Visible = false;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(9, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 18);
            this.label3.Text = "船号";
            this.label3.Visible = false;
            // 
            // txt_PAPER_ID
            // 
            this.txt_PAPER_ID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PAPER_ID.Location = new System.Drawing.Point(91, 187);
            this.txt_PAPER_ID.Name = "txt_PAPER_ID";
            this.txt_PAPER_ID.ReadOnly = true;
            this.txt_PAPER_ID.Size = new System.Drawing.Size(140, 20);
            this.txt_PAPER_ID.TabIndex = 2;
            this.txt_PAPER_ID.Visible = false;
            // 
            // txt_PRODUCT_ID
            // 
            this.txt_PRODUCT_ID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PRODUCT_ID.Location = new System.Drawing.Point(91, 213);
            this.txt_PRODUCT_ID.Name = "txt_PRODUCT_ID";
            this.txt_PRODUCT_ID.ReadOnly = true;
            this.txt_PRODUCT_ID.Size = new System.Drawing.Size(140, 20);
            this.txt_PRODUCT_ID.TabIndex = 6;
            this.txt_PRODUCT_ID.Visible = false;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(10, 189);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 16);
            this.label5.Text = "图纸号";
            this.label5.Visible = false;
            // 
            // BTN_10
            // 
            this.BTN_10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_10.Location = new System.Drawing.Point(165, 269);
            this.BTN_10.Name = "BTN_10";
            this.BTN_10.Size = new System.Drawing.Size(65, 20);
            this.BTN_10.TabIndex = 10;
            this.BTN_10.Text = "关闭";
            this.BTN_10.Click += new System.EventHandler(this.BTN_10_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(9, 214);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 18);
            this.label7.Text = "部品符号";
            this.label7.Visible = false;
            // 
            // txt_ORDER
            // 
            this.txt_ORDER.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_ORDER.Location = new System.Drawing.Point(91, 135);
            this.txt_ORDER.Name = "txt_ORDER";
            this.txt_ORDER.ReadOnly = true;
            this.txt_ORDER.Size = new System.Drawing.Size(140, 20);
            this.txt_ORDER.TabIndex = 3;
            this.txt_ORDER.Visible = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(8, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Text = "订单号";
            this.label2.Visible = false;
            // 
            // txt_InStockId
            // 
            this.txt_InStockId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_InStockId.Location = new System.Drawing.Point(91, 106);
            this.txt_InStockId.Name = "txt_InStockId";
            this.txt_InStockId.ReadOnly = true;
            this.txt_InStockId.Size = new System.Drawing.Size(140, 20);
            this.txt_InStockId.TabIndex = 1;
            this.txt_InStockId.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(8, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 20);
            this.label1.Text = "货架位";
            this.label1.Visible = false;
            // 
            // txt_RemainBoxCount
            // 
            this.txt_RemainBoxCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_RemainBoxCount.Location = new System.Drawing.Point(91, 244);
            this.txt_RemainBoxCount.Name = "txt_RemainBoxCount";
            this.txt_RemainBoxCount.ReadOnly = true;
            this.txt_RemainBoxCount.Size = new System.Drawing.Size(140, 20);
            this.txt_RemainBoxCount.TabIndex = 8;
            this.txt_RemainBoxCount.Visible = false;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(9, 245);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 18);
            this.label8.Text = "待/总数量";
            this.label8.Visible = false;
            // 
            // txt_InStockName
            // 
            this.txt_InStockName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_InStockName.Location = new System.Drawing.Point(91, 270);
            this.txt_InStockName.Name = "txt_InStockName";
            this.txt_InStockName.ReadOnly = true;
            this.txt_InStockName.Size = new System.Drawing.Size(140, 20);
            this.txt_InStockName.TabIndex = 20;
            this.txt_InStockName.Visible = false;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(9, 272);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 20);
            this.label10.Text = "货架位";
            this.label10.Visible = false;
            // 
            // txt_Out_Plan_Id
            // 
            this.txt_Out_Plan_Id.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Out_Plan_Id.Location = new System.Drawing.Point(91, 9);
            this.txt_Out_Plan_Id.Name = "txt_Out_Plan_Id";
            this.txt_Out_Plan_Id.ReadOnly = true;
            this.txt_Out_Plan_Id.Size = new System.Drawing.Size(140, 20);
            this.txt_Out_Plan_Id.TabIndex = 30;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(10, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.Text = "出货计划号";
            // 
            // txt_Qty
            // 
            this.txt_Qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Qty.Location = new System.Drawing.Point(90, 68);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.ReadOnly = true;
            this.txt_Qty.Size = new System.Drawing.Size(140, 20);
            this.txt_Qty.TabIndex = 41;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(8, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 18);
            this.label6.Text = "部品总数量";
            // 
            // txt_CB_ID
            // 
            this.txt_CB_ID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_CB_ID.Location = new System.Drawing.Point(91, 38);
            this.txt_CB_ID.Name = "txt_CB_ID";
            this.txt_CB_ID.ReadOnly = true;
            this.txt_CB_ID.Size = new System.Drawing.Size(140, 20);
            this.txt_CB_ID.TabIndex = 44;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(10, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 20);
            this.label9.Text = "铲托号";
            // 
            // HT0070
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.txt_CB_ID);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_Qty);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_Out_Plan_Id);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_InStockName);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txt_RemainBoxCount);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_BOARD_ID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_PAPER_ID);
            this.Controls.Add(this.txt_PRODUCT_ID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.BTN_10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_ORDER);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_InStockId);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "HT0070";
            this.Text = "成品出货(HT0070)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.HT0070_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
