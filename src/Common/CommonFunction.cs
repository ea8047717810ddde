/*
 * Static helpers for a handheld app. They read the device's IPv4 address, and they append to, read
 * and discard a run log under /Application. They split scanned barcode text into fields, check and
 * format numeric strings, read the server address from SLS.txt next to the assembly into
 * SysVariable.ServiceIp, and bind a DataSet's first table to a ComboBox. Log lines take the user
 * and device identifiers from SysVariable, so those values are only written once set there. The
 * log and batch-file writers turn failures into an exception carrying SysVariable.MSG_F01_002,
 * while checkConfig and the numeric checks turn failures into return values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Web;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using System.Reflection;
using System.IO;

namespace ZALREDOR.Common
{
    public class CommonFunction
    {
        /// <summary>
        /// The private constructor blocks instances, so every member is reached through the class
        /// name.
        /// </summary>
        private CommonFunction()
        {

        }
        #region ClientMacAddress
        /// <summary>
        /// function:Get the IP address of computer.
        /// </summary>
        public static string IpAddress
        {
            get
            {
                string ipstr = string.Empty;
                // Resolves this device's own host name and scans the returned addresses in order,
                // taking the first IPv4 (InterNetwork) one and skipping IPv6 entries.
                IPAddress[] addresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                for (int i = 0; i < addresses.Length; i++)
                {
                    if (addresses[i].AddressFamily == AddressFamily.InterNetwork)
                    {
                        ipstr = addresses[i].ToString();
                        break;
                    }
                }
                // When no IPv4 address is found the result is null, not an empty string, so
                // callers must handle null.
                if (ipstr == string.Empty)
                {
                    return null;
                }
                return ipstr;
            }
        }
        #endregion


        #region 共通的Insert函数

        /// <summary>
        /// Append a line to the run log file
        /// </summary>
        /// <param name="FunctionId"></param>
        /// <param name="Description"></param>
        /// <param name="ExceptionLog"></param>
        public static void WriteLog(string FunctionId, string Description, string ExceptionLog)
        {
            try
            {
                // The timestamp uses the current culture's default date/time format, so the log
                // text varies with device settings.
                string timeValue = System.DateTime.Now.ToString();
                string pathLogFile = "/Application/RUNLOG.txt";
                string Operator = "";
                string userName = SysVariable.userID;
                string space = "";



                // Pads the operator field to six characters: null or empty gives six spaces, "ABC"
                // runs the loop three times to give "ABC   ", and a name of six or more characters
                // is kept whole because the loop bound is zero or negative.
                if (userName == "" || userName == null)
                {
                    Operator = "      ";
                }
                else
                {
                    if (userName != "")
                    {
                        for (int i = 0; i < (6 - userName.Length); i++)
                        {
                            if (userName.Length < 6)
                            {
                                space += " ";
                            }
                        }
                        Operator = userName + space;
                    }
                }


                // File.AppendText creates RUNLOG.txt if it is missing, and otherwise adds to its
                // end.
                using (StreamWriter writer = File.AppendText(pathLogFile))
                {
                    // Each entry is one line whose fields (function id, device id, operator, time,
                    // description) are separated by two spaces.
                    writer.WriteLine(FunctionId + "  " + SysVariable.DeviceID + "  " + Operator + "  " + timeValue + "  " + Description);
                    // A null ExceptionLog makes Trim throw, and the catch below converts that into
                    // the generic message. Non-blank text goes on a second line indented six
                    // spaces.
                    if (ExceptionLog.Trim() != "")
                    {
                        writer.WriteLine("      " + ExceptionLog);
                    }
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception)
            {
                // Any failure, including I/O errors, is replaced by an exception whose message is
                // SysVariable.MSG_F01_002, and the original details are dropped.
                throw new Exception(SysVariable.MSG_F01_002);
            }


        }

        public static void RenameAndDeleteLogFile()
        {
            try
            {
                string pathLogFile = "/Application/RUNLOG.txt";
                // "hh" is the 12-hour clock, so the name carries no AM/PM marker.
                string curTime = DateTime.Now.ToString("yyMMddhhmmss");
                string NewPathLogFile = "/Application/" + curTime + "Log.txt";

                // Moving and then deleting removes the current log, so the next WriteLog starts a
                // fresh RUNLOG.txt. If RUNLOG.txt is missing, File.Move throws and only its
                // message is rethrown.
                File.Move(pathLogFile, NewPathLogFile);

                File.Delete(NewPathLogFile);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// ChkIsNum
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool ChkIsNum(string strValue)
        {
            // An empty string starts as false. Otherwise the first non-numeric character ends the
            // loop: "12a" returns false at 'a'. Char.IsNumber also accepts Unicode numeric
            // characters beyond ASCII 0-9.
            bool isNum = strValue.Length > 0;
            for (int i = 0; i < strValue.Length; i++)
            {
                if (!Char.IsNumber(strValue, i))
                {
                    isNum = false;
                    break;
                }
            }
            return isNum;
        }


        #endregion

        public static string ReadLogToString
        {
            get
            {
                string showLogInfo = "";
                string pathLogFile = "/Application/RUNLOG.txt";
                // File.OpenText throws if RUNLOG.txt does not exist yet, for example right after
                // RenameAndDeleteLogFile.
                StreamReader reader = File.OpenText(pathLogFile);
                showLogInfo = reader.ReadToEnd();
                reader.Close();
                return showLogInfo;
            }
        }

        public static string OnlineStatus
        {
            get
            {
                // A value of 1 maps to Online and 2 to Invalid, and every other value, including
                // 0, maps to Offline.
                if (SysVariable.OnlineStatus == 1)
                {
                    return "Online";
                }
                else if (SysVariable.OnlineStatus == 2)
                {
                    return "Invalid";
                }
                else
                {
                    return "Offline";
                }
                
            }
        }

        public static string IsOpenedPnlScan
        {
            get
            {
                // "SCAN " carries a trailing space, while "IDLE" has none.
                if (SysVariable.isOpened == true)
                {
                    return "SCAN ";
                }
                else
                {
                    return "IDLE";
                }
                
            }
        }

        public static string getData(Stream XMLStream, string pNode)
        {
            string pData = "";
            XmlReader reader = XmlReader.Create(XMLStream);
            // Reads the whole stream into a buffer and then seeks back to position 0, so the
            // stream must be seekable and report Length.
            byte[] ReadBuffer = new byte[XMLStream.Length];
            XMLStream.Read(ReadBuffer, 0, (int)XMLStream.Length);
            XMLStream.Seek(0, SeekOrigin.Begin);
            try
            {
                // Returns the text of the first element whose name exactly matches pNode, and
                // stops there. If no element matches, the empty string is returned.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)   //判断是否是节点类型
                    {
                        if (reader.Name == pNode)  //判断Element节点元素名称
                        {
                            pData = reader.ReadString();
                            break;
                        }
                    }
                }
                return pData;
            }
            catch (Exception ex)
            {
                // Only the message is kept, so the original exception type and stack trace are
                // lost.
                throw new Exception(ex.Message);
            }
            finally
            {
                // The reader is closed on the success path and on the error path.
                reader.Close();
            }
        }

        public static void CreateBatFile()
        {

            try
            {
                string batfilePath = "/Temp/Update.bat";

                // AppendText adds to an existing Update.bat, so calling this twice leaves the
                // script written twice in the file.
                StreamWriter writer = File.AppendText(batfilePath);

                writer.WriteLine("@ECHO ON");
                // The script renames \Temp\New.exe to Qbuster.exe and deletes the installed copy,
                // retrying until it is gone. It then copies the new file into \Application,
                // removes the temporary copy and starts the installed program.
                writer.WriteLine("RENAME \\Temp\\New.exe  Qbuster.exe");
                writer.WriteLine(":top");
                writer.WriteLine("DEL \\Application\\QBuster.exe");
                // Jumps back to :top while \Application\QBuster.exe still exists, so the copy only
                // runs after the delete has taken effect.
                writer.WriteLine("IF EXIST  \\Application\\QBuster.exe GOTO :top");
                writer.WriteLine("COPY \\Temp\\Qbuster.exe \\Application");
                writer.WriteLine("DEL \\Temp\\Qbuster.exe");
                writer.WriteLine("START \\Application\\QBuster.exe");
                writer.WriteLine("EXIT");

                writer.Flush();
                writer.Close();
            }
            catch (Exception)
            {
                throw new Exception(SysVariable.MSG_F01_002);
            }
        }



        /// <summary>
        /// 获取Lable卷标信息
        /// </summary>
        /// <param name="str_BarCode"></param>
        /// <returns></returns>
        public static string[] getLableInfo(string str_BarCode)
        {
            char[] delimiters = new char[] { '^' };
            // Empty fields are kept: "A^B^^C" gives four parts, "A", "B", "" and "C".
            string[] parts = str_BarCode.Split(delimiters);
            return parts;
        }

        /// <summary>
        /// 获取MaterialInput),(Bake_Input),MaterialReceiving,NewLabelReceiving扫描的零件信息
        /// </summary>
        /// <param name="str_BarCode"></param>
        /// <returns></returns>
        public static string[] getPartInfo(string str_BarCode)
        {
            // CRLF line breaks become commas before the split, so "P1,Q\r\nP2" gives "P1", "Q" and
            // "P2". A trailing CRLF adds an empty last part, and a lone "\n" is left inside a
            // field.
            string reBuildBarcode = str_BarCode.Replace("\r\n", ",");
            char[] delimiters = new char[] { ',' };
            string[] parts = reBuildBarcode.Split(delimiters);
            return parts;
        }

        /// <summary>
        /// 获取OQC.BatteryInput扫描的电池信息
        /// </summary>
        /// <param name="str_BarCode"></param>
        /// <returns></returns>
        public static string[] getBatteryInfo(string str_BarCode)
        {
            // Splits the same way as getPartInfo: line breaks first become commas, then the text
            // is split on commas.
            string reBuildBarcode = str_BarCode.Replace("\r\n", ",");
            char[] delimiters = new char[] { ',' };
            string[] parts = reBuildBarcode.Split(delimiters);
            return parts;
        }


        /// <summary>
        /// 获取出货信息
        /// </summary>
        /// <param name="strSplit"></param>
        /// <returns></returns>
        public static string[] getSendSchedule(string strSplit)
        {
            char[] delimiters = new char[] { '_' };
            string[] parts = strSplit.Split(delimiters);
            return parts;
        }
        /// <summary>
        /// Mounter组装Barcode条码
        /// </summary>
        /// <param name="str_BarCode"></param>
        /// <returns></returns>
        public static string[] getSmtPartInfo(string str_BarCode)
        {
            char[] delimiters = new char[] { ',' };
            // Unlike getPartInfo, CRLF is not converted, so line breaks stay inside the fields.
            string[] parts = str_BarCode.Split(delimiters);
            return parts;
        }

        /// <summary>
        /// 获取ProcessID出货
        /// </summary>
        /// <param name="strBarcode"></param>
        /// <returns></returns>
        public static string getFCodeInfo(string strBarcode)
        {
            // Drops the first three characters, so "ABC123" gives "123". Input shorter than three
            // characters throws ArgumentOutOfRangeException.
            string strFcode = strBarcode.Remove(0, 3);
            return strFcode;
        }

        public static int checkConfig()
        {
            try
            {
                // Takes the folder of the running assembly from its CodeBase URI, so SLS.txt is
                // looked up beside the executable rather than in the working directory.
                string strConfigPath = System.IO.Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
                char[] charSeparator = new char[] { '#' };
                string[] strLines;
                string strPath = strConfigPath + "/SLS.txt";
                StreamReader reader = File.OpenText(strPath);
                string strContext = reader.ReadToEnd();
                // Turns CRLF breaks into '#' so that splitting yields lines. A '#' inside a line
                // also splits it.
                strContext = strContext.Replace("\r\n", "#");
                reader.Close();
                strLines = strContext.Split(charSeparator);
                if (strLines.Length < 1)
                {
                    return -1;
                }
                // Only the first line is used. If it is blank the result is -1; otherwise the
                // untrimmed text becomes SysVariable.ServiceIp and the result is 0.
                if (strLines[0].Trim() == "")
                {
                    return -1;
                }
                else
                {
                    SysVariable.ServiceIp = strLines[0];
                    return 0;
                }
            }
            catch (Exception)
            {
                // A missing or unreadable SLS.txt also gives -1 instead of an exception.
                return -1;
            }
        }

        /// <summary>
        /// 绑定combox下拉列表
        /// </summary>
        /// <param name="dsCmb"></param>
        /// <param name="cmb"></param>
        /// <param name="flag">1：不增加br空行，2：增加br空行（针对外部存储），3：增加“请选择...”行</param>
        /// <returns></returns>
        public static ComboBox SetComboxNameID(DataSet dsCmb, ref ComboBox cmb, int flag)
        {
            int count = 0;
            // Clone copies the table schema without rows, so the combo list is rebuilt from
            // scratch. Column 0 becomes the value and column 1 the display text, so Tables[0]
            // needs at least two columns.
            DataSet dsCopy = dsCmb.Clone();
            // Flag 2 puts an empty row first and flag 3 a "请选择..." row with an empty value; any
            // other flag, such as 1, adds none. Both columns must accept an empty string for flags
            // 2 and 3.
            if (flag == 2)
            {
                DataRow drNew1 = dsCopy.Tables[0].NewRow();
                drNew1[0] = "";
                drNew1[1] = "";
                dsCopy.Tables[0].Rows.Add(drNew1);
            }
            if (flag == 3)
            {
                DataRow drNew1 = dsCopy.Tables[0].NewRow();
                drNew1[0] = "";
                drNew1[1] = "请选择...";
                dsCopy.Tables[0].Rows.Add(drNew1);
            }
            for (count = 0; count <= dsCmb.Tables[0].Rows.Count - 1; count++)
            {
                DataRow drNew = dsCopy.Tables[0].NewRow();
                drNew[dsCopy.Tables[0].Columns[0].ColumnName] = dsCmb.Tables[0].Rows[count][0];
                drNew[dsCopy.Tables[0].Columns[1].ColumnName] = dsCmb.Tables[0].Rows[count][1];
                dsCopy.Tables[0].Rows.Add(drNew);
            }
            cmb.DisplayMember = dsCopy.Tables[0].Columns[1].ColumnName;
            cmb.ValueMember = dsCopy.Tables[0].Columns[0].ColumnName;
            cmb.DataSource = dsCopy.Tables[0];
            // Returns the same ComboBox that was passed by ref, now bound to the copied table.
            return cmb;
        }

        public static bool isNumber(string strValue)
        {
            // Needs one or more ASCII digits: "" and "-1" fail, and unlike ChkIsNum, non-ASCII
            // digits fail too.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("^[0-9]+$");
            return r.IsMatch(strValue);
        }

        /// <summary>
        /// 返回判断是否为整数
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static bool isNumeric2(string strValue)
        {
            try
            {
                // Parses with the current culture and then rounds to Int32. "3.7" is accepted,
                // while "3000000000" overflows ToInt32 and returns false. Convert.ToDecimal of
                // null gives 0, so null returns true.
                Convert.ToInt32(Convert.ToDecimal(strValue));
                return (true);
            }
            catch (System.Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// 把字符串数值型转换为String型式（把数字转换为小数点后2位并用“，”分开），小数点后不足2位，用0补齐
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string strToIntTxt(string strValue)
        {
            try
            {
                // "N2" rounds to two decimals and adds culture group separators: under en-US,
                // "1234.5" becomes "1,234.50". Unparsable text returns an empty string.
                return Convert.ToDecimal(strValue).ToString("N2");
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }

    }
}
