using System;

// Stand-in for Lomont.LomontFFT, outside code that can't be had here; written from RLFFT's calls.
// RealFFT transforms a real power-of-two array in place in O(N log N), for the settings RLFFT
// uses: A = 1 (forward unscaled, inverse scaled by 1/N) and B = 1 (kernel exp(+2πi·kn/N)).
// Bin k is packed as a[2k] = re, a[2k+1] = im, with a[0] = DC and a[1] = the Nyquist term.
namespace Lomont
{
    public class LomontFFT
    {
        public int A { get; set; }
        public int B { get; set; }

        public void RealFFT(double[] data, bool forward)
        {
            int n = data.Length;
            double[] re = new double[n], im = new double[n];
            if (forward) Array.Copy(data, re, n);
            else
            {
                re[0] = data[0];
                re[n / 2] = data[1];
                for (int k = 1; k < n / 2; k++)
                {
                    re[k] = re[n - k] = data[2 * k];
                    im[k] = data[2 * k + 1];
                    im[n - k] = -data[2 * k + 1];
                }
            }
            Transform(re, im, forward ? 1 : -1);
            if (!forward)
            {
                for (int i = 0; i < n; i++) data[i] = re[i] / n;
                return;
            }
            data[0] = re[0];
            data[1] = re[n / 2];
            for (int k = 1; k < n / 2; k++)
            {
                data[2 * k] = re[k];
                data[2 * k + 1] = im[k];
            }
        }

        // Iterative radix-2 complex transform with the kernel exp(sign·2πi·kn/N).
        private static void Transform(double[] re, double[] im, int sign)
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
                    double wr = Math.Cos(sign * 2 * Math.PI * k / len), wi = Math.Sin(sign * 2 * Math.PI * k / len);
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
