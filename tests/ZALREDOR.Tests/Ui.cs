using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZALREDOR.Common;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZALREDOR.Tests
{
    /// <summary>
    /// 测试用：启动服务器替身（每个测试前恢复样本数据），在一个 UI 线程上驱动画面：
    /// 扫描 (Bt 替身的 Trigger)、点击按钮、回答 MessageBox 和对话框。
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Walks up from the base directory until stubs/WebServer/schema.sql is found. If no
        /// ancestor holds it, GetDirectoryName eventually returns null and Path.Combine throws.
        /// </summary>
        static readonly string Root = FindRoot();
        /// <summary>
        /// db is the live file the server uses and pristine is the copy taken right after startup.
        /// made is the day that copy was built.
        /// </summary>
        static string db, pristine;
        static DateTime made;
        static Process server;
        /// <summary>
        /// Drained by the single STA thread, so every test, form and the timer live on that one
        /// thread.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Only the head answer is ever tried, so answers must be enqueued in the order the dialogs
        /// will appear.
        /// </summary>
        static readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();

        /// <summary>弹出过的 MessageBox 的文字</summary>
        public static readonly List<string> Messages = new List<string>();

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/WebServer/schema.sql"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        static Ui()
        {
            // The thread is a background STA thread, because WinForms needs STA and the thread
            // must not keep the process alive. The exit handler kills the server; the catch also
            // covers the case where the server was never started.
            Thread t = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { server.Kill(); } catch { } };
        }

        static void StartServer()
        {
            // Port 0 lets the OS choose a free port. The listener is stopped at once so the server
            // can bind that port.
            TcpListener l = new TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            db = Path.Combine(Path.GetTempPath(), "zalredor-test-" + port + ".db");
            pristine = db + ".sample";
            // Removes a file left over from an earlier run on the same port.
            File.Delete(db);
            server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Root, "stubs/WebServer/bin/WebServer.exe") + "\" 127.0.0.1:" + port + " \"" + db + "\"") { UseShellExecute = false });
            SysVariable.ServiceIp = "127.0.0.1:" + port;
            // Polls every 500 ms until a call succeeds. The rethrow happens when i reaches 121,
            // which is 122 tries and about 60 seconds of sleeping.
            for (int i = 0; ; i++)
            {
                try { new WebService.ws().GetSystemDT(); break; }
                catch { if (i > 120) throw; Thread.Sleep(500); }
            }
            // The snapshot is taken only after the server answers, so it holds the data the server
            // set up at start.
            File.Copy(db, pristine, true);
            made = DateTime.Today;
        }

        /// <summary>以操作员 userId 运行一个测试：恢复样本数据，在 UI 线程上执行，最后关闭所有画面</summary>
        public static void Run(string userId, Action test)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                try
                {
                    // 样本数据的日期（计划日等）在建库时取当天：过了零点则重建
                    if (server != null && made != DateTime.Today) { server.Kill(); server.WaitForExit(); server = null; }
                    if (server == null) StartServer();
                    // Overwrites the live file while the server keeps running, so every test
                    // starts from the same data.
                    File.Copy(pristine, db, true);
                    SysVariable.gStr_UserId = userId;
                    Messages.Clear();
                    answers.Clear();
                    // Started on the STA thread so its Tick fires during Pump and inside modal
                    // loops there.
                    timer.Start();
                    test();
                }
                catch (Exception ex) { error = ex; }
                finally
                {
                    // Runs even when the test fails, so the next test starts with no forms open.
                    // ToList copies the list first because Dispose removes forms from OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                    // 未 Dispose 的扫描窗口（ScanCommon）不再接收下一个测试的扫描
                    var live = (List<Microsoft.WindowsCE.Forms.MessageWindow>)typeof(Microsoft.WindowsCE.Forms.MessageWindow).GetField("live", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    // Reads the private static list "live" through reflection and disposes a copy
                    // of it.
                    foreach (var w in live.ToList()) w.Dispose();
                    done.Set();
                }
            });
            done.WaitOne();
            // Rethrows on the caller's thread, keeping the original exception as InnerException.
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>打开画面（调用者的 ShowDialog 之代替：Show 后处理 Load）</summary>
        public static T Open<T>(T form) where T : Form
        {
            // Show does not block, and Pump then lets Load and the first events run.
            form.Show();
            Pump();
            return form;
        }

        /// <summary>服务器不通（连接被拒绝）时执行 act，之后恢复服务器地址</summary>
        public static void Offline(Action act)
        {
            string ip = SysVariable.ServiceIp;
            SysVariable.ServiceIp = "127.0.0.1:1";
            // The address is restored even if act throws.
            try { act(); } finally { SysVariable.ServiceIp = ip; }
        }

        /// <summary>处理窗口消息；期间出现的对话框按预先给出的回答处理</summary>
        public static void Pump(int ms = 300)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Calls DoEvents every 10 ms for ms milliseconds (300 by default). This is where the
            // timer gets the chance to answer dialogs.
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>一次扫描：手持终端替身读入 label</summary>
        public static void Scan(string label)
        {
            Bt.ScanLib.Control.Trigger(label);
            Pump();
        }

        /// <summary>点击画面上名为 name 的按钮</summary>
        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
            Pump();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Single throws when zero or several controls share the
            // name, and the cast throws when the type does not match.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>下一个出现的 T 型对话框交给 act 处理（act 负责关闭它）</summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            answers.Enqueue(f =>
            {
                // Returning false leaves this answer at the head for a later dialog.
                if (!(f is T)) return false;
                // 计时器的 Tick 结束之后再处理，对话框中再弹出的 MessageBox 也能被回答
                f.BeginInvoke((Action)(() => act((T)f)));
                return true;
            });
        }

        /// <summary>下一个 MessageBox 的回答（默认 OK / Yes 以外的回答用此指定）</summary>
        public static void Answer(DialogResult result)
        {
            // Setting DialogResult closes the modal message box.
            answers.Enqueue(f => { if (!IsMessageBox(f)) return false; f.DialogResult = result; return true; });
        }

        static bool IsMessageBox(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        /// <summary>模态对话框出现时由计时器处理：记录 MessageBox 的文字并回答</summary>
        static readonly System.Windows.Forms.Timer timer = MakeTimer();

        static System.Windows.Forms.Timer MakeTimer()
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 50;
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Skips hidden, modeless and already answered forms. The "answered" tag stops
                    // a closing form from being recorded or answered again on later ticks.
                    if (!f.Visible || !f.Modal || f.Tag as string == "answered") continue;
                    if (IsMessageBox(f))
                    {
                        Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    }
                    // If the head answer does not fit, a message box gets the default: a box whose
                    // buttons start with YesNo (YesNo or YesNoCancel) gets Yes, and any other gets
                    // OK.
                    if (answers.Count > 0 && answers.Peek()(f))
                    {
                        answers.Dequeue();
                    }
                    else if (IsMessageBox(f))
                    {
                        string buttons = f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f).ToString();
                        f.DialogResult = buttons.StartsWith("YesNo") ? DialogResult.Yes : DialogResult.OK;
                    }
                    else continue;
                    f.Tag = "answered";
                }
            };
            return t;
        }

        /// <summary>存储中的查询结果：行以 ; 、列以 | 连接</summary>
        public static string Rows(string sql)
        {
            // For example, rows (1, A) and (2, B) give "1|A;2|B", and no rows give "".
            return string.Join(";", Store(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        /// <summary>箱的在库数</summary>
        public static string Stock(string receiveId, string boxNo)
        {
            // The ids are spliced into the SQL text as they are given.
            return Rows("SELECT CURR_QTY FROM T_PART_STOCK_DTL WHERE RECEIVE_ID = '" + receiveId + "' AND BOX_NO = '" + boxNo + "'");
        }

        /// <summary>服务器存储中的查询，用于检查结果</summary>
        public static DataTable Store(string sql)
        {
            // Escapes double quotes in the SQL so it stays one quoted argument. Standard output is
            // read to the end before WaitForExit.
            Process p = Process.Start(new ProcessStartInfo("sqlite3", "-header -separator \"\t\" \"" + db + "\" \"" + sql.Replace("\"", "\\\"") + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string[] lines = p.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            p.WaitForExit();
            DataTable t = new DataTable();
            // With no output lines, the result is an empty table with no columns.
            if (lines.Length == 0) return t;
            foreach (string c in lines[0].Split('\t')) t.Columns.Add(c);
            // Every value is stored as a string, split on tabs.
            foreach (string l in lines.Skip(1)) t.Rows.Add(l.Split('\t'));
            return t;
        }
    }
}
