/*
 * Drives the viewer window end to end through Ui: starting the program with a file argument,
 * opening SEG-Y from the menu, the scale sliders, drawing, closing, a failed read and the list of
 * open viewers. Every test shows real forms that register in the static FormSeisView.Forms list.
 * Dispose clears that list after each test, so no window from one test is counted by the next.
 */
using SeisControl.ToolStripEx;
using SeisMap.SeisPlot.Helper;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SeisView.Tests
{
    public class FormSeisViewTests : IDisposable
    {
        public void Dispose()
        {
            FormSeisView.RemoveAllForm();
        }

        /// <summary>
        /// The program runs its own message loop, so the checks run in an Idle handler inside that
        /// loop and the results are asserted once the entry point returns.
        /// </summary>
        [Fact]
        public void Start_OpensTheFileOnTheCommandLine_AndExitEndsTheProgram()
        {
            string title = null;
            bool opened = false, exited = false;
            // Declared as null first so that the lambda can refer to itself and unsubscribe.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Unhooked at once, so the handler runs only on the first idle.
                Application.Idle -= idle;
                var form = FormSeisView.Forms.Last();
                opened = Ui.Frame(form).IsOpenSegy;
                title = form.Text;
                Ui.Click(form, "MI_Exit");
                exited = FormSeisView.Forms.Count == 0;
                // If Exit left the window open, closing it still ends the loop, so the test fails
                // on its asserts instead of hanging.
                if (!exited) form.Close();
            };
            Application.Idle += idle;
            // The sample path is passed as the program's only command-line argument.
            typeof(FormSeisView).Assembly.EntryPoint.Invoke(null, new object[] { new[] { Ui.Segy } });

            Assert.True(opened);
            Assert.Equal("SeisView - " + Ui.Segy, title);
            Assert.True(exited);
        }

        [Fact]
        public void OpenSegyMenu_ThenEachSliderChangesOnlyItsOwnScale()
        {
            var form = Ui.Show(null);
            // The open-file dialog is modal and blocks the click, so its answer must be armed
            // beforehand.
            Ui.AnswerFileDialog(Ui.Segy);
            Ui.Click(form, "MI_OpenSegy");
            var frame = Ui.Frame(form);
            Assert.True(frame.IsOpenSegy);
            Assert.Equal("SeisView - " + Ui.Segy, form.Text);

            var trace = Ui.Get<ToolStripSliderItem>(form, "sliderTrace");
            var time = Ui.Get<ToolStripSliderItem>(form, "sliderTime");
            Ui.Mouse(trace.Slider, "OnMouseDown", 60, 5);
            // One Right step raises the time scale from its default of 10 to 11 cm/s.
            Ui.Raise(time.Slider, "OnKeyDown", new KeyEventArgs(Keys.Right));

            var args = frame.SeisDrawArgs;
            // The form and the frame hold one shared draw-args object, not copies.
            Assert.Same(args, form.SeisDrawArgs);
            // The expected value comes from the same conversion, because the trace value reached
            // at x = 60 depends on the slider's geometry.
            Assert.Equal(SeisScaleUtilities.ToTraceScale(trace.Value), args.TrcScale);
            Assert.Equal(11f, args.TimeScale);
            Assert.Equal(" 11 cm/s", Ui.Get<ToolStripLabel>(form, "labelTimeScale").Text);
            Assert.Equal(SeisScaleUtilities.ToTraceScaleLabel(args.TrcScale), Ui.Get<ToolStripLabel>(form, "labelTrcScale").Text);
        }

        [Fact]
        public void Draw_FillsPositiveLobes_AndReopeningKeepsScalesAndScrollPosition()
        {
            var form = Ui.Show(Ui.Segy);
            var frame = Ui.Frame(form);
            // Trace 0 holds the section's largest sample (1.0) at 200 ms: its lobe reaches one
            // trace spacing (0.2 cm) right of the trace, under the 24-pixel trace axis.
            using (var bitmap = Ui.Draw(frame))
            {
                Assert.True(Ui.IsDark(bitmap.GetPixel(57, 100)));
                Assert.False(Ui.IsDark(bitmap.GetPixel(57, 60)));
            }

            // Trace scale 1, time scale 100, amplitude 1, scrolled to (100, 50).
            frame.ChangeScales(1f, 100f, 1f, new Point(100, 50));
            Assert.Equal(new Point(100, 50), frame.ScrollPosition);
            // Reopening the same file must keep the scroll position and the 100 cm/s time scale
            // set above.
            form.OpenSegy(Ui.Segy);
            Assert.Equal(new Point(100, 50), frame.ScrollPosition);
            Assert.Equal(100f, frame.SeisDrawArgs.TimeScale);
        }

        [Fact]
        public void CloseSeismic_ClosesTheSectionAndTheWindow()
        {
            var form = Ui.Show(Ui.Segy);
            var frame = Ui.Frame(form);
            Ui.Click(form, "MI_CloseSegy");
            Assert.False(frame.IsOpenSegy);
            Assert.DoesNotContain(form, FormSeisView.Forms);
        }

        [Fact]
        public void UnreadableFile_LeavesFileMenuEnabled_SoAnotherFileOpens()
        {
            var form = Ui.Show(Ui.Segy);
            // A SEG-D file is not SEG-Y, so this read fails and the frame ends up with no section.
            form.OpenSegy(Ui.Segd);
            Assert.False(Ui.Frame(form).IsOpenSegy);
            // After a failure, only the File menu stays usable. Closing and zooming stay off until
            // a section opens.
            Assert.True(Ui.Get<ToolStripItem>(form, "MI_File").Enabled);
            Assert.False(Ui.Get<ToolStripItem>(form, "MI_CloseSegy").Enabled);
            Assert.False(Ui.Get<ToolStripItem>(form, "btnZoomIn").Enabled);

            form.OpenSegy(Ui.Segy);
            Assert.True(Ui.Frame(form).IsOpenSegy);
        }

        [Fact]
        public void EachViewerIsRegisteredUntilItCloses()
        {
            var first = Ui.Show(null);
            var second = Ui.Show(null);
            // Viewers are listed in the order they opened, and each one gets its own id.
            Assert.Equal(new[] { first, second }, FormSeisView.Forms);
            Assert.NotEqual(first.FormId, second.FormId);
            first.Close();
            Assert.Equal(new[] { second }, FormSeisView.Forms);
        }
    }
}
