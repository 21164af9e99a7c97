using SeisMap.Tools.Zoom;
using System;
using System.Windows.Forms;

namespace SeisMap.SeisPlot.Events
{
    public class ZoomChangedEventArgs : EventArgs
    {
        public ZoomChangedEventArgs(ZoomArgs zoomArgs)
        {
            CurrentZoomArgses = zoomArgs;
        }

        public ZoomArgs CurrentZoomArgses { get; private set; }
    }

    public class SeisViewMouseEventArgs : MouseEventArgs
    {
        public SeisViewMouseEventArgs(MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
        }
    }
}
