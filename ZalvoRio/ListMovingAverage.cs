/*
 * Keeps an element-by-element moving average of lists of doubles over the last WindowSize lists,
 * using a queue of copies and a running sum per element. The first sample after construction or
 * Reset fixes the list length, and later samples must be no longer than that.
 */
using System.Collections.Generic;

namespace ZalvoRio
{
    public class ListMovingAverage
    {
        /// <summary>
        /// Returns the internal list itself, which each ComputeAverage updates in place.
        /// </summary>
        public List<double> Average { get => _average; }
        public int WindowSize { get; set; } = 16;

        Queue<List<double>> samples = new Queue<List<double>>();
        List<double> sampleAccumulator = new List<double>();
        List<double> _average = new List<double>();

        public ListMovingAverage(int windowSize)
        {
            WindowSize = windowSize;
        }

        public void Reset()
        {
            _average.Clear();
            sampleAccumulator.Clear();
            samples.Clear();
        }

        public void ComputeAverage(List<double> sample){
            // The sample is copied, so later changes to the caller's list do not alter the queued
            // values.
            List<double> sampleLocal = new List<double>();
            sampleLocal.AddRange(sample);

            if(samples.Count == 0)  // initialize
            {
                for (int  i = 0; i < sampleLocal.Count; i++)
                {
                    sampleAccumulator.Add(sampleLocal[i]);
                    _average.Add(sampleLocal[i]);
                }
            }
            else
            {
                for (int i = 0; i < sampleLocal.Count; i++)
                {
                    sampleAccumulator[i] += sampleLocal[i];
                }
            }
            
            samples.Enqueue(sampleLocal);

            // While the window is exceeded, the oldest sample is subtracted element by element.
            while (samples.Count > WindowSize)
            {
               List<double> sampleLocal2 = new List<double>();
                sampleLocal2.AddRange(samples.Dequeue());
                for (int i = 0; i < sampleLocal.Count; i++)
                {
                    sampleAccumulator[i] -= sampleLocal2[i];
                }
            }


            // Example with WindowSize 2: after [1,2], [3,4] and [5,6] the sums are [9,12].
            // Removing [1,2] leaves [8,10], so the average is [4,5].
            for (int i = 0; i < sampleLocal.Count; i++)
            {
                _average[i] = sampleAccumulator[i] / samples.Count;
            }
         }

      }


}
