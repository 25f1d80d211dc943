// A small replacement for the FullMotion.LiveForSpeed library, written for this project from the
// calls Form1 makes and the packet formats in lfs-packets.md. It has only the members Form1 uses:
// an InSim connection over TCP, and OutGauge telemetry over UDP (see OutGauge.cs).

using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using FullMotion.LiveForSpeed.InSim.EventHandlers;
using FullMotion.LiveForSpeed.InSim.Exceptions;
using FullMotion.LiveForSpeed.OutGauge;
using FullMotion.LiveForSpeed.OutGauge.Events;

namespace FullMotion.LiveForSpeed.InSim
{
    /// <summary>
    /// The settings Initialize uses.
    /// </summary>
    public class InSimConfiguration
    {
        public string LFSHost { get; set; }
        public int LFSHostPort { get; set; }
        public int ReplyPort { get; set; }
        public bool Local { get; set; }
        /// <summary>
        /// UseTCP is never read: this stub always connects over TCP, whereas the library sends
        /// InSim over UDP when UseTCP is false.
        /// </summary>
        public bool UseTCP { get; set; }
        public int OutGaugeInterval { get; set; }
        public string ProgramName { get; set; }
    }

    /// <summary>
    /// One InSim connection to LFS over TCP. Events are raised on background threads.
    /// </summary>
    public class InSimHandler
    {
        public enum HandlerState { Disconnected, Connected }

        const byte ISP_ISI = 1, ISP_VER = 2, ISP_TINY = 3, ISP_SMALL = 4, ISP_STA = 5, ISP_RST = 17, ISP_LAP = 24;
        const byte TINY_NONE = 0, TINY_CLOSE = 2, TINY_SST = 7;
        const byte SMALL_SSG = 2;
        const ushort ISF_LOCAL = 4;

        readonly object sync = new object();
        TcpClient tcp;
        OutGaugeHandler outGauge;

        public InSimHandler()
        {
            Configuration = new InSimConfiguration();
            State = HandlerState.Disconnected;
        }

        public InSimConfiguration Configuration { get; private set; }
        public HandlerState State { get; private set; }

        public event OutGaugeHandler.GaugeEvent GaugeUpdated;
        public event StateEventHandler LFSState;
        public event RaceTrackPlayerLapHandler RaceTrackPlayerLap;
        public event RaceTrackRaceStartHandler RaceTrackRaceStart;

        /// <summary>
        /// Connects over TCP, sends IS_ISI and waits up to the given seconds for IS_VER. Then asks
        /// for an IS_STA and, when OutGaugeInterval is above 0, for OutGauge packets on ReplyPort.
        /// </summary>
        public void Initialize(int seconds)
        {
            TcpClient client = new TcpClient();
            OutGaugeHandler og = null;
            try
            {
                client.Connect(Configuration.LFSHost, Configuration.LFSHostPort);
                NetworkStream stream = client.GetStream();

                byte[] isi = new byte[44];
                isi[0] = 44;
                isi[1] = ISP_ISI;
                isi[2] = 1;
                PutWord(isi, 4, (ushort)Configuration.ReplyPort);
                PutWord(isi, 6, Configuration.Local ? ISF_LOCAL : (ushort)0);
                PutString(isi, 28, 15, Configuration.ProgramName);
                stream.Write(isi, 0, isi.Length);

                DateTime end = DateTime.Now.AddSeconds(seconds);
                while (true)
                {
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0)
                        throw new InSimHandlerException.ConnectionFailed("LFS sent no IS_VER in time", null);
                    client.ReceiveTimeout = left;
                    byte[] packet = ReadPacket(stream);
                    if (packet == null)
                        throw new InSimHandlerException.ConnectionFailed("LFS closed the connection", null);
                    if (packet[1] == ISP_VER)
                        break;
                }
                client.ReceiveTimeout = 0;

                if (Configuration.OutGaugeInterval > 0)
                    og = new OutGaugeHandler(Configuration.ReplyPort);
            }
            catch (Exception ex)
            {
                client.Close();
                if (og != null)
                    og.Close();
                if (ex is SocketException || ex is IOException)
                    throw new InSimHandlerException.ConnectionFailed(ex.Message, ex);
                throw;
            }

