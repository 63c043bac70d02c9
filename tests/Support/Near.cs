using System;
using System.Collections.Generic;

namespace Tests.Support
{
    /// <summary>Compares doubles to within 1e-9, for asserting lists of computed coordinates.</summary>
    internal sealed class Near : IEqualityComparer<double>
    {
        public bool Equals(double a, double b)
        {
            return Math.Abs(a - b) < 1e-9;
        }

        public int GetHashCode(double d)
        {
            return 0;
        }
    }
}
