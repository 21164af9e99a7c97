using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace SeisMap.Axes
{
    /// <summary>
    /// 道轴: trace numbers along the top of the section. Scales are in cm per trace.
    /// </summary>
    public class TrcAxis
    {
        public const float MinScale = 0.02f;
        public const float MaxScale = 2f;
        public const float DefaultScale = 0.2f;
        /// <summary>pixels the axis takes at the top</summary>
        public const int Height = 24;

        [Category("道轴")]
        public bool Visible { get; set; } = true;

        /// <summary>traces from one label to the next</summary>
        [Category("道轴")]
        public int LabelStep { get; set; } = 10;

        /// <summary>
        /// x0 is the screen x of the first trace, dx the pixels between traces; labels outside
        /// the data area are left out.
        /// </summary>
        public void Draw(Graphics g, IList<int> trcNos, float x0, float dx, Rectangle data, Font font)
        {
            g.FillRectangle(SystemBrushes.Control, 0, 0, data.Right, data.Top);
            var format = new StringFormat { Alignment = StringAlignment.Center };
            for (int i = 0; i < trcNos.Count; i += Math.Max(1, LabelStep))
            {
                float x = x0 + i * dx;
                if (x < data.Left || x > data.Right) continue;
                g.DrawLine(Pens.Black, x, data.Top - 5, x, data.Top);
                g.DrawString(trcNos[i].ToString(), font, Brushes.Black, x, 4, format);
            }
        }
    }
}
