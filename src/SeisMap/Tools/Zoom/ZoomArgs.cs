namespace SeisMap.Tools.Zoom
{
    /// <summary>
    /// The scales of a section after a zoom: cm/trace, cm/s and amplitude.
    /// </summary>
    public class ZoomArgs
    {
        public ZoomArgs(float xScale, float yScale, float ampScale)
        {
            XScale = xScale;
            YScale = yScale;
            AmpScale = ampScale;
        }

        public float XScale { get; private set; }
        public float YScale { get; private set; }
        public float AmpScale { get; private set; }
    }
}
