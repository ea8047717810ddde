/*
 * Drives a handheld stock-out screen for one box at a time. Each scan goes through HandleData,
 * which reads the first label field to decide what it is: a user label fills the responsible
 * person, a pallet label fills the pallet number, and a part label loads the box's stock record. A
 * part label is refused until a user has been scanned. The stock-out button queries the box again
 * and checks the reason, status, quantity, receive-date order and expiry. Failed date checks need
 * confirmation plus a PLP6001 authorization, and only then does sv.HT0010 record the movement.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ZALREDOR.Common;
using Bt.ScanLib;

namespace ZALREDOR
{
    public partial class HT0020 : Form
    {
        /// <summary>
        /// Its Scaned event is the only way scan data reaches this form. It is subscribed on load,
        /// detached while the stock-out handler runs and on close, and reattached in that handler's
        /// finally block.
        /// </summary>
        ScanCommon scanComm = new ScanCommon();
        ZALREDOR.WebServiceNew.ws sv = new ZALREDOR.WebServiceNew.ws();
        /// <summary>
        /// Receives PLP6001.mFlag after each authorization dialog. The value "0" makes the
        /// stock-out handler stop. Both the date-order check and the expiry check overwrite it.
        /// </summary>
        string m_strFIFOFlag = string.Empty;

        public HT0020()
        {
            InitializeComponent();
        }

        private void HT0020_Load(object sender, EventArgs e)
        {
            scanComm.Scaned += new ScanCommon.ScanedEventHandler(HT0020_OnScaned);
            string ip = SysVariable.ServiceIp;
            this.sv.Url = "http://" + ip + "/WebService/ws.asmx";
            int iRet = -1;
            // The scanner is disabled while the property is read into one unmanaged buffer and
            // overwritten with a default-constructed BT_SCAN_FD_SET_PARAM. Both AllocCoTaskMem
            // buffers are released with FreeCoTaskMem before scanning is enabled again.
            Bt.ScanLib.Control.btScanDisable();
            IntPtr pFdSetNow = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
            iRet = Setting.btScanGetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, pFdSetNow);
            Bt.LibDef.BT_SCAN_FD_SET_PARAM fdSet = new Bt.LibDef.BT_SCAN_FD_SET_PARAM();
            IntPtr pFdSet = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
            Marshal.StructureToPtr(fdSet, pFdSet, false);
            iRet = Setting.btScanSetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, pFdSet);
            Marshal.FreeCoTaskMem(pFdSetNow);
            Marshal.FreeCoTaskMem(pFdSet);
            Bt.ScanLib.Control.btScanEnable();

            DataSet ds = new DataSet();
            // Fills the reason combo box from the web service dictionary list "M28". The stock-out
            // handler later needs a SelectedValue from this box.
            ds = this.sv.GetDictList("M28");
            CommonFunction.SetComboxNameID(ds, ref cmb_TypeIn, 2);    
        }

        public void HT0020_OnScaned(object sender, ScanCommon.ScanEventArgs e)
        {
            // Runs on the scanner event and passes the raw label text to HandleData.
            HandleData(e.readData);
        }

        /// <summary>
        /// SearchUser
        /// </summary> 
        private void SearchUser(string[] strUser)
        {
            // strUser[1] is the user code. If the service finds no user, a message is shown and
            // the current name and Tag stay unchanged. Any exception goes back to HandleData's
            // catch.
            try
            {            
                DataSet ds = sv.GetUserName(strUser[1]);
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_014);
                    return;
                }
                this.txt_Name.Text = ds.Tables[0].Rows[0]["USER_NAME"].ToString();
                // Tag keeps the scanned code, not the display name, and it is the first argument
                // of sv.HT0010. It is set nowhere else.
                this.txt_Name.Tag = strUser[1];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// SearchPart
        /// </summary> 
        private void SearchPart(string[] str_part)
        {
            try
            {
                // Index 1 of the part label is the receive id and index 2 is the box number. Both
                // are sent to PLP3115_PART_STOCK_DTL.
                string strReceiveId = string.Empty;
                string strBoxNo = string.Empty;
                strReceiveId = str_part[1];
                strBoxNo = str_part[2];

                // Requires a user to have been scanned first, so a part scanned before the user
                // label loads nothing.
                if (string.Empty.Equals(this.txt_Name.Text.Trim()))
                {
                    MessageBox.Show(SysVariable.MSG_PLP3010_013);
                    return;
                }
                
                DataSet ds = sv.PLP3115_PART_STOCK_DTL(strReceiveId, strBoxNo);
                if (ds.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_004);
                    return;
                }
                // A box whose STATUS_FLAG is "L2402" is refused here, and the same test runs again
                // before stock-out.
                if (ds.Tables[0].Rows[0]["STATUS_FLAG"].ToString() == "L2402")
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_005);
                    return;
                }
                this.txt_PartCd.Text = ds.Tables[0].Rows[0]["PART_CD"].ToString();
                this.txt_PartName.Text = ds.Tables[0].Rows[0]["PART_NAME"].ToString();
                this.txt_ReceiveId.Text = ds.Tables[0].Rows[0]["RECEIVE_ID"].ToString();
                this.txt_PartLot.Text = ds.Tables[0].Rows[0]["PART_LOT"].ToString();
                this.txt_BoxNo.Text = ds.Tables[0].Rows[0]["BOX_NO"].ToString();
                // txt_Qty is the only editable detail field. It starts at the current quantity so
                // the operator can lower it before taking stock out.
                this.txt_Qty.Text = CommonFunction.strToIntTxt(ds.Tables[0].Rows[0]["CURR_QTY"].ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Message
        /// </summary> 
        public void HandleData(string TheReaderData)
        {
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                
                // Moves focus to the hidden textBox1, so no visible field has focus after a scan.
                this.textBox1.Focus();
                string ip = SysVariable.ServiceIp;
                // The service URL is rebuilt on every scan, so a changed SysVariable.ServiceIp
                // applies without reopening the form.
                this.sv.Url = "http://" + ip + "/WebService/ws.asmx";
                string[] labelInfo = CommonFunction.getLableInfo(TheReaderData);

                if (labelInfo[0].Equals("USER"))         
                {
                    SearchUser(labelInfo);
                }
                else if (labelInfo[0].Equals("BP"))
                {
                    SearchPart(labelInfo);
                }
                else if (labelInfo[0].Equals("LT") || labelInfo[0].Equals("CT"))
                {
                    this.txt_TP.Text = labelInfo[1];
                }
                else 
                {
                    // Unknown label types show a message and change no fields.
                    MessageBox.Show(SysVariable.MSG_HT0060_006);
                    return;
                }

                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception)
            {
                // Exceptions from SearchUser and SearchPart end up here and show the generic
                // MSG_COM_012.
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void BTN_01_Click(object sender, EventArgs e)
        {
            try
            {
                // Scanning is detached so a scan during the message boxes or the PLP6001 dialog
                // cannot change the fields being checked. Removing a new delegate instance works
                // because delegates compare equal by target and method.
                scanComm.Scaned -= new ScanCommon.ScanedEventHandler(HT0020_OnScaned);
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Queries the box again so the checks use the current stock rather than the values
                // shown on screen.
                DataSet ds = sv.PLP3115_PART_STOCK_DTL(this.txt_ReceiveId.Text.Trim(), this.txt_BoxNo.Text.Trim());
                if (ds.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_004);
                    return;
                }
                if (string.Empty.Equals(this.cmb_TypeIn.SelectedValue))
                {
                    MessageBox.Show(SysVariable.MSG_HT0020_001);
                    return;
                }

                DataSet dsInDate = sv.HT0010_GetIN_DATE(this.txt_PartCd.Text.Trim());
                DataSet dsNowinDate = sv.HT0010_GetNOWIN_DATE(this.txt_ReceiveId.Text.Trim(), this.txt_BoxNo.Text.Trim());
                string strCurrQty = ds.Tables[0].Rows[0]["CURR_QTY"].ToString();
                if (ds.Tables[0].Rows[0]["STATUS_FLAG"].ToString() == "L2402")
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_005);
                    return;
                }
                if (this.txt_Qty.Text.Trim() == "")
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_013);
                    return;
                }
                if (Convert.ToDouble(this.txt_Qty.Text.Trim()) == 0)
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_014);
                    return;
                }
                // Example: with CURR_QTY 50, an entry of 60 is refused and an entry of 20 passes.
                if (Convert.ToDouble(this.txt_Qty.Text.Trim()) > Convert.ToDouble(strCurrQty))
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_007);
                    return;
                }
                if (Convert.ToDouble(this.txt_Qty.Text.Trim()) > Convert.ToDouble(strCurrQty))
                {
                    MessageBox.Show(SysVariable.MSG_HT0010_007);
                    return;
                }

                //不满足“先进先出”原则时，不能出库。我们最好提示出来。
                if (Convert.ToDateTime(dsNowinDate.Tables[0].Rows[0]["RECEIVE_DATE"].ToString()) > Convert.ToDateTime(dsInDate.Tables[0].Rows[0]["RECEIVE_DATE"].ToString()))
                {
                    if(DialogResult.No == MessageBox.Show(SysVariable.MSG_HT0010_010, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                    {
                        return;
                    }
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    PLP6001 plp6001 = new PLP6001();
                    plp6001.initVal_LblText = "不满足“先进先出”原则，要继续出库，请输入用户名，密码。";
                    plp6001.initVal_FORM_ID = "PLP6000";
                    plp6001.initVal_FUNC_ID = "BTN_10";
                    plp6001.ShowDialog();
                    m_strFIFOFlag = plp6001.mFlag;
                    plp6001.Dispose();
                    if (m_strFIFOFlag.Equals("0"))//判断是否越权
                    {
                        return;
                    }
                }

                //部品超出有效期不能出库。我们最好提示出来。
                string effectiveDt = ds.Tables[0].Rows[0]["EFFECTIVE_DT"].ToString();  
                // An effective date earlier than now triggers the same confirm-then-authorize
                // flow, here for function BTN_12.
                if (Convert.ToDateTime(effectiveDt) < DateTime.Now)
                {
                    if (DialogResult.No == MessageBox.Show(SysVariable.MSG_HT0010_011, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                    {
                        return;
                    }
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    PLP6001 plp6001 = new PLP6001();
                    plp6001.initVal_LblText = "部品超出有效期继续出库，请输入用户名，密码。";
                    plp6001.initVal_FORM_ID = "PLP6000";
                    plp6001.initVal_FUNC_ID = "BTN_12";
                    plp6001.ShowDialog();
                    m_strFIFOFlag = plp6001.mFlag;
                    plp6001.Dispose();
                    if (m_strFIFOFlag.Equals("0"))//判断是否越权
                    {
                        return;
                    }
                }

                string strPositionCD = ds.Tables[0].Rows[0]["POSITION_CD"].ToString();
                // If no user was scanned, Tag is null, ToString throws, and the catch shows
                // MSG_COM_012. The call passes both the entered quantity and the freshly read
                // current quantity, the selected reason and "HT0020" as the form id.
                bool retVal = sv.HT0010(this.txt_Name.Tag.ToString(), this.txt_TP.Text.Trim(), string.Empty, SysVariable.gStr_UserId, 
                                        this.txt_ReceiveId.Text.Trim(), this.txt_PartCd.Text.Trim(), this.txt_PartLot.Text.Trim(), this.txt_BoxNo.Text.Trim(), 
                                        strPositionCD, this.txt_Qty.Text.Trim(), strCurrQty, this.cmb_TypeIn.SelectedValue.ToString(), "HT0020");
                if (!retVal)
                {
                    MessageBox.Show(SysVariable.MSG_HT0020_002);
                    return;
                }
                // The fields are left filled after success, so pressing the button again queries
                // and checks the same box again.
                MessageBox.Show(SysVariable.MSG_HT0020_003);
            } 
            catch (Exception)
            {
                MessageBox.Show(SysVariable.MSG_COM_012);
            }
            finally
            {
                // Reattaches scanning on every exit path, including the early returns inside the
                // try block.
                scanComm.Scaned += new ScanCommon.ScanedEventHandler(HT0020_OnScaned);
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void BTN_02_Click(object sender, EventArgs e)
        {
            // Detaches the scan handler before closing so ScanCommon no longer calls into the
            // closed form.
            scanComm.Scaned -= new ScanCommon.ScanedEventHandler(HT0020_OnScaned);
            this.Close();
        }
    }
}
