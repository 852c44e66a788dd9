// Stand-in for the telephone box's SDK (BriSDKLib).
using System;
using System.Runtime.InteropServices;
using System.Text;

public static class BriSDKLib
{
    [StructLayout(LayoutKind.Sequential)]
    public struct TBriEvent_Data
    {
        public short uChannelID;
        public int lEventType;
        public int lResult;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] szData;
    }

    public static int QNV_OpenDevice(int type, int value, string param) { return 0; }
    public static int QNV_CloseDevice(int type, int value) { return 0; }
    public static int QNV_DevInfo(int channel, int type) { return 0; }
    public static int QNV_Event(short channel, int type, int value, string param, StringBuilder result, int size) { return 0; }
    public static int QNV_General(short channel, int type, int value, string param) { return 0; }
    public static int QNV_RecordFile(short channel, int type, int value, int mask, string path) { return 0; }
}
