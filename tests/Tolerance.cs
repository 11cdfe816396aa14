using System;
using System.Collections.Generic;

namespace CalA.Tests
{
    /// <summary>
    /// Lets xUnit compare sequences of doubles within a fixed absolute bound.
    /// </summary>
    public class Tolerance : IEqualityComparer<double>
    {
        readonly double mez;
        public Tolerance(double mez) { this.mez = mez; }
        public bool Equals(double a, double b) { return Math.Abs(a - b) <= mez; }
        /// <summary>
        /// Constant, so that values within the bound are never told apart by their hash.
        /// </summary>
        public int GetHashCode(double a) { return 0; }
    }
}
