// Stand-in for a connected unit (a plotter and its sheet feeder), not part of the programs:
//   keys add <serial> <hub> <plotter path> <feeder path>   writes the unit's registry keys
//   keys remove <serial> <hub>                             removes them (unplugged)
//   plotter <log> <model> <lever up 0|1> <mark scale> <marks found 0|1>
//   feeder <version> <sheets>
// The plotter and feeder modes are the device ends of the pseudo-terminals that the plug script
// makes with socat: they read the commands on stdin and answer on stdout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Win32;

static class GeminiUnit
{
    const string UsbPrint = "SYSTEM\\CurrentControlSet\\Services\\usbprint\\Enum";

    static int Main(string[] a)
    {
        if (a[0] == "keys") Keys(a[1] == "add", a[2], Int32.Parse(a[3]).ToString("0000"), a.Length > 4 ? a[4] : "", a.Length > 5 ? a[5] : "");
        else if (a[0] == "plotter") Plotter(a[1], a[2], a[3] == "1", Double.Parse(a[4], CultureInfo.InvariantCulture), a[5] == "1");
        else if (a[0] == "feeder") Feeder(a[1], Int32.Parse(a[2]));
        return 0;
    }

    static void Keys(bool add, string serial, string hub, string plotterPath, string feederPath)
    {
        string plotterId = "USB\\VID_0B4D&PID_1234\\" + serial;
        string feederId = "USB\\VID_0403&PID_6001\\" + serial + "F";
        RegistryKey list = Registry.LocalMachine.CreateSubKey(UsbPrint);
        List<string> ids = new List<string>();
        int count = Convert.ToInt32(list.GetValue("Count", 0));
        for (int i = 0; i < count; i++) ids.Add(Convert.ToString(list.GetValue(i.ToString())));
        for (int i = 0; i < count; i++) list.DeleteValue(i.ToString(), false);
        ids.Remove(plotterId);
        if (add) ids.Add(plotterId);
        list.SetValue("Count", ids.Count, RegistryValueKind.DWord);
        for (int i = 0; i < ids.Count; i++) list.SetValue(i.ToString(), ids[i]);
        list.Close();
        foreach (string[] device in new[] { new[] { plotterId, "Port_#0001.Hub_#" + hub, "SymbolicName", plotterPath }, new[] { feederId, "Port_#0002.Hub_#" + hub, "PortName", feederPath } })
        {
            string path = "SYSTEM\\CurrentControlSet\\Enum\\" + device[0];
            if (!add)
            {
                Registry.LocalMachine.DeleteSubKeyTree(path, false);
                continue;
            }
            RegistryKey key = Registry.LocalMachine.CreateSubKey(path);
            key.SetValue("LocationInformation", device[1]);
            RegistryKey parameters = key.CreateSubKey("Device Parameters");
            parameters.SetValue(device[2], device[3]);
            parameters.Close();
            key.Close();
        }
    }

    static void Answer(Stream output, string text)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(text);
        output.Write(bytes, 0, bytes.Length);
        output.Flush();
    }

    static void Plotter(string logPath, string model, bool leverUp, double markScale, bool marksFound)
    {
        Stream input = Console.OpenStandardInput();
        Stream output = Console.OpenStandardOutput();
        FileStream log = new FileStream(logPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
        StringBuilder command = new StringBuilder();
        bool escape = false;
        int b;
        while ((b = input.ReadByte()) >= 0)
        {
            log.WriteByte((byte)b);
            if (escape)
            {
                escape = false;
                log.Flush();
                if (b == 5) Answer(output, (leverUp ? "4" : "0") + "\x03");
            }
            else if (b == 0x1B) escape = true;
            else if (b != ';') command.Append((char)b);
            else
            {
                log.Flush();
                string c = command.ToString().Trim();
                command.Length = 0;
                if (c == "OI") Answer(output, model + "\r");
                else if (c.StartsWith("TB123,"))
                {
                    string[] d = c.Split(',');
                    Answer(output, marksFound ? "0," + Math.Round(Int32.Parse(d[1]) * markScale) + "," + Math.Round(Int32.Parse(d[2]) * markScale) + "\x03" : "1\x03");
                }
            }
        }
    }

    static void Feeder(string version, int sheets)
    {
        Stream input = Console.OpenStandardInput();
        Stream output = Console.OpenStandardOutput();
        StringBuilder line = new StringBuilder();
        int b;
        while ((b = input.ReadByte()) >= 0)
        {
            if (b != '\r')
            {
                line.Append((char)b);
                continue;
            }
            string c = line.ToString().Trim();
            line.Length = 0;
            if (c == "V") Answer(output, version + "\r");
            else if (c.StartsWith("F")) Answer(output, sheets-- > 0 ? "OK\r" : "EMPTY\r");
        }
    }
}
