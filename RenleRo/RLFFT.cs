using Lomont;
using ZalvoRio;
using System;
using System.Collections.Generic;

namespace RenleRo
{
    /// <summary>
    /// This is a FFT class the runs the Lomont Fast Fourier Transform and provides windowing, filtering and related functions for a single signal.
    /// </summary>
    public partial class RLFFT
    {
        /// <summary>
        /// The window average size
        /// </summary>
        private int _averageSize = 8;

        /// <summary>
        /// The number of samples in the signal
        /// </summary>
        public int _sampleSize = 4096;

        /// <summary>
        /// The Blackman-Harris window list
        /// </summary>
        public List<double> BlackmanHarrisWindow;

        /// <summary>
        /// The data list
        /// </summary>
        public List<double> Data;

        /// <summary>
        /// The filtered data list
        /// </summary>
        public List<double> FilteredData;

        /// <summary>
        /// The fft magnitude list
        /// </summary>
        public List<double> FFTMagnitude;

        /// <summary>
        /// The FFT list moving average
        /// </summary>
        public ListMovingAverage FFTMagnitudeAverage;

        /// <summary>
        /// The fft phase list
        /// </summary>
        public List<double> FFTPhase;

        /// <summary>
        /// The flattop window
        /// </summary>
        public List<double> FlattopWindow;

        /// <summary>
        /// The frequency list
        /// </summary>
        public List<double> Frequency;

        /// <summary>
        /// The maximum value average list
        /// </summary>
        private DoubleMovingAverage MaxAverageList;

        /// <summary>
        /// The min value averag list
        /// </summary>
        private DoubleMovingAverage MinAverageList;

        /// <summary>
        /// The list of maximums
        /// </summary>
        public List<RLPoint> MaxList;

        /// <summary>
        /// The list of minimums
        /// </summary>
        public List<RLPoint> MinList;

        /// <summary>
        /// The hamming window list.
        /// </summary>
        public List<double> HammingWindow;

        /// <summary>
        /// The hann window
        /// </summary>
        public List<double> HannWindow;

        /// <summary>
        /// The time list
        /// </summary>
        public List<double> Time;

        /// <summary>
        /// The windowed data list
        /// </summary>
        public List<double> WindowedData;

        /// <summary>
        /// The FFT engine
        /// </summary>
        private LomontFFT fft;

        /// <summary>
        /// The filter enabled
        /// </summary>
        public bool FilterEnabled { get; set; } = false;

        /// <summary>
        /// The filter frequency
        /// </summary>
        public double FilterFrequency { get; set; } = 20000000;

        /// <summary>
        /// The window
        /// </summary>
        public WindowType Window { get; set; } = WindowType.None;

        /// <summary>
        /// The sample frequency in Hz
        /// </summary>
        public double SampleFrequency { get; set; } = 10000;

        /// <summary>
        /// The signal frequency in Hz
        /// </summary>
        public double SignalFrequency { get; set; } = 1000;

        /// <summary>
        /// Initializes a new instance of the <see cref="RLFFT"/> class.
        /// </summary>
        public RLFFT()
        {
            // Data holds the raw samples; RunFFT only reads it and writes its results to the other
            // lists.
            Data = new List<double>(); //the start set of data, it is not modified
            WindowedData = new List<double>();
            FilteredData = new List<double>();
            FFTMagnitude = new List<double>();
            // The moving averages start at the default of 8 and are resized through AverageSize or
            // SetMinMaxAverageSize.
            FFTMagnitudeAverage = new ListMovingAverage(_averageSize); //setup the window average size
            FFTPhase = new List<double>();
            fft = new LomontFFT(); //FFT from Lomont.com
            MaxAverageList = new DoubleMovingAverage(_averageSize);
            MaxList = new List<RLPoint>();
            MinAverageList = new DoubleMovingAverage(_averageSize);
            MinList = new List<RLPoint>();
            Time = new List<double>();
            Frequency = new List<double>();
            FlattopWindow = new List<double>();
            HannWindow = new List<double>();
            BlackmanHarrisWindow = new List<double>();
            HammingWindow = new List<double>();
            //set up the FFT normalization variables
            fft.A = 1;
            fft.B = 1;
        }

