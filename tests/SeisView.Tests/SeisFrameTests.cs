/*
 * Tests the section frame's mouse tools, status bar, settings dialogs and horizon drawing. Each
 * test gets a new instance, and so a new viewer with the sample line open. Dispose removes that
 * viewer afterwards. The frame is looked up again on every use. Pixel checks rely on the 24-pixel
 * trace axis at the top and on the default scales of 0.2 cm/trace and 10 cm/s.
 */
using SectionDao.Horzn;
using SectionDao.Seis;
using SeisControl.ToolStripEx;
using SeisMap.Layers.Seis;
using SeisMap.SeisPlot;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SeisView.Tests
{
    public class SeisFrameTests : IDisposable
    {
        readonly FormSeisView form = Ui.Show(Ui.Segy);
        SeisFrame frame { get { return Ui.Frame(form); } }

        public void Dispose()
        {
            FormSeisView.RemoveAllForm();
        }

        [Fact]
        public void ZoomTools_ScaleAroundTheClickedPoint_AndSlidersFollow()
        {
            // A fixed client size keeps the pixel (200, 150) over the data.
            form.ClientSize = new Size(500, 400);
            int mouseUps = 0;
            frame.OnSeisFrameMouseUp += (s, e) => mouseUps++;
            // Moving first records the trace and time under the point, for comparison after
            // zooming.
            Ui.Mouse(frame, "OnMouseMove", 200, 150);
            int trcNo = frame.TrcNo;
            double time = frame.XYTimePt.Z;

            Ui.Click(form, "btnZoomIn");
            // Zoom in doubles both scales: 0.2 to 0.4 cm/trace and 10 to 20 cm/s. The trace slider
            // shows 40.
            Ui.Mouse(frame, "OnMouseUp", 200, 150);
            Assert.Equal(0.4f, frame.SeisDrawArgs.TrcScale);
            Assert.Equal(20f, form.SeisDrawArgs.TimeScale);
            Assert.Equal(40, Ui.Get<ToolStripSliderItem>(form, "sliderTrace").Value);
            Assert.Equal(" 20 cm/s", Ui.Get<ToolStripLabel>(form, "labelTimeScale").Text);
            Ui.Mouse(frame, "OnMouseMove", 200, 150);
            Assert.Equal(trcNo, frame.TrcNo);
            // After zooming, the same pixel still shows the same trace. The time may differ by up
            // to 4 ms because of pixel rounding at the new scale.
            Assert.InRange(frame.XYTimePt.Z, time - 4, time + 4);

            Ui.Click(form, "btnZoomOut");
            // Tool buttons are exclusive: choosing Zoom Out unchecks Zoom In.
            Assert.False(Ui.Get<ToolStripButton>(form, "btnZoomIn").Checked);
            Ui.Mouse(frame, "OnMouseUp", 200, 150);
            Ui.Click(form, "btnArrow");
            // Zoom Out halves the scales back to 0.2 and 10, and an Arrow click leaves them there.
            // The mouse-up event fires for all three clicks, whatever the tool.
            Ui.Mouse(frame, "OnMouseUp", 200, 150);
            Assert.Equal(0.2f, frame.SeisDrawArgs.TrcScale);
            Assert.Equal(10f, frame.SeisDrawArgs.TimeScale);
            Assert.Equal(3, mouseUps);
        }

        [Fact]
        public void MouseOverTraces_WritesTheStatusBar_OffTheDataKeepsIt()
        {
            var status = Ui.Get<ToolStripStatusLabel>(form, "statusLabel1");
            // Trace 2 (CDP 103, X 450025.5) at 500 ms, on the flat -0.8 reflector: 2.5 spacings of
            // 0.2 cm right of and 5 cm below the axes.
            Ui.Mouse(frame, "OnMouseMove", 69, 213);
            string text = status.Text;
            Assert.Equal("Trace No:     103 ;  X:    450025;  Y:   4321000;  Time:     500 ms;  Amplitude:       -.8 ;  ", text);
            // 500 ms at 2 ms is sample 250.
            Assert.Equal(frame.Segy.Traces[2][250], frame.Amplitude);

            // (20, 10) lies on the axes, off the data. The point is cleared, but the status text
            // keeps its last value.
            Ui.Mouse(frame, "OnMouseMove", 20, 10);
            Assert.True(frame.XYTimePt.IsEmpty);
            Assert.Equal(text, status.Text);
        }

        [Fact]
        public void DisplaySettings_DrawModeChangesTheTraces()
        {
            // Armed before the click, because the settings dialog is modal and blocks the click.
            Ui.OnDialog(dialog =>
            {
                var grid = Ui.All(dialog).OfType<PropertyGrid>().Single();
                // Set through the property descriptor, as the grid itself would.
                TypeDescriptor.GetProperties(grid.SelectedObject)["DrawMode"].SetValue(grid.SelectedObject, SeisDrawMode.Wiggle);
                dialog.AcceptButton.PerformClick();
            });
            Ui.Click(form, "btnDispSetting");
            using (var bitmap = Ui.Draw(frame))
                Assert.False(Ui.IsDark(bitmap.GetPixel(57, 100)));
        }

        [Fact]
        public void AxisSettings_HideTheTraceAxisAndChangeTheTimeTicks()
        {
            Ui.OnDialog(dialog =>
            {
                // The dialog has one grid per axis. The grid with TickStep is the time axis and
                // gets 50 ms ticks. The other grid's axis is hidden.
                foreach (var grid in Ui.All(dialog).OfType<PropertyGrid>())
                {
                    var properties = TypeDescriptor.GetProperties(grid.SelectedObject);
                    if (properties["TickStep"] != null) properties["TickStep"].SetValue(grid.SelectedObject, 50);
                    else properties["Visible"].SetValue(grid.SelectedObject, false);
                }
                dialog.AcceptButton.PerformClick();
            });
            Ui.Click(form, "btnAxisSetting");
            using (var bitmap = Ui.Draw(frame))
            {
                // With the trace axis hidden, its former strip shows the background.
                Assert.Equal(frame.BackColor.ToArgb(), bitmap.GetPixel(300, 5).ToArgb());
                // The 50 ms tick, now at the top of the frame: 0.5 cm down.
                Assert.Contains(Enumerable.Range(17, 4), y => Ui.IsDark(bitmap.GetPixel(47, y)));
            }
        }

        [Fact]
        public void Horizons_AreDrawnOverTheTraces()
        {
            // A flat horizon at 600 ms.
            var horizon = new Horizon { new PointF(0, 600), new PointF(47, 600) };
            frame.OpenSegy(SectionSegy.Read(Ui.Segy), Ui.Segy, SeisDrawArgs.Default, null, null, new List<Horizon> { horizon }, null);
            using (var bitmap = Ui.Draw(frame))
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(300, 24 + 227).ToArgb());
        }
    }
}
