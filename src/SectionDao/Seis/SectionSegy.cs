using Base.Geo.Geo3D;
using SeisDo.Log;
using System;
using System.Collections.Generic;
using System.IO;

namespace SectionDao.Seis
{
    /// <summary>
    /// 地震剖面: each trace's number, X/Y point and samples, and the sample interval.
    /// </summary>
    public class SectionSegy
    {
        /// <summary>one point a trace: its X and Y</summary>
        public List<Point3D> SecPts { get; } = new List<Point3D>();
        public List<int> TrcNos { get; } = new List<int>();
        public List<float[]> Traces { get; } = new List<float[]>();
        /// <summary>ms between samples</summary>
        public float SampleInterval { get; set; }
        public int SampleCount { get; set; }

        public void AddTrace(int trcNo, double x, double y, float[] samples)
        {
            TrcNos.Add(trcNo);
            SecPts.Add(new Point3D(x, y, 0));
            Traces.Add(samples);
        }

        public float MaxAmplitude()
        {
            float max = 0;
            foreach (var trace in Traces)
                foreach (var sample in trace)
                    max = Math.Max(max, Math.Abs(sample));
            return max;
        }

        /// <summary>
        /// Reads a SEG-Y file: the 3200-byte text header, the 400-byte binary header, then each
        /// trace's 240-byte header and samples (format 1 = IBM float, 5 = IEEE float), all
        /// big-endian. Returns null, and logs why, when the file can't be read.
        /// </summary>
        public static SectionSegy Read(string file)
        {
            try
            {
                var b = File.ReadAllBytes(file);
                int interval = BigEndian.Read(b, 3216, 2), ns = BigEndian.Read(b, 3220, 2), format = (short)BigEndian.Read(b, 3224, 2);
                if (format != 1 && format != 5)
                {
                    Logger.Error(file + ": SEG-Y format code " + format + " is not supported (1 or 5)");
                    return null;
                }
                var segy = new SectionSegy { SampleInterval = interval / 1000f, SampleCount = ns };
                for (int pos = 3600; pos + 240 + ns * 4 <= b.Length; pos += 240 + ns * 4)
                {
                    int scalar = (short)BigEndian.Read(b, pos + 70, 2);
                    Func<int, double> coordinate = v => scalar > 0 ? (double)v * scalar : scalar < 0 ? v / (double)-scalar : v;
                    var samples = new float[ns];
                    for (int j = 0; j < ns; j++)
                    {
                        int p = pos + 240 + j * 4;
                        samples[j] = format == 1 ? ibmToFloat(BigEndian.Read(b, p, 4)) : BigEndian.ReadFloat(b, p);
                    }
                    segy.AddTrace(BigEndian.Read(b, pos + 20, 4), coordinate(BigEndian.Read(b, pos + 180, 4)),
                        coordinate(BigEndian.Read(b, pos + 184, 4)), samples);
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
        /// IBM float: sign bit, 7-bit exponent of 16 biased by 64, 24-bit fraction.
        /// </summary>
        static float ibmToFloat(int v)
        {
            double fraction = (v & 0x00ffffff) / 16777216.0;
            double value = fraction * Math.Pow(16, ((v >> 24) & 0x7f) - 64);
            return (float)(v < 0 ? -value : value);
        }
    }

    /// <summary>
    /// Big-endian numbers in SEG-Y and SEG-D files.
    /// </summary>
    public static class BigEndian
    {
        /// <summary>
        /// The unsigned number in n bytes at pos (4 bytes give an int's bits).
        /// </summary>
        public static int Read(byte[] b, int pos, int n)
        {
            int v = 0;
            for (int i = 0; i < n; i++) v = v << 8 | b[pos + i];
            return v;
        }

        public static float ReadFloat(byte[] b, int pos)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(Read(b, pos, 4)), 0);
        }
    }
}
