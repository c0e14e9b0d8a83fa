using System;

// Stand-in for Lomont.LomontFFT, outside code that can't be had here; written from RLFFT's calls.
// RealFFT transforms a real power-of-two array forward (the only way RLFFT calls it) in place in
// O(N log N), for the settings RLFFT uses: A = 1 (unscaled) and B = 1 (kernel exp(+2πi·kn/N)).
// Bin k is packed as a[2k] = re, a[2k+1] = im, with a[0] = DC and a[1] = the Nyquist term.
namespace Lomont
{
    public class LomontFFT
    {
        public int A { get; set; }
        public int B { get; set; }

        public void RealFFT(double[] data, bool forward)
        {
            if (!forward) throw new NotSupportedException("RLFFT runs only the forward transform");
            int n = data.Length;
            double[] re = new double[n], im = new double[n];
            Array.Copy(data, re, n);
            Transform(re, im);
            data[0] = re[0];
            data[1] = re[n / 2];
            for (int k = 1; k < n / 2; k++)
            {
                data[2 * k] = re[k];
                data[2 * k + 1] = im[k];
            }
        }

        // Iterative radix-2 complex transform with the kernel exp(+2πi·kn/N).
        private static void Transform(double[] re, double[] im)
        {
            int n = re.Length;
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1) j ^= bit;
                j ^= bit;
                if (i < j)
                {
                    double t = re[i]; re[i] = re[j]; re[j] = t;
                    t = im[i]; im[i] = im[j]; im[j] = t;
                }
            }
            for (int len = 2; len <= n; len <<= 1)
            {
                for (int k = 0; k < len / 2; k++)
                {
                    double wr = Math.Cos(2 * Math.PI * k / len), wi = Math.Sin(2 * Math.PI * k / len);
                    for (int p = k; p < n; p += len)
                    {
                        int q = p + len / 2;
                        double tr = re[q] * wr - im[q] * wi, ti = re[q] * wi + im[q] * wr;
                        re[q] = re[p] - tr; im[q] = im[p] - ti;
                        re[p] += tr; im[p] += ti;
                    }
                }
            }
        }
    }
}
