/*
 * Relates a divider to the voltage V2 measured at its midpoint. The divider is an unknown
 * impedance Z in series with a reference resistor Rref, driven by V1. CalculateFromLCR works
 * forward from series R, L and C to the expected V2 magnitude and phase. CalculateFromMeasuredData
 * works back from measured V1 and V2 magnitudes and phases to Z's magnitude, phase, real part and
 * imaginary part. Both store their inputs and results in the public fields. Topology selects
 * whether V2 is taken across Rref (Z_Rref) or across Z (Rref_Z).
 */
using System;
using System.Numerics;

namespace ZalvoRio
{
    public class ImpedanceCalculatorType
    {

        public enum TopologyType { Z_Rref, Rref_Z }
        public double Frequency;
        public double MeasuredV1;
        public double MeasuredV2;
        public double MeasuredPhase1;
        public double MeasuredPhase2;
        public double MeasuredPhaseDifference;
        public double ReferenceResistor;
        public TopologyType Topology;
        public double Zmag;
        public double Zphase;
        public double Imaginary;
        public double Real;

        public void CalculateFromLCR(double frequency, double Ls, double Cs, double Rs, double measuredV1, double referenceResistor, TopologyType topology = TopologyType.Z_Rref)
        {

            Frequency = frequency;
            ReferenceResistor = referenceResistor;
            Topology = topology;
            MeasuredV1 = measuredV1;
            MeasuredPhase1 = 0;


            // V1 is the phase reference: real, with phase 0.
            Complex ZInput = new Complex(measuredV1, 0);
            Complex ZLoad = new Complex(Rs, 0);
            // The series load is R + jωL − j/(ωC). Cs and frequency must be non-zero, because the
            // capacitive term divides by them.
            ZLoad += new Complex(0, Ls * 2 * Math.PI * Frequency);
            ZLoad += new Complex(0, -1 / (Cs * 2 * Math.PI * Frequency));

            Complex ZRref = new Complex(referenceResistor, 0);
            Complex measuredV2 = new Complex();

            if (Topology == TopologyType.Z_Rref)
            {
                measuredV2 = (ZInput * ZRref) / (ZLoad + ZRref); // output AC at -IN2

            }
            else if (Topology == TopologyType.Rref_Z)
            {
                measuredV2 = (ZInput * ZLoad) / (ZLoad + ZRref);
            }

            // This method produces V2, the phase difference, Real and Imaginary; Zmag and Zphase
            // keep whatever they held before.
            MeasuredV2 = measuredV2.Magnitude;
            MeasuredPhase2 = measuredV2.Phase;
            MeasuredPhaseDifference = MeasuredPhase1 - MeasuredPhase2;

            Imaginary = ZLoad.Imaginary;
            Real = ZLoad.Real;

        }
        public void CalculateFromMeasuredData(double frequency, double measuredV1, double measuredV2, double phaseV1, double phaseV2, double referenceResistor, TopologyType topology = TopologyType.Z_Rref)
        {
            Frequency = frequency;
            MeasuredV1 = measuredV1;
            MeasuredV2 = measuredV2;
            MeasuredPhase1 = phaseV1;
            MeasuredPhase2 = phaseV2;
            MeasuredPhaseDifference = phaseV1 - phaseV2;
            ReferenceResistor = referenceResistor;
            Topology = topology;
            if (Topology == TopologyType.Z_Rref)
            {
                // Zmag = sqrt(V1^2 - 2 * V1 * V2 * cos(thetaV1 - thetaV2) + V2^2)/V2* Rref
                // Zangle = atan(-V2 * sin(thetaV1 - thetaV2) / (V1 - V2 * cos(thetaV1 - thetaV2)))

                double numerator = Math.Sqrt(MeasuredV1 * MeasuredV1 - 2 * MeasuredV1 * MeasuredV2 * Math.Cos(MeasuredPhaseDifference) + MeasuredV2 * MeasuredV2);
                // The numerator is |V1 − V2| by the law of cosines. Dividing by V2/Rref, the
                // current through Rref, gives |Z|. Example: V1 = 1 and V2 = 0.5 in phase with Rref
                // = 100 gives 0.5 / 0.005 = 100 ohms.
                double denominator = MeasuredV2 / ReferenceResistor;
                Zmag = numerator / denominator;

                double numeratorAngle = -MeasuredV2 * Math.Sin(MeasuredPhaseDifference);
                double denominatorAngle = MeasuredV1 - MeasuredV2 * Math.Cos(MeasuredPhaseDifference);
                // Math.Atan returns values in −π/2..π/2 only, and a zero denominatorAngle gives
                // ±π/2. In the example above, both terms are 0, so Zphase is 0.
                Zphase = Math.Atan(numeratorAngle / denominatorAngle) - MeasuredPhaseDifference;

            }
            else
            {
                //Zmag = V2 * Rref / sqrt(V1^2 - 2 * V1 * V2 * cos(thetaV1 - thetaV2) + V2^2)
                //   Zangle = thetaV1-thetaV2 – atan(-V2 * sin(thetaV1 - thetaV2) / (V1 - V2 * cos(thetaV1 - thetaV2)))

                double numerator = Math.Sqrt(MeasuredV1 * MeasuredV1 - 2 * MeasuredV1 * MeasuredV2 * Math.Cos(MeasuredPhaseDifference) + MeasuredV2 * MeasuredV2);
                double denominator = MeasuredV2 * ReferenceResistor;
                // Here V2 is across Z, so |Z| = V2·Rref/|V1 − V2|. The same V1 = 1, V2 = 0.5 and
                // Rref = 100 again give 100 ohms.
                Zmag = denominator / numerator;

                double numeratorAngle = -MeasuredV2 * Math.Sin(MeasuredPhaseDifference);
                double denominatorAngle = MeasuredV1 - MeasuredV2 * Math.Cos(MeasuredPhaseDifference);
                Zphase = MeasuredPhaseDifference - Math.Atan(numeratorAngle / denominatorAngle);

            }

            // In both topologies, the rectangular parts come from the polar result just computed.
            Imaginary = Zmag * Math.Sin(Zphase);
            Real = Zmag * Math.Cos(Zphase);


        }

    }
}
