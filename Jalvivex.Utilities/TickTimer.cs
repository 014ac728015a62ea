using System.Diagnostics;

namespace Jalvivex.Utilities
{
    /// <summary>Elapsed-time timer for test steps, optionally with a duration after which it is Expired.</summary>
    public class TickTimer
    {
        readonly Stopwatch watch = new Stopwatch();
        double durationMinutes = double.PositiveInfinity;

        /// <summary>Starts timing from now with no duration (never expires).</summary>
        public void Start()
        {
            Start(double.PositiveInfinity);
        }

        /// <summary>Starts timing from now; Expired becomes true once the given minutes have passed.</summary>
        public void Start(double minutes)
        {
            durationMinutes = minutes;
            watch.Restart();
        }

        /// <summary>Starts timing again from now, keeping the duration.</summary>
        public void Restart()
        {
            watch.Restart();
        }

        public double MinutesElapsed
        {
            get { return watch.Elapsed.TotalMinutes; }
        }

        public bool Expired
        {
            get { return watch.IsRunning && MinutesElapsed >= durationMinutes; }
        }
    }
}
