// Part of the small replacement for the FullMotion.LiveForSpeed library, written for this project
// from Form1's calls: OutGauge telemetry, received over UDP and read as lfs-packets.md describes.

using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FullMotion.LiveForSpeed.OutGauge
{
    /// <summary>
    /// Listens for OutGauge datagrams on a UDP port and raises Received for each one.
    /// </summary>
    public class OutGaugeHandler
    {
        public delegate void GaugeEvent(object sender, Events.Gauge gauge);

        readonly UdpClient udp;

        internal OutGaugeHandler(int port)
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Any, port));
        }

        internal event GaugeEvent Received;

        internal void Start()
        {
            Thread t = new Thread(ReceiveLoop);
            t.IsBackground = true;
            t.Start();
        }

        internal void Close()
        {
            udp.Close();
        }

        void ReceiveLoop()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] data;
                try
                {
                    data = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                if (data.Length != 92 && data.Length != 96)
                    continue;
                GaugeEvent handler = Received;
                if (handler != null)
                    handler(this, new Events.Gauge(data));
            }
        }
    }
}

namespace FullMotion.LiveForSpeed.OutGauge.PacketInfo
{
    /// <summary>
    /// The gear byte of an OutGauge packet.
    /// </summary>
    public enum Gear
    {
        Reverse = 0,
        Neutral = 1,
        First = 2,
        Second = 3,
        Third = 4,
        Fourth = 5,
        Fifth = 6,
        Sixth = 7,
        Seventh = 8
    }
}

namespace FullMotion.LiveForSpeed.OutGauge.Events
{
    /// <summary>
    /// One OutGauge packet.
    /// </summary>
    public class Gauge
    {
        internal Gauge(byte[] d)
        {
            Car = ReadString(d, 4, 4);
            int flags = BitConverter.ToUInt16(d, 8);
            ShiftLight = (flags & 1) != 0;
            FullBeam = (flags & 2) != 0;
            Handbrake = (flags & 4) != 0;
            PitSpeedLimiter = (flags & 8) != 0;
            TractionControl = (flags & 16) != 0;
            HeadLights = (flags & 32) != 0;
            SignalLeft = (flags & 64) != 0;
            SignalRight = (flags & 128) != 0;
            Redline = (flags & 256) != 0;
            OilWarning = (flags & 512) != 0;
            Gear = (PacketInfo.Gear)d[10];
            Speed = BitConverter.ToSingle(d, 12);
            RPM = BitConverter.ToSingle(d, 16);
            Turbo = BitConverter.ToSingle(d, 20);
            Fuel = BitConverter.ToSingle(d, 28);
            DisplayMessage1 = ReadString(d, 60, 16);
            DisplayMessage2 = ReadString(d, 76, 16);
        }

        public string Car { get; private set; }
        public float RPM { get; private set; }
        /// <summary>Metres per second.</summary>
        public float Speed { get; private set; }
        public float Turbo { get; private set; }
        /// <summary>0 to 1.</summary>
        public float Fuel { get; private set; }
        public PacketInfo.Gear Gear { get; private set; }
        public bool ShiftLight { get; private set; }
        public bool FullBeam { get; private set; }
        public bool Handbrake { get; private set; }
        public bool PitSpeedLimiter { get; private set; }
        public bool TractionControl { get; private set; }
        public bool HeadLights { get; private set; }
        public bool SignalLeft { get; private set; }
        public bool SignalRight { get; private set; }
        public bool Redline { get; private set; }
        public bool OilWarning { get; private set; }
        public string DisplayMessage1 { get; private set; }
        public string DisplayMessage2 { get; private set; }

        // An ASCII field, up to its first zero byte.
        static string ReadString(byte[] d, int offset, int length)
        {
            int end = Array.IndexOf(d, (byte)0, offset, length);
            if (end < 0)
                end = offset + length;
            return Encoding.ASCII.GetString(d, offset, end - offset);
        }
    }
}
