using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SeisMap.Layers
{
    /// <summary>
    /// Draws picked lines (horizons, faults) of (trace index, time in ms) points over the traces.
    /// </summary>
    public static class LineLayer
    {
        public static void Draw(Graphics g, IEnumerable<IList<PointF>> lines, Func<PointF, PointF> toScreen, Color color)
        {
            if (lines == null) return;
            using (var pen = new Pen(color, 2))
                foreach (var line in lines)
                    if (line.Count > 1) g.DrawLines(pen, line.Select(toScreen).ToArray());
        }
    }
}