            lock (sync)
            {
                tcp = client;
                outGauge = og;
                State = HandlerState.Connected;
            }

            Thread reader = new Thread(ReceiveLoop);
            reader.IsBackground = true;
            reader.Start(client);

            Send(new byte[] { 4, ISP_TINY, 1, TINY_SST });
            if (og != null)
            {
                og.Received += OutGauge_Received;
                og.Start();
                byte[] ssg = new byte[8];
                ssg[0] = 8;
                ssg[1] = ISP_SMALL;
                ssg[3] = SMALL_SSG;
                PutUInt(ssg, 4, (uint)Configuration.OutGaugeInterval);
                Send(ssg);
            }
        }

        /// <summary>
        /// Tells LFS the program is leaving and closes the TCP connection and the UDP port.
        /// </summary>
        public void Close()
        {
            lock (sync)
            {
                if (tcp != null)
                {
                    try
                    {
                        tcp.GetStream().Write(new byte[] { 4, ISP_TINY, 0, TINY_CLOSE }, 0, 4);
                    }
                    catch (IOException)
                    {
                    }
                }
                CloseConnection();
            }
        }

        // Called with sync held.
        void CloseConnection()
        {
            if (tcp != null)
                tcp.Close();
            if (outGauge != null)
                outGauge.Close();
            tcp = null;
            outGauge = null;
            State = HandlerState.Disconnected;
        }

        void Send(byte[] packet)
        {
            lock (sync)
            {
                if (tcp == null)
                    return;
                try
                {
                    tcp.GetStream().Write(packet, 0, packet.Length);
                }
                catch (IOException)
                {
                    // The receive thread notices the lost connection.
                }
            }
        }

        void ReceiveLoop(object o)
        {
            TcpClient client = (TcpClient)o;
            try
            {
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    byte[] packet = ReadPacket(stream);
                    if (packet == null)
                        break;
                    Handle(packet);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }

            // The connection is lost, unless Close (and maybe a new Initialize) got here first.
            lock (sync)
            {
                if (tcp == client)
                    CloseConnection();
            }
        }

        void Handle(byte[] p)
        {
            switch (p[1])
            {
                case ISP_TINY:
                    if (p[3] == TINY_NONE)
                        Send(new byte[] { 4, ISP_TINY, 0, TINY_NONE });
                    break;
                case ISP_STA:
                    StateEventHandler state = LFSState;
                    if (state != null)
                        state(this, new Events.State(p[11]));
                    break;
                case ISP_LAP:
                    RaceTrackPlayerLapHandler lap = RaceTrackPlayerLap;
                    if (lap != null)
                        lap(this, new Events.RaceTrackPlayerLap(p[3], TimeSpan.FromMilliseconds(BitConverter.ToUInt32(p, 4))));
                    break;
                case ISP_RST:
                    RaceTrackRaceStartHandler start = RaceTrackRaceStart;
                    if (start != null)
                        start(this, new Events.RaceTrackRaceStart());
                    break;
            }
        }

        void OutGauge_Received(object sender, Gauge gauge)
        {
            OutGaugeHandler.GaugeEvent handler = GaugeUpdated;
            if (handler != null)
                handler(this, gauge);
        }

        // Reads one whole packet, or returns null when the connection has ended.
        static byte[] ReadPacket(Stream stream)
        {
            int size = stream.ReadByte();
            if (size < 4)
                return null;
            byte[] packet = new byte[size];
            packet[0] = (byte)size;
            int done = 1;
            while (done < size)
            {
                int n = stream.Read(packet, done, size - done);
                if (n == 0)
                    return null;
                done += n;
            }
            return packet;
        }

        static void PutWord(byte[] b, int offset, ushort value)
        {
            b[offset] = (byte)value;
            b[offset + 1] = (byte)(value >> 8);
        }

        static void PutUInt(byte[] b, int offset, uint value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, b, offset, 4);
        }

        static void PutString(byte[] b, int offset, int max, string s)
        {
            byte[] text = Encoding.ASCII.GetBytes(s ?? "");
            Array.Copy(text, 0, b, offset, Math.Min(text.Length, max));
        }
    }
}
