/*
 * Runs a handheld check screen that matches scanned part labels against an issue slip through a
 * web service. On load it subscribes to scan events, rewrites one scanner property, points the web
 * service at the configured server and sets the title from the type passed to the constructor.
 * Each scan goes to HandleData: a slip number loads that slip's rows into the grid, and a part
 * label is sent as a check against the slip shown in txtSchedule, after which the rows are
 * reloaded. The close button unsubscribes from scans and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Bt.ScanLib;
using Bt.SysLib;
using Bt.LibDef;
using System.Runtime.InteropServices;
using System.Data;
using ZALREDOR.Common;

namespace ZALREDOR
{
	/// <summary>
	/// PLP6002 issue check
	/// </summary>
	public class PLP6002 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Scanner property identifier; Load passes it to both the get and the set call.
		/// </summary>
		private const uint SCAN_PROP_FD_SET = 3328;

		private System.Windows.Forms.Button BTN_10;
		private System.Windows.Forms.TextBox txtSchedule;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dgrid;

		DataSet ds_Role = new DataSet();

		private ZALREDOR.Common.ScanCommon scanComm = new ZALREDOR.Common.ScanCommon();
		private string mType = ""; // 1: warehouse issue  2: line handover
		/// <summary>
		/// Holds the most recently loaded slip rows; HandleData renames it "Assign" each time so
		/// the grid's table style and grdStyleSet find it.
		/// </summary>
		private DataTable m_dtAssign = new DataTable();
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PLP6002(string strType)
		{
			InitializeComponent();
			// mType is passed to every web service call and picks the window title.
			mType = strType;
		}

		/// <summary>
		/// Page_Load
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PLP6002_Load(object sender, System.EventArgs e)
		{

			try
			{
				scanComm.Scaned += new ZALREDOR.Common.ScanCommon.ScanedEventHandler(
					PLP6002_OnScaned);
				//
				Bt.ScanLib.Control.btScanDisable();
				int iRet;
				IntPtr ptrDest = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
				iRet = Setting.btScanGetProperty(SCAN_PROP_FD_SET, ptrDest);
				BT_SCAN_FD_SET_PARAM Fd_Set_param = new BT_SCAN_FD_SET_PARAM();
				IntPtr ptrDest2 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM)));
				// The second buffer gets a default-constructed struct, so the set call writes
				// default values rather than the ones just read into the first buffer.
				Marshal.StructureToPtr(Fd_Set_param, ptrDest2, false);
				iRet = Setting.btScanSetProperty(SCAN_PROP_FD_SET, ptrDest2);
				Marshal.FreeCoTaskMem(ptrDest);
				Marshal.FreeCoTaskMem(ptrDest2);
				Bt.ScanLib.Control.btScanEnable();

				WebService.ws webService = new ZALREDOR.WebService.ws();
				string serviceIp = SysVariable.ServiceIp;
				webService.Url = "http://" + serviceIp + "/WebService/ws.asmx";

				ds_Role = webService.F_H000_GetRoleList(SysVariable.gStr_UserId);
				Role_Check();

				// The MappingName must equal the TableName given to m_dtAssign, or the grdStyleSet
				// lookups by "Assign" find no style.
				DataGridTableStyle ts1 = new DataGridTableStyle();
				ts1.MappingName = "Assign";
				this.dgrid.TableStyles.Clear();
				this.dgrid.TableStyles.Add(ts1);

				if (mType == "1")
				{
					this.Text = "PLP6002(仓库出库核对)";
				}
				else
				{
					this.Text = "PLP6002(产线交接核对)";
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		private void Role_Check()
		{
		}
		private void grdStyleSet()
		{

			dgrid.GridLineStyle = DataGridLineStyle.Solid;

			dgrid.TableStyles["Assign"].GridColumnStyles["FLAG"].Width = 25;
			dgrid.TableStyles["Assign"].GridColumnStyles["FLAG"].HeaderText = "";

			dgrid.TableStyles["Assign"].GridColumnStyles["PART_CD"].Width = 80;
			dgrid.TableStyles["Assign"].GridColumnStyles["PART_CD"].HeaderText = "部品编号";

			dgrid.TableStyles["Assign"].GridColumnStyles["RECEIVE_ID"].Width = 70;
			dgrid.TableStyles["Assign"].GridColumnStyles["RECEIVE_ID"].HeaderText = "现品票";

			dgrid.TableStyles["Assign"].GridColumnStyles["BOX_NO"].Width = 30;
			dgrid.TableStyles["Assign"].GridColumnStyles["BOX_NO"].HeaderText = "箱号";

			dgrid.TableStyles["Assign"].GridColumnStyles["OUT_QTY"].Width = 40;
			dgrid.TableStyles["Assign"].GridColumnStyles["OUT_QTY"].HeaderText = "数量";

			dgrid.TableStyles["Assign"].GridColumnStyles["PART_LOT"].Width = 50;
			dgrid.TableStyles["Assign"].GridColumnStyles["PART_LOT"].HeaderText = "批号";

			// A width of 0 hides the check time while the column stays in the bound table.
			dgrid.TableStyles["Assign"].GridColumnStyles["CHECK_DT"].Width = 0;
			dgrid.TableStyles["Assign"].GridColumnStyles["CHECK_DT"].HeaderText = "检查时间";
		}
		/// <summary>
		/// Handles a completed scan.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void PLP6002_OnScaned(object sender, ZALREDOR.Common.ScanCommon.ScanEventArgs e)
		{
			HandleData(e.readData);
		}

		public void HandleData(string TheReaderData)
		{
			DataSet ds = new DataSet();
			try
			{

				Cursor.Current = Cursors.WaitCursor;
				WebService.ws webService = new ZALREDOR.WebService.ws();
				string serviceIp = SysVariable.ServiceIp;
				webService.Url = "http://" + serviceIp + "/WebService/ws.asmx";

				// The length check comes first, so Substring is never called on a string shorter
				// than 2. For example, "P-" plus 10 characters is 12 long and is treated as a
				// slip; any other input is treated as a part label.
				if (TheReaderData.Length == 12 && TheReaderData.Substring(0, 2).Equals("P-"))
				{
					// issue slip scanned
					ds = webService.PLP6002_GetOutInfo(TheReaderData, mType);
					// When no rows come back, the message is shown and the grid and slip number
					// stay as they were.
					if (ds.Tables[0].Rows.Count == 0)
					{
						System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP6002_001);
						return;
					}
					else
					{
						txtSchedule.Text = TheReaderData;
						m_dtAssign = ds.Tables[0];
						m_dtAssign.TableName = "Assign";
						this.dgrid.DataSource = m_dtAssign;
						grdStyleSet();
					}
				}
				else
				{
					// part label scanned; an issue slip must be scanned first
					if (txtSchedule.Text.Trim().Length == 0)
					{
						System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP6000_002);
						return;
					}
					string[] strArr = CommonFunction.getPartInfo(TheReaderData);
					// Only a six-field result starting with "B" counts as a part label; field 1 is
					// the receive id and field 4 the box number.
					if (strArr.Length == 6 && strArr[0].Equals("B"))
					{
						// PARTLABEL
						string strReceiveId = string.Empty;
						string strBoxNo = string.Empty;
						strReceiveId = strArr[1];
						strBoxNo = strArr[4];

						int iRet = webService.PLP6002_UpdateScanInfo(txtSchedule.Text.Trim(), strReceiveId, strBoxNo, SysVariable.gStr_UserId, mType);
						// A result of 0 means nothing was recorded, so the message is shown and
						// the grid is not reloaded.
						if (iRet == 0)
						{
							System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP6002_002);
							return;
						}
						// The rows are reloaded after the update so the grid shows the slip's
						// current state.
						ds = webService.PLP6002_GetOutInfo(txtSchedule.Text.Trim(), mType);
						m_dtAssign = ds.Tables[0];
						m_dtAssign.TableName = "Assign";
						this.dgrid.DataSource = m_dtAssign;
						grdStyleSet();

					}
					else
					{
						System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP6000_005);
						return;
					}

				}

				Cursor.Current = Cursors.Default;


			}
			catch (System.Exception)
			{
				// Any failure, including a web service error, ends in this single generic message.
				MessageBox.Show(SysVariable.MSG_COM_012);
			}
			finally
			{
				// The finally block also restores the cursor after the early returns above.
				Cursor.Current = Cursors.Default;
			}
		}


		private void BTN_10_Click(object sender, System.EventArgs e)
		{
			// Removing a new delegate for the same method detaches the earlier handler, so later
			// scans no longer reach the closed form.
			scanComm.Scaned -= new ZALREDOR.Common.ScanCommon.ScanedEventHandler(
				PLP6002_OnScaned);
			this.Close();
		}

		private void BTN_01_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.BTN_10 = new System.Windows.Forms.Button();
			this.txtSchedule = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dgrid = new System.Windows.Forms.DataGrid();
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
			this.label1.Text = "出库单号";

			// 
			// dgrid
			// 
			this.dgrid.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dgrid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
			this.dgrid.GridLineColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.dgrid.Location = new System.Drawing.Point(3, 29);
			this.dgrid.Name = "dgrid";
			this.dgrid.RowHeadersVisible = false;
			this.dgrid.Size = new System.Drawing.Size(232, 237);
			this.dgrid.TabIndex = 4;

			// 
			// PLP6002
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ClientSize = new System.Drawing.Size(238, 295);
			this.ControlBox = false;
			this.Controls.Add(this.dgrid);
			this.Controls.Add(this.txtSchedule);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.BTN_10);
			this.Name = "PLP6002";
			this.Text = "PLP6002(出库核对)";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PLP6002_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
