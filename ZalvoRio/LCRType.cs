/*
 * Converts an impedance at one frequency between polar form and series R, L and C, and keeps the
 * results in public fields.
 */
using System;
using System.Numerics;

namespace ZalvoRio
{

    public class LCRType
    {
        public double Frequency; // Hz
        public double Zmag; // Ohms
        public double Zphase;// angle radians
        public double Imaginary;
        public double Real;
        public double Rs;
        public double Ls; // H
        public double Cs; // F
        public double Tand; //tangent delta
        public double Q;

        public void Calculate(double zmag, double zphase, double frequency)
        {
            Frequency = frequency;
            Zmag = zmag;
            Zphase = zphase;
            // Ls and Cs both come from the same reactance, so one of them is negative. At 1 kHz,
            // an Imaginary of −159.15 ohms gives Cs ≈ 1 µF and Ls ≈ −25.3 mH. Tand is
            // Real/|Imaginary|, and Q is its inverse.
            Imaginary = Zmag * Math.Sin(Zphase);
            Real = Zmag * Math.Cos(Zphase);

            Rs = Math.Abs(Real);
            Tand = Real/ Math.Abs(Imaginary);
            Cs = -1 / (2 * Math.PI * frequency * Imaginary); // so positive capacitance is obtained
            Ls = Imaginary / (2 * Math.PI * frequency);
            Q = 1 / Tand;


        }
        /// <summary>
        /// This direction fills Zmag and Zphase only; Real, Imaginary, Tand and Q keep their
        /// earlier values.
        /// </summary>
        public void Calculate(double L, double C, double R, double frequency)
        {
            Ls = L;
            Cs = C;
            Rs = R;
            Frequency = frequency;
            Complex complexZ = new Complex(Rs, 0);
            complexZ += new Complex(0, Ls * 2 * Math.PI * Frequency);
            complexZ += new Complex(0, -1 / (Cs * 2 * Math.PI * Frequency));
            Zmag = complexZ.Magnitude;
            Zphase = complexZ.Phase;
        }

    }
}
