/*
 * Checks the SEG-Y reader against the sample line and against copies of it with single changes,
 * and the SEG-D path through the Open SEG-D menu. Patched copies the sample's bytes, overwrites a
 * few at one offset, and reads the result from a temporary file.
 */
using SectionDao.Seis;
using SeisControl.ToolStripEx;
using SeisData.Segd;
using System.IO;
using Xunit;

namespace SeisView.Tests
{
    public class SectionReaderTests
    {
        [Fact]
        public void Segy_IbmSamplesTraceNumbersAndScaledCoordinates()
        {
            var segy = SectionSegy.Read(Ui.Segy);
            Assert.Equal(48, segy.SecPts.Count);
            Assert.Equal(500, segy.SampleCount);
            Assert.Equal(2f, segy.SampleInterval);
            Assert.Equal(101, segy.TrcNos[0]);
            // Sample 100 at a 2 ms interval lies at 200 ms, and sample 250 at 500 ms.
            Assert.Equal(1f, segy.Traces[0][100]);
            Assert.Equal(-0.8f, segy.Traces[0][250], 5);
            // 4500005 and 43210003 with the scalar -10
            Assert.Equal(450000.5, segy.SecPts[0].X);
            Assert.Equal(4321000.3, segy.SecPts[0].Y);
        }

        [Fact]
        public void Segy_FormatCodeAndScalarRules()
        {
            // The same bits as IEEE floats (format 5): IBM 1.0 is IEEE 9.0.
            Assert.Equal(9f, Patched(3224, 0, 5).Traces[0][100]);
            // Format code 3 is refused, and Read returns null.
            Assert.Null(Patched(3224, 0, 3));
            // Scalar +10 multiplies: 4500005 × 10 = 45000050.
            Assert.Equal(45000050, Patched(3600 + 70, 0, 10).SecPts[0].X);
            // A missing file gives null rather than an exception.
            Assert.Null(SectionSegy.Read("missing.sgy"));
        }

        static SectionSegy Patched(int pos, params byte[] bytes)
        {
            var b = File.ReadAllBytes(Ui.Segy);
            bytes.CopyTo(b, pos);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, b);
            return SectionSegy.Read(file);
        }

        [Fact]
        public void OpenSegdMenu_ReadsTheShotAtTheDefaultScales()
        {
            var form = Ui.Show(Ui.Segy);
            var amplitude = Ui.Get<ToolStripSliderItem>(form, "sliderAmpl");
            // Moves the amplitude slider away from its default, so that the reset to 10 after
            // opening SEG-D can be seen.
            Ui.Mouse(amplitude.Slider, "OnMouseDown", 90, 5);
            Ui.AnswerFileDialog(Ui.Segd);
            Ui.Click(form, "MI_OpenSegd");

            var segy = Ui.Frame(form).Segy;
            // Forms are removed before asserting, because this class has no Dispose to do it if an
            // assert fails.
            FormSeisView.RemoveAllForm();
            Assert.Equal(12, segy.Traces.Count);
            Assert.Equal(250, segy.SampleCount);
            Assert.Equal(2f, segy.SampleInterval);
            Assert.Equal(new[] { 1, 12 }, new[] { segy.TrcNos[0], segy.TrcNos[11] });
            Assert.Equal(new[] { 2012.0, 1001.0 }, new[] { segy.SecPts[11].X, segy.SecPts[11].Y });
            // Sample 50 at 2 ms is 100 ms.
            Assert.Equal(1f, segy.Traces[0][50]);
            Assert.Equal(10, amplitude.Value);
        }

        [Fact]
        public void Segd_OtherFilesAreRefused()
        {
            Assert.Null(SegdBiz.ReadSegyFromSegd(Ui.Segy));
        }
    }
}
