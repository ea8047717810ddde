/*
 * Looks up finished-goods stock on a handheld scanner by one of three keys: storage bin, SAP part
 * number or finished-product serial. The radio buttons set the shared ScanType field to 1, 2 or 3.
 * Barcodes arrive through the scanComm Scaned event and go to ScanCheck, which cleans the data,
 * checks the prefix expected for the mode and validates bins and part numbers through the web
 * service before calling DataSearchBand. Typed entries reach InputCheck on Enter, which skips the
 * prefix checks. DataSearchBand binds the returned table to the grid under the name "ScRst", and
 * grdStyleSet then titles the columns that the current ScanType expects.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Bt.ScanLib;
using Bt.LibDef;
using ZALREDOR.Common;

namespace ZALREDOR
{
    /// <summary>
    /// 成品库位查询
    /// </summary>
    public class PLP5090 : System.Windows.Forms.Form
    {
        #region 成品库位查询
        /// <summary>
        /// 成品库位查询
        /// </summary>
        public PLP5090()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region 画面加载
        private void PLP5090_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Routes every decoded barcode to PLP5090_OnScaned; BTN_05_Click removes this same
                // handler before closing.
                scanComm.Scaned += new ScanCommon.ScanedEventHandler(PLP5090_OnScaned);

                //Webservice曾
                WebService.ws sv = new ZALREDOR.WebService.ws();
                String ip = SysVariable.ServiceIp;
                sv.Url = "http://" + ip + "/WebService/ws.asmx";

                //扫描状态设定
                Bt.ScanLib.Control.btScanDisable();
                //ConfirmRead属性关闭
                int ret;
                IntPtr pCurrentFdSet = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                ret = Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, pCurrentFdSet);
                //ConfirmRead
                BT_SCAN_FD_SET_PARAM set;
                // A default-constructed BT_SCAN_FD_SET_PARAM is copied into unmanaged memory and
                // written back as the FD_SET property, which the note above ties to turning
                // ConfirmRead off.
                set = new BT_SCAN_FD_SET_PARAM();
                IntPtr pNative = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                Marshal.StructureToPtr(set, pNative, false);
                ret = Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, pNative);
                // Both buffers are freed only after btScanSetProperty returns, because the native
                // call reads pNative during the call.
                Marshal.FreeCoTaskMem(pCurrentFdSet);
                Marshal.FreeCoTaskMem(pNative);
                //扫描状态设定
                Bt.ScanLib.Control.btScanEnable();

                // Matches the designer state, where ScanBinLo starts checked, so the first scan is
                // handled as a bin.
                ScanType = 1;
                //光标定位
                this.txt_ShowScan.Focus();
                this.txt_ShowScan.Text = "";
                ScanResult.DataSource = null;

            }
            catch (Exception err)
            {
                // Only the message is carried over, so callers receive a plain Exception without
                // the original type.
                throw new Exception(err.Message);
            }
        }
        #endregion

        #region 字段定义
        private System.Windows.Forms.TextBox txt_ShowScan;
        private System.Windows.Forms.Label ShowLbl;
        /// <summary>
        /// 关闭按钮
        /// </summary>
        private System.Windows.Forms.Button BTN_05;
        /// <summary>
        /// 扫描区分标签
        /// </summary>
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// 库位区分
        /// </summary>
        private System.Windows.Forms.RadioButton ScanBinLo;
        /// <summary>
        /// SAP品番区分
        /// </summary>
        private System.Windows.Forms.RadioButton ScanSapCd;
        /// <summary>
        /// 成品SN区分
        /// </summary>
        private System.Windows.Forms.RadioButton ScanPdtSN;
        /// <summary>
        /// 显示数据
        /// </summary>
        private System.Windows.Forms.DataGrid ScanResult;
        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose's null check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Common.ScanCommon scanComm = new Common.ScanCommon();
        /// <summary>
        /// Read once when the form is created; ScanCheck, InputCheck and the check methods use this
        /// copy, while Load and DataSearchBand read SysVariable.ServiceIp again.
        /// </summary>
        private string str_Url = Common.SysVariable.ServiceIp;
        /// <summary>
        /// 1 = bin, 2 = SAP part number, 3 = finished serial. It selects the prefix rule, the
        /// validation call, the service query mode and the grid headers.
        /// </summary>
        private int ScanType = 1;
        #endregion

        #region 扫描区分切换
        /// <summary>
        /// CheckedChanged fires for the button losing its check as well as the one gaining it;
        /// Show_Change reads the current states, so both calls give the same result.
        /// </summary>
        private void ScanBinLo_CheckedChanged(object sender, System.EventArgs e)
        {
            Show_Change();
        }
        private void ScanSapCd_CheckedChanged(object sender, System.EventArgs e)
        {
            Show_Change();
        }
        private void ScanPdtSN_CheckedChanged(object sender, System.EventArgs e)
        {
            Show_Change();
        }
        #endregion

        #region 关闭画面
        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void BTN_05_Click(object sender, System.EventArgs e)
        {
            // Detaching before Close stops later scans from reaching this form.
            scanComm.Scaned -= new ScanCommon.ScanedEventHandler(PLP5090_OnScaned);

            this.Close();
        }
        #endregion

        #region PrivateMethod
        /// <summary>
        /// 扫描标签区分变更
        /// </summary>
        private void Show_Change()
        {
            try
            {
                // If no button is checked, ScanType and the label keep their old values, but the
                // text box and grid below are still cleared.
                if (ScanBinLo.Checked)
                {
                    ShowLbl.Text = "库位";
                    ScanType = 1;
                }
                else if (ScanSapCd.Checked)
                {
                    ShowLbl.Text = "SAP品番";
                    ScanType = 2;
                }
                else if (ScanPdtSN.Checked)
                {
                    ShowLbl.Text = "成品SN";
                    ScanType = 3;
                }

                //光标定位
                this.txt_ShowScan.Focus();
                this.txt_ShowScan.Text = "";
                // Drops the previous mode's results, whose columns would not match the headers set
                // for the new ScanType.
                ScanResult.DataSource = null;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
        /// <summary>
        /// proprety set
        /// </summary>
        private void grdStyleSet()
        {
            try
            {
                ScanResult.GridLineStyle = DataGridLineStyle.Solid;

                // The "ScRst" style is the one DataSearchBand adds just before calling here, and
                // each column name must exist in the returned table or the lookup fails and is
                // rethrown. Widths add up to 200 in modes 1 and 2 and 205 in mode 3, inside the
                // 232-wide grid.
                if (ScanType == 1)
                {
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["F_CODE"].HeaderText = "SAP品番";
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["F_CODE"].Width = 80;
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["QTY"].HeaderText = "数量";
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["QTY"].Width = 40;
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["SAP_LO"].HeaderText = "SAP Location";
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["SAP_LO"].Width = 80;
                }
                else if (ScanType == 2)
                {
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["BIN_LO"].HeaderText = "库位";
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["BIN_LO"].Width = 80;
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["QTY"].HeaderText = "数量";
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["QTY"].Width = 40;
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["SAP_LO"].HeaderText = "SAP Location";
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["SAP_LO"].Width = 80;
                }
                else if (ScanType == 3)
                {
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["F_CODE"].HeaderText = "SAP品番";
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["F_CODE"].Width = 80;
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["BIN_LO"].HeaderText = "库位";
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["BIN_LO"].Width = 45;
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["SAP_LO"].HeaderText = "SAP Location";
                    ScanResult.TableStyles["ScRst"].GridColumnStyles["SAP_LO"].Width = 80;
                }
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
        #endregion

        #region 扫描
        /// <summary>
        /// Clears the text and grid first, so the previous result is not visible while the new
        /// lookup runs.
        /// </summary>
        public void PLP5090_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            this.txt_ShowScan.Focus();
            this.txt_ShowScan.Text = "";
            ScanResult.DataSource = null;

            ScanCheck(e.readData);
        }
        public void ScanCheck(string TheReaderData)
        {

            try
            {
                //光标为等待状态
                Cursor.Current = Cursors.WaitCursor;

                WebService.ws sv = new ZALREDOR.WebService.ws();
                sv.Url = "http://" + str_Url + "/WebService/ws.asmx";

                // Example: " #ZP-A01# " becomes "ZP-A01" before the prefix tests below.
                TheReaderData = filter_scan(TheReaderData);

                if (this.ScanType == 1)
                {//库位区分
                    // Example: "ZP-A01-03" passes, and Substring(3) leaves "A01-03" as the bin
                    // that is shown, validated and searched.
                    if (TheReaderData.StartsWith("ZP-"))
                    {//检测到要素标识ZP
                        String str_ZP = TheReaderData.Substring("ZP-".Length);

                        this.txt_ShowScan.Text = str_ZP;
                        this.ScanBinLo.Focus();

                        // The bin must exist on the server before its stock is fetched; otherwise
                        // MSG_PLP5090_002 names the value and the bin label.
                        if (check_Postion(sv, str_ZP))
                        {//检查条码合法性
                            this.DataSearchBand(str_ZP,ScanType);
                        }
                        else
                        {
                            MessageBox.Show(string.Format(SysVariable.MSG_PLP5090_002, str_ZP, "库位"));
                        }
                    }
                    else
                    {
                        this.txt_ShowScan.Text = TheReaderData;
                        this.ScanBinLo.Focus();
                        MessageBox.Show(string.Format(SysVariable.MSG_PLP5090_001, TheReaderData, "库位"));
                    }
                }
                else if (this.ScanType == 2)
                {//SAP品番区分
                    // Part numbers carry no prefix, so data starting with "ZP-", "T-" or "%" is
                    // rejected with MSG_PLP5090_001. Example: "T-123" is refused, and "12345678"
                    // goes on to check_Fcode.
                    if (!(TheReaderData.StartsWith("ZP-") || TheReaderData.StartsWith("T-") || TheReaderData.StartsWith("%")))
                    {//未检测到要素标识
                        String str_Fcode = TheReaderData;

                        this.txt_ShowScan.Text = str_Fcode;
                        this.ScanSapCd.Focus();

                        if (check_Fcode(sv, str_Fcode))
                        {//检查条码合法性
                            this.DataSearchBand(str_Fcode, ScanType);
                        }
                        else
                        {
                            MessageBox.Show(string.Format(SysVariable.MSG_PLP5090_002, str_Fcode, "SAP品番"));
                        }
                    }
                    else
                    {
                        this.txt_ShowScan.Text = TheReaderData;
                        this.ScanSapCd.Focus();
                        MessageBox.Show(string.Format(SysVariable.MSG_PLP5090_001, TheReaderData, "SAP品番"));
                    }
                }
                else if (this.ScanType == 3)
                {//成品SN区分
                    // Serials get no existence check; an unknown serial ends in DataSearchBand's
                    // empty-result message instead.
                    if (TheReaderData.StartsWith("%"))
                    {//检测到要素标识%
                        String str_SN = TheReaderData.Substring("%".Length);

                        this.txt_ShowScan.Text = str_SN;
                        this.ScanPdtSN.Focus();

                        this.DataSearchBand(str_SN, ScanType);
                    }
                    else
                    {
                        this.txt_ShowScan.Text = TheReaderData;
                        this.ScanPdtSN.Focus();
                        MessageBox.Show(string.Format(SysVariable.MSG_PLP5090_001, TheReaderData, "成品SN"));
                    }
                }
            }
            catch (Exception)
            {
                //框体显示异常信息
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                //光标设为默认
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// 数据获取并显示到画面中
        /// </summary>
        /// <param name="SearchStr">要查询数据地条件</param>
        private void DataSearchBand(string SearchStr, int ScTp)
        {
            try
            {
                WebService.ws sv = new ZALREDOR.WebService.ws();
                string strIp = SysVariable.ServiceIp;
                sv.Url = "http://" + strIp + "/WebService/ws.asmx";

                DataSet ds_Rst = new DataSet();

                DataGridTableStyle AddTableStyle = new DataGridTableStyle();
                AddTableStyle.MappingName = "ScRst";
                // Removing old styles before the query means an empty or failed result leaves the
                // grid with no table style.
                ScanResult.TableStyles.Clear();

                // Only the first table is read; if the service returns no table, the index throws
                // and the catch shows MSG_COM_012.
                ds_Rst = sv.PLP5090_GetScanResult(SearchStr, ScTp);
                DataTable dt_Rst = new DataTable();
                dt_Rst = ds_Rst.Tables[0];

                // On zero rows, the message names the searched value and the mode's label, and the
                // grid stays unbound because callers cleared DataSource beforehand. If ScTp is
                // outside 1–3, nothing is shown.
                if (dt_Rst.Rows.Count == 0)
                {
                    if (ScTp == 1)
                    {
                        MessageBox.Show(string.Format(SysVariable.MSG_PLP5090_003, SearchStr, "库位"));
                        return;
                    }
                    if (ScTp == 2)
                    {
                        MessageBox.Show(string.Format(SysVariable.MSG_PLP5090_003, SearchStr, "SAP品番"));
                        return;
                    }
                    if (ScTp == 3)
                    {
                        MessageBox.Show(string.Format(SysVariable.MSG_PLP5090_003, SearchStr, "成品SN"));
                        return;
                    }
                }
                else 
                {//数据找到
                    // The table is renamed so it matches AddTableStyle.MappingName. Binding
                    // happens first, then the style is added, and only then does grdStyleSet look
                    // up columns by name.
                    dt_Rst.TableName = "ScRst";
                    ScanResult.DataSource = dt_Rst;
                    ScanResult.TableStyles.Add(AddTableStyle);
                    grdStyleSet();
                }
            }
            catch
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
        }
        /// <summary>
        /// 库位check
        /// </summary>
        private bool check_Postion(WebService.ws sv, String position)
        {
            DataSet dstRet = new DataSet();
            
            // Sets the same address the caller already gave sv, built from str_Url.
            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";

            dstRet = sv.PLP5041_CheckPositionExists(position);
            // Returns false when the response has no table or its first table has no rows, and
            // true for one or more rows.
            if ((dstRet.Tables.Count <= 0) || !(dstRet.Tables[0].Rows.Count > 0))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Fcode check
        /// </summary>
        private bool check_Fcode(WebService.ws sv, String fcode)
        {
            DataSet dstRet = new DataSet();

            sv.Url = "http://" + str_Url + "/WebService/ws.asmx";

            // Same rule as check_Postion, using the part-number existence query: at least one row
            // in the first table means the part number exists.
            dstRet = sv.PLP5041_CheckFcodeExists(fcode);
            if ((dstRet.Tables.Count <= 0) || !(dstRet.Tables[0].Rows.Count > 0))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 过滤扫描数据,清除分隔符等
        /// </summary>
        private String filter_scan(String strScan)
        {
            // Whitespace is trimmed first and '#' second, so "# A1 #" becomes " A1 " with the
            // inner spaces kept. A '#' inside the value, as in "A#1", is never removed.
            char[] Trimchar = "#".ToCharArray();

            String strRet = strScan.Trim().Trim(Trimchar);

            return strRet;
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            // components is null here, so only the base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.txt_ShowScan = new System.Windows.Forms.TextBox();
            this.ShowLbl = new System.Windows.Forms.Label();
            this.BTN_05 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.ScanBinLo = new System.Windows.Forms.RadioButton();
            this.ScanSapCd = new System.Windows.Forms.RadioButton();
            this.ScanPdtSN = new System.Windows.Forms.RadioButton();
            this.ScanResult = new System.Windows.Forms.DataGrid();
            this.SuspendLayout();
            // 
            // txt_ShowScan
            // 
            this.txt_ShowScan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txt_ShowScan.Location = new System.Drawing.Point(95, 76);
            this.txt_ShowScan.Name = "txt_ShowScan";
            this.txt_ShowScan.Size = new System.Drawing.Size(140, 21);
            this.txt_ShowScan.TabIndex = 5;
            this.txt_ShowScan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ShowScan_KeyPress);
            // 
            // ShowLbl
            // 
            this.ShowLbl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.ShowLbl.Location = new System.Drawing.Point(10, 78);
            this.ShowLbl.Name = "ShowLbl";
            this.ShowLbl.Size = new System.Drawing.Size(79, 15);
            this.ShowLbl.Text = "库位";
            // 
            // BTN_05
            // 
            this.BTN_05.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_05.Location = new System.Drawing.Point(170, 271);
            this.BTN_05.Name = "BTN_05";
            this.BTN_05.Size = new System.Drawing.Size(65, 20);
            this.BTN_05.TabIndex = 17;
            this.BTN_05.Text = "关闭";
            this.BTN_05.Click += new System.EventHandler(this.BTN_05_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(10, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 18);
            this.label8.Text = "扫描区分";
            // 
            // ScanBinLo
            // 
            this.ScanBinLo.Checked = true;
            this.ScanBinLo.Location = new System.Drawing.Point(95, 7);
            this.ScanBinLo.Name = "ScanBinLo";
            this.ScanBinLo.Size = new System.Drawing.Size(136, 17);
            this.ScanBinLo.TabIndex = 24;
            this.ScanBinLo.Text = "扫描库位";
            this.ScanBinLo.CheckedChanged += new System.EventHandler(this.ScanBinLo_CheckedChanged);
            // 
            // ScanSapCd
            // 
            this.ScanSapCd.Location = new System.Drawing.Point(95, 30);
            this.ScanSapCd.Name = "ScanSapCd";
            this.ScanSapCd.Size = new System.Drawing.Size(136, 17);
            this.ScanSapCd.TabIndex = 24;
            this.ScanSapCd.TabStop = false;
            this.ScanSapCd.Text = "扫描SAP品番";
            this.ScanSapCd.CheckedChanged += new System.EventHandler(this.ScanSapCd_CheckedChanged);
            // 
            // ScanPdtSN
            // 
            this.ScanPdtSN.Location = new System.Drawing.Point(95, 53);
            this.ScanPdtSN.Name = "ScanPdtSN";
            this.ScanPdtSN.Size = new System.Drawing.Size(136, 17);
            this.ScanPdtSN.TabIndex = 24;
            this.ScanPdtSN.TabStop = false;
            this.ScanPdtSN.Text = "扫描成品SN";
            this.ScanPdtSN.CheckedChanged += new System.EventHandler(this.ScanPdtSN_CheckedChanged);
            // 
            // ScanResult
            // 
            this.ScanResult.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.ScanResult.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ScanResult.Location = new System.Drawing.Point(3, 102);
            this.ScanResult.Name = "ScanResult";
            this.ScanResult.Size = new System.Drawing.Size(232, 163);
            this.ScanResult.TabIndex = 25;
            // 
            // PLP5090
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.ScanResult);
            this.Controls.Add(this.ScanPdtSN);
            this.Controls.Add(this.ScanSapCd);
            this.Controls.Add(this.ScanBinLo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.BTN_05);
            this.Controls.Add(this.txt_ShowScan);
            this.Controls.Add(this.ShowLbl);
            this.KeyPreview = true;
            this.Name = "PLP5090";
            this.Text = "成品库位查询(PLP5090)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP5090_Load);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 手动输入库位，SapCD，SN后回车检索数据
        /// </summary>
        private void txt_ShowScan_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys.Return converts to the carriage-return character 13, which is what Enter
            // produces in KeyPress.
            if ((e.KeyChar == System.Convert.ToChar(Keys.Return)) )
            {//回车
                // Whitespace-only entries are ignored; nothing is cleared or searched.
                if (!this.txt_ShowScan.Text.Trim().Equals(string.Empty))
                {//检索条件不为空的场合
                    string TheReaderData = this.txt_ShowScan.Text;
                    ScanResult.DataSource = null;
                    InputCheck(TheReaderData);
                }
            }
        }
        /// <summary>
        /// 手动输入检索
        /// </summary>
        public void InputCheck(string TheReaderData)
        {

            try
            {
                //光标为等待状态
                Cursor.Current = Cursors.WaitCursor;
                //Webservice
                WebService.ws sv = new ZALREDOR.WebService.ws();
                sv.Url = "http://" + str_Url + "/WebService/ws.asmx";

                // The same cleaning as for scans, but prefixes are not stripped. For example,
                // typing "ZP-A01" in bin mode validates the literal "ZP-A01".
                TheReaderData = filter_scan(TheReaderData);

                // Shows the cleaned value, so the user sees exactly what is being searched.
                this.txt_ShowScan.Text = TheReaderData;

                if (ScanType == 1)
                {//库位区分
                    if (check_Postion(sv, TheReaderData))
                    {
                        this.DataSearchBand(TheReaderData, ScanType);
                    }
                    else
                    {
                        MessageBox.Show(string.Format(SysVariable.MSG_PLP5090_002, TheReaderData, "库位"));
                    }
                }
                // ScanType holds one value, so at most one of the branches at 569 and 580 runs,
                // even though this one is not chained with else.
                if (ScanType == 2)
                {//SAP品番区分
                    if (check_Fcode(sv, TheReaderData))
                    {
                        this.DataSearchBand(TheReaderData, ScanType);
                    }
                    else
                    {
                        MessageBox.Show(string.Format(SysVariable.MSG_PLP5090_002, TheReaderData, "SAP品番"));
                    }
                }
                else if (ScanType == 3)
                {
                        // As with scanned serials, there is no existence check, and an unknown
                        // serial ends in DataSearchBand's empty-result message.
                        this.DataSearchBand(TheReaderData, ScanType);
                }
            }
            catch (Exception)
            {
                // Any exception from the checks or the web service here shows the generic
                // MSG_COM_012 instead of propagating.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                //光标设为默认
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

    }
}
