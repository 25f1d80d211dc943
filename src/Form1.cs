/*
 * Runs a borderless dashboard window that shows live car telemetry from LFS on dial gauges,
 * digital labels and warning-light pictures. Form1_Load restores the saved connection and display
 * options and then calls Connect. Connect configures the InSim handler, opens it, and subscribes
 * the gauge, lap, state and race-start events the first time only. Each OutGauge packet reaches
 * h_GaugeUpdated and is marshalled onto the UI thread. It rescales the dials when the car code
 * changes, then refreshes the dials, labels and lights. Lap events for the viewed player replace
 * the two message lines with lap and best times for fifteen seconds, and the setup dialog rewrites
 * the options, saves them and reconnects.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AGauge;

using FullMotion.LiveForSpeed.InSim;
using FullMotion.LiveForSpeed.InSim.Events;
using FullMotion.LiveForSpeed.OutGauge;
using FullMotion.LiveForSpeed.OutGauge.Events;

namespace vlfsdash_clone
{
	/// <summary>
	/// A single window is both the telemetry client and the display. All fields are read and
	/// written from UI event handlers, except miscOverride, which the lap timer thread also writes.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		#region Variables
		#region Controls
		private AGauge.AGauge RPM;
		private AGauge.AGauge aGauge2;
		private AGauge.AGauge Speed;
		private AGauge.AGauge Fuel;
		private System.Windows.Forms.Label lblRPM;
		private AGauge.AGauge Turbo;
		private AGauge.AGauge Oil;
		private System.Windows.Forms.Label lblGear;
		private System.Windows.Forms.Label lblCar;
		private System.Windows.Forms.PictureBox pcLeft;
		private System.Windows.Forms.PictureBox pcTC;
		private System.Windows.Forms.PictureBox pcOil;
		private System.Windows.Forms.PictureBox pcRed;
		private System.Windows.Forms.PictureBox pcFull;
		private System.Windows.Forms.PictureBox pcRight;
		private System.Windows.Forms.PictureBox pcHand;
		private System.Windows.Forms.PictureBox pcHead;
		private System.Windows.Forms.PictureBox pcFuel;
		private System.Windows.Forms.PictureBox pcPit;
		private System.Windows.Forms.Label lblShiftLight;
		private System.Windows.Forms.Label lblMisc1;
		private System.Windows.Forms.Label lblMisc2;
		private System.Windows.Forms.Label lblRPMText;
		private System.Windows.Forms.Label lblSpeed;
		private System.Windows.Forms.Label lblSpeedText;
		private System.Windows.Forms.Label lblTurbo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblOil;
		private System.Windows.Forms.Label lblFuel;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label lblTemp;
		private System.Windows.Forms.ContextMenuStrip cmsMenu;
		private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.PictureBox pbSetup;
		private System.Windows.Forms.PictureBox pbExit;
		#endregion

		#region InSim & OutGauge
		/// <summary>
		/// One handler serves both InSim events and OutGauge packets. Connect reuses this same
		/// instance for every reconnect instead of creating a new one.
		/// </summary>
		private FullMotion.LiveForSpeed.InSim.InSimHandler h = new FullMotion.LiveForSpeed.InSim.InSimHandler();
		#endregion

		#region Options
		/// <summary>
		/// While true, the two message labels show lap and best times instead of the text carried
		/// in each gauge packet. timeupdate sets it and clears it again after 15 s.
		/// </summary>
		private bool miscOverride = false;
		private int misc = 0;
		/// <summary>
		/// Win32 message for a left-button press on the non-client area. The drag handlers send it
		/// with HT_CAPTION so the borderless window can be moved.
		/// </summary>
		const int WM_NCLBUTTONDOWN = 161;
		const int WM_NCHITTEST = 132;
		/// <summary>
		/// Hit-test code for the title bar. Passed as the wParam of WM_NCLBUTTONDOWN so Windows
		/// starts a window drag.
		/// </summary>
		const int HT_CAPTION = 2;
		/// <summary>
		/// Player id taken from the most recent state event. Lap events for any other player are
		/// ignored.
		/// </summary>
		private byte playerid = 0x00;
		/// <summary>
		/// Last lap time of the viewed player. The 9 h 9 min 9 s start value is only shown if the
		/// misc lines are switched over before any lap arrives.
		/// </summary>
		private TimeSpan time = new TimeSpan(9, 9, 9);
		/// <summary>
		/// Best lap seen since the last race start. The 9:09:09 start value is larger than any
		/// realistic lap, so the first compared lap always replaces it.
		/// </summary>
		private TimeSpan best = new TimeSpan(9, 9, 9);
		/// <summary>
		/// This factor multiplies the raw speed for both the dial and the readout. 2.24 selects the
		/// MPH label; anything else is labelled KPH. It is restored from the saved settings when the
		/// form loads.
		/// </summary>
		private float speedformat = 0;
		private bool FuelUpdate = false;
        private double Fuel1;
        private double Fuel2;
        private double FuelLap;
        /// <summary>
        /// Fuel percentage at which the tank light turns on and the red band on the fuel dial ends.
        /// A value of 0 disables the band when the car changes.
        /// </summary>
        private int fuelAlarm = 0;
		private bool on = true;

        string formcolor;
        int RotateDelay;
        bool rotate;

		//lfs
		string ip = "";
		/// <summary>
		/// InSim host port; reply is the local port passed as ReplyPort, and interval is handed to
		/// the handler as the OutGauge interval. All three come from the saved settings or the
		/// setup dialog.
		/// </summary>
		int port = 0;
		int reply = 0;
		int interval = 0;
        /// <summary>
        /// Set after the first successful Initialize. Later calls to Connect then skip
        /// re-subscribing, so each event has one handler and each packet is not processed twice.
        /// </summary>
        private bool programstarted = false;
        /// <summary>
        /// Car code of the last packet. When the incoming code differs, the per-car dial setup runs
        /// again. The setup dialog blanks it so the next packet reapplies new units and alarm
        /// settings.
        /// </summary>
        string playerCar;
        /// <summary>
        /// When true, the numeric labels next to the dials are made visible on the next car setup.
        /// </summary>
        private bool digital = false;
		#endregion

		#region Not Found

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        #endregion
        #endregion

        #region Initialize Component

        /// <summary>
        /// Creates every control and fixes the designer layout on an 800 x 600 borderless black
        /// form. The RPM dial reads in thousands (0 to 9, red band 8.9 to 9). Speed starts at 0 to
        /// 200, Fuel at 0 to 100 with a red band 0 to 10, Turbo at -1 to 1.8 bar, and Oil at 0 to
        /// 1. The numeric labels start hidden. Only the RPM and Speed dials get MouseDown handlers
        /// for dragging, and the Setup menu item shares pbSetup_Click with the setup picture
        /// button.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.RPM = new AGauge.AGauge();
			this.aGauge2 = new AGauge.AGauge();
			this.Speed = new AGauge.AGauge();
			this.Fuel = new AGauge.AGauge();
			this.lblRPM = new System.Windows.Forms.Label();
			this.Turbo = new AGauge.AGauge();
			this.Oil = new AGauge.AGauge();
			this.lblGear = new System.Windows.Forms.Label();
			this.lblCar = new System.Windows.Forms.Label();
			this.lblShiftLight = new System.Windows.Forms.Label();
			this.lblMisc1 = new System.Windows.Forms.Label();
			this.lblMisc2 = new System.Windows.Forms.Label();
			this.lblRPMText = new System.Windows.Forms.Label();
			this.lblSpeed = new System.Windows.Forms.Label();
			this.lblSpeedText = new System.Windows.Forms.Label();
			this.lblTurbo = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblOil = new System.Windows.Forms.Label();
			this.lblFuel = new System.Windows.Forms.Label();
			this.lblTemp = new System.Windows.Forms.Label();
			this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pbExit = new System.Windows.Forms.PictureBox();
			this.pbSetup = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pcPit = new System.Windows.Forms.PictureBox();
			this.pcFuel = new System.Windows.Forms.PictureBox();
			this.pcHead = new System.Windows.Forms.PictureBox();
			this.pcHand = new System.Windows.Forms.PictureBox();
			this.pcRight = new System.Windows.Forms.PictureBox();
			this.pcFull = new System.Windows.Forms.PictureBox();
			this.pcRed = new System.Windows.Forms.PictureBox();
			this.pcOil = new System.Windows.Forms.PictureBox();
			this.pcTC = new System.Windows.Forms.PictureBox();
			this.pcLeft = new System.Windows.Forms.PictureBox();
			this.cmsMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbExit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSetup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcPit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcFuel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcHead)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcHand)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcFull)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcRed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcOil)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcTC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pcLeft)).BeginInit();
			this.SuspendLayout();
			// 
			// RPM
			// 
			this.RPM.BackColor = System.Drawing.Color.Black;
			this.RPM.BaseArcColor = System.Drawing.Color.White;
			this.RPM.BaseArcRadius = 140;
			this.RPM.BaseArcStart = 135;
			this.RPM.BaseArcSweep = 270;
			this.RPM.BaseArcWidth = 2;
			this.RPM.Cap_Idx = ((byte)(1));
			this.RPM.CapColors = new System.Drawing.Color[] {
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black};
			this.RPM.CapPosition = new System.Drawing.Point(10, 10);
			this.RPM.CapsPosition = new System.Drawing.Point[] {
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10)};
			this.RPM.CapsText = new string[] {
        "",
        "",
        "",
        "",
        ""};
			this.RPM.CapText = "";
			this.RPM.Center = new System.Drawing.Point(155, 155);
			this.RPM.Font = new System.Drawing.Font("Quartz", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RPM.Location = new System.Drawing.Point(16, 40);
			this.RPM.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.RPM.MaxValue = 9F;
			this.RPM.MinValue = 0F;
			this.RPM.Name = "RPM";
			this.RPM.NeedleColor1 = AGauge.AGauge.NeedleColorEnum.Red;
			this.RPM.NeedleColor2 = System.Drawing.Color.Red;
			this.RPM.NeedleRadius = 120;
			this.RPM.NeedleType = 0;
			this.RPM.NeedleWidth = 2;
			this.RPM.Range_Idx = ((byte)(0));
			this.RPM.RangeColor = System.Drawing.Color.Red;
			this.RPM.RangeEnabled = true;
			this.RPM.RangeEndValue = 9F;
			this.RPM.RangeInnerRadius = 125;
			this.RPM.RangeOuterRadius = 140;
			this.RPM.RangesColor = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Red,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control};
			this.RPM.RangesEnabled = new bool[] {
        true,
        false,
        false,
        false,
        false};
			this.RPM.RangesEndValue = new float[] {
        9F,
        9F,
        0F,
        0F,
        0F};
			this.RPM.RangesInnerRadius = new int[] {
        125,
        120,
        70,
        70,
        70};
			this.RPM.RangesOuterRadius = new int[] {
        140,
        140,
        80,
        80,
        80};
			this.RPM.RangesStartValue = new float[] {
        8.9F,
        7F,
        0F,
        0F,
        0F};
			this.RPM.RangeStartValue = 8.9F;
			this.RPM.ScaleLinesInterColor = System.Drawing.Color.White;
			this.RPM.ScaleLinesInterInnerRadius = 120;
			this.RPM.ScaleLinesInterOuterRadius = 140;
			this.RPM.ScaleLinesInterWidth = 1;
			this.RPM.ScaleLinesMajorColor = System.Drawing.Color.White;
			this.RPM.ScaleLinesMajorInnerRadius = 120;
			this.RPM.ScaleLinesMajorOuterRadius = 140;
			this.RPM.ScaleLinesMajorStepValue = 1F;
			this.RPM.ScaleLinesMajorWidth = 2;
			this.RPM.ScaleLinesMinorColor = System.Drawing.Color.White;
			this.RPM.ScaleLinesMinorInnerRadius = 125;
			this.RPM.ScaleLinesMinorNumOf = 9;
			this.RPM.ScaleLinesMinorOuterRadius = 140;
			this.RPM.ScaleLinesMinorWidth = 1;
			this.RPM.ScaleNumbersColor = System.Drawing.Color.White;
			this.RPM.ScaleNumbersFormat = null;
			this.RPM.ScaleNumbersRadius = 105;
			this.RPM.ScaleNumbersRotation = 0;
			this.RPM.ScaleNumbersStartScaleLine = 0;
			this.RPM.ScaleNumbersStepScaleLines = 1;
			this.RPM.Size = new System.Drawing.Size(312, 310);
			this.RPM.TabIndex = 0;
			this.RPM.Text = "aGauge1";
			this.RPM.Value = 0F;
			this.RPM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RPM_MouseDown);
			// 
			// aGauge2
			// 
			this.aGauge2.BackColor = System.Drawing.Color.Black;
			this.aGauge2.BaseArcColor = System.Drawing.Color.White;
			this.aGauge2.BaseArcRadius = 80;
			this.aGauge2.BaseArcStart = 225;
			this.aGauge2.BaseArcSweep = 90;
			this.aGauge2.BaseArcWidth = 2;
			this.aGauge2.Cap_Idx = ((byte)(1));
			this.aGauge2.CapColors = new System.Drawing.Color[] {
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black};
			this.aGauge2.CapPosition = new System.Drawing.Point(10, 10);
			this.aGauge2.CapsPosition = new System.Drawing.Point[] {
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10)};
			this.aGauge2.CapsText = new string[] {
        "",
        "",
        "",
        "",
        ""};
			this.aGauge2.CapText = "";
			this.aGauge2.Center = new System.Drawing.Point(96, 110);
			this.aGauge2.Font = new System.Drawing.Font("Quartz", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.aGauge2.Location = new System.Drawing.Point(16, 360);
			this.aGauge2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.aGauge2.MaxValue = 120F;
			this.aGauge2.MinValue = 40F;
			this.aGauge2.Name = "aGauge2";
			this.aGauge2.NeedleColor1 = AGauge.AGauge.NeedleColorEnum.Red;
			this.aGauge2.NeedleColor2 = System.Drawing.Color.Red;
			this.aGauge2.NeedleRadius = 65;
			this.aGauge2.NeedleType = 0;
			this.aGauge2.NeedleWidth = 2;
			this.aGauge2.Range_Idx = ((byte)(1));
			this.aGauge2.RangeColor = System.Drawing.Color.Red;
			this.aGauge2.RangeEnabled = true;
			this.aGauge2.RangeEndValue = 120F;
			this.aGauge2.RangeInnerRadius = 70;
			this.aGauge2.RangeOuterRadius = 80;
			this.aGauge2.RangesColor = new System.Drawing.Color[] {
        System.Drawing.Color.LightGreen,
        System.Drawing.Color.Red,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control};
			this.aGauge2.RangesEnabled = new bool[] {
        false,
        true,
        false,
        false,
        false};
			this.aGauge2.RangesEndValue = new float[] {
        300F,
        120F,
        0F,
        0F,
        0F};
			this.aGauge2.RangesInnerRadius = new int[] {
        70,
        70,
        70,
        70,
        70};
			this.aGauge2.RangesOuterRadius = new int[] {
        80,
        80,
        80,
        80,
        80};
			this.aGauge2.RangesStartValue = new float[] {
        -100F,
        100F,
        0F,
        0F,
        0F};
			this.aGauge2.RangeStartValue = 100F;
			this.aGauge2.ScaleLinesInterColor = System.Drawing.Color.White;
			this.aGauge2.ScaleLinesInterInnerRadius = 70;
			this.aGauge2.ScaleLinesInterOuterRadius = 80;
			this.aGauge2.ScaleLinesInterWidth = 1;
			this.aGauge2.ScaleLinesMajorColor = System.Drawing.Color.White;
			this.aGauge2.ScaleLinesMajorInnerRadius = 70;
			this.aGauge2.ScaleLinesMajorOuterRadius = 80;
			this.aGauge2.ScaleLinesMajorStepValue = 20F;
			this.aGauge2.ScaleLinesMajorWidth = 2;
			this.aGauge2.ScaleLinesMinorColor = System.Drawing.Color.White;
			this.aGauge2.ScaleLinesMinorInnerRadius = 70;
			this.aGauge2.ScaleLinesMinorNumOf = 0;
			this.aGauge2.ScaleLinesMinorOuterRadius = 80;
			this.aGauge2.ScaleLinesMinorWidth = 1;
			this.aGauge2.ScaleNumbersColor = System.Drawing.Color.White;
			this.aGauge2.ScaleNumbersFormat = null;
			this.aGauge2.ScaleNumbersRadius = 95;
			this.aGauge2.ScaleNumbersRotation = 0;
			this.aGauge2.ScaleNumbersStartScaleLine = 0;
			this.aGauge2.ScaleNumbersStepScaleLines = 1;
			this.aGauge2.Size = new System.Drawing.Size(192, 152);
			this.aGauge2.TabIndex = 1;
			this.aGauge2.Text = "aGauge2";
			this.aGauge2.Value = 80F;
			// 
			// Speed
			// 
			this.Speed.BackColor = System.Drawing.Color.Black;
			this.Speed.BaseArcColor = System.Drawing.Color.White;
			this.Speed.BaseArcRadius = 140;
			this.Speed.BaseArcStart = 135;
			this.Speed.BaseArcSweep = 270;
			this.Speed.BaseArcWidth = 2;
			this.Speed.Cap_Idx = ((byte)(1));
			this.Speed.CapColors = new System.Drawing.Color[] {
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black};
			this.Speed.CapPosition = new System.Drawing.Point(10, 10);
			this.Speed.CapsPosition = new System.Drawing.Point[] {
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10)};
			this.Speed.CapsText = new string[] {
        "",
        "",
        "",
        "",
        ""};
			this.Speed.CapText = "";
			this.Speed.Center = new System.Drawing.Point(155, 155);
			this.Speed.Font = new System.Drawing.Font("Quartz", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Speed.Location = new System.Drawing.Point(472, 40);
			this.Speed.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Speed.MaxValue = 200F;
			this.Speed.MinValue = 0F;
			this.Speed.Name = "Speed";
			this.Speed.NeedleColor1 = AGauge.AGauge.NeedleColorEnum.Red;
			this.Speed.NeedleColor2 = System.Drawing.Color.Red;
			this.Speed.NeedleRadius = 120;
			this.Speed.NeedleType = 0;
			this.Speed.NeedleWidth = 2;
			this.Speed.Range_Idx = ((byte)(1));
			this.Speed.RangeColor = System.Drawing.Color.Red;
			this.Speed.RangeEnabled = false;
			this.Speed.RangeEndValue = 9F;
			this.Speed.RangeInnerRadius = 120;
			this.Speed.RangeOuterRadius = 140;
			this.Speed.RangesColor = new System.Drawing.Color[] {
        System.Drawing.Color.LightGreen,
        System.Drawing.Color.Red,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control};
			this.Speed.RangesEnabled = new bool[] {
        false,
        false,
        false,
        false,
        false};
			this.Speed.RangesEndValue = new float[] {
        300F,
        9F,
        0F,
        0F,
        0F};
			this.Speed.RangesInnerRadius = new int[] {
        130,
        120,
        70,
        70,
        70};
			this.Speed.RangesOuterRadius = new int[] {
        140,
        140,
        80,
        80,
        80};
			this.Speed.RangesStartValue = new float[] {
        0F,
        7.5F,
        0F,
        0F,
        0F};
			this.Speed.RangeStartValue = 7.5F;
			this.Speed.ScaleLinesInterColor = System.Drawing.Color.White;
			this.Speed.ScaleLinesInterInnerRadius = 120;
			this.Speed.ScaleLinesInterOuterRadius = 140;
			this.Speed.ScaleLinesInterWidth = 1;
			this.Speed.ScaleLinesMajorColor = System.Drawing.Color.White;
			this.Speed.ScaleLinesMajorInnerRadius = 120;
			this.Speed.ScaleLinesMajorOuterRadius = 140;
			this.Speed.ScaleLinesMajorStepValue = 20F;
			this.Speed.ScaleLinesMajorWidth = 2;
			this.Speed.ScaleLinesMinorColor = System.Drawing.Color.White;
			this.Speed.ScaleLinesMinorInnerRadius = 125;
			this.Speed.ScaleLinesMinorNumOf = 9;
			this.Speed.ScaleLinesMinorOuterRadius = 140;
			this.Speed.ScaleLinesMinorWidth = 1;
			this.Speed.ScaleNumbersColor = System.Drawing.Color.White;
			this.Speed.ScaleNumbersFormat = null;
			this.Speed.ScaleNumbersRadius = 105;
			this.Speed.ScaleNumbersRotation = 0;
			this.Speed.ScaleNumbersStartScaleLine = 0;
			this.Speed.ScaleNumbersStepScaleLines = 1;
			this.Speed.Size = new System.Drawing.Size(312, 310);
			this.Speed.TabIndex = 2;
			this.Speed.Text = "aGauge1";
			this.Speed.Value = 0F;
			this.Speed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Speed_MouseDown);
			// 
			// Fuel
			// 
			this.Fuel.BackColor = System.Drawing.Color.Black;
			this.Fuel.BaseArcColor = System.Drawing.Color.White;
			this.Fuel.BaseArcRadius = 80;
			this.Fuel.BaseArcStart = 225;
			this.Fuel.BaseArcSweep = 90;
			this.Fuel.BaseArcWidth = 2;
			this.Fuel.Cap_Idx = ((byte)(1));
			this.Fuel.CapColors = new System.Drawing.Color[] {
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black};
			this.Fuel.CapPosition = new System.Drawing.Point(10, 10);
			this.Fuel.CapsPosition = new System.Drawing.Point[] {
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10)};
			this.Fuel.CapsText = new string[] {
        "",
        "",
        "",
        "",
        ""};
			this.Fuel.CapText = "";
			this.Fuel.Center = new System.Drawing.Point(96, 110);
			this.Fuel.Font = new System.Drawing.Font("Quartz", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Fuel.Location = new System.Drawing.Point(592, 360);
			this.Fuel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Fuel.MaxValue = 100F;
			this.Fuel.MinValue = 0F;
			this.Fuel.Name = "Fuel";
			this.Fuel.NeedleColor1 = AGauge.AGauge.NeedleColorEnum.Red;
			this.Fuel.NeedleColor2 = System.Drawing.Color.Red;
			this.Fuel.NeedleRadius = 65;
			this.Fuel.NeedleType = 0;
			this.Fuel.NeedleWidth = 2;
			this.Fuel.Range_Idx = ((byte)(0));
			this.Fuel.RangeColor = System.Drawing.Color.Red;
			this.Fuel.RangeEnabled = true;
			this.Fuel.RangeEndValue = 10F;
			this.Fuel.RangeInnerRadius = 70;
			this.Fuel.RangeOuterRadius = 80;
			this.Fuel.RangesColor = new System.Drawing.Color[] {
        System.Drawing.Color.Red,
        System.Drawing.Color.Red,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control};
			this.Fuel.RangesEnabled = new bool[] {
        true,
        false,
        false,
        false,
        false};
			this.Fuel.RangesEndValue = new float[] {
        10F,
        10F,
        0F,
        0F,
        0F};
			this.Fuel.RangesInnerRadius = new int[] {
        70,
        70,
        70,
        70,
        70};
			this.Fuel.RangesOuterRadius = new int[] {
        80,
        80,
        80,
        80,
        80};
			this.Fuel.RangesStartValue = new float[] {
        0F,
        0F,
        0F,
        0F,
        0F};
			this.Fuel.RangeStartValue = 0F;
			this.Fuel.ScaleLinesInterColor = System.Drawing.Color.White;
			this.Fuel.ScaleLinesInterInnerRadius = 70;
			this.Fuel.ScaleLinesInterOuterRadius = 80;
			this.Fuel.ScaleLinesInterWidth = 1;
			this.Fuel.ScaleLinesMajorColor = System.Drawing.Color.White;
			this.Fuel.ScaleLinesMajorInnerRadius = 70;
			this.Fuel.ScaleLinesMajorOuterRadius = 80;
			this.Fuel.ScaleLinesMajorStepValue = 20F;
			this.Fuel.ScaleLinesMajorWidth = 2;
			this.Fuel.ScaleLinesMinorColor = System.Drawing.Color.White;
			this.Fuel.ScaleLinesMinorInnerRadius = 70;
			this.Fuel.ScaleLinesMinorNumOf = 1;
			this.Fuel.ScaleLinesMinorOuterRadius = 80;
			this.Fuel.ScaleLinesMinorWidth = 1;
			this.Fuel.ScaleNumbersColor = System.Drawing.Color.White;
			this.Fuel.ScaleNumbersFormat = null;
			this.Fuel.ScaleNumbersRadius = 95;
			this.Fuel.ScaleNumbersRotation = 0;
			this.Fuel.ScaleNumbersStartScaleLine = 0;
			this.Fuel.ScaleNumbersStepScaleLines = 1;
			this.Fuel.Size = new System.Drawing.Size(192, 152);
			this.Fuel.TabIndex = 3;
			this.Fuel.Text = "aGauge1";
			this.Fuel.Value = 0F;
			// 
			// lblRPM
			// 
			this.lblRPM.Font = new System.Drawing.Font("Quartz", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRPM.ForeColor = System.Drawing.Color.White;
			this.lblRPM.Location = new System.Drawing.Point(104, 296);
			this.lblRPM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblRPM.Name = "lblRPM";
			this.lblRPM.Size = new System.Drawing.Size(136, 32);
			this.lblRPM.TabIndex = 4;
			this.lblRPM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblRPM.Visible = false;
			// 
			// Turbo
			// 
			this.Turbo.BackColor = System.Drawing.Color.Black;
			this.Turbo.BaseArcColor = System.Drawing.Color.White;
			this.Turbo.BaseArcRadius = 55;
			this.Turbo.BaseArcStart = 120;
			this.Turbo.BaseArcSweep = 240;
			this.Turbo.BaseArcWidth = 2;
			this.Turbo.Cap_Idx = ((byte)(1));
			this.Turbo.CapColors = new System.Drawing.Color[] {
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black};
			this.Turbo.CapPosition = new System.Drawing.Point(10, 10);
			this.Turbo.CapsPosition = new System.Drawing.Point[] {
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10)};
			this.Turbo.CapsText = new string[] {
        "",
        "",
        "",
        "",
        ""};
			this.Turbo.CapText = "";
			this.Turbo.Center = new System.Drawing.Point(96, 76);
			this.Turbo.Font = new System.Drawing.Font("Quartz", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Turbo.Location = new System.Drawing.Point(208, 360);
			this.Turbo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Turbo.MaxValue = 1.8F;
			this.Turbo.MinValue = -1F;
			this.Turbo.Name = "Turbo";
			this.Turbo.NeedleColor1 = AGauge.AGauge.NeedleColorEnum.Red;
			this.Turbo.NeedleColor2 = System.Drawing.Color.Red;
			this.Turbo.NeedleRadius = 40;
			this.Turbo.NeedleType = 0;
			this.Turbo.NeedleWidth = 2;
			this.Turbo.Range_Idx = ((byte)(1));
			this.Turbo.RangeColor = System.Drawing.Color.Red;
			this.Turbo.RangeEnabled = false;
			this.Turbo.RangeEndValue = 120F;
			this.Turbo.RangeInnerRadius = 70;
			this.Turbo.RangeOuterRadius = 80;
			this.Turbo.RangesColor = new System.Drawing.Color[] {
        System.Drawing.Color.LightGreen,
        System.Drawing.Color.Red,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control};
			this.Turbo.RangesEnabled = new bool[] {
        false,
        false,
        false,
        false,
        false};
			this.Turbo.RangesEndValue = new float[] {
        300F,
        120F,
        0F,
        0F,
        0F};
			this.Turbo.RangesInnerRadius = new int[] {
        70,
        70,
        70,
        70,
        70};
			this.Turbo.RangesOuterRadius = new int[] {
        80,
        80,
        80,
        80,
        80};
			this.Turbo.RangesStartValue = new float[] {
        -100F,
        100F,
        0F,
        0F,
        0F};
			this.Turbo.RangeStartValue = 100F;
			this.Turbo.ScaleLinesInterColor = System.Drawing.Color.White;
			this.Turbo.ScaleLinesInterInnerRadius = 45;
			this.Turbo.ScaleLinesInterOuterRadius = 55;
			this.Turbo.ScaleLinesInterWidth = 1;
			this.Turbo.ScaleLinesMajorColor = System.Drawing.Color.White;
			this.Turbo.ScaleLinesMajorInnerRadius = 45;
			this.Turbo.ScaleLinesMajorOuterRadius = 55;
			this.Turbo.ScaleLinesMajorStepValue = 0.5F;
			this.Turbo.ScaleLinesMajorWidth = 2;
			this.Turbo.ScaleLinesMinorColor = System.Drawing.Color.White;
			this.Turbo.ScaleLinesMinorInnerRadius = 45;
			this.Turbo.ScaleLinesMinorNumOf = 1;
			this.Turbo.ScaleLinesMinorOuterRadius = 55;
			this.Turbo.ScaleLinesMinorWidth = 1;
			this.Turbo.ScaleNumbersColor = System.Drawing.Color.White;
			this.Turbo.ScaleNumbersFormat = null;
			this.Turbo.ScaleNumbersRadius = 70;
			this.Turbo.ScaleNumbersRotation = 0;
			this.Turbo.ScaleNumbersStartScaleLine = 0;
			this.Turbo.ScaleNumbersStepScaleLines = 1;
			this.Turbo.Size = new System.Drawing.Size(192, 152);
			this.Turbo.TabIndex = 5;
			this.Turbo.Text = "aGauge1";
			this.Turbo.Value = 0F;
			// 
			// Oil
			// 
			this.Oil.BackColor = System.Drawing.Color.Black;
			this.Oil.BaseArcColor = System.Drawing.Color.White;
			this.Oil.BaseArcRadius = 55;
			this.Oil.BaseArcStart = 120;
			this.Oil.BaseArcSweep = 240;
			this.Oil.BaseArcWidth = 2;
			this.Oil.Cap_Idx = ((byte)(1));
			this.Oil.CapColors = new System.Drawing.Color[] {
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black,
        System.Drawing.Color.Black};
			this.Oil.CapPosition = new System.Drawing.Point(10, 10);
			this.Oil.CapsPosition = new System.Drawing.Point[] {
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10)};
			this.Oil.CapsText = new string[] {
        "",
        "",
        "",
        "",
        ""};
			this.Oil.CapText = "";
			this.Oil.Center = new System.Drawing.Point(96, 76);
			this.Oil.Font = new System.Drawing.Font("Quartz", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Oil.Location = new System.Drawing.Point(392, 360);
			this.Oil.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Oil.MaxValue = 1F;
			this.Oil.MinValue = 0F;
			this.Oil.Name = "Oil";
			this.Oil.NeedleColor1 = AGauge.AGauge.NeedleColorEnum.Red;
			this.Oil.NeedleColor2 = System.Drawing.Color.Red;
			this.Oil.NeedleRadius = 40;
			this.Oil.NeedleType = 0;
			this.Oil.NeedleWidth = 2;
			this.Oil.Range_Idx = ((byte)(1));
			this.Oil.RangeColor = System.Drawing.Color.Red;
			this.Oil.RangeEnabled = false;
			this.Oil.RangeEndValue = 120F;
			this.Oil.RangeInnerRadius = 70;
			this.Oil.RangeOuterRadius = 80;
			this.Oil.RangesColor = new System.Drawing.Color[] {
        System.Drawing.Color.LightGreen,
        System.Drawing.Color.Red,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control,
        System.Drawing.SystemColors.Control};
			this.Oil.RangesEnabled = new bool[] {
        false,
        false,
        false,
        false,
        false};
			this.Oil.RangesEndValue = new float[] {
        300F,
        120F,
        0F,
        0F,
        0F};
			this.Oil.RangesInnerRadius = new int[] {
        70,
        70,
        70,
        70,
        70};
			this.Oil.RangesOuterRadius = new int[] {
        80,
        80,
        80,
        80,
        80};
			this.Oil.RangesStartValue = new float[] {
        -100F,
        100F,
        0F,
        0F,
        0F};
			this.Oil.RangeStartValue = 100F;
			this.Oil.ScaleLinesInterColor = System.Drawing.Color.White;
			this.Oil.ScaleLinesInterInnerRadius = 45;
			this.Oil.ScaleLinesInterOuterRadius = 55;
			this.Oil.ScaleLinesInterWidth = 1;
			this.Oil.ScaleLinesMajorColor = System.Drawing.Color.White;
			this.Oil.ScaleLinesMajorInnerRadius = 45;
			this.Oil.ScaleLinesMajorOuterRadius = 55;
			this.Oil.ScaleLinesMajorStepValue = 0.2F;
			this.Oil.ScaleLinesMajorWidth = 2;
			this.Oil.ScaleLinesMinorColor = System.Drawing.Color.White;
			this.Oil.ScaleLinesMinorInnerRadius = 45;
			this.Oil.ScaleLinesMinorNumOf = 1;
			this.Oil.ScaleLinesMinorOuterRadius = 55;
			this.Oil.ScaleLinesMinorWidth = 1;
			this.Oil.ScaleNumbersColor = System.Drawing.Color.White;
			this.Oil.ScaleNumbersFormat = null;
			this.Oil.ScaleNumbersRadius = 70;
			this.Oil.ScaleNumbersRotation = 0;
			this.Oil.ScaleNumbersStartScaleLine = 0;
			this.Oil.ScaleNumbersStepScaleLines = 1;
			this.Oil.Size = new System.Drawing.Size(192, 152);
			this.Oil.TabIndex = 6;
			this.Oil.Text = "aGauge1";
			this.Oil.Value = 0F;
			// 
			// lblGear
			// 
			this.lblGear.Font = new System.Drawing.Font("Quartz", 90F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGear.ForeColor = System.Drawing.Color.White;
			this.lblGear.Location = new System.Drawing.Point(344, 96);
			this.lblGear.Name = "lblGear";
			this.lblGear.Size = new System.Drawing.Size(112, 120);
			this.lblGear.TabIndex = 7;
			this.lblGear.Text = "N";
			this.lblGear.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCar
			// 
			this.lblCar.Font = new System.Drawing.Font("Quartz", 35F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCar.ForeColor = System.Drawing.Color.White;
			this.lblCar.Location = new System.Drawing.Point(336, 40);
			this.lblCar.Name = "lblCar";
			this.lblCar.Size = new System.Drawing.Size(128, 48);
			this.lblCar.TabIndex = 8;
			this.lblCar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblShiftLight
			// 
			this.lblShiftLight.BackColor = System.Drawing.Color.Black;
			this.lblShiftLight.Location = new System.Drawing.Point(352, 216);
			this.lblShiftLight.Name = "lblShiftLight";
			this.lblShiftLight.Size = new System.Drawing.Size(88, 88);
			this.lblShiftLight.TabIndex = 19;
			// 
			// lblMisc1
			// 
			this.lblMisc1.Font = new System.Drawing.Font("Quartz", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMisc1.ForeColor = System.Drawing.Color.White;
			this.lblMisc1.Location = new System.Drawing.Point(296, 528);
			this.lblMisc1.Name = "lblMisc1";
			this.lblMisc1.Size = new System.Drawing.Size(208, 32);
			this.lblMisc1.TabIndex = 20;
			// 
			// lblMisc2
			// 
			this.lblMisc2.Font = new System.Drawing.Font("Quartz", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMisc2.ForeColor = System.Drawing.Color.White;
			this.lblMisc2.Location = new System.Drawing.Point(296, 560);
			this.lblMisc2.Name = "lblMisc2";
			this.lblMisc2.Size = new System.Drawing.Size(208, 31);
			this.lblMisc2.TabIndex = 21;
			// 
			// lblRPMText
			// 
			this.lblRPMText.Font = new System.Drawing.Font("Quartz", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRPMText.ForeColor = System.Drawing.Color.White;
			this.lblRPMText.Location = new System.Drawing.Point(104, 264);
			this.lblRPMText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblRPMText.Name = "lblRPMText";
			this.lblRPMText.Size = new System.Drawing.Size(128, 23);
			this.lblRPMText.TabIndex = 22;
			this.lblRPMText.Text = "RPM X 1000";
			this.lblRPMText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSpeed
			// 
			this.lblSpeed.Font = new System.Drawing.Font("Quartz", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSpeed.ForeColor = System.Drawing.Color.White;
			this.lblSpeed.Location = new System.Drawing.Point(560, 304);
			this.lblSpeed.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.Size = new System.Drawing.Size(136, 32);
			this.lblSpeed.TabIndex = 23;
			this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSpeed.Visible = false;
			// 
			// lblSpeedText
			// 
			this.lblSpeedText.Font = new System.Drawing.Font("Quartz", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSpeedText.ForeColor = System.Drawing.Color.White;
			this.lblSpeedText.Location = new System.Drawing.Point(576, 272);
			this.lblSpeedText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblSpeedText.Name = "lblSpeedText";
			this.lblSpeedText.Size = new System.Drawing.Size(112, 23);
			this.lblSpeedText.TabIndex = 24;
			this.lblSpeedText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTurbo
			// 
			this.lblTurbo.Font = new System.Drawing.Font("Quartz", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTurbo.ForeColor = System.Drawing.Color.White;
			this.lblTurbo.Location = new System.Drawing.Point(312, 456);
			this.lblTurbo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblTurbo.Name = "lblTurbo";
			this.lblTurbo.Size = new System.Drawing.Size(80, 24);
			this.lblTurbo.TabIndex = 25;
			this.lblTurbo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblTurbo.Visible = false;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Quartz", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(288, 480);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 23);
			this.label2.TabIndex = 26;
			this.label2.Text = "Turbo BAR";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Quartz", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(488, 480);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 23);
			this.label3.TabIndex = 28;
			this.label3.Text = "Oil BAR";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblOil
			// 
			this.lblOil.Font = new System.Drawing.Font("Quartz", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOil.ForeColor = System.Drawing.Color.White;
			this.lblOil.Location = new System.Drawing.Point(488, 456);
			this.lblOil.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblOil.Name = "lblOil";
			this.lblOil.Size = new System.Drawing.Size(80, 24);
			this.lblOil.TabIndex = 27;
			this.lblOil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblOil.Visible = false;
			// 
			// lblFuel
			// 
			this.lblFuel.Font = new System.Drawing.Font("Quartz", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFuel.ForeColor = System.Drawing.Color.White;
			this.lblFuel.Location = new System.Drawing.Point(696, 480);
			this.lblFuel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblFuel.Name = "lblFuel";
			this.lblFuel.Size = new System.Drawing.Size(80, 24);
			this.lblFuel.TabIndex = 29;
			this.lblFuel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFuel.Visible = false;
			// 
			// lblTemp
			// 
			this.lblTemp.Font = new System.Drawing.Font("Quartz", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTemp.ForeColor = System.Drawing.Color.White;
			this.lblTemp.Location = new System.Drawing.Point(120, 480);
			this.lblTemp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblTemp.Name = "lblTemp";
			this.lblTemp.Size = new System.Drawing.Size(80, 24);
			this.lblTemp.TabIndex = 33;
			this.lblTemp.Text = "80ºC";
			this.lblTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblTemp.Visible = false;
			// 
			// cmsMenu
			// 
			this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.cmsMenu.Name = "cmsMenu";
			this.cmsMenu.Size = new System.Drawing.Size(105, 48);
			// 
			// setupToolStripMenuItem
			// 
			this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
			this.setupToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
			this.setupToolStripMenuItem.Text = "&Setup";
			this.setupToolStripMenuItem.Click += new System.EventHandler(this.pbSetup_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// pbExit
			// 
			this.pbExit.Image = global::vlfsdash_clone.Properties.Resources.ExitButton;
			this.pbExit.Location = new System.Drawing.Point(400, 312);
			this.pbExit.Name = "pbExit";
			this.pbExit.Size = new System.Drawing.Size(67, 27);
			this.pbExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbExit.TabIndex = 35;
			this.pbExit.TabStop = false;
			this.pbExit.Click += new System.EventHandler(this.pbExit_Click);
			// 
			// pbSetup
			// 
			this.pbSetup.Image = global::vlfsdash_clone.Properties.Resources.SetupButton;
			this.pbSetup.Location = new System.Drawing.Point(328, 312);
			this.pbSetup.Name = "pbSetup";
			this.pbSetup.Size = new System.Drawing.Size(67, 27);
			this.pbSetup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbSetup.TabIndex = 34;
			this.pbSetup.TabStop = false;
			this.pbSetup.Click += new System.EventHandler(this.pbSetup_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::vlfsdash_clone.Properties.Resources.temp;
			this.pictureBox2.Location = new System.Drawing.Point(40, 456);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(31, 35);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 31;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::vlfsdash_clone.Properties.Resources.tank;
			this.pictureBox1.Location = new System.Drawing.Point(616, 456);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(29, 35);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 30;
			this.pictureBox1.TabStop = false;
			// 
			// pcPit
			// 
			this.pcPit.Image = global::vlfsdash_clone.Properties.Resources.SpeedLimitOFF;
			this.pcPit.Location = new System.Drawing.Point(512, 536);
			this.pcPit.Name = "pcPit";
			this.pcPit.Size = new System.Drawing.Size(50, 50);
			this.pcPit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pcPit.TabIndex = 18;
			this.pcPit.TabStop = false;
			// 
			// pcFuel
			// 
			this.pcFuel.Image = global::vlfsdash_clone.Properties.Resources.TankLightOFF;
			this.pcFuel.Location = new System.Drawing.Point(568, 536);
			this.pcFuel.Name = "pcFuel";
			this.pcFuel.Size = new System.Drawing.Size(50, 50);
			this.pcFuel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pcFuel.TabIndex = 17;
			this.pcFuel.TabStop = false;
			// 
			// pcHead
			// 
			this.pcHead.Image = global::vlfsdash_clone.Properties.Resources.HeadlightOFF;
			this.pcHead.Location = new System.Drawing.Point(624, 536);
			this.pcHead.Name = "pcHead";
			this.pcHead.Size = new System.Drawing.Size(50, 50);
			this.pcHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pcHead.TabIndex = 16;
			this.pcHead.TabStop = false;
			// 
			// pcHand
			// 
			this.pcHand.Image = global::vlfsdash_clone.Properties.Resources.HandbrakeOFF;
			this.pcHand.Location = new System.Drawing.Point(680, 536);
			this.pcHand.Name = "pcHand";
			this.pcHand.Size = new System.Drawing.Size(50, 50);
			this.pcHand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pcHand.TabIndex = 15;
			this.pcHand.TabStop = false;
			// 
			// pcRight
			// 
			this.pcRight.Image = global::vlfsdash_clone.Properties.Resources.SignalLightRightOFF;
			this.pcRight.Location = new System.Drawing.Point(736, 536);
			this.pcRight.Name = "pcRight";
			this.pcRight.Size = new System.Drawing.Size(50, 50);
			this.pcRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pcRight.TabIndex = 14;
			this.pcRight.TabStop = false;
			// 
			// pcFull
			// 
			this.pcFull.Image = global::vlfsdash_clone.Properties.Resources.FullbeamOFF;
			this.pcFull.Location = new System.Drawing.Point(240, 536);
			this.pcFull.Name = "pcFull";
			this.pcFull.Size = new System.Drawing.Size(50, 50);
			this.pcFull.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pcFull.TabIndex = 13;
			this.pcFull.TabStop = false;
			// 
			// pcRed
			// 
			this.pcRed.Image = global::vlfsdash_clone.Properties.Resources.RedlineOFF;
			this.pcRed.Location = new System.Drawing.Point(184, 536);
			this.pcRed.Name = "pcRed";
			this.pcRed.Size = new System.Drawing.Size(50, 50);
			this.pcRed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pcRed.TabIndex = 12;
			this.pcRed.TabStop = false;
			// 
			// pcOil
			// 
			this.pcOil.Image = global::vlfsdash_clone.Properties.Resources.OilOFF;
			this.pcOil.Location = new System.Drawing.Point(128, 536);
			this.pcOil.Name = "pcOil";
			this.pcOil.Size = new System.Drawing.Size(50, 50);
			this.pcOil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pcOil.TabIndex = 11;
			this.pcOil.TabStop = false;
			// 
			// pcTC
			// 
			this.pcTC.Image = global::vlfsdash_clone.Properties.Resources.TractionOFF;
			this.pcTC.Location = new System.Drawing.Point(72, 536);
			this.pcTC.Name = "pcTC";
			this.pcTC.Size = new System.Drawing.Size(50, 50);
			this.pcTC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pcTC.TabIndex = 10;
			this.pcTC.TabStop = false;
			// 
			// pcLeft
			// 
			this.pcLeft.Image = global::vlfsdash_clone.Properties.Resources.SignalLightLefttOFF;
			this.pcLeft.Location = new System.Drawing.Point(16, 536);
			this.pcLeft.Name = "pcLeft";
			this.pcLeft.Size = new System.Drawing.Size(50, 50);
			this.pcLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pcLeft.TabIndex = 9;
			this.pcLeft.TabStop = false;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.ContextMenuStrip = this.cmsMenu;
			this.Controls.Add(this.pbExit);
			this.Controls.Add(this.pbSetup);
			this.Controls.Add(this.lblMisc1);
			this.Controls.Add(this.lblTemp);
			this.Controls.Add(this.lblSpeedText);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblMisc2);
			this.Controls.Add(this.lblFuel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblOil);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblTurbo);
			this.Controls.Add(this.pcPit);
			this.Controls.Add(this.lblRPMText);
			this.Controls.Add(this.pcFuel);
			this.Controls.Add(this.lblSpeed);
			this.Controls.Add(this.pcHead);
			this.Controls.Add(this.pcHand);
			this.Controls.Add(this.pcRight);
			this.Controls.Add(this.lblShiftLight);
			this.Controls.Add(this.pcFull);
			this.Controls.Add(this.Oil);
			this.Controls.Add(this.pcRed);
			this.Controls.Add(this.pcOil);
			this.Controls.Add(this.pcTC);
			this.Controls.Add(this.pcLeft);
			this.Controls.Add(this.Turbo);
			this.Controls.Add(this.lblCar);
			this.Controls.Add(this.Fuel);
			this.Controls.Add(this.lblGear);
			this.Controls.Add(this.aGauge2);
			this.Controls.Add(this.lblRPM);
			this.Controls.Add(this.RPM);
			this.Controls.Add(this.Speed);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Name = "Form1";
			this.Text = "VLFSDash Clone";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.cmsMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbExit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSetup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcPit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcFuel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcHead)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcHand)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcFull)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcRed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcOil)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcTC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pcLeft)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed dispose path releases the designer container. On the finalizer
			// path, base.Dispose still runs.
			if( disposing )
			{
				// components is null until InitializeComponent creates it, so this guard matters
				// if construction failed before that point.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always called so the Form base class releases its window handle and child controls.
			base.Dispose( disposing );
		}
        #region Constructor
        /// <summary>
        /// The designer setup is the only work done here. Settings and the connection wait for the
        /// Load event, so the window exists before any error box can appear.
        /// </summary>
        public Form1()
		{
			
			InitializeComponent();
		}
        #endregion

        #region Load
        /// <summary>
        /// The options that setup saved in an earlier session are restored, and the dashboard
        /// connects with them.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // These settings must be read before Connect below, because Connect copies the fields
            // into the handler configuration.
            ip = Properties.Settings.Default.ip;
            port = Properties.Settings.Default.port;
            reply = Properties.Settings.Default.replyport;
            interval = Properties.Settings.Default.interval;
            speedformat = Properties.Settings.Default.speed;
            // Exactly 2.24 (the multiplier from metres per second to miles per hour) selects the
            // MPH caption; any other factor is labelled KPH.
            if (speedformat == 2.24F)
                lblSpeedText.Text = "MPH";
            else
                lblSpeedText.Text = "KPH";
            // Keeps the dashboard above other windows when the saved option asks for it.
            this.TopMost = Properties.Settings.Default.OnTop;
            digital = Properties.Settings.Default.digital;
            fuelAlarm = Properties.Settings.Default.fuel;
            // Runs last, so every option above is already in place when the first packet arrives.
            Connect();
        }
        #endregion

        #region Connect
        /// <summary>
        /// Called at load and after the setup dialog is accepted. Each call rebuilds the handler
        /// configuration from the current fields. Failures are reported in a message box and the
        /// dashboard stays open, unconnected, until setup is used again.
        /// </summary>
        public void Connect()
		{
             // An open connection is closed first so the new host, ports and interval can take
             // effect on the same handler.
             if(h.State == InSimHandler.HandlerState.Connected)
				h.Close();
                  
			try
			{
                    
					// The configuration is written before Initialize, which opens the connection
					// with these values.
					h.Configuration.LFSHost = ip;			
			        h.Configuration.LFSHostPort = port;	
			        h.Configuration.ReplyPort = reply;
			        h.Configuration.Local = true;
			        h.Configuration.UseTCP = true;
			        h.Configuration.OutGaugeInterval = interval;
			        h.Configuration.ProgramName = "LFS MoTeC";

			        // If this throws, programstarted stays false and no events are subscribed. A
			        // later successful call then subscribes them.
			        h.Initialize( 10);
                    // Skipping the subscription on reconnects prevents the same handler from being
                    // added again each time setup is saved.
                    if (!programstarted)
                    {
                        h.GaugeUpdated += new FullMotion.LiveForSpeed.OutGauge.OutGaugeHandler.GaugeEvent(h_GaugeUpdated);
                        h.RaceTrackPlayerLap += new FullMotion.LiveForSpeed.InSim.EventHandlers.RaceTrackPlayerLapHandler(h_RaceTrackPlayerLap);
                        h.LFSState += new FullMotion.LiveForSpeed.InSim.EventHandlers.StateEventHandler(h_LFSState);
                        h.RaceTrackRaceStart += new FullMotion.LiveForSpeed.InSim.EventHandlers.RaceTrackRaceStartHandler(h_RaceTrackRaceStart);
                    }
                    programstarted = true;
			 }
			 catch(FullMotion.LiveForSpeed.InSim.Exceptions.InSimHandlerException.ConnectionFailed)
			 {
                 // Connection failures get a short hint instead of a stack trace. The catch blocks
                 // run in order, so this one is matched before the general Exception case.
                 MessageBox.Show(this.Text + " could not connect to LFS" + Environment.NewLine + "Please double check the options, and enable InSim in LFS", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			 }
			 catch(ArgumentException ex)
			{
                 // Argument errors, for example from invalid host or port values, show the message
                 // and stack trace.
                 MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			 }
			 catch(Exception ex)
			{
                 // Any other failure is reported the same way, so Connect never throws to its
                 // caller.
                 MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			 }
		}
        #endregion

        #region InSim
        #region RaceTrackRaceStart

        /// <summary>
        /// Resets the best lap to the 9:09:09 start value so each race's best starts fresh. The lap
        /// time itself is kept.
        /// </summary>
        private void h_RaceTrackRaceStart(FullMotion.LiveForSpeed.InSim.InSimHandler sender, FullMotion.LiveForSpeed.InSim.Events.RaceTrackRaceStart e)
        {
            best = new TimeSpan(9, 9, 9);
        }

        #endregion

        #region State

        /// <summary>
        /// Follows whichever player is being viewed, so lap times shown later belong to that
        /// player.
        /// </summary>
        private void h_LFSState(FullMotion.LiveForSpeed.InSim.InSimHandler sender, FullMotion.LiveForSpeed.InSim.Events.State e)
        {
            playerid = e.ViewedPlayerId;
        }

        #endregion

        #region RaceTrackPlayerLap

        /// <summary>
        /// Only laps of the viewed player count. Each such lap stores its time and starts a thread
        /// that shows it for a while.
        /// </summary>
        private void h_RaceTrackPlayerLap(FullMotion.LiveForSpeed.InSim.InSimHandler sender, FullMotion.LiveForSpeed.InSim.Events.RaceTrackPlayerLap e)
        {
            if (e.PlayerId == playerid)
            {
                time = e.LapTime;
                // A background thread is used so the 15 s wait does not block the event that
                // delivered the lap. A second lap within 15 s starts another thread, and the
                // earlier thread still clears the flag at its own deadline.
                System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(timeupdate));
                t.Start();

            }
        }

        /// <summary>
        /// Runs on its own thread. It only flips the flag, and h_GaugeUpdated reads the flag on
        /// each packet to decide what the misc labels show.
        /// </summary>
        public void timeupdate()
        {
            miscOverride = true;
            // Fifteen seconds is how long the lap and best times replace the game's display
            // messages.
            System.Threading.Thread.Sleep(15000);
            miscOverride = false;
        }

        #endregion
        #endregion


        #region OutGauge
        /// <summary>
        /// Called for every OutGauge packet, possibly off the UI thread. The car-specific setup
        /// runs first so that the value updates below use the new maximums. The auto-extend steps
        /// then only ever raise a dial maximum.
        /// </summary>
        private void h_GaugeUpdated(object sender, FullMotion.LiveForSpeed.OutGauge.Events.Gauge gauge)
        {
            // Controls may only be touched on the thread that created them. The packet is reposted
            // to the UI thread and this same method runs again there.
            if (this.InvokeRequired)
            {
                OutGaugeHandler.GaugeEvent g = new OutGaugeHandler.GaugeEvent(h_GaugeUpdated);
                // BeginInvoke queues the call without waiting, so the sending thread is not held
                // up by drawing.
                this.BeginInvoke(g, new object[] { sender, gauge });
            }
            else
            {
                lblCar.Text = gauge.Car;
                // Dial limits are only rebuilt when the car code changes, not on every packet.
                if (playerCar != gauge.Car)
                {
                    playerCar = gauge.Car;
                    // Defaults are restored before the switch: the major step goes back to 1 (BF1
                    // raises it to 2) and the red band is re-enabled. Each known car then
                    // overwrites the band bounds.
                    RPM.ScaleLinesMajorStepValue = 1;
                    RPM.RangeStartValue = 1;
                    RPM.RangeEndValue = 2;
                    RPM.RangeEnabled = true;
                    // The fuel red band runs from 0 to the alarm percentage. For example, an alarm
                    // of 15 colours 0 to 15 on the 0 to 100 dial.
                    if (fuelAlarm == 0)
                        Fuel.RangeEnabled = false;
                    else
                    {
                        Fuel.RangeEnabled = true;
                        Fuel.RangeStartValue = 0;
                        Fuel.RangeEndValue = fuelAlarm;
                    }
                    // Label visibility only changes here, so a new digital setting shows up once
                    // the next car setup runs.
                    if (digital == true)
                    {
                        lblRPM.Visible = true;
                        lblSpeed.Visible = true;
                        lblTemp.Visible = true;
                        lblTurbo.Visible = true;
                        lblOil.Visible = true;
                        lblFuel.Visible = true;
                    }
                    else
                    {
                        lblRPM.Visible = false;
                        lblSpeed.Visible = false;
                        lblTemp.Visible = false;
                        lblTurbo.Visible = false;
                        lblOil.Visible = false;
                        lblFuel.Visible = false;
                    }

                    // Each known car code sets the rev limit and red band in thousands of RPM, a
                    // speed scale that depends on the unit factor, and for some cars a turbo
                    // maximum. Cars that do not set Turbo.MaxValue keep whatever the previous car
                    // left.
                    switch (gauge.Car)
                    {
                        case "UF1":
                            RPM.MaxValue = 8;
                            RPM.RangeEndValue = 8;
                            RPM.RangeStartValue = 7;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 100;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            else
                            {
                                Speed.MaxValue = 160;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            break;
                        case "XFG":
                            RPM.MaxValue = 9;
                            RPM.RangeEndValue = 9;
                            RPM.RangeStartValue = 8;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 120;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            else
                            {
                                Speed.MaxValue = 200;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            break;
                        case "XRG":
                            RPM.MaxValue = 8;
                            RPM.RangeEndValue = 8;
                            RPM.RangeStartValue = 7;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 140;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            else
                            {
                                Speed.MaxValue = 240;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            break;
                        case "LX4":
                            RPM.MaxValue = 10;
                            RPM.RangeEndValue = 10;
                            RPM.RangeStartValue = 9;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 140;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            else
                            {
                                Speed.MaxValue = 240;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            break;
                        case "LX6":
                            RPM.MaxValue = 10;
                            RPM.RangeEndValue = 10;
                            RPM.RangeStartValue = 9;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 150;
                                Speed.ScaleLinesMajorStepValue = 15;
                            }
                            else
                            {
                                Speed.MaxValue = 240;
                                Speed.ScaleLinesMajorStepValue = 15;
                            }
                            break;
                        case "RB4":
                            RPM.MaxValue = 9;
                            RPM.RangeEndValue = 9;
                            RPM.RangeStartValue = 7.5F;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 160;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 0.8F;
                            }
                            else
                            {
                                Speed.MaxValue = 260;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 0.8F;
                            }
                            break;
                        case "FXO":
                            RPM.MaxValue = 9;
                            RPM.RangeEndValue = 9;
                            RPM.RangeStartValue = 7.5F;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 180;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 0.8F;
                            }
                            else
                            {
                                Speed.MaxValue = 300;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 0.8F;
                            }
                            break;
                        case "XRT":
                            RPM.MaxValue = 9;
                            RPM.RangeEndValue = 9;
                            RPM.RangeStartValue = 7.5F;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 180;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 0.9F;
                            }
                            else
                            {
                                Speed.MaxValue = 300;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 0.9F;
                            }
                            break;
                        case "RAC":
                            RPM.MaxValue = 8;
                            RPM.RangeEndValue = 8;
                            RPM.RangeStartValue = 7;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 160;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 0.5F;
                            }
                            else
                            {
                                Speed.MaxValue = 260;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 0.5F;
                            }
                            break;
                        case "FZ5":
                            RPM.MaxValue = 9;
                            RPM.RangeEndValue = 9;
                            RPM.RangeStartValue = 8;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 200;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            else
                            {
                                Speed.MaxValue = 320;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            break;
                        case "UFR":
                            RPM.MaxValue = 10;
                            RPM.RangeEndValue = 10;
                            RPM.RangeStartValue = 9;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 220;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            else
                            {
                                Speed.MaxValue = 360;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            break;
                        case "XFR":
                            RPM.MaxValue = 9;
                            RPM.RangeEndValue = 9;
                            RPM.RangeStartValue = 8;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 220;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            else
                            {
                                Speed.MaxValue = 360;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            break;
                        case "FXR":
                            RPM.MaxValue = 9;
                            RPM.RangeEndValue = 9;
                            RPM.RangeStartValue = 7.5F;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 220;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 1.8F;
                            }
                            else
                            {
                                Speed.MaxValue = 360;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 1.8F;
                            }
                            break;
                        case "XRR":
                            RPM.MaxValue = 9;
                            RPM.RangeEndValue = 9;
                            RPM.RangeStartValue = 7.5F;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 220;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 1.8F;
                            }
                            else
                            {
                                Speed.MaxValue = 360;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 1.8F;
                            }
                            break;
                        case "FZR":
                            RPM.MaxValue = 10;
                            RPM.RangeEndValue = 10;
                            RPM.RangeStartValue = 8.5F;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 220;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            else
                            {
                                Speed.MaxValue = 360;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            break;
                        case "MRT":
                            RPM.MaxValue = 14;
                            RPM.RangeEndValue = 14;
                            RPM.RangeStartValue = 12;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 160;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 0.3F;
                            }
                            else
                            {
                                Speed.MaxValue = 260;
                                Speed.ScaleLinesMajorStepValue = 20;
                                Turbo.MaxValue = 0.3F;
                            }
                            break;
                        case "FBM":
                            RPM.MaxValue = 10;
                            RPM.RangeEndValue = 10;
                            RPM.RangeStartValue = 9;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 220;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            else
                            {
                                Speed.MaxValue = 360;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            break;
                        case "FOX":
                            RPM.MaxValue = 9;
                            RPM.RangeEndValue = 9;
                            RPM.RangeStartValue = 7.5F;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 220;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            else
                            {
                                Speed.MaxValue = 360;
                                Speed.ScaleLinesMajorStepValue = 20;
                            }
                            break;
                        case "FO8":
                            RPM.MaxValue = 11;
                            RPM.RangeEndValue = 11;
                            RPM.RangeStartValue = 9.5F;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 250;
                                Speed.ScaleLinesMajorStepValue = 25;
                            }
                            else
                            {
                                Speed.MaxValue = 400;
                                Speed.ScaleLinesMajorStepValue = 25;
                            }
                            break;
                        case "BF1":
                            // This car's 22 thousand RPM limit gets a major step of 2, giving 11
                            // numbered marks instead of 22.
                            RPM.MaxValue = 22;
                            RPM.ScaleLinesMajorStepValue = 2;
                            RPM.RangeEndValue = 22;
                            RPM.RangeStartValue = 20;
                            if (speedformat == 2.24F)
                            {
                                Speed.MaxValue = 250;
                                Speed.ScaleLinesMajorStepValue = 25;
                            }
                            else
                            {
                                Speed.MaxValue = 400;
                                Speed.ScaleLinesMajorStepValue = 25;
                            }
                            break;
                        // An unknown code hides the red band and keeps the previous dial maximums.
                        // The checks below still widen them if the readings exceed them.
                        default:
                            RPM.RangeEnabled = false;
                            break;

                    }

                }
                // The RPM dial grows to the next whole thousand when a reading exceeds it. For
                // example, 9300 RPM on a 9 dial gives 9.3, which rounds up to 10.
                if (gauge.RPM / 1000f > RPM.MaxValue)
                {
                    float num = gauge.RPM / 1000f;
                    num = (float)Math.Ceiling(num);
                    RPM.MaxValue = num;
                }
                // Speed grows in steps of 20. For example, a scaled reading of 205.3 on a 200 dial
                // gives ceiling(205.3 / 20) = 11, so the new maximum is 220.
                if (gauge.Speed * speedformat > Speed.MaxValue)
                {
                    float num = gauge.Speed * speedformat;
                    num = ((float)Math.Ceiling(num / 20f)) * 20;
                    Speed.MaxValue = num;
                }
                // The same factor drives the dial and the digital label, so they always agree on
                // units.
                Speed.Value = gauge.Speed * speedformat;
                RPM.Value = gauge.RPM / 1000f;
                // The digital RPM is shown in whole revolutions, unlike the dial, which reads in
                // thousands.
                lblRPM.Text = Convert.ToString(Math.Round((double)gauge.RPM, 0));
                lblSpeed.Text = Convert.ToString(Math.Round((double)(gauge.Speed * speedformat), 0));

                // An oil warning or a stopped engine lights the oil lamp and drops the oil dial to
                // 0. Otherwise the dial is set to a fixed 0.4 rather than a measured pressure.
                if (gauge.OilWarning || gauge.RPM == 0)
                {
                    pcOil.Image = Properties.Resources.OilON;
                    Oil.Value = 0;
                }
                else
                {
                    pcOil.Image = Properties.Resources.OilOFF;
                    Oil.Value = 0.4F;
                }
                // Each lamp swaps between its ON and OFF picture to match the flag in the packet.
                if (gauge.SignalLeft)
                    pcLeft.Image = Properties.Resources.SignalLightLefttON;
                else pcLeft.Image = Properties.Resources.SignalLightLefttOFF;


                if (gauge.SignalRight)
                    pcRight.Image = Properties.Resources.SignalLightRightON;
                else pcRight.Image = Properties.Resources.SignalLightRightOFF;

                if (gauge.Redline)
                    pcRed.Image = Properties.Resources.RedlineON;
                else
                    pcRed.Image = Properties.Resources.RedlineOFF;
                if (gauge.FullBeam)
                    pcFull.Image = Properties.Resources.FullbeamON;
                else pcFull.Image = Properties.Resources.FullbeamOFF;
                if (gauge.Handbrake)
                    pcHand.Image = Properties.Resources.HandbrakeON;
                else pcHand.Image = Properties.Resources.HandbrakeOFF;
                if (gauge.HeadLights)
                    pcHead.Image = Properties.Resources.HeadlightON;
                else pcHead.Image = Properties.Resources.HeadlightOFF;
                if (gauge.PitSpeedLimiter)
                    pcPit.Image = Properties.Resources.SpeedLimitON;
                else pcPit.Image = Properties.Resources.SpeedLimitOFF;
                if (gauge.TractionControl)
                    pcTC.Image = Properties.Resources.TractionON;
                else pcTC.Image = Properties.Resources.TractionOFF;

                // The shift light is a label whose background turns red while the packet's shift
                // flag is set.
                if (gauge.ShiftLight)
                    lblShiftLight.BackColor = Color.Red;
                else lblShiftLight.BackColor = Color.Black;
                // Fuel arrives as a fraction and is shown as a percentage. For example, 0.235
                // becomes 23.5 on the dial, "23.5%" on the label, and lights the tank lamp if the
                // alarm is 25.
                Fuel.Value = gauge.Fuel * 100;
                lblFuel.Text = Convert.ToString(Math.Round((double)(gauge.Fuel * 100), 1)) + "%";
                if (gauge.Fuel * 100 < fuelAlarm)
                    pcFuel.Image = Properties.Resources.TankLightON;
                else
                    pcFuel.Image = Properties.Resources.TankLightOFF;

                // Turbo pressure is shown unscaled on the dial and rounded to one decimal on the
                // label.
                Turbo.Value = gauge.Turbo;
                lblTurbo.Text = Convert.ToString(Math.Round((double)gauge.Turbo, 1));

                // Each gear value writes its own character to the label. Gears outside neutral,
                // reverse and first to seventh leave the previous text.
                if (gauge.Gear == FullMotion.LiveForSpeed.OutGauge.PacketInfo.Gear.Neutral)
                    lblGear.Text = "N";
                if (gauge.Gear == FullMotion.LiveForSpeed.OutGauge.PacketInfo.Gear.Reverse)
                    lblGear.Text = "R";
                if (gauge.Gear == FullMotion.LiveForSpeed.OutGauge.PacketInfo.Gear.First)
                    lblGear.Text = "1";
                if (gauge.Gear == FullMotion.LiveForSpeed.OutGauge.PacketInfo.Gear.Second)
                    lblGear.Text = "2";
                if (gauge.Gear == FullMotion.LiveForSpeed.OutGauge.PacketInfo.Gear.Third)
                    lblGear.Text = "3";
                if (gauge.Gear == FullMotion.LiveForSpeed.OutGauge.PacketInfo.Gear.Fourth)
                    lblGear.Text = "4";
                if (gauge.Gear == FullMotion.LiveForSpeed.OutGauge.PacketInfo.Gear.Fifth)
                    lblGear.Text = "5";
                if (gauge.Gear == FullMotion.LiveForSpeed.OutGauge.PacketInfo.Gear.Sixth)
                    lblGear.Text = "6";
                if (gauge.Gear == FullMotion.LiveForSpeed.OutGauge.PacketInfo.Gear.Seventh)
                    lblGear.Text = "7";


                // Normally the game's two display messages are mirrored. During the 15 s lap
                // window, lap and best times are shown instead.
                if (!miscOverride)
                {
                    lblMisc1.Text = gauge.DisplayMessage1;
                    lblMisc2.Text = gauge.DisplayMessage2;
                }
                else
                {
                    lblMisc1.Text = "Lap: " + FormatTime(time);
                    // Best is only updated here, while the lap is on display, by comparing the
                    // stored lap against the current best.
                    if (time < best) best = time;
                    lblMisc2.Text = "Best: " + FormatTime(best);
                }
            }
        }
        #endregion

        #region Formclosing
        /// <summary>
        /// Closes the InSim connection if open, so the handler is shut down before the form goes
        /// away.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (h.State == FullMotion.LiveForSpeed.InSim.InSimHandler.HandlerState.Connected)
                h.Close();
        }
        #endregion


        #region button clicks

        /// <summary>
        /// Shows the options dialog modally. Only an OK result copies its values into the fields
        /// and saved settings, saves them, and reconnects.
        /// </summary>
        private void pbSetup_Click(object sender, System.EventArgs e)
        {
            Options option = new Options();
            if (option.ShowDialog() == DialogResult.OK)
            {
                //remember settings!!
                ip = option.ip;
                Properties.Settings.Default.ip = ip;
                port = option.port;
                Properties.Settings.Default.port = port;
                reply = option.reply;
                Properties.Settings.Default.replyport = reply;
                interval = option.interval;
                Properties.Settings.Default.interval = interval;
                speedformat = option.speedformat;
                // Units are stored as the multiplier itself, which Form1_Load later compares
                // against 2.24.
                Properties.Settings.Default.speed = speedformat;
                if (speedformat == 2.24F)
                    lblSpeedText.Text = "MPH";
                else
                    lblSpeedText.Text = "KPH";
                Properties.Settings.Default.OnTop = option.ontop;
                this.TopMost = option.ontop;
                digital = option.digital;
                Properties.Settings.Default.digital = option.digital;
                fuelAlarm = option.fuel;
                Properties.Settings.Default.fuel = option.fuel;
                // Saving writes the settings so the next start restores the same options.
                Properties.Settings.Default.Save();
                // Blanking the remembered car forces the next packet to rerun the per-car setup,
                // so the new units, fuel alarm and digital labels apply without a car change.
                playerCar = "";
                // Reconnects with the new host, ports and interval. Events are not subscribed
                // again.
                Connect();
            }

        }

        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Application.Exit closes the form, so Form1_FormClosing still runs and closes the
        /// connection.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #endregion

        #region Window position handling

        /// <summary>
        /// Pressing on the RPM dial moves the window. Releasing the dial's mouse capture lets the
        /// caption message below start the drag.
        /// </summary>
        private void RPM_MouseDown(object sender, MouseEventArgs e)
        {
            RPM.Capture = false;
            //let windows handle the rest
            Message m = Message.Create(this.Handle, WM_NCLBUTTONDOWN, new IntPtr(HT_CAPTION), IntPtr.Zero);
            // Feeding a title-bar press into the form's own message handling makes Windows start
            // its normal window move.
            this.WndProc(ref m);
        }

        /// <summary>
        /// Same drag behaviour as the RPM dial, so either large dial can be used to move the
        /// window.
        /// </summary>
        private void Speed_MouseDown(object sender, MouseEventArgs e)
        {
            Speed.Capture = false;
            //let windows handle the rest
            Message m = Message.Create(this.Handle, WM_NCLBUTTONDOWN, new IntPtr(HT_CAPTION), IntPtr.Zero);
            this.WndProc(ref m);
        }
        #endregion

        /// <summary>
        /// Same exit path as the menu item.
        /// </summary>
        private void pbExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #region Time formating
        /// <summary>
        /// Formats a lap time with hundredths, dropping leading parts that are zero. For example, 1
        /// min 23.456 s gives ms = 45 and "1:23.45", 45.678 s gives "45.67", and the 9:09:09 start
        /// value gives "9:09:09.00".
        /// </summary>
        private string FormatTime(TimeSpan t)
        {
            // Integer division truncates milliseconds to hundredths, so 456 ms becomes 45, not 46.
            int ms = t.Milliseconds / 10;

            // Only the Hours component is tested, so a whole-day part of the span is not shown.
            if (t.Hours > 0)
            {
                return String.Format("{0}:{1:00}:{2:00}.{3:00}", Math.Abs(t.Hours), Math.Abs(t.Minutes), Math.Abs(t.Seconds), Math.Abs(ms));
            }

            if (t.Minutes > 0)
            {
                return String.Format("{0}:{1:00}.{2:00}", Math.Abs(t.Minutes), Math.Abs(t.Seconds), Math.Abs(ms));
            }

            return String.Format("{0:00}.{1:00}", Math.Abs(t.Seconds), Math.Abs(ms));
        }
        #endregion
    }
}
