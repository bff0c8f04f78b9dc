using System;

namespace WelsaDex
{
    /// <summary>
    /// Random numbers that may be drawn from several threads at once.
    /// </summary>
    public class ConcurrentRandom
    {
        public int Next(int maxValue)
        {
            return Random.Shared.Next(maxValue);
        }

        public double Uniform(double minValue, double maxValue)
        {
            return minValue + Random.Shared.NextDouble() * (maxValue - minValue);
        }
    }
}
