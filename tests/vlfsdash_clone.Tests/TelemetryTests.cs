using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FullMotion.LiveForSpeed.InSim;
using Xunit;

namespace vlfsdash_clone.Tests
{
    public class TelemetryTests
    {
        /// <summary>
        /// These are the lamps that the flag list can light. pcFuel is left out because in these
        /// tests it follows the fuel alarm level instead.
        /// </summary>
        static readonly string[] Lamps = { "pcFull", "pcHand", "pcPit", "pcTC", "pcHead", "pcLeft", "pcRight", "pcRed", "pcOil" };

        static Dash Connected(StandIn lfs, bool mph = false, bool digital = false, int fuel = 10)
        {
            Dash dash = new Dash();
            dash.Setup(lfs.Port, mph, digital, fuel);
            lfs.WaitFor("SMALL_SSG");
            return dash;
        }

        [Fact]
        public void Telemetry_MovesTheDialsLampsAndLabels()
        {
            using (StandIn lfs = new StandIn())
            using (Dash dash = Connected(lfs, digital: true))
            {
                // Traced: 5234 rpm gives 5.234 on the dial, in thousands. 33.3 m/s × 3.6 = 119.88
                // km/h, shown as "120". Turbo 0.85 is shown as "0.9", and a fuel fraction of 0.5
                // gives 50 and "50%". The shift flag turns the shift light red, and headlights
                // lights only pcHead.
                dash.Gauge(lfs, "XRT 5234 33.3 0.85 0.5 3 shift,headlights \"Lap 3\" \"Fuel 50%\"");
                Assert.Equal(5.234F, dash.Get<AGauge.AGauge>("RPM").Value, 3);
                Assert.Equal(33.3F * 3.6F, dash.Get<AGauge.AGauge>("Speed").Value, 3);
                Assert.Equal(0.85F, dash.Get<AGauge.AGauge>("Turbo").Value, 3);
                Assert.Equal(50F, dash.Get<AGauge.AGauge>("Fuel").Value, 3);
                Assert.Equal(0.4F, dash.Get<AGauge.AGauge>("Oil").Value);
                Assert.Equal(new[] { "5234", "120", "0.9", "50%", "3", "Lap 3", "Fuel 50%" },
                    new[] { "lblRPM", "lblSpeed", "lblTurbo", "lblFuel", "lblGear", "lblMisc1", "lblMisc2" }.Select(l => dash.Get<Label>(l).Text));
                // The speed label is shown here because this dash was set up with digital: true.
                Assert.True(dash.Get<Label>("lblSpeed").Visible);
                Assert.Equal(Color.Red, dash.Get<Label>("lblShiftLight").BackColor);
                Assert.True(dash.Lit("pcHead"));
                Assert.False(dash.Lit("pcFull"));

                // With every flag set, all nine lamps light. Without shift the shift light goes
                // back to black, and gear R is shown as a letter.
                dash.Gauge(lfs, "XRT 6000 10 0 0.5 R fullbeam,handbrake,pitlimiter,tc,headlights,left,right,redline,oil");
                Assert.All(Lamps, l => Assert.True(dash.Lit(l), l));
                Assert.Equal(0F, dash.Get<AGauge.AGauge>("Oil").Value);
                Assert.Equal(Color.Black, dash.Get<Label>("lblShiftLight").BackColor);
                Assert.Equal("R", dash.Get<Label>("lblGear").Text);

                // "-" means no flags, so every lamp goes dark.
                dash.Gauge(lfs, "XRT 6000 10 0 0.5 N -");
                Assert.All(Lamps, l => Assert.False(dash.Lit(l), l));
                Assert.Equal("N", dash.Get<Label>("lblGear").Text);

                // The engine off lights the oil lamp on its own.
                dash.Gauge(lfs, "XRT 0 0 0 0.5 7 -");
                Assert.True(dash.Lit("pcOil"));
                Assert.Equal("7", dash.Get<Label>("lblGear").Text);
            }
        }

