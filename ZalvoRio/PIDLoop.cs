/*
 * Holds two small data records, GainPhaseData and RLPoint, and a discrete PID controller. Use the
 * controller by setting a target, then calling CalculateNextOutput once per sample. Sum and
 * LastError carry state between calls. Reset clears that state but keeps the gains, TargetValue
 * and limits. Ki and Kd act per call rather than per unit of time, so the effective tuning depends
 * on how often the loop is called.
 */
namespace ZalvoRio
{
   public class GainPhaseData
    {
        public double Frequency = 0;
        public double Gain = 0;
        public double Phase = 0;

    }
    public class RLPoint
    {
        public double X;
        public double Y;
        public RLPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

    }

    public class PIDLoop
    {
        public double Error=0;
        public double CurrentValue=0;
        public double TargetValue=0;
        public double Output=0;
        public double LastError=0;
        public double Proportional=0;
        public double Derivative=0;
        public double Integral=0;

        public double Kp;
        public double Ki;
        public double Kd;
        public double Sum=0; 

        /// <summary>
        /// NaN disables that side of the clamp.
        /// </summary>
        public double MaxLimit=double.NaN;
        public double MinLimit=double.NaN;

        public PIDLoop(double kp, double ki, double kd)
        {
            SetConstants(kp, ki, kd);
            Reset();
        }

        public void Reset()
        {
            Error = 0;
            CurrentValue = 0;
            Output = 0;
            LastError = 0;
            Proportional = 0;
            Derivative = 0;
            Integral = 0;
            Sum = 0;
        }
        public  void SetConstants(double kp, double ki, double kd)
        {
            Kp = kp;
            Ki = ki;
            Kd = kd;
        }

        public  void SetTargetValue(double targetValue)
        {
            TargetValue = targetValue;
        }

        public double CalculateNextOutput(double currentValue)
        {

            CurrentValue = currentValue;
            // Compute the error
            Error = TargetValue - CurrentValue;

            // Proportional term
            Proportional = Kp * Error;

            // Derivative term
            Derivative = Kd * (Error - LastError);
      
            // The integral term uses the sum of past errors plus the current error, and Sum keeps
            // growing even while the output is clamped. Example with Kp 1, Ki 0.5, Kd 0, target 10
            // and a first reading of 6: the error is 4, so the output is 4 + 0.5·4 = 6. On the
            // first call LastError is 0, so the derivative term is Kd times the whole error.
            Integral = Ki * (Sum + Error);

            Output = Proportional + Derivative + Integral;

            // Clamp the output to limits
            if (!double.IsNaN(MaxLimit))
            {
                if (Output > MaxLimit)
                {
                    Output = MaxLimit;
                }
            }
            if (!double.IsNaN(MinLimit))
            {
                if (Output < MinLimit)
                {
                    Output = MinLimit;
                }
            }

            Sum += Error;

            LastError = Error;

            return Output;
        }

    }
}
