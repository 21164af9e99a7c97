using System;
using System.ComponentModel;
using System.Drawing;

namespace SeisMap.Axes
{
    /// <summary>
    /// 时间轴: time in ms down the left of the section. Scales are in cm per second.
    /// </summary>
    public class TimeAxis
    {
        public const float MinScale = 1f;
        public const float MaxScale = 200f;
        /// <summary>pixels the axis takes at the left</summary>
        public const int Width = 50;

        /// <summary>
        /// A new instance each call: callers change it.
        /// </summary>
        public static TimeAxis Default { get { return new TimeAxis(); } }

        /// <summary>the time scale a section opens with</summary>
        [Browsable(false)]
        public float Scale { get; set; } = 10f;

        [Category("时间轴")]
        public bool Visible { get; set; } = true;

        /// <summary>ms from one tick to the next</summary>
        [Category("时间轴")]
        public int TickStep { get; set; } = 100;

        /// <summary>
        /// y0 is the screen y of time 0, dy the pixels per ms; ticks outside the data area are
        /// left out.
        /// </summary>
        public void Draw(Graphics g, float y0, float dy, float maxTime, Rectangle data, Font font)
        {
            g.FillRectangle(SystemBrushes.Control, 0, 0, data.Left, data.Bottom);
            var format = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            for (int t = 0; t <= maxTime; t += Math.Max(1, TickStep))
            {
                float y = y0 + t * dy;
                if (y < data.Top || y > data.Bottom) continue;
                g.DrawLine(Pens.Black, data.Left - 5, y, data.Left, y);
                g.DrawString(t.ToString(), font, Brushes.Black, data.Left - 6, y, format);
            }
        }
    }
}
