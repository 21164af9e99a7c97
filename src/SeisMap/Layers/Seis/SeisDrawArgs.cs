using SeisMap.Axes;
using System.ComponentModel;
using System.Drawing;

namespace SeisMap.Layers.Seis
{
    /// <summary>
    /// 地震道绘制方式: wiggle, filled positive lobes (variable area), or both.
    /// </summary>
    public enum SeisDrawMode
    {
        Wiggle,
        VariableArea,
        WiggleVariableArea
    }

    /// <summary>
    /// 地震剖面显示参数. The scales belong to the sliders and zoom tools, so the display
    /// settings dialog shows only how the traces are drawn.
    /// </summary>
    public class SeisDrawArgs
    {
        public const float MinAmpScale = 0.1f;
        public const float MaxAmpScale = 10f;

        /// <summary>
        /// A new instance each call: callers change it.
        /// </summary>
        public static SeisDrawArgs Default { get { return new SeisDrawArgs(); } }

        /// <summary>cm between traces</summary>
        [Browsable(false)]
        public float TrcScale { get; set; } = TrcAxis.DefaultScale;

        /// <summary>cm per second of time</summary>
        [Browsable(false)]
        public float TimeScale { get; set; } = TimeAxis.Default.Scale;

        /// <summary>deflection of the section's largest sample, in trace spacings</summary>
        [Browsable(false)]
        public float AmpScale { get; set; } = 1f;

        public SeisDrawMode DrawMode { get; set; } = SeisDrawMode.WiggleVariableArea;
        public Color WiggleColor { get; set; } = Color.Black;
        public Color FillColor { get; set; } = Color.Black;
    }
}
