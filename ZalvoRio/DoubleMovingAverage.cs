using System.Collections.Generic;

namespace ZalvoRio
{
    /// <summary>
    /// Keeps a running sum so each new sample costs one add and usually at most one subtract.
    /// </summary>
    public class DoubleMovingAverage
    {
        public double Average { get; private set; }
        public int WindowSize { get; set; } = 16;

        Queue<double> samples = new Queue<double>();
        double sampleAccumulator;

        public DoubleMovingAverage(int windowSize)
        {
            WindowSize = windowSize;
        }

        public void Reset()
        {
            sampleAccumulator = 0;
            samples.Clear();
        }

        public void ComputeAverage(double newSample){

            sampleAccumulator += newSample;
            samples.Enqueue(newSample);

            while (samples.Count > WindowSize)
            {
                sampleAccumulator -= samples.Dequeue();
            }
            // Before the window fills, divides by the count so far: samples 2 and 4 average to 3.
            Average = sampleAccumulator / samples.Count;
         }

      }


}
