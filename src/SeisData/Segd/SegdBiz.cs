using SectionDao.Seis;
using SeisDo.Log;
using System;
using System.IO;

namespace SeisData.Segd
{
    /// <summary>
    /// SEG-D 数据读取: revision 2, demultiplexed, sample format 8058 (32-bit IEEE, big-endian).
    /// </summary>
    public static class SegdBiz
    {
        const int BlockSize = 32;

        /// <summary>
        /// Reads a SEG-D shot record into a section: a trace's number is its trace number, its X
        /// and Y its receiver point and receiver line numbers. Returns null, and logs why, when
        /// the file is not SEG-D 8058.
        /// </summary>
        public static SectionSegy ReadSegyFromSegd(string file)
        {
            try
            {
                var b = File.ReadAllBytes(file);
                int format = bcd(b, 2, 4);
                if (format != 8058)
                {
                    Logger.Error(file + ": SEG-D format code " + format + " is not supported (8058)");
                    return null;
                }
                // General header block 1 and the additional general header blocks.
                int pos = BlockSize * (1 + (b[11] >> 4));
                int channelSets = bcd(b, 28, 2), skew = bcd(b, 29, 2), extended = bcd(b, 30, 2), external = bcd(b, 31, 2);
                int traces = 0;
                for (int i = 0; i < channelSets; i++, pos += BlockSize)
                    traces += bcd(b, pos + 8, 4);
                pos += BlockSize * (skew + extended + external);

                // Base scan interval in 1/16 ms.
                var segy = new SectionSegy { SampleInterval = b[22] / 16f };
                for (int i = 0; i < traces; i++)
                {
                    int trcNo = bcd(b, pos + 4, 4), extensions = b[pos + 9];
                    // The first trace header extension follows the 20-byte trace header.
                    int line = BigEndian.Read(b, pos + 20, 3), point = BigEndian.Read(b, pos + 23, 3), ns = BigEndian.Read(b, pos + 27, 3);
                    pos += 20 + BlockSize * extensions;
                    var samples = new float[ns];
                    for (int j = 0; j < ns; j++, pos += 4)
                        samples[j] = BigEndian.ReadFloat(b, pos);
                    segy.AddTrace(trcNo, point, line, samples);
                    segy.SampleCount = Math.Max(segy.SampleCount, ns);
                }
                return segy;
            }
            catch (Exception ex)
            {
                Logger.Error(file + ": " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The number in the given count of BCD digits from pos, high nibble first.
        /// </summary>
        static int bcd(byte[] b, int pos, int digits)
        {
            int v = 0;
            for (int i = 0; i < digits; i++)
                v = v * 10 + (b[pos + i / 2] >> (i % 2 == 0 ? 4 : 0) & 0xf);
            return v;
        }
    }
}