        /// <summary>
        /// The aquisition time
        /// </summary>
        public double AquisitionTime { get { return SampleSize / SampleFrequency; } }

        /// <summary>
        /// Gets or sets the size of the average.
        /// </summary>
        /// <value>
        /// The size of the average.
        /// </value>
        public int AverageSize
        {
            get { return _averageSize; }
            set
            {
                // Changing the size clears the running FFT average so that results averaged at the
                // old size are not mixed with new ones.
                _averageSize = value;
                //reset and setup the average lists
                FFTMagnitudeAverage.Reset();
                FFTMagnitudeAverage.WindowSize = _averageSize;
            }
        }

        /// <summary>
        /// The spacing between data bins
        /// </summary>
        public double BinSize { get { return SampleFrequency / SampleSize; } }

        /// <summary>
        /// Gets the cycle count, the number of cycles in the aquisition window
        /// </summary>
        /// <value>
        /// The cycle count.
        /// </value>
        public double CycleCount { get { return AquisitionTime * SignalFrequency; } }

        /// <summary>
        /// Gets the maximum average.
        /// </summary>
        /// <value>
        /// The maximum average.
        /// </value>
        public double MaxAverage
        {
            get
            {
                return MaxAverageList.Average;
            }
        }

        /// <summary>
        /// Gets the minimum average.
        /// </summary>
        /// <value>
        /// The minimum average.
        /// </value>
        public double MinAverage
        {
            get
            {
                return MinAverageList.Average;
            }
        }

        /// <summary>
        /// Gets the samples per cycle.
        /// </summary>
        /// <value>
        /// The samples per cycle.
        /// </value>
        public double SamplesPerCycle
        {
            get
            {
                if (CycleCount > 0)
                {
                    // Truncated to whole samples but returned as a double, for example 4096
                    // samples at 10 kHz with a 1 kHz signal gives 0.4096 s, 409.6 cycles and 10
                    // samples per cycle.
                    return (int)(SampleSize / CycleCount);
                }
                else return 0;
            }
        }

        /// <summary>
        /// Gets the test bin.
        /// </summary>
        /// <value>
        /// The test bin.
        /// </value>
        public int TestBin
        {
            get
            {
                // Clamped to the first half of the spectrum, for example 1000 Hz / (10000/4096 ≈
                // 2.44 Hz) rounds to bin 410 and the limit is 2047.
                return (int)MiviVo.CheckLimits(Math.Round(SignalFrequency / BinSize), 0, SampleSize / 2 - 1);
            }
        }

        /// <summary>
        /// The sample size in samples
        /// </summary>
        /// <value>
        /// The size of the sample.
        /// </value>
        public int SampleSize
        {
            get => _sampleSize;
            set
            {
                _sampleSize = value;
                // Cached windows are built for a specific length, so they are cleared here and
                // rebuilt at the new size the next time RunFFT uses them.
                ClearWindows();
            }
        }

