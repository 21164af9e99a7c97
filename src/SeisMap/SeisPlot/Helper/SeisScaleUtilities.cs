using System;

namespace SeisMap.SeisPlot.Helper
{
    /// <summary>
    /// Converts the scales to and from the toolbar sliders' positions and labels:
    /// trace 0.01 cm a step, time 1 cm/s a step, amplitude 0.1 (10%) a step.
    /// </summary>
    public static class SeisScaleUtilities
    {
        public const int TraceScaleBarIncrement = 1;
        public const int TimeScaleBarIncrement = 1;
        public const int AmplScaleBarIncrement = 1;

        public static int ToTraceTrackBarValue(float scale) { return (int)Math.Round(scale * 100); }
        public static float ToTraceScale(int value) { return value / 100f; }
        public static string ToTraceScaleLabel(float scale) { return scale.ToString("0.00") + " cm/trace"; }

        public static int ToTimeTrackBarValue(float scale) { return (int)Math.Round(scale); }
        public static float ToTimeScale(int value) { return value; }
        public static string ToTimeScaleLabel(float scale) { return scale.ToString("0").PadLeft(3) + " cm/s"; }

        public static int ToAmplTrackBarValue(float scale) { return (int)Math.Round(scale * 10); }
        public static float ToAmplScale(int value) { return value / 10f; }
        public static string ToAmplScaleLabel(float scale) { return (scale * 100).ToString("0") + "%"; }
    }
}
