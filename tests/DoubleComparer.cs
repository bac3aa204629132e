using System;
using System.Collections.Generic;

namespace Tests
{
    internal class DoubleComparer : IEqualityComparer<double>
    {
        public bool Equals(double x, double y) { return Math.Abs(x - y) < 1e-9; }
        public int GetHashCode(double obj) { return 0; }
    }
}
