// Stand-in for the telephone box's SDK (BriSDKLib): a box with two channels that is always there.
// - QNV_OpenDevice opens it; QNV_DevInfo(ch, 7) is positive for a channel, QNV_DevInfo(-1, 7) is
//   the channel count; QNV_Event(ch, 30, hwnd, ...) remembers the window of each channel.
// - QNV_RecordFile(ch, 1, format, mask, path) starts a real WAV file (8 kHz, 16-bit, mono) at the
//   path and returns its handle; QNV_RecordFile(ch, 9, handle, 0, "") closes it, filled with
//   silence for the time it was open.
// - QNV_General(ch, 1, 0, number) dials: it only checks the box and the channel.
// - RaiseEvent(channel, eventType, result, data) plays what the box would report: it builds the
//   event block (TBriEvent_Data) in unmanaged memory and hands message 0xBD0 with it as LParam to
//   the channel's window, on that window's thread. Events: 1 pick-up, 2 hang-up, 3 ring,
//   4 caller id (data = the number), 5 ring stopped, 20 dial end (data = the number), 21 connected.
// - To play a call by hand in the running program: while the box is open, write lines
//   "channel event [data]" (channel 0 or 1) to a file telbox.txt in the run folder, e.g.
//       0 3
//       0 4 13800138000
//   The box reads the file every half second, deletes it and raises each line's event.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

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

    /// <summary>The message the box sends to a channel's window.</summary>
    public const int BRI_EVENT_MESSAGE = 0xBD0;
    const int ChannelCount = 2;
    const int SampleRate = 8000;

    class Recording
    {
        public FileStream File;
        public DateTime Start;
    }

    static bool isOpen;
    static readonly Dictionary<short, IntPtr> windows = new Dictionary<short, IntPtr>();
    static readonly Dictionary<int, Recording> recordings = new Dictionary<int, Recording>();
    static int lastHandle;
    static Timer triggerTimer;
    static bool triggerBusy;

    public static int QNV_OpenDevice(int type, int value, string param)
    {
        isOpen = true;
        if (triggerTimer == null)
        {
            triggerTimer = new Timer { Interval = 500 };
            triggerTimer.Tick += (s, e) => ReadTriggerFile();
        }
        triggerTimer.Start();
        return 1;
    }

    public static int QNV_CloseDevice(int type, int value)
    {
        if (triggerTimer != null)
        {
            triggerTimer.Stop();
        }
        foreach (int handle in new List<int>(recordings.Keys))
        {
            CloseRecording(handle);
        }
        windows.Clear();
        isOpen = false;
        return 1;
    }

    public static int QNV_DevInfo(int channel, int type)
    {
        if (!isOpen || type != 7)
        {
            return 0;
        }
        if (channel == -1)
        {
            return ChannelCount;
        }
        return channel >= 0 && channel < ChannelCount ? 1 : 0;
    }

    public static int QNV_Event(short channel, int type, int value, string param, StringBuilder result, int size)
    {
        if (!isOpen || channel < 0 || channel >= ChannelCount || type != 30)
        {
            return 0;
        }
        windows[channel] = new IntPtr(value);
        return 1;
    }

    public static int QNV_General(short channel, int type, int value, string param)
    {
        return isOpen && channel >= 0 && channel < ChannelCount && type == 1 ? 1 : 0;
    }

    public static int QNV_RecordFile(short channel, int type, int value, int mask, string path)
    {
        if (!isOpen)
        {
            return 0;
        }
        if (type == 1)
        {
            FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write);
            WriteWavHeader(file, 0);
            lastHandle++;
            recordings[lastHandle] = new Recording { File = file, Start = DateTime.Now };
            return lastHandle;
        }
        if (type == 9)
        {
            return CloseRecording(value) ? 1 : 0;
        }
        return 0;
    }

    /// <summary>
    /// Plays an event of the box: message 0xBD0 with the event block goes to the channel's window.
    /// False when the channel has no window.
    /// </summary>
    public static bool RaiseEvent(short channel, int eventType, int result, string data)
    {
        IntPtr hwnd;
        Control window;
        if (!windows.TryGetValue(channel, out hwnd) || (window = Control.FromHandle(hwnd)) == null)
        {
            return false;
        }
        TBriEvent_Data block = new TBriEvent_Data { uChannelID = channel, lEventType = eventType, lResult = result, szData = new byte[256] };
        byte[] text = Encoding.ASCII.GetBytes(data ?? "");
        Array.Copy(text, block.szData, Math.Min(text.Length, 255));
        IntPtr lparam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TBriEvent_Data)));
        try
        {
            Marshal.StructureToPtr(block, lparam, false);
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInvoker deliver = () => wndProc.Invoke(window, new object[] { Message.Create(hwnd, BRI_EVENT_MESSAGE, IntPtr.Zero, lparam) });
            if (window.InvokeRequired)
            {
                window.Invoke(deliver);
            }
            else
            {
                deliver();
            }
        }
        finally
        {
            Marshal.FreeHGlobal(lparam);
        }
        return true;
    }

    /// <summary>Raises the events written to telbox.txt in the run folder (see the top of the file).</summary>
    static void ReadTriggerFile()
    {
        string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "telbox.txt");
        if (triggerBusy || !File.Exists(path))
        {
            return;
        }
        triggerBusy = true;
        try
        {
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            foreach (string line in lines)
            {
                string[] parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                short channel;
                int eventType;
                if (parts.Length >= 2 && short.TryParse(parts[0], out channel) && int.TryParse(parts[1], out eventType))
                {
                    RaiseEvent(channel, eventType, 0, parts.Length > 2 ? parts[2].Trim() : "");
                }
            }
        }
        finally
        {
            triggerBusy = false;
        }
    }

    static bool CloseRecording(int handle)
    {
        Recording rec;
        if (!recordings.TryGetValue(handle, out rec))
        {
            return false;
        }
        recordings.Remove(handle);
        int dataBytes = (int)(DateTime.Now - rec.Start).TotalSeconds * SampleRate * 2;
        rec.File.Write(new byte[dataBytes], 0, dataBytes);
        rec.File.Position = 0;
        WriteWavHeader(rec.File, dataBytes);
        rec.File.Close();
        return true;
    }

    /// <summary>RIFF/WAVE header of 8 kHz 16-bit mono PCM with dataBytes of samples.</summary>
    static void WriteWavHeader(Stream stream, int dataBytes)
    {
        BinaryWriter w = new BinaryWriter(stream);
        w.Write(Encoding.ASCII.GetBytes("RIFF"));
        w.Write(36 + dataBytes);
        w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
        w.Write(16);
        w.Write((short)1);
        w.Write((short)1);
        w.Write(SampleRate);
        w.Write(SampleRate * 2);
        w.Write((short)2);
        w.Write((short)16);
        w.Write(Encoding.ASCII.GetBytes("data"));
        w.Write(dataBytes);
        w.Flush();
    }
}
