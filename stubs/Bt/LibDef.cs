// Stand-in for the Keyence handheld SDK's Bt.LibDef (structures and constants of the SDK calls).
// Only the types, fields and values that src/ uses; values as the screens write them in literals.
using System;
using System.Runtime.InteropServices;

namespace Bt.LibDef
{
    public enum BT_SCAN_ID
    {
        BT_SCAN_FD_SET = 0x0D00
    }

    public enum BT_SCAN_ATTR
    {
        BT_SCAN_OEMDATA_OPTION = 0x0700,
        BT_SCAN_TRACK2_OEMEND_CHAR = 0x1017
    }

    public enum BT_SCAN_DATA_METHOD
    {
        BT_OEMCONV_ALTERNATE = 3
    }

    public enum BT_SCAN_FD_CODE
    {
        BT_SCAN_OEM_CODE = 2
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BT_SCAN_FD_SET_PARAM
    {
        public Byte typecount;
        public Byte rsv1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public BT_SCAN_FD_CODESET[] codeset;
    }

    // element of BT_SCAN_FD_SET_PARAM.codeset (the type name is the stand-in's; src/ only uses the fields)
    [StructLayout(LayoutKind.Sequential)]
    public struct BT_SCAN_FD_CODESET
    {
        public Byte type;
        public Byte codecount;
        public Byte min1;
        public Byte min2;
        public Byte min3;
        public Byte min4;
        public Byte max1;
        public Byte max2;
        public Byte max3;
        public Byte max4;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BT_BUZZER_PARAM
    {
        public UInt32 dwOn;
        public UInt32 dwOff;
        public UInt32 dwCount;
        public Byte bTone;
        public Byte bVolume;
    }
}
