using SeisMap.Tools.Zoom;
using System;
using System.Windows.Forms;

namespace SeisMap.SeisPlot.Events
{
    public class ZoomChangedEventArgs : EventArgs
    {
        public ZoomChangedEventArgs(ZoomArgs zoomArgs)
        {
            CurrentZoomArgs = zoomArgs;
        }

        public ZoomArgs CurrentZoomArgs { get; private set; }
    }

    public class SeisViewMouseEventArgs : MouseEventArgs
    {
        public SeisViewMouseEventArgs(MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
        }
    }
}
