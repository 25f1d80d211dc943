// A plain stand-in for the LFS game, for trying the dashboard without LFS. It speaks LFS's side of
// the InSim (TCP) and OutGauge (UDP) packets in lfs-packets.md. It takes one program at a time on
// 127.0.0.1:port (default 29999) and sends the packets that the lines on standard input ask for:
//
//   view <plid>                                   IS_STA with that viewed player
//   gauge <car> <rpm> <speed m/s> <turbo> <fuel 0-1> <gear R|N|1-7> [flags|-] ["display1"] ["display2"]
//                                                 one OutGauge packet (flags: comma list of shift,
//                                                 fullbeam, handbrake, pitlimiter, tc, headlights,
//                                                 left, right, redline, oil)
//   lap <plid> <m:ss.xx | ms>                     IS_LAP
//   start                                         IS_RST
//   ping                                          TINY_NONE (the program should answer it)
//   wait <ms>                                     pause
//
// Blank lines and lines starting with # are ignored. The lines are read once the first program has
// connected and asked for OutGauge; it exits at the end of standard input.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

class Program
{
    static readonly string[] FlagNames = { "shift", "fullbeam", "handbrake", "pitlimiter", "tc", "headlights", "left", "right", "redline", "oil" };
    static readonly string[] Gears = { "R", "N", "1", "2", "3", "4", "5", "6", "7" };
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly object sync = new object();
    static NetworkStream program;   // the connected program, or null
    static int udpPort;             // UDPPort from its IS_ISI
    static bool gaugeAsked;         // it sent SMALL_SSG with an interval above 0
    static byte viewPlid;
    static readonly int startTicks = Environment.TickCount;

    static int Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 29999;
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("LFS stand-in: InSim on 127.0.0.1:" + port);
        Thread t = new Thread(() => Serve(listener));
        t.IsBackground = true;
        t.Start();

