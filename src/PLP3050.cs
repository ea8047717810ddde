/*
 * A Windows Forms screen that shows the detail rows of one schedule, chosen by sScheduleId and
 * sSeq, and records scanned parts against it through the ws web service. The caller must set those
 * two values before the form loads, because every service call reads them. On load the form
 * subscribes to scan events, resets one scanner property, enables buttons from the user's role
 * rows and binds the assignment rows to the grid. Each scan runs through HandleData: it validates
 * the part, asks for a quantity, records the pick under an assign id and reloads the grid. Scan
 * handling is detached while any modal dialog is open and reattached afterwards, and m_strAssignID
 * and m_dtAssign are shared by all the handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ZALREDOR.Common;
using ZALREDOR.WebService;

namespace ZALREDOR
{
	/// <summary>
	/// PLP3050 的摘要说明。
	/// </summary>
	public class PLP3050 : System.Windows.Forms.Form
	{
		#region 字段
		private System.Windows.Forms.Button BTN_01;
		private System.Windows.Forms.Button BTN_10;
		private System.Windows.Forms.Button BTN_02;
		private System.Windows.Forms.TextBox txtProcess;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtOrderTime;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtSchedule;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dgrid;
		private System.Windows.Forms.Button BTN_03;

        /// <summary>
        /// Schedule key passed to every service call; it is set directly or through the ScheduleId
        /// property before the form is shown.
        /// </summary>
        public string sScheduleId;

        /// <summary>
        /// Sequence key that goes with sScheduleId; it is also reachable through the Seq property.
        /// </summary>
        public string sSeq;

        /// <summary>
        /// Filled from the PROCESS column of the order header in InitialFrom and passed to the
        /// assign-data and check calls, so it stays unset until a header row is found.
        /// </summary>
        public string sProcess;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Replaced on load by F_H000_GetRoleList; Role_Check reads only its first table.
		/// </summary>
		private System.Data.DataSet ds_Role = new System.Data.DataSet();

		/// <summary>
		/// Source of the Scaned event; the subscription is removed and re-added around every modal
		/// dialog and on close.
		/// </summary>
		private ScanCommon scanComm = new ScanCommon();

        /// <summary>
        /// Assign id for this schedule. Every handler fetches it again from PLP3050_GetAssigningID
        /// before use, and an empty value means none exists yet.
        /// </summary>
        private string m_strAssignID = String.Empty;

        /// <summary>
        /// Rows bound to dgrid. InitialFrom replaces it each time and renames it "Assign" so the
        /// grid's table style applies.
        /// </summary>
        private DataTable m_dtAssign = new DataTable();
		#endregion

		public PLP3050()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.BTN_01 = new System.Windows.Forms.Button();
            this.BTN_10 = new System.Windows.Forms.Button();
            this.BTN_02 = new System.Windows.Forms.Button();
            this.txtProcess = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtOrderTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSchedule = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgrid = new System.Windows.Forms.DataGrid();
            this.BTN_03 = new System.Windows.Forms.Button();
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
            this.BTN_02.Text = "出库确定";
            this.BTN_02.Click += new System.EventHandler(this.BTN_02_Click);
            // 
            // txtProcess
            // 
            this.txtProcess.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtProcess.Location = new System.Drawing.Point(60, 31);
            this.txtProcess.Name = "txtProcess";
            this.txtProcess.ReadOnly = true;
            this.txtProcess.Size = new System.Drawing.Size(50, 20);
            this.txtProcess.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(5, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 16);
            this.label5.Text = "工程";
            // 
            // txtOrderTime
            // 
            this.txtOrderTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.txtOrderTime.Location = new System.Drawing.Point(176, 31);
            this.txtOrderTime.Name = "txtOrderTime";
            this.txtOrderTime.ReadOnly = true;
            this.txtOrderTime.Size = new System.Drawing.Size(59, 20);
            this.txtOrderTime.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(120, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 16);
            this.label2.Text = "预约时间";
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
            this.dgrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgrid.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.dgrid.GridLineColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgrid.Location = new System.Drawing.Point(3, 57);
            this.dgrid.Name = "dgrid";
            this.dgrid.Size = new System.Drawing.Size(232, 209);
            this.dgrid.TabIndex = 4;
            // 
            // BTN_03
            // 
            this.BTN_03.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.BTN_03.Location = new System.Drawing.Point(28, 272);
            this.BTN_03.Name = "BTN_03";
            this.BTN_03.Size = new System.Drawing.Size(65, 20);
            this.BTN_03.TabIndex = 11;
            this.BTN_03.Text = "在库检验";
            this.BTN_03.Click += new System.EventHandler(this.BTN_03_Click);
            // 
            // PLP3050
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.ControlBox = false;
            this.Controls.Add(this.BTN_03);
            this.Controls.Add(this.dgrid);
            this.Controls.Add(this.txtProcess);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtOrderTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSchedule);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTN_02);
            this.Controls.Add(this.BTN_01);
            this.Controls.Add(this.BTN_10);
            this.Name = "PLP3050";
            this.Text = "PLP3050(出库确定)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PLP3050_Load);
            this.ResumeLayout(false);

        }
		#endregion

		#region 窗体Load事件
		/// <summary>
		/// The steps run in order: scan hookup, scanner setup, permissions, data load, then grid
		/// styling. An exception at any step shows MSG_COM_012 and skips the remaining steps.
		/// </summary>
		private void PLP3050_Load(object sender, System.EventArgs e)
		{
			try
			{
				//添加IC卡读取事件
				scanComm.Scaned	+=new ScanCommon.ScanedEventHandler(PLP3050_OnScaned);

                //数据类读卡启动命令(3.3)
                Bt.ScanLib.Control.btScanDisable();
                
                // With scanning disabled, the current FD_SET property is read into one unmanaged
                // buffer, then a default-constructed BT_SCAN_FD_SET_PARAM is marshalled into a
                // second buffer and written back; both buffers are freed before scanning is
                // enabled again.
                int ret;
                IntPtr Ptr1 = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof( Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                ret = Bt.ScanLib.Setting.btScanGetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, Ptr1);
                
                Bt.LibDef.BT_SCAN_FD_SET_PARAM stcFd = new Bt.LibDef.BT_SCAN_FD_SET_PARAM();
                IntPtr Ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Bt.LibDef.BT_SCAN_FD_SET_PARAM)));
                System.Runtime.InteropServices.Marshal.StructureToPtr(stcFd, Ptr, false);
                ret = Bt.ScanLib.Setting.btScanSetProperty((uint)Bt.LibDef.BT_SCAN_ID.BT_SCAN_FD_SET, Ptr);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(Ptr1);
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(Ptr);
                Bt.ScanLib.Control.btScanEnable();

                //从WebService取得页面初始表示所需数据
				WebService.ws wsdl = new ws();
				string strServiceIp;
				strServiceIp = SysVariable.ServiceIp;
				// Each method builds its own proxy from SysVariable.ServiceIp in this same way, so
				// a change to the address format must be made in every handler.
				wsdl.Url = "http://" + strServiceIp + "/WebService/ws.asmx";

				//取得权限信息
				//权限取得之前按钮不可用
				this.BTN_01.Enabled = false;
				// Both buttons are disabled before the role call, so they stay disabled if that
				// call throws.
				this.BTN_02.Enabled = false;
				ds_Role = wsdl.F_H000_GetRoleList(SysVariable.gStr_UserId);

				//页面权限设定
				Role_Check();

				//预约单明细画面初始表示
				InitialFrom();

                //DataGridTableStyle实例
                DataGridTableStyle myGridTS = new DataGridTableStyle();
                // The mapping name must equal the TableName that InitialFrom gives m_dtAssign.
                // grdStyleSet looks up column styles by column name, so it runs after InitialFrom
                // has bound the table.
                myGridTS.MappingName = "Assign";
                this.dgrid.TableStyles.Clear();
                this.dgrid.TableStyles.Add(myGridTS);
                grdStyleSet();
			}
			catch(Exception)
			{
				System.Windows.Forms.MessageBox.Show(SysVariable.MSG_COM_012);
			}
			
		}

		#endregion

		#region 页面权限设定
		/// <summary>
		/// Each button is enabled only when a role row matches FORM_ID 'PLP3050' and its own
		/// FUNC_ID; an empty role table disables both buttons. BTN_03 and BTN_10 are not affected.
		/// </summary>
		private void Role_Check()
		{
			if(this.ds_Role.Tables[0].Rows.Count > 0)
			{
				try
				{
					//发料确定
					DataRow[] drRole;
					
					drRole = ds_Role.Tables[0].Select("FORM_ID = 'PLP3050' AND FUNC_ID= 'BTN_01'");
					if(drRole.Length > 0)
					{
						this.BTN_01.Enabled = true;
					}
					else
					{
						this.BTN_01.Enabled = false;
					}

					//出库确定
					drRole = ds_Role.Tables[0].Select("FORM_ID = 'PLP3050' AND FUNC_ID= 'BTN_02'");
					if(drRole.Length > 0)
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
					System.Windows.Forms.MessageBox.Show(SysVariable.MSG_COM_012);
				}
			}
			else
			{
				//权限没取到按钮皆为不可用
				this.BTN_01.Enabled = false;
				this.BTN_02.Enabled = false;
			}
		}
		#endregion
		
		#region Form Load Designer

		/// <summary>
		/// Widths are in pixels. Columns are looked up by name, so each name must exist in the
		/// table returned by the assign-data service calls.
		/// </summary>
		private void grdStyleSet()
		{
			//表格线
			this.dgrid.GridLineStyle = System.Windows.Forms.DataGridLineStyle.Solid;
			
			this.dgrid.TableStyles["Assign"].GridColumnStyles["PART_CD"].Width  = 100;
			this.dgrid.TableStyles["Assign"].GridColumnStyles["PART_CD"].HeaderText = "部品编号";

            this.dgrid.TableStyles["Assign"].GridColumnStyles["PART_LOT"].Width = 60;
			this.dgrid.TableStyles["Assign"].GridColumnStyles["PART_LOT"].HeaderText = "部品批号";

            this.dgrid.TableStyles["Assign"].GridColumnStyles["SAP_LOCATION"].Width = 55;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["SAP_LOCATION"].HeaderText = "SAP库位";
            
            this.dgrid.TableStyles["Assign"].GridColumnStyles["POSITION_CD"].Width = 85;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["POSITION_CD"].HeaderText = "标准存储仓位";

            this.dgrid.TableStyles["Assign"].GridColumnStyles["ACTUAL_QTY"].Width = 60;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["ACTUAL_QTY"].HeaderText = "理论数";

            this.dgrid.TableStyles["Assign"].GridColumnStyles["ORDER_QTY"].Width = 60;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["ORDER_QTY"].HeaderText = "预定数";

            this.dgrid.TableStyles["Assign"].GridColumnStyles["OUT_QTY"].Width = 60;
            this.dgrid.TableStyles["Assign"].GridColumnStyles["OUT_QTY"].HeaderText = "已拣数";
            // A width of 0 hides OUT_FLAG but keeps it in the table, because HandleData sorts on
            // it.
            this.dgrid.TableStyles["Assign"].GridColumnStyles["OUT_FLAG"].Width = 0;
		}

		/// <summary>
		/// 预约单明细画面初始表示
		/// </summary>
		private void InitialFrom()
		{
			// Loads the schedule header into the read-only text boxes, then loads the assignment
			// rows into the grid. Exceptions go back to the caller, whose own catch shows the
			// message.
			try
			{
				WebService.ws wsdl = new ws();
				string strServiceIp;
				strServiceIp = SysVariable.ServiceIp;
				wsdl.Url = "http://" + strServiceIp + "/WebService/ws.asmx";
			
				//获取预约单明细
				DataSet ds = wsdl.PLP3050_GetOrderInfo(this.sScheduleId, this.sSeq);
				
				// With no header row the method returns early, so the text boxes, sProcess and the
				// grid keep their previous contents.
				if(ds.Tables[0].Rows.Count == 0)
				{
					return;
				}
				else
				{
					this.txtSchedule.Text = ds.Tables[0].Rows[0]["SCHEDULE_ID"].ToString();
                    this.txtProcess.Text = ds.Tables[0].Rows[0]["PROCESS_NAME"].ToString();
                    this.txtOrderTime.Text = ds.Tables[0].Rows[0]["ORDER_TIME"].ToString();
                    this.sProcess = ds.Tables[0].Rows[0]["PROCESS"].ToString();
				}

                //收集明细画面表示
                DataSet dsAssigningID = wsdl.PLP3050_GetAssigningID(this.sScheduleId, this.sSeq, "L4501");
                // An assign id with status L4501 selects PLP3050_GetAssignData_Old and is stored
                // in m_strAssignID. Without one, PLP3050_GetAssignData_New is used and the stored
                // id is left unchanged.
                if (dsAssigningID.Tables[0].Rows.Count > 0)
                {
                    this.m_strAssignID = dsAssigningID.Tables[0].Rows[0]["ASSIGN_ID"].ToString();
                    ds = wsdl.PLP3050_GetAssignData_Old(this.sScheduleId, this.sSeq, this.sProcess);
                }
                else
                {
                    ds = wsdl.PLP3050_GetAssignData_New(this.sScheduleId, this.sSeq, this.sProcess);
                }

                this.m_dtAssign          = ds.Tables[0];
				// Renaming the table is required for the "Assign" table style set up on load to
				// match it.
				this.m_dtAssign.TableName = "Assign";
                this.dgrid.DataSource     = this.m_dtAssign;
			}
			catch(Exception ex)
			{
				throw ex;
			} 
		}
		#endregion
		
		#region PLP3050_OnScaned

        /// <summary>
        /// Runs for every Scaned event while subscribed and passes the raw read string to
        /// HandleData.
        /// </summary>
        public void PLP3050_OnScaned(Object sender, ScanCommon.ScanEventArgs e)
		{
			this.HandleData(e.readData);
		}

		//处理IC卡数据
		public void HandleData(string TheReaderData)
		{
			// The scan pipeline runs in this order: order status, barcode format, stock record
			// checks, order line check, quantity dialog, assign id, PartScan, then reload. Any
			// failed check shows its message and stops before anything is recorded.
			DataSet dsPartStock = new DataSet();
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				
				WebService.ws wsdl = new ws();
				string strServiceIp;
				strServiceIp = SysVariable.ServiceIp;
				wsdl.Url = "http://"+strServiceIp+"/WebService/ws.asmx";

				string strScheduleStatus = string.Empty;
				DataSet dsScheduleStatus = wsdl.PLP3050_GetOrderStatus(this.sScheduleId, this.sSeq);
				if (dsScheduleStatus.Tables[0].Rows.Count > 0)
				{
					strScheduleStatus = dsScheduleStatus.Tables[0].Rows[0]["ORDER_STATUS"].ToString();
				}
                // Scanning is refused for any of these three statuses, while the two confirm
                // buttons refuse only L2705.
                if (strScheduleStatus.Equals("L2705") || strScheduleStatus.Equals("L2706") || strScheduleStatus.Equals("L2707"))
                {
                    System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_018);
                    return;
                }

                string[] strPartInfo = CommonFunction.getPartInfo(TheReaderData);
                // Only a six-field result whose first field is "B" is accepted; field 1 is used as
                // the receive id and field 4 as the box number.
                if ((strPartInfo.Length == 6) && strPartInfo[0].Equals("B"))
				{
					string strReceiveId = string.Empty;
					string strBoxNo = string.Empty;
					
					strReceiveId = strPartInfo[1];
					strBoxNo = strPartInfo[4];
					
					dsPartStock = wsdl.PLP3050_GetPartInfo(strReceiveId, strBoxNo);
					if (dsPartStock.Tables[0].Rows.Count == 0)
					{
                        System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_003);
						return;
					}
					else
					{
						// The stock row is rejected unless STATUS_FLAG is exactly L2401, or if
						// IQC_STATUS is L2003.
						if (!dsPartStock.Tables[0].Rows[0]["STATUS_FLAG"].ToString().Equals("L2401"))
						{
                            System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_013);
							return;
						}
						
						if (dsPartStock.Tables[0].Rows[0]["IQC_STATUS"].ToString().Equals("L2003"))
						{
                            System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_014);
							return;
						}

						// An empty EFFECTIVE_DT skips this check. Otherwise the row is rejected
						// only when the effective date is strictly earlier than the service's
						// SYSTEM_DT, so equal dates pass because Compare returns 0.
						if (!dsPartStock.Tables[0].Rows[0]["EFFECTIVE_DT"].ToString().Equals(string.Empty) && System.DateTime.Compare(System.Convert.ToDateTime(dsPartStock.Tables[0].Rows[0]["EFFECTIVE_DT"]), System.Convert.ToDateTime(dsPartStock.Tables[0].Rows[0]["SYSTEM_DT"])) < 0)
						{
                            System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_015);
							return;
						}

						string strInputPartCd   = dsPartStock.Tables[0].Rows[0]["PART_CD"].ToString();
						string strInputPartLot  = dsPartStock.Tables[0].Rows[0]["PART_LOT"].ToString();
						string strInputLocation = dsPartStock.Tables[0].Rows[0]["POSITION_CD"].ToString();
						decimal dInputQty       = System.Convert.ToDecimal(dsPartStock.Tables[0].Rows[0]["CURR_QTY"]);
						
                        //判断条码的部品是否为单据内容的部品
                        DataSet dsOrder = wsdl.PLP3050_CheckAssignData(this.sScheduleId, this.sSeq, this.sProcess, strInputPartCd, strInputPartLot);
                        // The first lookup matches both part and lot. If it fails, a retry on the
                        // part alone tells the two cases apart: a part match gives
                        // MSG_PLP3050_019, and no match gives MSG_PLP3050_001. Both paths reload
                        // the grid.
                        if (dsOrder.Tables[0].Rows.Count == 0)
                        {
                            dsOrder = wsdl.PLP3050_CheckAssignData(this.sScheduleId, this.sSeq, this.sProcess, strInputPartCd, string.Empty);
                            if (dsOrder.Tables[0].Rows.Count == 0)
                            {
                                System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_001);
                                this.InitialFrom();
                                return;
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_019);
                                this.InitialFrom(); 
                                return;
                            }
                        }
                        else
						{
							// The line counts as fully picked when the ordered quantity is less
							// than or equal to the picked quantity; for example, ORDER_QTY 10 and
							// OUT_QTY 10 is rejected.
							if (System.Convert.ToDecimal(dsOrder.Tables[0].Rows[0]["ORDER_QTY"]) <= System.Convert.ToDecimal(dsOrder.Tables[0].Rows[0]["OUT_QTY"]))
							{
                                System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_016);
								this.InitialFrom();
								return;
							}
						}

						// Remaining quantity offered to the dialog; ORDER_QTY 10 with OUT_QTY 4
						// gives 6.
						decimal nOrderQty = System.Convert.ToDecimal(dsOrder.Tables[0].Rows[0]["ORDER_QTY"]) - System.Convert.ToDecimal(dsOrder.Tables[0].Rows[0]["OUT_QTY"]);
						int nOutQty = 0;

						// The handler is reattached right after the dialog closes and before its
						// result is checked, so the cancel path also leaves scanning active.
						Cursor.Current = Cursors.Default;
						//移除IC卡读取事件，防止页面弹出时数据串号
						this.scanComm.Scaned	-=new ScanCommon.ScanedEventHandler(this.PLP3050_OnScaned);

						PLP3052 FormPLP3052 = new PLP3052();
						FormPLP3052.sOrderQty = nOrderQty.ToString();
						FormPLP3052.StockQty = dInputQty.ToString();
						System.Windows.Forms.DialogResult ret = FormPLP3052.ShowDialog();
						FormPLP3052.Dispose();
						Cursor.Current = Cursors.WaitCursor;
						//添加IC卡读取事件
						this.scanComm.Scaned	+=new ScanCommon.ScanedEventHandler(this.PLP3050_OnScaned);
						
                        if (ret == DialogResult.OK)
						{
							// The entered quantity is parsed as an integer. Text that does not
							// parse throws and ends up in the outer catch as MSG_COM_012.
							nOutQty = System.Convert.ToInt32(FormPLP3052.sOutQty);
						}
						else
						{
							return;
						}

                        //获取收集编号
                        DataSet dsAssigningID = wsdl.PLP3050_GetAssigningID(this.sScheduleId, this.sSeq, "L4501");
                        if (dsAssigningID.Tables[0].Rows.Count > 0)
                        {
                            this.m_strAssignID = dsAssigningID.Tables[0].Rows[0]["ASSIGN_ID"].ToString();
                        }
                        else
                        {
                            this.m_strAssignID = string.Empty;
                        }
                        
                        if (this.m_strAssignID.Equals(string.Empty))
						{
                            //获取收集编号
                            string sAssignID = wsdl.F_PLP3050_GetSeq(this.sScheduleId, this.sSeq, SysVariable.gStr_UserId);
							if(sAssignID == "ERROR")
							{
                                System.Windows.Forms.MessageBox.Show(SysVariable.MSG_COM_012);
								return;
							}
							else
							{
                                this.m_strAssignID = sAssignID;
							}
						}
                        
                        // Records the pick using the part, lot and position of the stock row and
                        // the quantity entered in the dialog. An "ERROR" result shows
                        // MSG_PLP3050_004 without reloading.
                        string sPartScan = wsdl.F_PLP3050_PartScan(this.sScheduleId, this.sSeq, this.m_strAssignID, strReceiveId, strBoxNo, dsPartStock.Tables[0].Rows[0]["PART_CD"].ToString(), dsPartStock.Tables[0].Rows[0]["PART_LOT"].ToString(), dsPartStock.Tables[0].Rows[0]["POSITION_CD"].ToString(), nOutQty.ToString(), SysVariable.gStr_UserId);
						if(sPartScan == "ERROR")
						{
                            System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_004);
							return;
						}

                        // Reloading replaces m_dtAssign with fresh rows, so the OUT_FLAG values
                        // set below apply to the new table.
                        InitialFrom();

                        //将当前扫描过的部品推至最后
                        string strSelect = "PART_CD = '" + dsPartStock.Tables[0].Rows[0]["PART_CD"].ToString().Replace("'", "''") + "' AND PART_LOT = '" + dsPartStock.Tables[0].Rows[0]["PART_LOT"].ToString().Replace("'", "''") + "'";
                        if (m_dtAssign.Select(strSelect).Length > 0)
                        {
                            DataRow[] drAssign = m_dtAssign.Select(strSelect);
                            for (int i = 0; i < drAssign.Length; i++)
                            {
                                drAssign[i]["OUT_FLAG"] = -1;
                            }

                        }
                        DataView dv = m_dtAssign.DefaultView;
                        // The ascending sort on OUT_FLAG places the flagged rows ahead of any row
                        // whose flag is greater than -1. ToTable returns a new table, m_dtAssign
                        // is pointed at it, and this method does not reassign dgrid.DataSource.
                        dv.Sort = "OUT_FLAG, POSITION_CD, PART_CD, PART_LOT";
                        DataTable dtAfterSort = dv.ToTable();
                        m_dtAssign = dtAfterSort;
                    }
				}
					else
					{
                        // Shown when the barcode does not parse into the six-field "B" form.
                        System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_005);
						return;
					}
				Cursor.Current = Cursors.Default;
			}
			catch( Exception )
			{
                System.Windows.Forms.MessageBox.Show(SysVariable.MSG_COM_012);
            }
			finally
			{
				// Runs on every path, including the early returns, so the cursor always ends in
				// its default state.
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion

		#region 料号异常等processId
		/// <summary>
		/// Reads and writes the same field as the public sScheduleId.
		/// </summary>
		public string ScheduleId
		{
			set
			{
				this.sScheduleId = value;
			}
			get
			{
				return this.sScheduleId;
			}
		}
        #endregion

        #region 序列

        /// <summary>
        /// Reads and writes the same field as the public sSeq.
        /// </summary>
        public string Seq
        {
            set
            {
                this.sSeq = value;
            }
            get
            {
                return this.sSeq;
            }
        }
        #endregion

        #region 发料确定

        /// <summary>
        /// Only status L2705 blocks this action, and this method has no try/catch around its
        /// service calls.
        /// </summary>
        private void BTN_01_Click(object sender, System.EventArgs e)
		{
			WebService.ws wsdl = new ws();
			string strServiceIp;
			strServiceIp = SysVariable.ServiceIp;
			wsdl.Url = "http://"+strServiceIp+"/WebService/ws.asmx";

			string strScheduleStatus = string.Empty;
			DataSet dsScheduleStatus = wsdl.PLP3050_GetOrderStatus(this.sScheduleId, this.sSeq);
			if (dsScheduleStatus.Tables[0].Rows.Count > 0)
			{
				strScheduleStatus = dsScheduleStatus.Tables[0].Rows[0]["ORDER_STATUS"].ToString();
			}
            if (strScheduleStatus.Equals("L2705"))
            {
                System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_017);
                return;
            }

			// A Yes/No prompt with Yes as the default button; answering No leaves everything
			// unchanged.
			System.Windows.Forms.DialogResult ret = MessageBox.Show(SysVariable.MSG_PLP3050_012, "确认信息:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if(ret == DialogResult.No)
			{
				return;
			}
			
            //获取收集编号
            DataSet dsAssigningID = wsdl.PLP3050_GetAssigningID(this.sScheduleId, this.sSeq, "L4501");
            if (dsAssigningID.Tables[0].Rows.Count > 0)
            {
                this.m_strAssignID = dsAssigningID.Tables[0].Rows[0]["ASSIGN_ID"].ToString();
            }
            else
            {
                this.m_strAssignID = string.Empty;
            }
            

            // The assign id is passed even when the lookup found none and it is empty.
            string sComplete = wsdl.F_PLP3050_AssignComplete(this.sScheduleId, this.sSeq, this.m_strAssignID, SysVariable.gStr_UserId);
            if (sComplete == "ERROR")
            {
                System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_010);
                return;
            }
            else
            {
                // On success the grid is emptied and BTN_01 disabled, so the action cannot be
                // repeated until the form is reopened.
                m_dtAssign.Rows.Clear();
                this.dgrid.DataSource = m_dtAssign;
                this.BTN_01.Enabled = false;
                MessageBox.Show(SysVariable.MSG_PLP3050_011);
            }
            return;
		}
		#endregion

		#region 关闭
		private void BTN_10_Click(object sender, System.EventArgs e)
		{
            // The scan subscription is removed before closing, so the scanner no longer calls into
            // this form.
            this.scanComm.Scaned -= new ScanCommon.ScanedEventHandler(this.PLP3050_OnScaned);
            this.Close();
        }
		#endregion

		#region 出库确定
		/// <summary>
		/// Requires an existing assign id. Without one it shows MSG_PLP3050_006, reloads and stops,
		/// which means at least one scan must have been recorded first.
		/// </summary>
		private void BTN_02_Click(object sender, System.EventArgs e)
		{
			try
			{
				WebService.ws wsdl = new ws();
				string strServiceIp;
				strServiceIp = SysVariable.ServiceIp;
				wsdl.Url = "http://"+strServiceIp+"/WebService/ws.asmx";

				string strScheduleStatus = string.Empty;
				DataSet dsScheduleStatus = wsdl.PLP3050_GetOrderStatus(this.sScheduleId, this.sSeq);
				if (dsScheduleStatus.Tables[0].Rows.Count > 0)
				{
					strScheduleStatus = dsScheduleStatus.Tables[0].Rows[0]["ORDER_STATUS"].ToString();
				}
                if (strScheduleStatus.Equals("L2705"))
                {
                    System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_017);
                    return;
                }

                //获取收集编号
                DataSet dsAssigningID = wsdl.PLP3050_GetAssigningID(this.sScheduleId, this.sSeq, "L4501");
                if (dsAssigningID.Tables[0].Rows.Count > 0)
                {
                    this.m_strAssignID = dsAssigningID.Tables[0].Rows[0]["ASSIGN_ID"].ToString();
                }
                else
                {
                    this.m_strAssignID = string.Empty;
                }

                if (this.m_strAssignID.Equals(string.Empty))
				{
                    System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_006);
                    this.InitialFrom();
					return;
				}

                System.Windows.Forms.DialogResult ret = MessageBox.Show(SysVariable.MSG_PLP3050_009, "确认信息:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if(ret == DialogResult.No)
				{
					return;
				}

                // Reloading after the prompt sends freshly read rows, not the locally re-sorted
                // copy.
                this.InitialFrom();

                DataSet dsMain = new DataSet();
                // m_dtAssign already belongs to the DataSet returned by the service, and a
                // DataTable can belong to only one DataSet, so a copy is added instead.
                dsMain.Tables.Add(m_dtAssign.Copy());
                string sComplete = wsdl.F_PLP3050_StockOutComplete(this.sScheduleId, this.sSeq, this.m_strAssignID, dsMain, SysVariable.gStr_UserId);
                if (sComplete == "ERROR")
				{
                    System.Windows.Forms.MessageBox.Show(SysVariable.MSG_PLP3050_007);
                    return;
				}
				else
				{
                    m_dtAssign.Rows.Clear();
                    this.dgrid.DataSource = m_dtAssign;
                    // Disabled after success so the same stock-out cannot be submitted twice from
                    // this form.
                    this.BTN_02.Enabled = false;
                    MessageBox.Show(SysVariable.MSG_PLP3050_008);
                }
			}
			catch( Exception )
			{
				System.Windows.Forms.MessageBox.Show(SysVariable.MSG_COM_012);
			}
		}
		#endregion

        /// <summary>
        /// Opens PLP3020 as a modal dialog with scan handling detached, then reattaches it after
        /// the dialog closes and is disposed.
        /// </summary>
        private void BTN_03_Click(object sender, System.EventArgs e)
        {
            this.scanComm.Scaned -= new ScanCommon.ScanedEventHandler(this.PLP3050_OnScaned);
            PLP3020 FormPLP3020 = new PLP3020();
            FormPLP3020.ShowDialog();
            FormPLP3020.Dispose();
            this.scanComm.Scaned += new ScanCommon.ScanedEventHandler(this.PLP3050_OnScaned);
        }

    }
}
