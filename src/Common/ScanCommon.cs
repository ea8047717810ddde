/*
 * A Windows CE message window that turns the scanner's window message into a Scaned event. WndProc
 * reacts to message 848 with WParam 0 by calling ScanData_ikkatu. That method asks
 * Bt.ScanLib.Control for the size of the buffered read, fetches its bytes and decodes them as code
 * page 932 (Shift-JIS). It then raises Scaned with the resulting text. Any failure shows a
 * MessageBox and raises no event.
 */
using System;
using System.Text;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;
using Bt.ScanLib;

namespace ZALREDOR.Common
{
    //扫描动作类
    public class ScanCommon : MessageWindow
    {
        private const int WM_BTSCAN = 848;
        private const int BTSCAN_APPLKEY1 = 0;
        private const int ENCODE_SHIFT_JIS = 932;
        
        public class ScanEventArgs : EventArgs
        {
            public readonly string readData;
            public ScanEventArgs(string readData)
            {
                this.readData = readData;
            }
        }

        
        public delegate void ScanedEventHandler(object sender,ScanCommon.ScanEventArgs e);

        
        /// <summary>
        /// Handlers receive the decoded barcode text in ScanEventArgs.readData. It is raised from
        /// WndProc, on the thread that pumps this window's messages.
        /// </summary>
        public event ScanedEventHandler Scaned;

        
        protected virtual void OnScaned(ScanEventArgs e)
        {
            if (null != Scaned)
            {
                this.Scaned(this, e);
            }
        }

        
        protected override void WndProc(ref Microsoft.WindowsCE.Forms.Message msg)
        {
            
            int Wm_Appkey = msg.Msg;


            if(WM_BTSCAN == Wm_Appkey )	
            {
				if(msg.WParam.ToInt32() == BTSCAN_APPLKEY1)	
				{
					ScanData_ikkatu();
				}
            }
            // base.WndProc runs for every message, including scan messages, so default handling is
            // kept.
            base.WndProc(ref msg);
        }
        
        public void ScanData_ikkatu()
        {
            int ret = 0;
			string dispdata="";
			byte[] labelData;
			string scanDataStr = "";
			Int32 size = 0;
			UInt16 code_id = 0;
			try 
			{
				//　読み取りデータサイズの取得
				size = Bt.ScanLib.Control.btScanGetStringSize();
				// A size of zero or less counts as an error: it is shown and the method returns
				// without reading data.
				if(size <= 0)
				{
					dispdata = "btScanGetStringSize error ret[" + size + "]";
					MessageBox.Show(dispdata,"Error");
					return;
				}
				//　読み取りデータ取得
				labelData = new byte[size]; 
				ret = Bt.ScanLib.Control.btScanGetString(labelData, ref code_id);
				// A non-zero return code from btScanGetString means failure, so the error is shown
				// and no event is raised.
				if(ret != 0)
				{
					dispdata = "btScanGetString error ret[" + ret + "]";
					MessageBox.Show(dispdata,"Error");
					return;
				}
				// Decodes exactly size bytes, which is the length reported by btScanGetStringSize.
				scanDataStr = System.Text.Encoding.GetEncoding(ENCODE_SHIFT_JIS).GetString(labelData, 0, size);

                ScanEventArgs e = new ScanEventArgs(scanDataStr);
                OnScaned(e);
                return;
			} 
			catch(Exception ex) 
			{
				MessageBox.Show(ex.ToString());
			}

        }
    }
}