        // A fed file plays out once the first program is there to receive it.
        lock (sync)
            while (!gaugeAsked)
                Monitor.Wait(sync);
        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "" || line.StartsWith("#"))
                continue;
            try
            {
                Run(Split(line));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("cannot read '" + line + "': " + ex.Message);
            }
        }
        Console.WriteLine("end of input");
        return 0;
    }

    // Takes one program at a time and answers its packets.
    static void Serve(TcpListener listener)
    {
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            NetworkStream s = client.GetStream();
            Console.WriteLine("program connected");
            string end = "program dropped the connection";
            try
            {
                byte[] p;
                while ((p = ReadPacket(s)) != null)
                {
                    if (p[1] == 1 && p.Length >= 44)
                    {
                        lock (sync)
                        {
                            program = s;
                            udpPort = BitConverter.ToUInt16(p, 4);
                        }
                        int flags = BitConverter.ToUInt16(p, 6);
                        Console.WriteLine("IS_ISI: IName '" + Encoding.ASCII.GetString(p, 28, 16).TrimEnd('\0') + "', UDPPort " + udpPort + ", flags " + flags + ((flags & 4) != 0 ? " (local)" : ""));
                        if (p[2] != 0)
                        {
                            // InSimVer 4 and the version strings are fixed here, while LFS reports
                            // those of its own running build.
                            byte[] ver = Packet(20, 2, p[2], 0);
                            Put(ver, 4, "0.6");
                            Put(ver, 12, "S3");
                            ver[18] = 4;
                            Send(ver, "IS_VER (InSimVer 4)");
                        }
                    }
                    else if (p[1] == 3 && p[3] == 7)
                    {
                        Console.WriteLine("TINY_SST");
                        SendState(p[2]);
                    }
                    else if (p[1] == 3 && p[3] == 0)
                        Console.WriteLine("TINY_NONE from the program (keep-alive answer)");
                    else if (p[1] == 3 && p[3] == 2)
                    {
                        end = "program closed the connection (TINY_CLOSE)";
                        break;
                    }
                    else if (p[1] == 4 && p[3] == 2 && p.Length >= 8)
                    {
                        // Only whether the interval is above 0 is kept. LFS itself sends OutGauge
                        // at that interval, while here one packet goes out for each gauge line.
                        uint interval = BitConverter.ToUInt32(p, 4);
                        lock (sync)
                        {
                            gaugeAsked = interval > 0;
                            Monitor.PulseAll(sync);
                        }
                        Console.WriteLine("SMALL_SSG: OutGauge interval " + interval);
                    }
                    else
                        Console.WriteLine("skipped packet type " + p[1] + ", size " + p[0]);
                }
            }
            catch (IOException)
            {
            }
            lock (sync)
            {
                program = null;
                gaugeAsked = false;
            }
            client.Close();
            Console.WriteLine(end + "; waiting for the next program");
        }
    }

    static void Run(List<string> w)
    {
        switch (w[0])
        {
            case "view":
                Need(w, 2, 2);
                viewPlid = byte.Parse(w[1], Inv);
                SendState(0);
                break;
            case "gauge":
                Need(w, 7, 10);
                SendGauge(w);
                break;
            case "lap":
                Need(w, 3, 3);
                // Only PLID and LTime are set, and the other IS_LAP fields stay zero, while LFS
                // fills them from the race.
                byte[] lap = Packet(20, 24, 0, byte.Parse(w[1], Inv));
                uint ms = LapTime(w[2]);
                BitConverter.GetBytes(ms).CopyTo(lap, 4);
                Send(lap, "IS_LAP: PLID " + lap[3] + ", LTime " + ms + " ms");
                break;
            case "start":
                Need(w, 1, 1);
                Send(Packet(28, 17, 0, 0), "IS_RST");
                break;
            case "ping":
                Need(w, 1, 1);
                // LFS sends this keep-alive on its own at regular times, while here it goes out
                // only for a ping line.
                Send(Packet(4, 3, 0, 0), "TINY_NONE");
                break;
            case "wait":
                Need(w, 2, 2);
                Thread.Sleep(int.Parse(w[1], Inv));
                break;
            default:
                throw new FormatException("unknown command");
        }
    }

    static void SendState(byte reqI)
    {
        byte[] sta = Packet(28, 5, reqI, 0);
        // Only ReplaySpeed and ViewPLID are set, and the other IS_STA fields stay zero, while LFS
        // fills them from its state.
        BitConverter.GetBytes(1f).CopyTo(sta, 4);
        sta[11] = viewPlid;
        Send(sta, "IS_STA: ViewPLID " + viewPlid);
    }

    static void SendGauge(List<string> w)
    {
        byte[] d = new byte[92];
        BitConverter.GetBytes((uint)(Environment.TickCount - startTicks)).CopyTo(d, 0);
        Put(d, 4, Field(w[1], 4));
        int flags = 0;
        if (w.Count > 7 && w[7] != "-")
        {
            foreach (string f in w[7].Split(','))
            {
                int bit = Array.IndexOf(FlagNames, f);
                if (bit < 0)
                    throw new FormatException("unknown flag " + f);
                flags |= 1 << bit;
            }
        }
        BitConverter.GetBytes((ushort)flags).CopyTo(d, 8);
        int gear = Array.IndexOf(Gears, w[6].ToUpperInvariant());
        if (gear < 0)
            throw new FormatException("gear must be R, N or 1-7");
        d[10] = (byte)gear;
        d[11] = viewPlid;
        BitConverter.GetBytes(float.Parse(w[3], Inv)).CopyTo(d, 12);
        BitConverter.GetBytes(float.Parse(w[2], Inv)).CopyTo(d, 16);
        BitConverter.GetBytes(float.Parse(w[4], Inv)).CopyTo(d, 20);
        BitConverter.GetBytes(float.Parse(w[5], Inv)).CopyTo(d, 28);
        if (w.Count > 8)
            Put(d, 60, Field(w[8], 16));
        if (w.Count > 9)
            Put(d, 76, Field(w[9], 16));

        int port;
        lock (sync)
        {
            if (!gaugeAsked)
            {
                Console.Error.WriteLine("gauge skipped: no program asked for OutGauge");
                return;
            }
            port = udpPort;
        }
        using (UdpClient udp = new UdpClient())
            udp.Send(d, d.Length, "127.0.0.1", port);
        Console.WriteLine("OutGauge to 127.0.0.1:" + port + ": " + string.Join(" ", w.GetRange(1, w.Count - 1)));
    }

    // "1:23.45" (minutes:seconds) or plain milliseconds.
    static uint LapTime(string s)
    {
        int colon = s.IndexOf(':');
        if (colon < 0)
            return uint.Parse(s, Inv);
        double minutes = int.Parse(s.Substring(0, colon), Inv);
        double seconds = double.Parse(s.Substring(colon + 1), Inv);
        return (uint)Math.Round((minutes * 60 + seconds) * 1000);
    }

    static void Send(byte[] packet, string what)
    {
        lock (sync)
        {
            if (program == null)
            {
                Console.Error.WriteLine(what + " not sent: no program connected");
                return;
            }
            try
            {
                program.Write(packet, 0, packet.Length);
            }
            catch (IOException)
            {
                Console.Error.WriteLine(what + " not sent: the connection is broken");
                return;
            }
        }
        Console.WriteLine("sent " + what);
    }

    static byte[] ReadPacket(Stream s)
    {
        int size = s.ReadByte();
        if (size < 4)
            return null;
        byte[] p = new byte[size];
        p[0] = (byte)size;
        for (int done = 1; done < size; )
        {
            int n = s.Read(p, done, size - done);
            if (n == 0)
                return null;
            done += n;
        }
        return p;
    }

    static byte[] Packet(int size, byte type, byte reqI, byte fourth)
    {
        byte[] p = new byte[size];
        p[0] = (byte)size;
        p[1] = type;
        p[2] = reqI;
        p[3] = fourth;
        return p;
    }

    static string Field(string s, int max)
    {
        if (s.Length > max)
            throw new FormatException("'" + s + "' is longer than " + max + " characters");
        return s;
    }

    static void Put(byte[] b, int offset, string s)
    {
        Encoding.ASCII.GetBytes(s).CopyTo(b, offset);
    }

    static void Need(List<string> w, int min, int max)
    {
        if (w.Count < min || w.Count > max)
            throw new FormatException("wrong number of values");
    }

    // Splits on spaces; "double quotes" keep spaces inside one value.
    static List<string> Split(string line)
    {
        if (line.Split('"').Length % 2 == 0)
            throw new FormatException("missing closing quote");
        List<string> words = new List<string>();
        foreach (Match m in Regex.Matches(line, "\"([^\"]*)\"|[^\\s\"]+"))
            words.Add(m.Groups[1].Success ? m.Groups[1].Value : m.Value);
        return words;
    }
}