        /// <summary>
        /// Adds the sin wave.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <param name="amplitude">The amplitude.</param>
        /// <param name="noise">The noise.</param>
        /// <param name="SampleRate">The sample rate.</param>
        /// <param name="yTrigger">The trigger point</param>
        /// <param name="triggerSlope">The trigger slope rising or falling</param>
        /// <param name="autoTrigger">Auto trigger flag.</param>
        /// <param name="triggered">Set to tru when trigger is met</param>
        public void AddSinWave(double frequency, double amplitude, double noise, double SampleRate, double yTrigger, int triggerSlope, bool autoTrigger, ref bool triggered)
        {
            SampleFrequency = SampleRate;
            SignalFrequency = frequency;
            double dT = 1 / SampleRate;
            // Time runs from -N/2·dT up to just under N/2·dT, which centres the record on t = 0 so
            // the trigger phase sets the value at the midpoint.
            double t = -dT * SampleSize / 2.0;
            double phase = 0;
            triggered = true;
            Random r = new Random();

            // The phase is chosen so the sine passes yTrigger at t = 0. If |yTrigger| > amplitude,
            // Asin returns NaN and the trigger cannot be met.
            phase = Math.Asin(yTrigger / amplitude);
            if (double.IsNaN(phase))
            {
                triggered = false;
            }

            // A slope value of 1 takes the other solution of asin, where the sine is falling
            // through the level.
            if (triggerSlope == 1)
            {
                phase = Math.PI - phase;
            }

            // In auto mode a missed trigger still produces a record, using a random Gaussian phase
            // instead.
            if (autoTrigger && (triggered == false))
            {
                phase = MiviVo.Gaussian(r, 0, Math.PI / 2.0);
                triggered = true;
            }

            // When untriggered, the previous Data and Time are kept unchanged so the last waveform
            // stays on display.
            if (triggered)
            {
                ClearTimeData();

                double n, G;
                for (int i = 0; i < SampleSize; i++)
                {
                    G = MiviVo.Gaussian(r, 0, noise);
                    n = amplitude * Math.Sin(t * 2.0 * Math.PI * frequency + phase) + G;

                    Data.Add(n);
                    Time.Add(t);

                    //increment time
                    t = t + dT;
                }
            }
        }


        /// <summary>
        /// Adds a sine wave signal
        /// </summary>
        /// <param name="frequency">The Frequency of the signal</param>
        /// <param name="amplitude">The Amplitude of the signal</param>
        /// <param name="phase">The Phase of the signal</param>
        /// <param name="noise">The RMS Noise of the signal</param>
        /// <param name="SampleRate">The Sample Rate</param>
        public void AddSinWave(double frequency, double amplitude, double phase, double noise, double SampleRate)
        {
            SampleFrequency = SampleRate;
            SignalFrequency = frequency;
            double dT = 1 / SampleRate;
            // Time is centred on zero here as well, so phase is the angle at the midpoint of the
            // record.
            double t = -dT * SampleSize / 2.0;

            // Data is replaced, not appended to, despite the method name.
            ClearTimeData();
            // A new Random is created on every call, so the noise sequence changes between calls.
            Random r = new Random();

            double n, G;
            for (int i = 0; i < SampleSize; i++)
            {
                G = MiviVo.Gaussian(r, 0, noise);
                n = amplitude * Math.Sin(t * 2.0 * Math.PI * frequency + phase) + G;
                Data.Add(n);
                Time.Add(t);

                //increment time
                t = t + dT;
            }
        }

        /// <summary>
        /// Adds the cosine wave.
        /// </summary>
        /// <param name="frequency">The frequency in Hz.</param>
        /// <param name="amplitude">The amplitude in A.</param>
        /// <param name="phase">The phase in radians</param>
        /// <param name="noise">The noise signal</param>
        /// <param name="SampleRate">The sample rate.</param>
        public void AddCosWave(double frequency, double amplitude, double phase, double noise, double SampleRate)
        {
            SampleFrequency = SampleRate;
            SignalFrequency = frequency;
            double dT = 1 / SampleRate;
            // Time is centred on zero, so phase is the cosine angle at the midpoint of the record.
            double t = -dT * SampleSize / 2.0;

            ClearTimeData();
            Random r = new Random();

            double n, G;
            for (int i = 0; i < SampleSize; i++)
            {
                G = MiviVo.Gaussian(r, 0, noise);
                n = amplitude * Math.Cos(t * 2.0 * Math.PI * frequency + phase) + G;
                Data.Add(n);
                Time.Add(t);

                //increment time
                t = t + dT;
            }
        }


