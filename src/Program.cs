/*
 * Entry point: verifies the server settings, records the operator ID from the first argument,
 * enables the scanner, then runs PLPH000 as the main form.
 */
using System;
using System.Windows.Forms;
using ZALREDOR.Common;

namespace ZALREDOR
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数1：操作员ID
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (CommonFunction.checkConfig() == -1)
            {
                MessageBox.Show("SLS.txt 服务器设定读取失败");
                return;
            }
            // When no argument is given, the user ID is set to an empty string rather than null.
            SysVariable.gStr_UserId = args.Length > 0 ? args[0] : "";
            //启用条码功能
            Bt.ScanLib.Control.btScanEnable();
            Application.Run(new PLPH000());
        }
    }
}
