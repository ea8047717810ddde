/*
 * A handheld-scanner form that records parts going out against an outbound order, using a web
 * service for every lookup and write. On load it subscribes to scan events, rewrites one
 * scan-engine property while scanning is disabled, and enables buttons from the user's role rows.
 * Scans are routed to HandleData: a 12-character code starting with "P-" loads an order header,
 * and any other code is parsed as a box label and checked against that order. BTN_02 re-checks the
 * box and order on the server, may open a FIFO dialog, asks for confirmation and then posts the
 * scan record. State is shared through the text boxes and mdQty, so an order must be scanned
 * before any box, and a box before confirming.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using Bt.ScanLib; //引入动态link库的函数定义
using Bt.LibDef;
using ZALREDOR.WebService;
using ZALREDOR.Common;
using System.Runtime.InteropServices;


namespace ZALREDOR
{
	public class PLP6000 : System.Windows.Forms.Form
	{
		#region 权限信息
		/// <summary>
		///  用户权限信息
		/// </summary>
		DataSet ds_Role = new DataSet();
		#endregion

		#region 共通
		/// <summary>
		/// Raises Scaned for each read. It is subscribed in Load, unsubscribed while the PLP3116
		/// dialog is open, and unsubscribed and disposed on close.
		/// </summary>
		private ScanCommon scanComm = new ScanCommon();
		#endregion

		private String m_strAssignID = String.Empty;
		DataTable m_dtAssign = new DataTable();

		public string sScheduleId;
		public string sSeq;
		public string sProcess;
		
		/// <summary>
		/// 指定ScheduleId
		/// </summary>
		public string ScheduleId
		{
			set
			{
				sScheduleId = value;
			}
			get
			{
				return sScheduleId;
			}
		}
		/// <summary>
		/// 指定Seq
		/// </summary>
		public string Seq
		{
			set
			{
				sSeq = value;
			}
			get
			{
				return sSeq;
			}
		}

		/// <summary>
		/// Receives PLP6001.mFlag after the FIFO dialog; "0" cancels the confirm in BTN_02.
		/// </summary>
		String m_strFIFOFlag = "";
	
		private System.Windows.Forms.Button BTN_01;
		private System.Windows.Forms.Button BTN_10;

		private System.Windows.Forms.Button BTN_02;
		private System.Windows.Forms.TextBox txtOrderTime;
		private System.Windows.Forms.TextBox txtOrderNO;
	
		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Button BTN_03;
		private System.Windows.Forms.TextBox txt_PartLot;
		private System.Windows.Forms.TextBox txt_ReceiveId;
		private System.Windows.Forms.TextBox txt_BoxNo;
		private System.Windows.Forms.TextBox txt_Qty;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txt_PartCd;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtTotalOutQty;		
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtOrderQty;
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// CURR_QTY of the last box that passed every check in HandleData; BTN_02 rejects any
		/// entered quantity above it.
		/// </summary>
		private decimal mdQty = 0;

		private System.ComponentModel.IContainer components = null;

		public PLP6000()
		{
			#region 显示界面
			InitializeComponent();
			#endregion
		}


		/// <summary>
		/// Subscribing first means reads reach HandleData at once. Any exception, including a
		/// failed role fetch, only shows the generic message.
		/// </summary>
		private void PLP6000_Load(object sender, System.EventArgs e)
		{
			try
			{
				 scanComm.Scaned += new ScanCommon.ScanedEventHandler(PLP6000_OnScaned);

                //绿蝶SDK升级，解决条码数据不同步问题
                Bt.ScanLib.Control.btScanDisable();
                                   
                //读取扫描引擎属性
                int result;
                // Both buffers are sized from the managed struct layout with AllocCoTaskMem, so
                // each must be released with FreeCoTaskMem after the calls below.
                IntPtr pStuScanFdSetParam1 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                result = Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, pStuScanFdSetParam1);
                //修改属性
                BT_SCAN_FD_SET_PARAM ctStuScanFdSetParam = new BT_SCAN_FD_SET_PARAM();
                //写入扫描引擎属性
                IntPtr pStuScanFdSetParam2 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
                // fDeleteOld is false because the buffer is freshly allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(ctStuScanFdSetParam, pStuScanFdSetParam2, false);
                result = Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET, pStuScanFdSetParam2);
                //释放IntPtr内存
                Marshal.FreeCoTaskMem(pStuScanFdSetParam1);
                Marshal.FreeCoTaskMem(pStuScanFdSetParam2);
                //扫描激活
                Bt.ScanLib.Control.btScanEnable();

                //进入画面设置权限
                WebService.ws web = new WebService.ws();
				String sUrl = SysVariable.ServiceIp;
				web.Url = "http://" + sUrl + "/WebService/ws.asmx";
				// 获取权限信息
				//权限取得之前按钮不可用
				this.BTN_01.Enabled = false;
				this.BTN_02.Enabled = false;
				ds_Role = web.F_H000_GetRoleList(SysVariable.gStr_UserId);
				//权限判断
				Role_Check();
			}
			catch (Exception )
			{
				MessageBox.Show(SysVariable.MSG_COM_012);
			}
		}
		#region 权限判断
		/// <summary>
		/// 权限判断
		/// </summary>
		private void Role_Check()
		{
			DataRow[] drs;
			// Tables[0] is read outside the try, so a result with no tables throws into Load's
			// catch. An empty table disables both buttons. Otherwise each button is enabled only
			// when at least one row matches this form and its FUNC_ID. BTN_01 is created with
			// Visible false, so enabling it shows nothing.
			if (ds_Role.Tables[0].Rows.Count > 0)
			{

				try
				{
					//【预约完成】按钮权限
					drs = ds_Role.Tables[0].Select("FORM_ID = 'PLP6000' AND FUNC_ID= 'BTN_01'");
					if (drs.Length > 0)
					{
						this.BTN_01.Enabled = true;
					}
					else
					{
						this.BTN_01.Enabled = false;
					}
                    
					//【确定】按钮权限
					drs = ds_Role.Tables[0].Select("FORM_ID = 'PLP6000' AND FUNC_ID= 'BTN_02'");
					
					if (drs.Length > 0)
					{
						this.BTN_02.Enabled = true;
					}
					else
					{
						this.BTN_02.Enabled = false;
					}
				}
				catch
				{
					MessageBox.Show(SysVariable.MSG_COM_012);
				}
			}
			else
			{
				this.BTN_01.Enabled = false;
				this.BTN_02.Enabled = false;
			}
			
		}
		#endregion

		#region 扫码处理
		/// <summary>
		/// 扫码处理
		/// </summary>
		public void PLP6000_OnScaned(object sender, ScanCommon.ScanEventArgs e)
		{
			// Passes the raw read string on unchanged; all parsing happens in HandleData.
			HandleData(e.readData);
		}

		public void HandleData(String TheReaderData)
		{
			DataSet ds = new DataSet();
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				WebService.ws web = new WebService.ws();
				String sUrl = SysVariable.ServiceIp;
				web.Url = "http://" + sUrl + "/WebService/ws.asmx";


				// Box fields are cleared before every scan, so a rejected scan shows no earlier
				// box. The order number and time are kept, so one order scan serves all the box
				// scans that follow.
				this.txt_ReceiveId.Text = "";
				this.txt_BoxNo.Text = "";
				this.txt_PartCd.Text = "";
				this.txt_PartLot.Text = "";
				this.txt_Qty.Text = "";

				this.txtTotalOutQty.Text = "";
				this.txtOrderQty.Text = "";

				// For example, "P-" followed by ten more characters is an order code. Any other
				// length or prefix falls through to the box-label branch.
				if (TheReaderData.Length == 12 && TheReaderData.Substring(0, 2).Equals("P-"))
				{
					ds = web.PLP6000_GetOutOrder(TheReaderData);
					//是否存在该出库单
					if (ds.Tables[0].Rows.Count == 0)
					{
						MessageBox.Show(SysVariable.MSG_PLP6000_001);
						return;
					}

					this.txtOrderNO.Text = ds.Tables[0].Rows[0]["ORDER_NO"].ToString();
					this.txtOrderTime.Text = ds.Tables[0].Rows[0]["OUT_TIME"].ToString();

				}
				else
				{
					if (this.txtOrderNO.Text.Trim().Length == 0)
					{
						MessageBox.Show(SysVariable.MSG_PLP6000_002);
						return;
					}

					string[] strArray = CommonFunction.getPartInfo(TheReaderData);
					// The label must split into exactly six fields, the first being "B". Field 1
					// is the receive id and field 4 is the box number.
					if (strArray.Length == 6 && strArray[0].Equals("B"))
					{
						string strReceiveId = String.Empty;
						string strBoxNo = String.Empty;

						strReceiveId = strArray[1];
						strBoxNo = strArray[4];

						ds = web.PLP3050_GetPartInfo(strReceiveId, strBoxNo);
					 
						if (ds.Tables[0].Rows.Count == 0)
						{
							MessageBox.Show(SysVariable.MSG_PLP3050_003);
							return;
						}

						// Both status values must match exactly. BTN_02 repeats these checks
						// against a fresh query at submit time.
						if (!ds.Tables[0].Rows[0]["STATUS_FLAG"].ToString().Equals("L2401"))
						{
							MessageBox.Show(SysVariable.MSG_PLP3050_013);
							return;
						}
						if (!ds.Tables[0].Rows[0]["IQC_STATUS"].ToString().Equals("L2002"))
						{
							MessageBox.Show(SysVariable.MSG_PLP3050_014);
							return;
						}

						DataSet dsOrderQty;
						// Returns the plan and issued totals for this order and part. No row means
						// the part is not on the order, and the scan is rejected.
						dsOrderQty = web.PLP6000_GetOutQty(this.txtOrderNO.Text, ds.Tables[0].Rows[0]["PART_CD"].ToString());

						if (dsOrderQty.Tables[0].Rows.Count == 0)
						{
							MessageBox.Show(SysVariable.MSG_PLP6000_004);
							return;
						}

						this.txt_ReceiveId.Text = strReceiveId;
						this.txt_BoxNo.Text = strBoxNo;
						this.txt_PartCd.Text = ds.Tables[0].Rows[0]["PART_CD"].ToString();
						this.txt_PartLot.Text = ds.Tables[0].Rows[0]["PART_LOT"].ToString();

						decimal decCurrQty = decimal.Parse(ds.Tables[0].Rows[0]["CURR_QTY"].ToString());

						decimal decPlanQty = decimal.Parse(dsOrderQty.Tables[0].Rows[0]["PLAN_QTY"].ToString());
						decimal decOutQty = decimal.Parse(dsOrderQty.Tables[0].Rows[0]["OUT_QTY"].ToString());

						//剩余预约数小于现品数
						if (decPlanQty - decOutQty < decCurrQty)
						{
							if (decPlanQty - decOutQty <= 0)
							{
								this.txt_Qty.Text = "0";
							}
							else
							{
								// Convert.ToInt32(double) rounds to the nearest integer, with
								// halves going to the even value, so a remainder of 12.5 shows as
								// 12.
								this.txt_Qty.Text = Convert.ToInt32(Double.Parse((decPlanQty - decOutQty).ToString()))
									.ToString();
							}

						}
						else
						{
							this.txt_Qty.Text =
								CommonFunction.strToIntTxt(ds.Tables[0].Rows[0]["CURR_QTY"].ToString()).Replace(",", "");
						}

						this.txtTotalOutQty.Text = Convert.ToInt32(Double.Parse(decOutQty.ToString())).ToString();
						this.txtOrderQty.Text = Convert.ToInt32(Double.Parse(decPlanQty.ToString())).ToString();

						mdQty = decimal.Parse(ds.Tables[0].Rows[0]["CURR_QTY"].ToString());

					}
					else
					{
						MessageBox.Show(SysVariable.MSG_PLP3050_005);
						return;

					}
				}
				// The finally block resets the cursor as well, so the early returns and exceptions
				// also restore it.
				Cursor.Current = Cursors.Default;
			}
			catch (Exception)
			{
				// A parse failure, a missing column or a service error all end here with the same
				// generic message.
				MessageBox.Show(SysVariable.MSG_COM_012);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion

		#region 预约完成按钮
		private void BTN_01_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region 完成按钮
		private void BTN_02_Click(object sender, System.EventArgs e)
		{
			try
			{
				WebService.ws web = new WebService.ws();
				String sUrl = SysVariable.ServiceIp;
				web.Url = "http://" + sUrl + "/WebService/ws.asmx";

				if (this.txtOrderNO.Text.Trim().Length == 0)
				{
					MessageBox.Show(SysVariable.MSG_PLP6000_001);
					return;
				}

				// The order is re-queried so that an order removed since it was scanned cannot be
				// posted.
				DataSet dsOrder = web.PLP6000_GetOutOrder(this.txtOrderNO.Text.Trim());
				if (dsOrder.Tables[0].Rows.Count == 0)
				{
					MessageBox.Show(SysVariable.MSG_PLP6000_001);
					return;
				}

				if (this.txt_PartCd.Text.Trim().Length == 0)
				{
					MessageBox.Show(SysVariable.MSG_PLP6000_003);
					return;
				}


				// This only catches an empty entry; format and sign are checked further down.
				if (this.txt_Qty.Text.Trim().Length == 0)
				{
					MessageBox.Show(SysVariable.MSG_PLP3050_020);
					this.txt_Qty.Text = "";
					return;
				}


				DataSet ds = web.PLP3050_GetPartInfo(this.txt_ReceiveId.Text.Trim(),
					this.txt_BoxNo.Text.Trim());


				if (ds.Tables[0].Rows.Count == 0)
				{
					MessageBox.Show(SysVariable.MSG_PLP3050_003);
					return;
				}

				if (!ds.Tables[0].Rows[0]["STATUS_FLAG"].ToString().Equals("L2401"))
				{
					MessageBox.Show(SysVariable.MSG_PLP3050_013);
					return;
				}

				if (!ds.Tables[0].Rows[0]["IQC_STATUS"].ToString().Equals("L2002"))
				{
					MessageBox.Show(SysVariable.MSG_PLP3050_014);
					return;
				}

                DataSet dsFifoCheck;
                // If any row is returned, PLP6001 is shown modally. An mFlag of "0" aborts, and
                // any other value continues.
                dsFifoCheck = web.PLP6000_FIFOCheck(this.txt_ReceiveId.Text.Trim(), txt_PartCd.Text.Trim());
                //存在先入先出检查数据
                if (dsFifoCheck.Tables[0].Rows.Count > 0)
                {
                    PLP6001 frmPLP6001 = new PLP6001();
                    frmPLP6001.ShowDialog();
                    m_strFIFOFlag = frmPLP6001.mFlag;
                frmPLP6001.Dispose();
                    if (m_strFIFOFlag.Equals("0"))
                    {
                        return;
                    }
                }


				DataSet dsOrderQty;
				// Unlike HandleData, a missing row does not block here; it only skips the
				// over-plan prompt further down.
				dsOrderQty = web.PLP6000_GetOutQty(this.txtOrderNO.Text, ds.Tables[0].Rows[0]["PART_CD"].ToString());
		
				// IsNumber accepts "-3", so the Double.Parse > 0 test is what rejects zero and
				// negative values.
				if (!IsNumber(this.txt_Qty.Text.Trim()) || Double.Parse(this.txt_Qty.Text.Trim()) <= 0)
				{
					MessageBox.Show(SysVariable.MSG_PLP3050_020);
					this.txt_Qty.Text = "";
					return;
				}

				decimal decQty = decimal.Parse(this.txt_Qty.Text.Trim());

				// For example, with mdQty 50, an entry of 60 is rejected and the field is cleared.
				if (decQty > mdQty)
				{
					MessageBox.Show(SysVariable.MSG_PLP3050_021);
					this.txt_Qty.Text = "";
					return;
				}

				if (dsOrderQty.Tables[0].Rows.Count > 0)
				{
					decimal decOutQty = decimal.Parse(dsOrderQty.Tables[0].Rows[0]["OUT_QTY"].ToString());
					decimal decPlanQty = decimal.Parse(dsOrderQty.Tables[0].Rows[0]["PLAN_QTY"].ToString());


					// With out 70, plan 100 and an entry of 40, the total of 110 exceeds the plan
					// and the user is asked; No aborts.
					if (decOutQty + decQty > decPlanQty)
					{
						//是否要坐样品出库
						DialogResult dialogRes = MessageBox.Show(SysVariable.MSG_PLP6000_008, "确认信息:",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						if (dialogRes == DialogResult.No)
						{
							return;
						}
					}
				}

				DialogResult dialogConfirm = MessageBox.Show(SysVariable.MSG_PLP6000_006, "确认信息:",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dialogConfirm == DialogResult.No)
				{
					return;
				}

				//记入部品扫描履历
                string strRes = web.F_PLP3050_PartScan(this.txtOrderNO.Text.Trim(),
                       "", this.txtOrderNO.Text.Trim(), this.txt_ReceiveId.Text.Trim(),
                       this.txt_BoxNo.Text.Trim(), ds.Tables[0].Rows[0]["PART_CD"].ToString(),
                       ds.Tables[0].Rows[0]["PART_LOT"].ToString(), ds.Tables[0].Rows[0]["POSITION_CD"].ToString(),
                       decQty.ToString(), SysVariable.gStr_UserId);

				// Only the exact string "ERROR" counts as failure. On success the box fields are
				// cleared and the order is kept for the next box. Part code, lot and position are
				// taken from the server row, not from the text boxes.
				if (strRes == "ERROR")
				{
					MessageBox.Show(SysVariable.MSG_PLP6000_007);
				}
				else
				{
					this.txt_ReceiveId.Text = "";
					this.txt_BoxNo.Text = "";
					this.txt_PartCd.Text = "";
					this.txt_PartLot.Text = "";
					this.txt_Qty.Text = "";
					this.txtTotalOutQty.Text = "";
					this.txtOrderQty.Text = "";
				}
			}
			catch (Exception )
			{
				MessageBox.Show(SysVariable.MSG_COM_012);
			}
		}
		#endregion



		#region 检验是否为数字
		/// <summary>
		/// 检验是否为数字
		/// </summary>
		/// <param name="strNumber"></param>
		/// <returns></returns>
		public bool IsNumber(string strNumber)
		{
			// The input must contain only digits, '.' and '-', must not have two dots or two minus
			// signs, and must match the real or integer form. "12", "1.5" and ".5" pass. "1.2.3",
			// "-" and "5-" fail, because both forms must end in a digit.
			Regex objNotNumberPattern = new Regex("[^0-9.-]");
			Regex objTwoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
			Regex objTwoMinusPattern = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
			String strValidRealPattern = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
			String strValidIntegerPattern = "^[-]?[0-9]+$";
			Regex objNumberPattern =
				new Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");

			return !objNotNumberPattern.IsMatch(strNumber) &&
				   !objTwoDotPattern.IsMatch(strNumber) &&
				   !objTwoMinusPattern.IsMatch(strNumber) &&
				   objNumberPattern.IsMatch(strNumber);
		}
		#endregion

		#region 关闭按钮
		private void BTN_10_Click(object sender, System.EventArgs e)
		{
			// The handler is detached before Dispose so that no read arrives at a closing form.
			scanComm.Scaned -= new ScanCommon.ScanedEventHandler(PLP6000_OnScaned);
			scanComm.Dispose();
			this.Close();
		}
		#endregion

		private void BTN_03_Click(object sender, System.EventArgs e)
		{
			// Detaching while PLP3116 is open stops scans from changing this form's fields; the
			// handler is reattached once the dialog closes.
			scanComm.Scaned -= new ScanCommon.ScanedEventHandler(PLP6000_OnScaned);
			PLP3116 PLP3116 = new PLP3116();
			PLP3116.ShowDialog();
			PLP3116.Dispose();
			scanComm.Scaned += new ScanCommon.ScanedEventHandler(PLP6000_OnScaned);
		}
	
		protected override void Dispose( bool disposing )
		{
			// Only designer-owned components are disposed here; scanComm is disposed by
			// BTN_10_Click.
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form 设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.BTN_01 = new System.Windows.Forms.Button();
            this.BTN_10 = new System.Windows.Forms.Button();
            this.BTN_02 = new System.Windows.Forms.Button();
            this.txtOrderTime = new System.Windows.Forms.TextBox();
            this.txtOrderNO = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BTN_03 = new System.Windows.Forms.Button();
            this.txt_PartLot = new System.Windows.Forms.TextBox();
            this.txt_ReceiveId = new System.Windows.Forms.TextBox();
            this.txt_BoxNo = new System.Windows.Forms.TextBox();
            this.txt_Qty = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_PartCd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTotalOutQty = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtOrderQty = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BTN_01
            // 
            this.BTN_01.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_01.Location = new System.Drawing.Point(28, 272);
            this.BTN_01.Name = "BTN_01";
            this.BTN_01.Size = new System.Drawing.Size(65, 20);
            this.BTN_01.TabIndex = 5;
            this.BTN_01.Text = "预约完成";
            this.BTN_01.Visible = false;
            this.BTN_01.Click += new System.EventHandler(this.BTN_01_Click);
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
            this.BTN_02.Text = "确定";
            this.BTN_02.Click += new System.EventHandler(this.BTN_02_Click);
            // 
            // txtOrderTime
            // 
            this.txtOrderTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtOrderTime.Location = new System.Drawing.Point(75, 29);
            this.txtOrderTime.Name = "txtOrderTime";
            this.txtOrderTime.ReadOnly = true;
            this.txtOrderTime.Size = new System.Drawing.Size(160, 20);
            this.txtOrderTime.TabIndex = 3;
            // 
            // txtOrderNO
            // 
            this.txtOrderNO.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtOrderNO.Location = new System.Drawing.Point(75, 3);
            this.txtOrderNO.Name = "txtOrderNO";
            this.txtOrderNO.ReadOnly = true;
            this.txtOrderNO.Size = new System.Drawing.Size(160, 20);
            this.txtOrderNO.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.Text = "出库单号";
            // 
            // BTN_03
            // 
            this.BTN_03.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_03.Location = new System.Drawing.Point(28, 272);
            this.BTN_03.Name = "BTN_03";
            this.BTN_03.Size = new System.Drawing.Size(65, 20);
            this.BTN_03.TabIndex = 11;
            this.BTN_03.Text = "库存查询";
            this.BTN_03.Click += new System.EventHandler(this.BTN_03_Click);
            // 
            // txt_PartLot
            // 
            this.txt_PartLot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartLot.Location = new System.Drawing.Point(75, 133);
            this.txt_PartLot.Name = "txt_PartLot";
            this.txt_PartLot.ReadOnly = true;
            this.txt_PartLot.Size = new System.Drawing.Size(160, 20);
            this.txt_PartLot.TabIndex = 26;
            // 
            // txt_ReceiveId
            // 
            this.txt_ReceiveId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_ReceiveId.Location = new System.Drawing.Point(75, 55);
            this.txt_ReceiveId.Name = "txt_ReceiveId";
            this.txt_ReceiveId.ReadOnly = true;
            this.txt_ReceiveId.Size = new System.Drawing.Size(160, 20);
            this.txt_ReceiveId.TabIndex = 25;
            // 
            // txt_BoxNo
            // 
            this.txt_BoxNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_BoxNo.Location = new System.Drawing.Point(75, 81);
            this.txt_BoxNo.Name = "txt_BoxNo";
            this.txt_BoxNo.ReadOnly = true;
            this.txt_BoxNo.Size = new System.Drawing.Size(160, 20);
            this.txt_BoxNo.TabIndex = 27;
            // 
            // txt_Qty
            // 
            this.txt_Qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_Qty.Location = new System.Drawing.Point(75, 159);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.Size = new System.Drawing.Size(160, 20);
            this.txt_Qty.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(5, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 16);
            this.label5.Text = "部品品番";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(5, 161);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 18);
            this.label6.Text = "数量";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(5, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 18);
            this.label7.Text = "批号";
            // 
            // txt_PartCd
            // 
            this.txt_PartCd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txt_PartCd.Location = new System.Drawing.Point(75, 107);
            this.txt_PartCd.Name = "txt_PartCd";
            this.txt_PartCd.ReadOnly = true;
            this.txt_PartCd.Size = new System.Drawing.Size(160, 20);
            this.txt_PartCd.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(5, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 17);
            this.label2.Text = "出库日期";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(5, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 17);
            this.label4.Text = "现品票编号";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(5, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 17);
            this.label8.Text = "箱号";
            // 
            // txtTotalOutQty
            // 
            this.txtTotalOutQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtTotalOutQty.Location = new System.Drawing.Point(75, 185);
            this.txtTotalOutQty.Name = "txtTotalOutQty";
            this.txtTotalOutQty.ReadOnly = true;
            this.txtTotalOutQty.Size = new System.Drawing.Size(160, 20);
            this.txtTotalOutQty.TabIndex = 40;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(5, 187);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 18);
            this.label9.Text = "累计出库数";
            // 
            // txtOrderQty
            // 
            this.txtOrderQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtOrderQty.Location = new System.Drawing.Point(75, 211);
            this.txtOrderQty.Name = "txtOrderQty";
            this.txtOrderQty.ReadOnly = true;
            this.txtOrderQty.Size = new System.Drawing.Size(160, 20);
            this.txtOrderQty.TabIndex = 43;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(5, 213);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 18);
            this.label10.Text = "预约总数";
            // 
            // PLP6000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.txtOrderQty);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtTotalOutQty);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_PartLot);
            this.Controls.Add(this.txt_ReceiveId);
            this.Controls.Add(this.txt_BoxNo);
            this.Controls.Add(this.txt_Qty);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_PartCd);
            this.Controls.Add(this.BTN_03);
            this.Controls.Add(this.txtOrderTime);
            this.Controls.Add(this.txtOrderNO);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTN_02);
            this.Controls.Add(this.BTN_01);
            this.Controls.Add(this.BTN_10);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Name = "PLP6000";
            this.Text = "PLP6000(部品出库)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP6000_Load);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