        /// <summary>
        /// Find the positive and negative peaks of the filtered input signal.
        /// </summary>
        /// <param name="windowSize">The window size, this is sets the +- neighboring points peaks need to be larger or smaller.</param>
        public void FindMaxMin(int windowSize)
        {
            MaxList.Clear();
            MinList.Clear();

            // Points within windowSize of either end are skipped so that every comparison index
            // stays in range. If Count <= 2·windowSize, no peaks are found.
            for (int k = windowSize; k < FilteredData.Count - windowSize; k++)
            {
                bool foundMax = true;
                bool foundMin = true;

                for (int k2 = k - windowSize; k2 <= k + windowSize; k2++)
                {
                    if (k != k2)
                    {
                        // A strict comparison is used, so flat tops where neighbours are equal are
                        // not counted as peaks.
                        if (FilteredData[k2] >= FilteredData[k])
                        {
                            foundMax = false;
                            break;
                        }
                    }
                }

                for (int k2 = k - windowSize; k2 <= k + windowSize; k2++)
                {
                    if (k != k2)
                    {
                        if (FilteredData[k2] <= FilteredData[k])
                        {
                            foundMin = false;
                            break;
                        }
                    }
                }

                if (foundMax)
                {
                    RLPoint pt = new RLPoint(Time[k], FilteredData[k]);
                    MaxList.Add(pt);
                    // The running averages are not reset here, so the min/max averages carry
                    // across calls until ResetMinMaxAverages is called.
                    MaxAverageList.ComputeAverage(pt.Y);
                }

                if (foundMin)
                {
                    RLPoint pt = new RLPoint(Time[k], FilteredData[k]);
                    MinList.Add(pt);
                    MinAverageList.ComputeAverage(pt.Y);
                }
            }
        }

        /// <summary>
        /// Finds the maximum fft magnitude.
        /// </summary>
        /// <param name="bin">The bin.</param>
        /// <param name="magnitude">The magnitude.</param>
        /// <param name="phase">The phase.</param>
        public void FindMaxFFTMagnitude(ref int bin, ref double magnitude, ref double phase)
        {
            bin = 0;
            magnitude = 0;
            phase = 0;

            // With no averaged spectrum, the outputs stay at bin 0 with zero magnitude and phase.
            if (FFTMagnitudeAverage.Average.Count > 0)
            {
                // Bin 0 (DC) is included in the search, so a strong DC offset can beat the signal
                // bin.
                double temp = FFTMagnitudeAverage.Average[0];

                for (int i = 0; i < FFTMagnitudeAverage.Average.Count; i++)
                {
                    // A strict > comparison means that on a tie the lowest bin wins.
                    if (FFTMagnitudeAverage.Average[i] > temp)
                    {
                        bin = i;
                        temp = FFTMagnitudeAverage.Average[i];
                    }
                }

                magnitude = temp;
                // The phase comes from the most recent FFT, not from an average, while the
                // magnitude is averaged.
                phase = FFTPhase[bin];
            }
        }

        /// <summary>
        /// Runs a 2-pole 1 zero low-pass Butterworth filter on the signal.
        /// </summary>
        /// <param name="data">The data</param>
        /// <param name="cornerFrequency">The corner frequency of the filter</param>
        private void RunFilter(List<double> data, double cornerFrequency)
        {
            // Q = sqrt(2) gives the maximally flat Butterworth response. A new filter is built on
            // every call, so its state starts at zero.
            FilterButterworth Filter1 = new FilterButterworth(cornerFrequency, SampleFrequency, FilterButterworth.PassType.Lowpass, Math.Sqrt(2));

            FilteredData.Clear();
            for (int i = 0; i < data.Count; i++)
            {
                Filter1.Update(data[i]);
                // Output begins from zero history, so the first few samples show the filter's
                // start-up transient.
                FilteredData.Add(Filter1.Value);
            }
        }

        /// <summary>
        /// Runs the same 2-pole low-pass Butterworth filter on an array of samples.
        /// </summary>
        /// <param name="data">The data</param>
        /// <param name="dt">The sample period in seconds</param>
        /// <param name="cutoffHz">The corner frequency of the filter</param>
        /// <returns>The filtered samples, as many as the input</returns>
        private double[] Butterworth(double[] data, double dt, double cutoffHz)
        {
            FilterButterworth Filter1 = new FilterButterworth(cutoffHz, 1.0 / dt, FilterButterworth.PassType.Lowpass, Math.Sqrt(2));
            double[] filtered = new double[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                Filter1.Update(data[i]);
                filtered[i] = Filter1.Value;
            }
            return filtered;
        }