        [Fact]
        public void ViewedPlayersLap_ShowsLapAndBestFor15Seconds()
        {
            using (StandIn lfs = new StandIn())
            using (Dash dash = Connected(lfs))
            {
                // The dashboard handles the view change asynchronously, so Ui.Until pumps the UI
                // until playerid reaches 3. Only then is a lap for player 3 sent.
                lfs.Send("view 3");
                lfs.WaitFor("IS_STA");
                Ui.Until(() => dash.Get<byte>("playerid") == 3);
                lfs.Send("lap 3 1:23.45");
                lfs.WaitFor("IS_LAP");
                Ui.Until(() => dash.Get<bool>("miscOverride"));
                // While miscOverride holds, the misc labels show the lap and best times in place
                // of the line's "one two".
                dash.Gauge(lfs, "XRT 5000 30 0 0.5 3 - one two");
                Assert.Equal("Lap: 1:23.45", dash.Get<Label>("lblMisc1").Text);
                Assert.Equal("Best: 1:23.45", dash.Get<Label>("lblMisc2").Text);

                // Half a second past 15 s, so the next gauge line's own texts come back.
                Thread.Sleep(15500);
                dash.Gauge(lfs, "XRT 5000 30 0 0.5 3 - one two");
                Assert.Equal("one", dash.Get<Label>("lblMisc1").Text);
                Assert.Equal("two", dash.Get<Label>("lblMisc2").Text);
            }
        }
    
        [Fact]
        public void CarTable_SetsEachCarsScalesAndGrowsThemUpward()
        {
            using (StandIn lfs = new StandIn())
            using (Dash dash = Connected(lfs))
            {
                // The same dial objects are kept across the car changes, so each assert sees how
                // the new car rescales them.
                AGauge.AGauge rpm = dash.Get<AGauge.AGauge>("RPM"), speed = dash.Get<AGauge.AGauge>("Speed"), turbo = dash.Get<AGauge.AGauge>("Turbo");
                dash.Gauge(lfs, "XRT 3000 10 0 0.5 3");
                // For XRT: rpm max 9 (thousands), red band 7.5 to 9, major step 1, speed max 300,
                // turbo max 0.9.
                Assert.Equal(new[] { 9F, 7.5F, 9F, 1F, 300F, 0.9F }, new[] { rpm.MaxValue, rpm.RangeStartValue, rpm.RangeEndValue, rpm.ScaleLinesMajorStepValue, speed.MaxValue, turbo.MaxValue });
                Assert.True(rpm.RangeEnabled);

                dash.Gauge(lfs, "BF1 3000 10 0 0.5 3");
                // BF1 raises rpm to 22 with the band from 20 and step 2, and speed to 400 with
                // step 25.
                Assert.Equal(new[] { 22F, 20F, 2F, 400F, 25F }, new[] { rpm.MaxValue, rpm.RangeStartValue, rpm.ScaleLinesMajorStepValue, speed.MaxValue, speed.ScaleLinesMajorStepValue });

                // An unknown car keeps the maximums but loses the red band.
                dash.Gauge(lfs, "ZZZ 3000 10 0 0.5 3");
                Assert.False(rpm.RangeEnabled);
                // The ZZZ maximums of 22 and 400 are left over from BF1, while the rpm step
                // returns to 1.
                Assert.Equal(new[] { 22F, 1F, 400F }, new[] { rpm.MaxValue, rpm.ScaleLinesMajorStepValue, speed.MaxValue });

                // 9,350 rpm and 207 km/h past XFG's 9 and 200 round up to 10 and 220.
                dash.Gauge(lfs, "XFG 9350 57.5 0 0.5 3");
                Assert.Equal(new[] { 10F, 220F }, new[] { rpm.MaxValue, speed.MaxValue });
                // The value stays 9.35 after the scale grows, so it is not clamped to the earlier
                // maximum.
                Assert.Equal(9.35F, rpm.Value, 3);
            }
        }

