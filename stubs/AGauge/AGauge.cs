// A small stand-in for the AGauge dial control, which no package registry serves.
// It was written for this project from the calls in src/Form1.cs and has only the
// members that Form1 uses.

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AGauge
{
    /// <summary>
    /// Draws a round dial with GDI+: each paint clears to BackColor, then fills the enabled range
    /// bands, strokes the base arc, draws major, minor and middle scale ticks with their numbers,
    /// then the cap texts and last the needle, all placed by radius and angle around Center. A
    /// value maps linearly from MinValue..MaxValue onto the arc that starts at BaseArcStart and
    /// sweeps BaseArcSweep degrees, so with the defaults 50 lands at 135 + 0.5 × 270 = 270 degrees,
    /// straight up. Range and cap settings sit in five-slot arrays, and the single-slot properties
    /// act on the slot chosen by Range_Idx or Cap_Idx, so that index must be set first.
    /// </summary>
    public class AGauge : Control
    {
        public enum NeedleColorEnum { Gray, Red, Green, Blue, Yellow, Violet, Magenta }

        private float value;
        private float minValue;
        private float maxValue = 100;
        private Point center = new Point(100, 100);

        private Color baseArcColor = Color.Gray;
        private int baseArcRadius = 80;
        private int baseArcStart = 135;
        private int baseArcSweep = 270;
        private int baseArcWidth = 2;

        private byte rangeIdx;
        private Color[] rangesColor = new Color[5];
        private bool[] rangesEnabled = new bool[5];
        private float[] rangesStartValue = new float[5];
        private float[] rangesEndValue = new float[5];
        private int[] rangesInnerRadius = new int[5];
        private int[] rangesOuterRadius = new int[5];

        private byte capIdx;
        private Color[] capColors = new Color[5];
        private Point[] capsPosition = new Point[5];
        private string[] capsText = new string[5];

        private Color scaleLinesMajorColor = Color.Black;
        private int scaleLinesMajorInnerRadius = 70;
        private int scaleLinesMajorOuterRadius = 80;
        private float scaleLinesMajorStepValue = 10;
        private int scaleLinesMajorWidth = 2;

        private Color scaleLinesMinorColor = Color.Gray;
        private int scaleLinesMinorInnerRadius = 75;
        private int scaleLinesMinorOuterRadius = 80;
        private int scaleLinesMinorNumOf = 9;
        private int scaleLinesMinorWidth = 1;

        private Color scaleLinesInterColor = Color.Red;
        private int scaleLinesInterInnerRadius = 73;
        private int scaleLinesInterOuterRadius = 80;
        private int scaleLinesInterWidth = 1;

        private Color scaleNumbersColor = Color.Black;
        private string scaleNumbersFormat;
        private int scaleNumbersRadius = 95;
        private int scaleNumbersRotation;
        private int scaleNumbersStartScaleLine;
        private int scaleNumbersStepScaleLines = 1;

        private NeedleColorEnum needleColor1 = NeedleColorEnum.Gray;
        private Color needleColor2 = Color.DimGray;
        private int needleRadius = 80;
        private int needleType;
        private int needleWidth = 2;

        public AGauge()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public float Value { get { return value; } set { this.value = value; Invalidate(); } }
        public float MinValue { get { return minValue; } set { minValue = value; Invalidate(); } }
        public float MaxValue { get { return maxValue; } set { maxValue = value; Invalidate(); } }
        public Point Center { get { return center; } set { center = value; Invalidate(); } }

        public Color BaseArcColor { get { return baseArcColor; } set { baseArcColor = value; Invalidate(); } }
        public int BaseArcRadius { get { return baseArcRadius; } set { baseArcRadius = value; Invalidate(); } }
        public int BaseArcStart { get { return baseArcStart; } set { baseArcStart = value; Invalidate(); } }
        public int BaseArcSweep { get { return baseArcSweep; } set { baseArcSweep = value; Invalidate(); } }
        public int BaseArcWidth { get { return baseArcWidth; } set { baseArcWidth = value; Invalidate(); } }

        // Range slots. The single-slot properties read and write slot Range_Idx.
        public byte Range_Idx { get { return rangeIdx; } set { rangeIdx = value; } }
        public Color[] RangesColor { get { return rangesColor; } set { rangesColor = value; Invalidate(); } }
        public bool[] RangesEnabled { get { return rangesEnabled; } set { rangesEnabled = value; Invalidate(); } }
        public float[] RangesStartValue { get { return rangesStartValue; } set { rangesStartValue = value; Invalidate(); } }
        public float[] RangesEndValue { get { return rangesEndValue; } set { rangesEndValue = value; Invalidate(); } }
        public int[] RangesInnerRadius { get { return rangesInnerRadius; } set { rangesInnerRadius = value; Invalidate(); } }
        public int[] RangesOuterRadius { get { return rangesOuterRadius; } set { rangesOuterRadius = value; Invalidate(); } }

        public Color RangeColor { get { return rangesColor[rangeIdx]; } set { rangesColor[rangeIdx] = value; Invalidate(); } }
        public bool RangeEnabled { get { return rangesEnabled[rangeIdx]; } set { rangesEnabled[rangeIdx] = value; Invalidate(); } }
        public float RangeStartValue { get { return rangesStartValue[rangeIdx]; } set { rangesStartValue[rangeIdx] = value; Invalidate(); } }
        public float RangeEndValue { get { return rangesEndValue[rangeIdx]; } set { rangesEndValue[rangeIdx] = value; Invalidate(); } }
        public int RangeInnerRadius { get { return rangesInnerRadius[rangeIdx]; } set { rangesInnerRadius[rangeIdx] = value; Invalidate(); } }
        public int RangeOuterRadius { get { return rangesOuterRadius[rangeIdx]; } set { rangesOuterRadius[rangeIdx] = value; Invalidate(); } }

        // Cap slots. The single-slot properties read and write slot Cap_Idx.
        public byte Cap_Idx { get { return capIdx; } set { capIdx = value; } }
        public Color[] CapColors { get { return capColors; } set { capColors = value; Invalidate(); } }
        public Point[] CapsPosition { get { return capsPosition; } set { capsPosition = value; Invalidate(); } }
        public string[] CapsText { get { return capsText; } set { capsText = value; Invalidate(); } }

        public Point CapPosition { get { return capsPosition[capIdx]; } set { capsPosition[capIdx] = value; Invalidate(); } }
        public string CapText { get { return capsText[capIdx]; } set { capsText[capIdx] = value; Invalidate(); } }

        public Color ScaleLinesMajorColor { get { return scaleLinesMajorColor; } set { scaleLinesMajorColor = value; Invalidate(); } }
        public int ScaleLinesMajorInnerRadius { get { return scaleLinesMajorInnerRadius; } set { scaleLinesMajorInnerRadius = value; Invalidate(); } }
        public int ScaleLinesMajorOuterRadius { get { return scaleLinesMajorOuterRadius; } set { scaleLinesMajorOuterRadius = value; Invalidate(); } }
        public float ScaleLinesMajorStepValue { get { return scaleLinesMajorStepValue; } set { scaleLinesMajorStepValue = value; Invalidate(); } }
        public int ScaleLinesMajorWidth { get { return scaleLinesMajorWidth; } set { scaleLinesMajorWidth = value; Invalidate(); } }

        public Color ScaleLinesMinorColor { get { return scaleLinesMinorColor; } set { scaleLinesMinorColor = value; Invalidate(); } }
        public int ScaleLinesMinorInnerRadius { get { return scaleLinesMinorInnerRadius; } set { scaleLinesMinorInnerRadius = value; Invalidate(); } }
        public int ScaleLinesMinorOuterRadius { get { return scaleLinesMinorOuterRadius; } set { scaleLinesMinorOuterRadius = value; Invalidate(); } }
        public int ScaleLinesMinorNumOf { get { return scaleLinesMinorNumOf; } set { scaleLinesMinorNumOf = value; Invalidate(); } }
        public int ScaleLinesMinorWidth { get { return scaleLinesMinorWidth; } set { scaleLinesMinorWidth = value; Invalidate(); } }

        public Color ScaleLinesInterColor { get { return scaleLinesInterColor; } set { scaleLinesInterColor = value; Invalidate(); } }
        public int ScaleLinesInterInnerRadius { get { return scaleLinesInterInnerRadius; } set { scaleLinesInterInnerRadius = value; Invalidate(); } }
        public int ScaleLinesInterOuterRadius { get { return scaleLinesInterOuterRadius; } set { scaleLinesInterOuterRadius = value; Invalidate(); } }
        public int ScaleLinesInterWidth { get { return scaleLinesInterWidth; } set { scaleLinesInterWidth = value; Invalidate(); } }

        public Color ScaleNumbersColor { get { return scaleNumbersColor; } set { scaleNumbersColor = value; Invalidate(); } }
        public string ScaleNumbersFormat { get { return scaleNumbersFormat; } set { scaleNumbersFormat = value; Invalidate(); } }
        public int ScaleNumbersRadius { get { return scaleNumbersRadius; } set { scaleNumbersRadius = value; Invalidate(); } }
        public int ScaleNumbersRotation { get { return scaleNumbersRotation; } set { scaleNumbersRotation = value; Invalidate(); } }
        public int ScaleNumbersStartScaleLine { get { return scaleNumbersStartScaleLine; } set { scaleNumbersStartScaleLine = value; Invalidate(); } }
        public int ScaleNumbersStepScaleLines { get { return scaleNumbersStepScaleLines; } set { scaleNumbersStepScaleLines = value; Invalidate(); } }

        public NeedleColorEnum NeedleColor1 { get { return needleColor1; } set { needleColor1 = value; Invalidate(); } }
        public Color NeedleColor2 { get { return needleColor2; } set { needleColor2 = value; Invalidate(); } }
        public int NeedleRadius { get { return needleRadius; } set { needleRadius = value; Invalidate(); } }
        public int NeedleType { get { return needleType; } set { needleType = value; Invalidate(); } }
        public int NeedleWidth { get { return needleWidth; } set { needleWidth = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.Clear(BackColor);

            DrawRanges(g);
            using (Pen pen = new Pen(baseArcColor, baseArcWidth))
                g.DrawArc(pen, Square(baseArcRadius), baseArcStart, baseArcSweep);
            DrawScale(g);
            DrawCaps(g);
            DrawNeedle(g);
            base.OnPaint(e);
        }

        private void DrawRanges(Graphics g)
        {
            for (int i = 0; i < rangesEnabled.Length; i++)
            {
                if (!rangesEnabled[i])
                    continue;
                float start = Clamp(rangesStartValue[i]);
                float end = Clamp(rangesEndValue[i]);
                if (end <= start)
                    continue;
                float a1 = AngleOf(start);
                float sweep = AngleOf(end) - a1;
                using (GraphicsPath path = new GraphicsPath())
                using (Brush brush = new SolidBrush(rangesColor[i]))
                {
                    path.AddArc(Square(rangesOuterRadius[i]), a1, sweep);
                    path.AddArc(Square(rangesInnerRadius[i]), a1 + sweep, -sweep);
                    path.CloseFigure();
                    g.FillPath(brush, path);
                }
            }
        }

        private void DrawScale(Graphics g)
        {
            if (scaleLinesMajorStepValue <= 0)
                return;
            float epsilon = scaleLinesMajorStepValue / 1000;
            int numberStep = Math.Max(1, scaleNumbersStepScaleLines);
            using (Pen major = new Pen(scaleLinesMajorColor, scaleLinesMajorWidth))
            using (Pen minor = new Pen(scaleLinesMinorColor, scaleLinesMinorWidth))
            using (Pen inter = new Pen(scaleLinesInterColor, scaleLinesInterWidth))
            using (Brush numberBrush = new SolidBrush(scaleNumbersColor))
            using (StringFormat centred = new StringFormat())
            {
                centred.Alignment = StringAlignment.Center;
                centred.LineAlignment = StringAlignment.Center;
                for (int n = 0; ; n++)
                {
                    float v = minValue + n * scaleLinesMajorStepValue;
                    if (v > maxValue + epsilon)
                        break;
                    float angle = AngleOf(v);
                    DrawLine(g, major, angle, scaleLinesMajorInnerRadius, scaleLinesMajorOuterRadius);

                    if (n >= scaleNumbersStartScaleLine && (n - scaleNumbersStartScaleLine) % numberStep == 0)
                    {
                        string text = scaleNumbersFormat == null ? v.ToString() : v.ToString(scaleNumbersFormat);
                        PointF p = PointAt(angle, scaleNumbersRadius);
                        GraphicsState state = g.Save();
                        g.TranslateTransform(p.X, p.Y);
                        g.RotateTransform(scaleNumbersRotation);
                        g.DrawString(text, Font, numberBrush, 0, 0, centred);
                        g.Restore(state);
                    }

                    for (int m = 1; m <= scaleLinesMinorNumOf; m++)
                    {
                        float mv = v + m * scaleLinesMajorStepValue / (scaleLinesMinorNumOf + 1);
                        if (mv > maxValue + epsilon)
                            break;
                        float ma = AngleOf(mv);
                        if (scaleLinesMinorNumOf % 2 == 1 && m == (scaleLinesMinorNumOf + 1) / 2)
                            DrawLine(g, inter, ma, scaleLinesInterInnerRadius, scaleLinesInterOuterRadius);
                        else
                            DrawLine(g, minor, ma, scaleLinesMinorInnerRadius, scaleLinesMinorOuterRadius);
                    }
                }
            }
        }

        private void DrawCaps(Graphics g)
        {
            for (int i = 0; i < capsText.Length; i++)
            {
                if (string.IsNullOrEmpty(capsText[i]))
                    continue;
                using (Brush brush = new SolidBrush(capColors[i]))
                    g.DrawString(capsText[i], Font, brush, capsPosition[i]);
            }
        }

        private void DrawNeedle(Graphics g)
        {
            Color color = needleType == 0 ? ColorOf(needleColor1) : needleColor2;
            float angle = AngleOf(Clamp(value));
            using (Pen pen = new Pen(color, needleWidth))
            using (Brush brush = new SolidBrush(color))
            {
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                g.DrawLine(pen, center, PointAt(angle, needleRadius));
                float hub = needleWidth + 3;
                g.FillEllipse(brush, center.X - hub, center.Y - hub, 2 * hub, 2 * hub);
            }
        }

        private void DrawLine(Graphics g, Pen pen, float angle, int inner, int outer)
        {
            g.DrawLine(pen, PointAt(angle, inner), PointAt(angle, outer));
        }

        // Angle in GDI+ degrees (clockwise from three o'clock) for a value on the scale.
        private float AngleOf(float v)
        {
            if (maxValue == minValue)
                return baseArcStart;
            return baseArcStart + (v - minValue) / (maxValue - minValue) * baseArcSweep;
        }

        private float Clamp(float v)
        {
            return Math.Max(minValue, Math.Min(maxValue, v));
        }

        private PointF PointAt(float angle, float radius)
        {
            double rad = angle * Math.PI / 180;
            return new PointF(center.X + (float)(radius * Math.Cos(rad)), center.Y + (float)(radius * Math.Sin(rad)));
        }

        private Rectangle Square(int radius)
        {
            return new Rectangle(center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
        }

        private static Color ColorOf(NeedleColorEnum c)
        {
            switch (c)
            {
                case NeedleColorEnum.Red: return Color.Red;
                case NeedleColorEnum.Green: return Color.Green;
                case NeedleColorEnum.Blue: return Color.Blue;
                case NeedleColorEnum.Yellow: return Color.Yellow;
                case NeedleColorEnum.Violet: return Color.Violet;
                case NeedleColorEnum.Magenta: return Color.Magenta;
                default: return Color.Gray;
            }
        }
    }
}
