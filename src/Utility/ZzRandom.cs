using System;

namespace RensaNix.CatRun.Utility
{
    /// <summary>
    /// The game's one source of random numbers.
    /// </summary>
    public static class ZzRandom
    {
        private static readonly Random _random = new Random();

        /// <summary>
        /// A random int from min up to max, max excluded. Equal bounds give min.
        /// </summary>
        public static int Range(int min, int max)
        {
            return _random.Next(min, max);
        }

        /// <summary>
        /// A random float from min up to max.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (float)_random.NextDouble() * (max - min);
        }
    }
}
