/*
 * Drives a handheld form that records parts returned into a warehouse location from barcode scans.
 * On load it hooks the scan event, rewrites one scanner setting through native calls, and fetches
 * the user's roles so that Role_Check can enable or disable the save button. Scans prefixed "ST-"
 * set the location once the web service confirms it. Other scans fill the part fields, but only
 * after a location is set. Save validates the fields and posts them through F_PLP3060, and close
 * unhooks the scan handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZALREDOR.WebService;
using System.Text.RegularExpressions;
using Bt.ScanLib;
using Bt.LibDef;
using ZALREDOR.Common;

namespace ZALREDOR
{
	/// <summary>
	/// 部品仓库退料
	/// </summary>
	public class PLP3060 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txt_PartLot;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txt_ReceiveId;
		private System.Windows.Forms.TextBox txt_BoxNo;
		private System.Windows.Forms.TextBox txt_Qty;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button BTN_10;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txt_PartCd;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txt_InStockId;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button BTN_01;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Filled on load from F_H000_GetRoleList; Role_Check reads its first table, so the fetch
		/// must happen before that call.
		/// </summary>
		private System.Data.DataSet ds_Role = new System.Data.DataSet();
		/// <summary>
		/// Raises Scaned for each read; the handler is attached in PLP3060_Load and detached in
		/// BTN_10_Click.
		/// </summary>
		ScanCommon scanComm = new ScanCommon();

		/// <summary>
		/// 构造函数
		/// </summary>
		public PLP3060()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

		}

		/// <summary>
		/// Windows窗体设计器生成的代码
		/// </summary>
		private void InitializeComponent()
		{
			this.txt_PartLot = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_ReceiveId = new System.Windows.Forms.TextBox();
			this.txt_BoxNo = new System.Windows.Forms.TextBox();
			this.txt_Qty = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.BTN_10 = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.txt_PartCd = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txt_InStockId = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.BTN_01 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txt_PartLot
			// 
			this.txt_PartLot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.txt_PartLot.Location = new System.Drawing.Point(75, 101);
			this.txt_PartLot.Name = "txt_PartLot";
			this.txt_PartLot.ReadOnly = true;
			this.txt_PartLot.Size = new System.Drawing.Size(154, 20);
			this.txt_PartLot.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(9, 102);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 18);
			this.label3.Text = "部品批号";
			// 
			// txt_ReceiveId
			// 
			this.txt_ReceiveId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.txt_ReceiveId.Location = new System.Drawing.Point(75, 41);
			this.txt_ReceiveId.Name = "txt_ReceiveId";
			this.txt_ReceiveId.ReadOnly = true;
			this.txt_ReceiveId.Size = new System.Drawing.Size(154, 20);
			this.txt_ReceiveId.TabIndex = 2;
			// 
			// txt_BoxNo
			// 
			this.txt_BoxNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.txt_BoxNo.Location = new System.Drawing.Point(75, 131);
			this.txt_BoxNo.Name = "txt_BoxNo";
			this.txt_BoxNo.ReadOnly = true;
			this.txt_BoxNo.Size = new System.Drawing.Size(154, 20);
			this.txt_BoxNo.TabIndex = 5;
			// 
			// txt_Qty
			// 
			this.txt_Qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.txt_Qty.Location = new System.Drawing.Point(75, 161);
			this.txt_Qty.Name = "txt_Qty";
			this.txt_Qty.Size = new System.Drawing.Size(154, 20);
			this.txt_Qty.TabIndex = 6;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(9, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(73, 16);
			this.label5.Text = "现品票编号";
			// 
			// BTN_10
			// 
			this.BTN_10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.BTN_10.Location = new System.Drawing.Point(164, 263);
			this.BTN_10.Name = "BTN_10";
			this.BTN_10.Size = new System.Drawing.Size(65, 20);
			this.BTN_10.TabIndex = 8;
			this.BTN_10.Text = "关闭";
			this.BTN_10.Click += new System.EventHandler(this.BTN_10_Click);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(9, 162);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(75, 18);
			this.label6.Text = "数量";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(9, 132);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(74, 18);
			this.label7.Text = "箱号";
			// 
			// txt_PartCd
			// 
			this.txt_PartCd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.txt_PartCd.Location = new System.Drawing.Point(75, 71);
			this.txt_PartCd.Name = "txt_PartCd";
			this.txt_PartCd.ReadOnly = true;
			this.txt_PartCd.Size = new System.Drawing.Size(154, 20);
			this.txt_PartCd.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(9, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 20);
			this.label2.Text = "部品编号";
			// 
			// txt_InStockId
			// 
			this.txt_InStockId.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.txt_InStockId.Location = new System.Drawing.Point(75, 11);
			this.txt_InStockId.Name = "txt_InStockId";
			this.txt_InStockId.ReadOnly = true;
			this.txt_InStockId.Size = new System.Drawing.Size(154, 20);
			this.txt_InStockId.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(9, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(74, 20);
			this.label1.Text = "存储仓位";
			// 
			// BTN_01
			// 
			this.BTN_01.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.BTN_01.Location = new System.Drawing.Point(93, 263);
			this.BTN_01.Name = "BTN_01";
			this.BTN_01.Size = new System.Drawing.Size(65, 20);
			this.BTN_01.TabIndex = 7;
			this.BTN_01.Text = "保存";
			this.BTN_01.Click += new System.EventHandler(this.BTN_01_Click);
			// 
			// PLP3060
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ClientSize = new System.Drawing.Size(238, 295);
			this.ControlBox = false;
			this.Controls.Add(this.BTN_01);
			this.Controls.Add(this.txt_PartLot);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txt_ReceiveId);
			this.Controls.Add(this.txt_BoxNo);
			this.Controls.Add(this.txt_Qty);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.BTN_10);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.txt_PartCd);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txt_InStockId);
			this.Controls.Add(this.label1);
			this.KeyPreview = true;
			this.Name = "PLP3060";
			this.Text = "部品仓库退料(PLP3060)";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PLP3060_Load);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// 画面加载完成时的处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PLP3060_Load(object sender, System.EventArgs e)
		{
			//注册扫描事件
			//触发时转到第2个HANDLE事件数据处理函数
			try{
				// Attached before any service or scanner call, so scans are handled even if a
				// later step here throws and only MSG_COM_012 is shown.
				scanComm.Scaned += new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3060_OnScaned);
				//定义webservice对象
				ws wService = new ws();
				string strIp = SysVariable.ServiceIp;
				// Each method builds its own ws client with this same URL taken from the
				// configured service IP.
				wService.Url = "http://" + strIp + "/WebService/ws.asmx";
				
				//开启扫描
				Bt.ScanLib.Control.btScanDisable();
				int iRes;
				// The current FD setting is read into one buffer, while a default-constructed
				// BT_SCAN_FD_SET_PARAM is marshalled into a second buffer and written back;
				// scanning stays disabled during the change.
				IntPtr pFDParamOld = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
				iRes= Bt.ScanLib.Setting.btScanGetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET,pFDParamOld);	
				//获得寄存器信息
				BT_SCAN_FD_SET_PARAM tFDParam;
				tFDParam = new BT_SCAN_FD_SET_PARAM();
				IntPtr pFDParam = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
				System.Runtime.InteropServices.Marshal.StructureToPtr(tFDParam, pFDParam, false);
				iRes= Bt.ScanLib.Setting.btScanSetProperty((uint)BT_SCAN_ID.BT_SCAN_FD_SET,pFDParam);	
				// Both unmanaged buffers are freed only after the native get and set calls have
				// used them.
				System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pFDParamOld);
				System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pFDParam);
				Bt.ScanLib.Control.btScanEnable();

				//权限check
				ds_Role  = wService.F_H000_GetRoleList(SysVariable.gStr_UserId);
				Role_Check();
			}catch (Exception){
				MessageBox.Show(SysVariable.MSG_COM_012);
			}

		}

		/// <summary>
		/// 画面权限check
		/// </summary>
		private void Role_Check() 
		{
			DataRow[] SelectRow;
			
			// Save is enabled only when a role row matches form PLP3060 and function BTN_01; an
			// empty role table also disables it.
			if(ds_Role.Tables[0].Rows.Count > 0 ) 
			{
				try 
				{
					// M$BtnID$BTN_01
					SelectRow = ds_Role.Tables[0].Select("FORM_ID = 'PLP3060' AND FUNC_ID= 'BTN_01'");
					if( SelectRow.Length > 0)
					{
						BTN_01.Enabled = true;
					}
					else
					{
						BTN_01.Enabled = false;
					}
				}
				catch ( Exception e )
				{
					// Rethrown to PLP3060_Load, whose catch shows MSG_COM_012.
					throw e;
				}
			}
			else {
				//权限不存在时,关闭所有按钮,不允许操作
				BTN_01.Enabled = false;
			}		
		}

		/// <summary>
		/// 扫描事件触发
		/// </summary>
		/// <param name="param"></param>
		public void PLP3060_OnScaned(object sender,ZALREDOR.Common.ScanCommon.ScanEventArgs e){
			txt_InStockId.Focus();
			HandleData(e.readData); //调用自定义数据处理方法
		}

		/// <summary>
		/// 数据处理部分
		/// </summary>
		/// <param name="param"></param>
		public void HandleData(string TheReaderData){
			try{
				//定义光标类型
				Cursor.Current = Cursors.WaitCursor;
				//定义webservice对象
				ws wService = new ws();
				string strIp = SysVariable.ServiceIp;
				wService.Url = "http://" + strIp + "/WebService/ws.asmx";
				
				// The location code is the text after the three-character prefix, so "ST-A01"
				// yields "A01", and it is shown only if PLP3100_CheckStock accepts it.
				if( TheReaderData.StartsWith("ST-"))
				{
					// 是不是备件仓位
					if (!wService.PLP3100_CheckStock(TheReaderData.Substring(3)))
					{
						// 请扫描备件仓位(备件)
						MessageBox.Show(SysVariable.MSG_PLP3100_001);
						return;
					}
					
					this.txt_InStockId.Text = TheReaderData.Substring(3);
				}
				else
				{
					// A part label must split into exactly six fields with "B" first; fields 1 to
					// 5 become receive id, part code, lot, box number and quantity.
					string[] partInfo = CommonFunction.getPartInfo(TheReaderData);
					if ((partInfo.Length == 6) && (partInfo[0].Equals("B")))
					{
						if (this.txt_InStockId.Text.Trim().Equals(string.Empty))
						{
							MessageBox.Show(SysVariable.MSG_PLP3100_007);
							return;
						}
						this.txt_ReceiveId.Text = partInfo[1];
						this.txt_PartCd.Text = partInfo[2];
						this.txt_PartLot.Text = partInfo[3];
						this.txt_BoxNo.Text = partInfo[4];
						this.txt_Qty.Text = partInfo[5];
					}
					else
					{
						MessageBox.Show(SysVariable.MSG_PLP3100_005);
						return;
					}

					
				}
				// The finally block also restores the cursor after the early returns and after
				// errors.
				Cursor.Current = Cursors.Default;
				return;
			}catch(Exception){
				MessageBox.Show(SysVariable.MSG_COM_012);
			}finally{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// 退料登入
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BTN_01_Click(object sender, System.EventArgs e)
		{
			try
			{
				//定义光标类型
				Cursor.Current = Cursors.WaitCursor;
				// Checks run in this order: location, receive id and box number, lot, then
				// quantity, and the first failure shows its own message.
				if(this.txt_InStockId.Text.Trim().Equals(string.Empty))
				{
					MessageBox.Show(SysVariable.MSG_PLP3115_004);
					return;
				}
				if(this.txt_ReceiveId.Text.Trim().Equals(string.Empty)||
				   this.txt_BoxNo.Text.Trim().Equals(string.Empty))
				{
					MessageBox.Show(SysVariable.MSG_PLP3115_001);
					return;
				}

				// Only lot "999" may be saved.
				if(!this.txt_PartLot.Text.Trim().Equals("999"))
				{
					MessageBox.Show(SysVariable.MSG_PLP3060_003);
					return;
				}
				//数据验证
				if(this.txt_Qty.Text.Trim().Equals(string.Empty))
				{
					MessageBox.Show(SysVariable.MSG_PLP3060_001);
					return;
				}
				// Accepts 0 or an integer of up to 16 digits with no leading zero, plus an
				// optional fraction of one or two digits that must end in a non-zero digit. For
				// example "2.5" and "2.05" pass, while "2.50" fails; "0.5" matches but is then
				// rejected because it is below 1.
				Regex rx = new Regex(@"^([1-9][0-9]{0,15}|0)(\.[0-9]{0,1}[1-9])?$");
				if((!rx.IsMatch(this.txt_Qty.Text.Trim()))||(double.Parse(this.txt_Qty.Text.Trim()) < 1.0))
				{
					MessageBox.Show(SysVariable.MSG_PLP3060_002);
					//数据错误
					return;
				}
				//定义webservice对象
				ws wService = new ws();
				string strIp = SysVariable.ServiceIp;
				wService.Url = "http://" + strIp + "/WebService/ws.asmx";
				
				// The text box values are sent untrimmed; the service reports failure with the
				// literal string "ERROR".
				string strResult = wService.F_PLP3060(this.txt_InStockId.Text,
					this.txt_PartCd.Text,
					this.txt_PartLot.Text,
					this.txt_ReceiveId.Text,
					this.txt_BoxNo.Text,
					this.txt_Qty.Text,
					SysVariable.gStr_UserId);
				if(strResult == "ERROR")
				{
					MessageBox.Show(SysVariable.MSG_PLP1035_008);
					return;
				}
				// The location is kept so that further boxes can be scanned into the same location
				// without rescanning it.
				this.txt_ReceiveId.Text = string.Empty;
				this.txt_BoxNo.Text = string.Empty;
				this.txt_PartCd.Text = string.Empty;
				this.txt_PartLot.Text = string.Empty;
				this.txt_Qty.Text = string.Empty;
				return;
			}
			catch(Exception)
			{
				MessageBox.Show(SysVariable.MSG_COM_012);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// 关闭画面
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BTN_10_Click(object sender, System.EventArgs e)
		{
			// Removal works with a new delegate instance because delegates compare equal when they
			// share the same target and method.
			scanComm.Scaned -= new ZALREDOR.Common.ScanCommon.ScanedEventHandler(this.PLP3060_OnScaned);
			//将子窗体返回给父窗体
			this.Close();
		}

		private void BTN_01_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void BTN_10_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}
	}
}
