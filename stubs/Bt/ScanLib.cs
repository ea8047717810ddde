// Stand-in for the Keyence handheld SDK's Bt.ScanLib (the barcode scanner). Only the members that src/ calls,
// plus one stand-in member, Control.Trigger(label): a read. Each non-empty line on the program's standard
// input is one read too (a background thread started on first use of Control). A read keeps the label's
// Shift-JIS bytes for btScanGetStringSize/btScanGetString and, while the scanner is enabled, posts WM_BTSCAN
// (848, WParam 0) to every live MessageWindow (stubs/Microsoft.WindowsCE.Forms), handled on the UI thread.
// A label given while the previous one is still being handled replaces it (one buffer, as on the device);
// input lines therefore wait for each other. Settings are accepted and ignored.
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.WindowsCE.Forms;
using Bt.LibDef;

namespace Bt.ScanLib
{
    public static class Control
    {
        private const int WM_BTSCAN = 848;

        private static readonly object sync = new object();
        private static byte[] data = new byte[0];   // the last read (Shift-JIS)
        private static volatile bool enabled = true;

        static Control()
        {
            Thread reader = new Thread(ReadInput);
            reader.IsBackground = true;
            reader.Start();
        }

        public static Int32 btScanEnable()
        {
            enabled = true;
            return 0;
        }

        public static Int32 btScanDisable()
        {
            enabled = false;
            return 0;
        }

        public static Int32 btScanGetStringSize()
        {
            lock (sync)
            {
                return data.Length;
            }
        }

        public static Int32 btScanGetString(byte[] buf, ref UInt16 codeId)
        {
            lock (sync)
            {
                Array.Copy(data, buf, Math.Min(data.Length, buf.Length));
            }
            codeId = 0;
            return 0;
        }

        /// <summary>Stand-in member: one read of the label (dropped while the scanner is disabled).</summary>
        public static void Trigger(string label)
        {
            Read(label);
        }

        private static IAsyncResult[] Read(string label)
        {
            if (!enabled)
            {
                return new IAsyncResult[0];
            }
            lock (sync)
            {
                data = Encoding.GetEncoding(932).GetBytes(label);
            }
            return MessageWindow.PostToAll(WM_BTSCAN, IntPtr.Zero, IntPtr.Zero);
        }

        // one read per input line; the next line waits until every window has handled this one,
        // because the device keeps only the last label
        private static void ReadInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                if (line.Length > 0)
                {
                    foreach (IAsyncResult r in Read(line))
                    {
                        r.AsyncWaitHandle.WaitOne();
                    }
                }
            }
        }
    }

    public static class Setting
    {
        /// <summary>The FD set (3328) reads as all zero; other properties leave the buffer as it is.</summary>
        public static Int32 btScanGetProperty(UInt32 id, IntPtr value)
        {
            if (id == (uint)BT_SCAN_ID.BT_SCAN_FD_SET)
            {
                int size = Marshal.SizeOf(typeof(BT_SCAN_FD_SET_PARAM));
                for (int i = 0; i < size; i++)
                {
                    Marshal.WriteByte(value, i, 0);
                }
            }
            return 0;
        }

        public static Int32 btScanSetProperty(UInt32 id, IntPtr value)
        {
            return 0;
        }
    }
}