        /// <summary>
        /// Clear all the data and window lists.
        /// </summary>
        public void ClearAllData()
        {
            Data.Clear();
            WindowedData.Clear();
            FFTMagnitude.Clear();
            FFTPhase.Clear();
            Time.Clear();
            Frequency.Clear();
        }

        /// <summary>
        /// Clears the FFT data.
        /// </summary>
        public void ClearFFTData()
        {
            FFTMagnitude.Clear();
            FFTPhase.Clear();
            Frequency.Clear();
            WindowedData.Clear();
            FilteredData.Clear();
        }

        /// <summary>
        /// Clears only the time-domain record, leaving the FFT results and windows in place.
        /// </summary>
        public void ClearTimeData()
        {
            Data.Clear();
            Time.Clear();
        }

        /// <summary>
        /// Clear all the window lists.
        /// </summary>
        public void ClearWindows()
        {
            FlattopWindow.Clear();
            HammingWindow.Clear();
            HannWindow.Clear();
            BlackmanHarrisWindow.Clear();
        }

        /// <summary>
        /// Calculate the Blackman-Harris window
        /// </summary>
        private void CreateBlackmanHarrisWindow()
        {
            double a0 = 0.35875;
            double a1 = 0.48829;
            double a2 = 0.14128;
            double a3 = 0.01168;
            double W;

            // Dividing by N-1 makes the window symmetric, with the first and last samples at the
            // same value. SampleSize must be greater than 1.
            double k = 2.0 * Math.PI / (SampleSize - 1);
            BlackmanHarrisWindow.Clear();
            for (int i = 0; i < SampleSize; i++)
            {
                W = (a0 - a1 * Math.Cos(k * i) + a2 * Math.Cos(2 * k * i) - a3 * Math.Cos(3 * k * i));
                BlackmanHarrisWindow.Add(W);
            }
        }

        /// <summary>
        /// Calculate the Flattop window
        /// </summary>
        private void CreateFlattopWindow()
        {
            // These flat-top coefficients sum to a peak of about 4.6 rather than 1; their mean a0
            // is 1, so the gain in RunFFT is 1.
            double a0 = 1;
            double a1 = 1.930;
            double a2 = 1.290;
            double a3 = 0.388;
            double a4 = 0.028;
            double FT;

            double k = 2.0 * Math.PI / (SampleSize - 1);

            FlattopWindow.Clear();
            for (int i = 0; i < SampleSize; i++)
            {
                FT = (a0 - a1 * Math.Cos(k * i) + a2 * Math.Cos(2 * k * i) - a3 * Math.Cos(3 * k * i) + a4 * Math.Cos(4 * k * i));
                FlattopWindow.Add(FT);
            }
        }

        /// <summary>
        /// Create a Hamming window
        /// </summary>
        private void CreateHammingWindow()
        {
            double a0 = 0.53836; //  alpha = 0.54  a0 = alpha
            double a1 = 0.46164; //  alpha - 1.0 = a1  =  1.0 - alpha
            double H;

            double k = 2.0 * Math.PI / (SampleSize - 1);
            HammingWindow.Clear();
            for (int i = 0; i < SampleSize; i++)
            {
                H = (a0 - a1 * Math.Cos(k * i));
                HammingWindow.Add(H);
            }
        }

        /// <summary>
        /// Create a hanning window. alpha is set to 0.5 - found to work best for sine waves
        /// </summary>
        private void CreateHannWindow()
        {
            double a0 = 0.5;
            double a1 = 0.5;
            double H;

            double k = 2.0 * Math.PI / (SampleSize - 1);
            HannWindow.Clear();
            for (int i = 0; i < SampleSize; i++)
            {
                H = (a0 - a1 * Math.Cos(k * i));
                HannWindow.Add(H);
            }
        }

        public void ResetAverage()
        {
            FFTMagnitudeAverage.Reset();
        }

        /// <summary>
        /// Resets the average.
        /// </summary>
        public void ResetMinMaxAverages()
        {
            MaxAverageList.Reset();
            MinAverageList.Reset();
        }

