// Stand-in for the AutoPQ picture-quality engine, which judges the picture on screen and sets the
// monitor's picture mode. The engine is not part of this repository; this stand-in only counts
// its one-second measurements so that AutoPQtest can run.
using System;
using System.Threading;

namespace AutoPQ
{
    public class AutoPQService
    {
        private Timer _timer;
        private string _className = string.Empty;
        private int _measurements;

        public void AutoPQ_ON(string ClassName)
        {
            _className = ClassName;
            _measurements = 0;
            Console.WriteLine($"AutoPQ on for {ClassName}");
            _timer = new Timer(_ => Console.WriteLine($"{_className}: measurement {Interlocked.Increment(ref _measurements)}"),
                               null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));
        }

        public void AutoPQ_OFF()
        {
            _timer?.Dispose();
            _timer = null;
            Console.WriteLine($"AutoPQ off for {_className} after {_measurements} measurements");
        }
    }
}
