// Stand-in for Microsoft.WindowsCE.Forms of the .NET Compact Framework (MessageWindow, Message),
// which exists only on Windows CE. Only the members that src/ uses, plus one stand-in member:
// MessageWindow.PostToAll, with which the Keyence SDK stand-in (stubs/Bt) posts WM_BTSCAN when a read
// is given (a line on standard input, or Bt.ScanLib.Control.Trigger("label")).
// Each MessageWindow keeps a hidden System.Windows.Forms.Control created on the constructing (UI) thread;
// a posted message reaches WndProc through BeginInvoke on it, so it runs on the UI thread the next time
// that thread pumps messages (Application.Run, or Application.DoEvents in tests).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public IntPtr HWnd { get; set; }
        public int Msg { get; set; }
        public IntPtr WParam { get; set; }
        public IntPtr LParam { get; set; }
        public IntPtr Result { get; set; }

        public static Message Create(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
        {
            Message m = new Message();
            m.HWnd = hWnd;
            m.Msg = msg;
            m.WParam = wparam;
            m.LParam = lparam;
            return m;
        }
    }

    public class MessageWindow : IDisposable
    {
        // live windows (between the constructor and Dispose); guarded by lock(live)
        private static readonly List<MessageWindow> live = new List<MessageWindow>();

        private readonly System.Windows.Forms.Control control;
        private readonly IntPtr hwnd;

        public MessageWindow()
        {
            control = new System.Windows.Forms.Control();
            control.Visible = false;
            hwnd = control.Handle; // creates the handle on this (UI) thread
            lock (live)
            {
                live.Add(this);
            }
        }

        public IntPtr Hwnd
        {
            get { return hwnd; }
        }

        protected virtual void WndProc(ref Message m)
        {
        }

        public void Dispose()
        {
            lock (live)
            {
                live.Remove(this);
            }
            control.Dispose();
        }

        /// <summary>Stand-in member: posts the message to every live window; WndProc runs on its UI thread.
        /// The results complete when the windows have handled it.</summary>
        public static IAsyncResult[] PostToAll(int msg, IntPtr wParam, IntPtr lParam)
        {
            List<IAsyncResult> posted = new List<IAsyncResult>();
            lock (live)
            {
                foreach (MessageWindow w in live)
                {
                    MessageWindow target = w;
                    Message m = Message.Create(target.hwnd, msg, wParam, lParam);
                    posted.Add(target.control.BeginInvoke(new MethodInvoker(delegate { target.Deliver(m); })));
                }
            }
            return posted.ToArray();
        }

        private void Deliver(Message m)
        {
            lock (live)
            {
                if (!live.Contains(this))
                {
                    return; // disposed after the post
                }
            }
            WndProc(ref m);
        }
    }
}