        /// <summary>
        /// This executes the FFT on the input signal data.
        /// It determines the FFT magnitude and phase along with the FFT magnitude average.
        /// It perform optional filtering and windowing.
        /// </summary>
        public void RunFFT()
        {
            //Read this code - it will help guataruntee a perfectly scaled FFT

            //https://www.dataq.com/resources/pdfs/whitepapers/reconstructed-fft-magnitude-accuracy.pdf

            double windowGain = 1;
            int i;  /* COUNTER FOR INPUT AND OUTPUT ARRAYS. */
            double magnitude2;
            double phase;
            double[] inArray;
            double[] inArray2 = null;
            windowGain = 1;

            //Clear all lists
            ClearFFTData();
            //If filtering is enabled then filter the signal data first.
            if (FilterEnabled && (SampleFrequency > (2.0 * FilterFrequency)))
            {
                // This calls a Butterworth(array, dt, fc) helper, not the FilterButterworth class
                // above.
                FilteredData.AddRange(Butterworth(Data.ToArray(), 1.0 / SampleFrequency, FilterFrequency));
            }
            else
            {
                FilteredData.AddRange(Data);
            }

            switch (Window)
            {
                //First set the gain and the correct windowing function then copy raw data
                case WindowType.None:
                    WindowedData.AddRange(FilteredData);
                    windowGain = 1;
                    break;
                case WindowType.Hamming:
                    // Windows are built lazily and cached until SampleSize changes.
                    if (HammingWindow.Count == 0) CreateHammingWindow();
                    WindowData(HammingWindow);
                    // Each gain roughly undoes that window's coherent gain (about 1/mean), so a
                    // sine's amplitude reads the same whichever window is used.
                    windowGain = 1.857932774;
                    break;
                case WindowType.Hann:
                    if (HannWindow.Count == 0) CreateHannWindow();
                    WindowData(HannWindow);
                    windowGain = 2.0;
                    break;
                case WindowType.BlackmanHarris:
                    if (BlackmanHarrisWindow.Count == 0) CreateBlackmanHarrisWindow();
                    WindowData(BlackmanHarrisWindow);
                    windowGain = 2.787456446;
                    break;
                case WindowType.Flattop:
                    if (FlattopWindow.Count == 0) CreateFlattopWindow();
                    WindowData(FlattopWindow);
                    windowGain = 1.0;

                    break;
            }

            inArray = WindowedData.ToArray(); // for initial data to calculate A.

            inArray2 = WindowedData.ToArray();
            // Lomont's RealFFT works in place and needs a power-of-two length, so SampleSize must
            // be a power of two.
            fft.RealFFT(inArray2, true);
            double binSize = BinSize;

            // Only N/2 bins are kept, the positive frequencies. Bin i sits at i·fs/N Hz.
            for (i = 0; i < (inArray2.Length / 2); i++)
            {
                //https://www.dataq.com/resources/pdfs/whitepapers/reconstructed-fft-magnitude-accuracy.pdf
                //RMS = 2*sqrt(real*real+img*img)/N

                double re = inArray2[2 * i];
                // Entries 0 and 1 hold the real DC term and the real Nyquist term packed together,
                // so bin 0 is not a normal complex pair.
                double img = inArray2[2 * i + 1];

                // This gives peak amplitude: 2·|X|/N corrects for the one-sided spectrum, for
                // example a noiseless sine of amplitude 1 on a bin reads 1.0.
                magnitude2 = 2.0 * windowGain * Math.Sqrt(re * re + img * img) / SampleSize;
                FFTMagnitude.Add(magnitude2);

                phase = Math.Atan2(img, re);
                FFTPhase.Add(phase);
                Frequency.Add(i * binSize);
            }
            // The average is taken element by element across successive spectra, so every run must
            // give the same bin count.
            FFTMagnitudeAverage.ComputeAverage(FFTMagnitude);
            return;
        }

