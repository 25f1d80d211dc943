// Part of the small replacement for the FullMotion.LiveForSpeed library, written for this project
// from Form1's calls: the InSim events, their delegates and the connection exception.

using System;

namespace FullMotion.LiveForSpeed.InSim.EventHandlers
{
    public delegate void StateEventHandler(InSimHandler sender, Events.State e);
    public delegate void RaceTrackPlayerLapHandler(InSimHandler sender, Events.RaceTrackPlayerLap e);
    public delegate void RaceTrackRaceStartHandler(InSimHandler sender, Events.RaceTrackRaceStart e);
}

namespace FullMotion.LiveForSpeed.InSim.Events
{
    /// <summary>
    /// From an IS_STA packet.
    /// </summary>
    public class State
    {
        internal State(byte viewedPlayerId)
        {
            ViewedPlayerId = viewedPlayerId;
        }

        public byte ViewedPlayerId { get; private set; }
    }

    /// <summary>
    /// From an IS_LAP packet.
    /// </summary>
    public class RaceTrackPlayerLap
    {
        internal RaceTrackPlayerLap(byte playerId, TimeSpan lapTime)
        {
            PlayerId = playerId;
            LapTime = lapTime;
        }

        public byte PlayerId { get; private set; }
        public TimeSpan LapTime { get; private set; }
    }

    /// <summary>
    /// From an IS_RST packet.
    /// </summary>
    public class RaceTrackRaceStart
    {
        internal RaceTrackRaceStart()
        {
        }
    }
}

namespace FullMotion.LiveForSpeed.InSim.Exceptions
{
    public class InSimHandlerException : Exception
    {
        public InSimHandlerException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initialize could not connect to LFS, or LFS did not answer in time.
        /// </summary>
        public class ConnectionFailed : InSimHandlerException
        {
            public ConnectionFailed(string message, Exception inner)
                : base(message, inner)
            {
            }
        }
    }
}