        [Fact]
        public void CarTable_UsesTheMphScaleAfterMphSetup()
        {
            using (StandIn lfs = new StandIn())
            using (Dash dash = Connected(lfs, mph: true))
            {
                dash.Gauge(lfs, "UF1 3000 20 0 0.5 3");
                // With mph set, UF1's speed scale tops out at 100, and 20 m/s × 2.24 = 44.8.
                Assert.Equal(100F, dash.Get<AGauge.AGauge>("Speed").MaxValue);
                Assert.Equal(20F * 2.24F, dash.Get<AGauge.AGauge>("Speed").Value, 3);
            }
        }

        [Fact]
        public void FuelAlarm_BandAndLampFollowTheLevelAndZeroTurnsThemOff()
        {
            using (StandIn lfs = new StandIn())
            using (Dash dash = Connected(lfs, fuel: 20))
            {
                AGauge.AGauge fuel = dash.Get<AGauge.AGauge>("Fuel");
                // A fraction of 0.15 is 15%, below the 20% alarm, so the fuel dial gets a 0–20
                // band and pcFuel lights. At 0.25 the level is 25%, above the alarm, so the lamp
                // goes off.
                dash.Gauge(lfs, "XRT 3000 10 0 0.15 3");
                Assert.True(fuel.RangeEnabled);
                Assert.Equal(new[] { 0F, 20F }, new[] { fuel.RangeStartValue, fuel.RangeEndValue });
                Assert.True(dash.Lit("pcFuel"));
                dash.Gauge(lfs, "XRT 3000 10 0 0.25 3");
                Assert.False(dash.Lit("pcFuel"));

                // Setup again while connected reconnects, and the car's scales are built anew.
                dash.Setup(lfs.Port, fuel: 0);
                lfs.WaitFor("SMALL_SSG");
                dash.Gauge(lfs, "XRT 3000 10 0 0.05 3");
                Assert.False(fuel.RangeEnabled);
                Assert.False(dash.Lit("pcFuel"));
                InSimHandler h = dash.Get<InSimHandler>("h");
                // Reads the delegate behind the handler's GaugeUpdated event. A single entry shows
                // that reconnecting did not subscribe the dashboard twice.
                Assert.Single(((Delegate)typeof(InSimHandler).GetField("GaugeUpdated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(h)).GetInvocationList());
            }
        }

        [Fact]
        public void Laps_OnlyTheViewedPlayersCountAndARaceStartResetsTheBest()
        {
            using (StandIn lfs = new StandIn())
            using (Dash dash = Connected(lfs))
            {
                lfs.Send("view 3");
                Ui.Until(() => dash.Get<byte>("playerid") == 3);
                // Events arrive in order, so once player 4 is viewed the lap before it is handled.
                lfs.Send("lap 5 1:20.00");
                lfs.Send("view 4");
                Ui.Until(() => dash.Get<byte>("playerid") == 4);
                Assert.Equal(new TimeSpan(9, 9, 9), dash.Get<TimeSpan>("time"));
                lfs.Send("view 3");
                Ui.Until(() => dash.Get<byte>("playerid") == 3);

                // These arrays pair each step with the best label expected after it. "start" sends
                // a race restart and is skipped by the checks. After it, the slower 1:30.00
                // becomes the best.
                string[] laps = { "1:23.45", "1:25.00", "start", "1:30.00" };
                string[] best = { "Best: 1:23.45", "Best: 1:23.45", null, "Best: 1:30.00" };
                for (int i = 0; i < laps.Length; i++)
                {
                    lfs.Send(laps[i] == "start" ? "start" : "lap 3 " + laps[i]);
                    lfs.WaitFor(laps[i] == "start" ? "IS_RST" : "IS_LAP");
                    if (best[i] == null)
                        continue;
                    // "0:0" + "1:23.45" gives "0:01:23.45", one minute 23.45 s. The test waits for
                    // the dashboard's time to match before reading the labels.
                    Ui.Until(() => dash.Get<TimeSpan>("time") == TimeSpan.Parse("0:0" + laps[i]));
                    dash.Gauge(lfs, "XRT 5000 30 0 0.5 3 - one two");
                    Assert.Equal("Lap: " + laps[i], dash.Get<Label>("lblMisc1").Text);
                    Assert.Equal(best[i], dash.Get<Label>("lblMisc2").Text);
                }
            }
        }
    }
}