        /// <summary>
        /// Sets the size of the minimum and maximum average.
        /// </summary>
        /// <param name="size">The size.</param>
        public void SetMinMaxAverageSize(int size)
        {
            // Only the window size changes here; averages already in progress are not reset.
            MaxAverageList.WindowSize = size;
            MinAverageList.WindowSize = size;
        }

        /// <summary>
        /// Window the data using the provided list.
        /// </summary>
        /// <param name="Window">The window.</param>
        public void WindowData(List<double> Window)
        {
            WindowedData.Clear();
            // Iterates up to SampleSize, so FilteredData and the window must both hold at least
            // SampleSize points.
            for (int i = 0; i < SampleSize; i++)
            {
                WindowedData.Add(FilteredData[i] * Window[i]);
            }
        }

        /// <summary>
        /// Defines the window types
        /// </summary>
        public enum WindowType
        {
            None, Hamming, Hann, BlackmanHarris, Flattop
        }

        /// <summary>
        /// Implements a Butterworth biquad filter.
        /// </summary>
        public class FilterButterworth
        {
            /// <summary>
            /// The types of Filter
            /// </summary>
            public enum PassType
            {
                Highpass,
                Lowpass
            }

            private readonly double c;
            private readonly double a1;
            private readonly double a2;
            private readonly double a3;
            private readonly double b1;
            private readonly double b2;
            /// <summary>
            /// The stored parameters are kept for reference; the coefficients above already fold
            /// them in.
            /// </summary>
            private readonly double frequency;
            private readonly PassType passType;
            private readonly double resonance;
            private readonly double sampleRate;
            private double[] inputHistory = new double[2];
            private double[] outputHistory = new double[3];

            /// <summary>
            /// Initializes a new instance of the <see cref="FilterButterworth"/> class.
            /// </summary>
            /// <param name="frequency">The corner frequency.</param>
            /// <param name="sampleRate">The sample rate.</param>
            /// <param name="passType">Type of the pass.</param>
            /// <param name="resonance">The resonance.</param>
            public FilterButterworth(double frequency, double sampleRate, PassType passType, double resonance)
            {
                this.resonance = resonance;
                this.frequency = frequency;
                this.sampleRate = sampleRate;
                this.passType = passType;
                switch (passType)
                {
                    case PassType.Lowpass:
                        // Bilinear-style prewarp: c = cot(pi·fc/fs), which becomes large as fc
                        // approaches 0.
                        c = 1.0 / (double)Math.Tan(Math.PI * frequency / sampleRate);
                        a1 = 1.0 / (1.0 + resonance * c + c * c);
                        a2 = 2 * a1;
                        a3 = a1;
                        b1 = 2.0 * (1.0 - c * c) * a1;
                        b2 = (1.0 - resonance * c + c * c) * a1;
                        break;

                    case PassType.Highpass:
                        c = (double)Math.Tan(Math.PI * frequency / sampleRate);
                        a1 = 1.0 / (1.0 + resonance * c + c * c);
                        a2 = -2 * a1;
                        a3 = a1;
                        b1 = 2.0 * (c * c - 1.0) * a1;
                        b2 = (1.0 - resonance * c + c * c) * a1;
                        break;
                }
            }

            /// <summary>
            /// Updates the filter with the specified new input.
            /// </summary>
            /// <param name="newInput">The new input.</param>
            public void Update(double newInput)
            {
                // Direct-form-I biquad: two past inputs and two past outputs feed each new sample.
                double newOutput = a1 * newInput
                                   + a2 * inputHistory[0]
                                   + a3 * inputHistory[1]
                                   - b1 * outputHistory[0]
                                   - b2 * outputHistory[1];
                inputHistory[1] = inputHistory[0];
                inputHistory[0] = newInput;
                // outputHistory[2] is written but never used by the difference equation.
                outputHistory[2] = outputHistory[1];

                outputHistory[1] = outputHistory[0];
                outputHistory[0] = newOutput;
            }

            /// <summary>
            /// Gets the current filtered value (this is separated to allow for convenient multiple accesses).
            /// </summary>
            /// <value>
            /// The value.
            /// </value>
            public double Value
            {
                get
                {
                    return outputHistory[0];
                }
            }
        }
    }
}
