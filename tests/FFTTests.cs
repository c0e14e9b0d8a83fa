using System;
using System.Linq;
using RenleRo;
using Xunit;

public class FFTTests
{
    // A cosine of amplitude 1 and phase 0.6 rad on bin 256, loaded and read back the way
    // DalneRelInterface does (Data, RunFFT, FindMaxFFTMagnitude).
    static RLFFT Run(RLFFT.WindowType window, int bin, bool filter = false)
    {
        var fft = new RLFFT { SampleSize = 4096, Window = window, FilterEnabled = filter, FilterFrequency = 100 };
        fft.Data.AddRange(Enumerable.Range(0, 4096).Select(n => Math.Cos(2 * Math.PI * bin * n / 4096 + 0.6)));
        fft.RunFFT();
        return fft;
    }

    [Theory]
    [InlineData(RLFFT.WindowType.None)]
    [InlineData(RLFFT.WindowType.Hamming)]
    [InlineData(RLFFT.WindowType.Hann)]
    [InlineData(RLFFT.WindowType.BlackmanHarris)]
    [InlineData(RLFFT.WindowType.Flattop)]
    public void KnownCosineGivesUnitMagnitudeAndNegatedPhase(RLFFT.WindowType window)
    {
        int bin = 0;
        double magnitude = 0, phase = 0;
        Run(window, 256).FindMaxFFTMagnitude(ref bin, ref magnitude, ref phase);
        Assert.Equal(256, bin);
        Assert.Equal(1.0, magnitude, 2);
        Assert.Equal(-0.6, phase, 3);
    }

    [Fact]
    public void FilterRemovesSignalFarAboveCorner()
    {
        // 2.5 kHz at 10 kHz sampling through the 100 Hz low-pass.
        Assert.InRange(Run(RLFFT.WindowType.Hann, 1024, true).FFTMagnitude[1024], 0, 0.01);
        Assert.InRange(Run(RLFFT.WindowType.None, 1024, true).FFTMagnitude[1024], 0, 0.01);
        Assert.Equal(1.0, Run(RLFFT.WindowType.Hann, 1024).FFTMagnitude[1024], 2);
    }
}
