/*
 * Stand-in for the DTU, the serial cellular data unit that the program configures; no device is
 * here. It plays one on its end of a pseudo-terminal pair, opened as a plain file:
 *   mono dtu.exe <device end> <data file (.at)> <image file>
 * AT mode: each command line (ending in \r\n, perhaps after the AT password) is echoed and
 * answered as the program reads it; values start from the data file. Boot-loader mode: frames
 * with no line end are unscrambled, answered, and scrambled back with a CRC16 and \r\n; a
 * finished upgrade is written to the image file. It logs each line it gets and its answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

class Dtu
{
    static readonly string[] inquiryOnly = { "UTVER", "UTSN", "UTIMEI", "UTIMSI", "NETCSQ" };
    static Encoding enc = Encoding.UTF8;
    static FileStream port;
    static string dataFile, imageFile;
    static Dictionary<string, string> values = new Dictionary<string, string>();
    static Dictionary<string, string> userDefaults;
    static bool upgrading, appOk;
    static MemoryStream image = new MemoryStream();
    static int nextPacket;

    static void Main(string[] args)
    {
        dataFile = args[1];
        imageFile = args[2];
        Load(dataFile);
        port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        List<byte> pending = new List<byte>();
        DateTime last = DateTime.Now;
        Thread reader = new Thread(() =>
        {
            byte[] buf = new byte[8192];
            for (; ; )
            {
                int n = port.Read(buf, 0, buf.Length);
                if (n <= 0) { Thread.Sleep(20); continue; }
                lock (pending) { pending.AddRange(buf.Take(n)); last = DateTime.Now; Monitor.Pulse(pending); }
            }
        });
        reader.IsBackground = true;
        reader.Start();
        Log("ready on " + args[0]);
        for (; ; )
        {
            byte[] batch;
            lock (pending)
            {
                while (pending.Count == 0) Monitor.Wait(pending);
                // A short quiet gap ends a batch: AT lines end in \r\n, boot frames have no end.
                while ((DateTime.Now - last).TotalMilliseconds < 30) Monitor.Wait(pending, 10);
                batch = pending.ToArray();
                pending.Clear();
            }
            Handle(batch);
        }
    }

    static void Log(string s)
    {
        Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + s.Replace("\r", "\\r").Replace("\n", "\\n"));
    }

    static void Send(byte[] bytes)
    {
        port.Write(bytes, 0, bytes.Length);
        port.Flush();
    }

    static void Answer(string s)
    {
        Log("-> " + s);
        Send(enc.GetBytes(s));
    }

    static void Handle(byte[] batch)
    {
        string text = enc.GetString(batch);
        if (text.EndsWith("\r\n") && text.Contains("AT"))
        {
            while (text.Length > 0)
            {
                int end = text.IndexOf("\r\n");
                if (end < 0) break;
                string line = text.Substring(0, end);
                text = text.Substring(end + 2);
                Log("<- " + line);
                Answer(line + "\r\n" + Command(line, ref text));
            }
            return;
        }
        string flag = Get("UTCFGFLG");
        if (flag != "" && text == enc.GetString(HexBytes(flag)))
        {
            Log("<- enter-config flag " + flag);
            Answer("\r\nOK\r\n");
            return;
        }
        BootFrame(Unscramble(batch));
    }

    static string Get(string name)
    {
        return values.ContainsKey(name) ? values[name] : "";
    }

    /// <summary>
    /// Answers one command line; rest is what follows it, from which a HTTPHEAD set takes its
    /// text.
    /// </summary>
    static string Command(string line, ref string rest)
    {
        string ok = "\r\nOK\r\n", error = "\r\nERROR\r\n";
        int at = line.IndexOf("AT");
        if (at < 0) return error;
        string pwd = Get("UTATPWD").Trim('"');
        if (pwd != "" && line.Substring(0, at) != pwd) return error;
        string cmd = line.Substring(at);
        if (cmd == "AT") return ok;
        if (!cmd.StartsWith("AT+")) return error;
        cmd = cmd.Substring(3);
        int eq = cmd.IndexOf('=');
        if (eq < 0)
        {
            switch (cmd)
            {
                case "UTRUN": return ok;
                case "UTCFGSV": values.Clear(); Load(dataFile); return ok;
                case "UTLDASDEF": userDefaults = new Dictionary<string, string>(values); return ok;
                case "UTCFGSV1":
                case "UTCFGSV2":
                    if (userDefaults == null) return error;
                    values = new Dictionary<string, string>(userDefaults);
                    return ok;
            }
            return error;
        }
        string name = cmd.Substring(0, eq), arg = cmd.Substring(eq + 1);
        if (arg == "?") return Inquiry(name);
        if (name == "UTUPDATE") return ok;
        if (name == "HTTPHEAD")
        {
            int n = Convert.ToInt32(arg);
            byte[] bytes = enc.GetBytes(rest);
            values[name] = enc.GetString(bytes, 0, n);
            rest = enc.GetString(bytes, n, bytes.Length - n);
            if (rest.StartsWith("\r\n")) rest = rest.Substring(2);
            return ok;
        }
        if (inquiryOnly.Contains(name) || !Store(name, arg)) return error;
        return ok;
    }

    /// <summary>
    /// Keeps a value as written. Indexed commands keep entry i of "i,value"; an empty timed
    /// polling value deletes its entry. Names the device doesn't hold are refused.
    /// </summary>
    static bool Store(string name, string arg)
    {
        if (name.EndsWith("FORMULA") || name.EndsWith("TMDT"))
        {
            int comma = arg.IndexOf(',');
            int idx;
            if (comma < 0 || !int.TryParse(arg.Substring(0, comma), out idx)) return false;
            string key = name + "#" + idx;
            if (name.EndsWith("TMDT") && comma == arg.Length - 1) values.Remove(key);
            else values[key] = arg.Substring(comma + 1);
            return true;
        }
        if (!values.ContainsKey(name)) return false;
        values[name] = arg;
        return true;
    }

    static string Inquiry(string name)
    {
        if (name.EndsWith("FORMULA"))
        {
            string all = "";
            for (int i = 0; i < 10; i++)
                all += (i > 0 ? "\r\n" : "") + i + "," + (values.ContainsKey(name + "#" + i) ? values[name + "#" + i] : "\"\"");
            return "+" + name + ":" + all + "\r\n\r\nOK\r\n";
        }
        if (name.EndsWith("TMDT"))
        {
            string all = "";
            foreach (var kv in values.Where(v => v.Key.StartsWith(name + "#")).OrderBy(v => int.Parse(v.Key.Substring(name.Length + 1))))
                all += kv.Key.Substring(name.Length + 1) + "," + kv.Value + "\r\n";
            return all + "\r\nOK\r\n";
        }
        if (name == "HTTPHEAD") return "+HTTPHEAD:\"" + Get(name) + "\"\r\n\r\nOK\r\n";
        if (!values.ContainsKey(name)) return "\r\nERROR\r\n";
        return "+" + name + ":" + values[name] + "\r\n\r\nOK\r\n";
    }

    /// <summary>
    /// The data file holds AT+NAME=value lines in the program's own .at format.
    /// </summary>
    static void Load(string file)
    {
        foreach (string line in File.ReadAllLines(file))
        {
            if (!line.StartsWith("AT+") || line.IndexOf('=') < 0) continue;
            string name = line.Substring(3, line.IndexOf('=') - 3), arg = line.Substring(line.IndexOf('=') + 1);
            if (name == "HTTPHEAD") arg = arg.Trim('"');
            if (!name.EndsWith("FORMULA") && !name.EndsWith("TMDT")) values[name] = arg;
            else Store(name, arg);
        }
    }

    static byte[] HexBytes(string hex)
    {
        byte[] b = new byte[hex.Length / 2];
        for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
        return b;
    }

    static void BootFrame(byte[] frame)
    {
        string reply;
        string cmd = Encoding.ASCII.GetString(frame);
        if (frame.Length == 1026 && upgrading)
        {
            image.Write(frame, 0, frame.Length);
            Log("<- packet " + nextPacket);
            nextPacket++;
            reply = "waiting packet " + nextPacket;
        }
        else
        {
            Log("<- " + cmd);
            switch (cmd)
            {
                case "boot_state":
                    reply = upgrading ? "waiting packet " + nextPacket : "waiting boot hc32f460-A600";
                    break;
                case "boot_now":
                    upgrading = true;
                    appOk = false;
                    nextPacket = 0;
                    image.SetLength(0);
                    reply = "waiting packet 0";
                    break;
                case "boot_finish":
                    File.WriteAllBytes(imageFile, image.ToArray());
                    upgrading = false;
                    appOk = true;
                    reply = "finish";
                    break;
                case "boot_runapp":
                    reply = appOk ? "gotoApp" : "badApp";
                    break;
                default:
                    reply = "unknow";
                    break;
            }
        }
        Log("-> " + reply);
        byte[] body = Scramble(Encoding.ASCII.GetBytes(reply + "\r\n"));
        ushort crc = Crc16(body);
        Send(body.Concat(new byte[] { (byte)crc, (byte)(crc >> 8), 13, 10 }).ToArray());
    }

    /// <summary>
    /// The boot loader's scramble: XOR 0x55, the whole frame rotated right by four bits (the
    /// first byte taking the last byte's low bits), XOR 0x24.
    /// </summary>
    static byte[] Scramble(byte[] d)
    {
        byte[] r = new byte[d.Length];
        for (int i = 0; i < d.Length; i++)
        {
            int prev = d[(i + d.Length - 1) % d.Length] ^ 0x55, cur = d[i] ^ 0x55;
            r[i] = (byte)((((prev << 4) | (cur >> 4)) & 0xFF) ^ 0x24);
        }
        return r;
    }

    static byte[] Unscramble(byte[] d)
    {
        byte[] r = new byte[d.Length];
        for (int i = 0; i < d.Length; i++)
        {
            int cur = d[i] ^ 0x24, next = d[(i + 1) % d.Length] ^ 0x24;
            r[i] = (byte)((((cur << 4) | (next >> 4)) & 0xFF) ^ 0x55);
        }
        return r;
    }

    static ushort Crc16(byte[] d)
    {
        int crc = 0xFFFF;
        foreach (byte b in d)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
        }
        return (ushort)crc;
    }
}
