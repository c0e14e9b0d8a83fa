/*
 * Event payload with single int, double, string and BooleanValue (a double) slots. It also carries
 * int and double lists that start empty, so handlers can add to them directly.
 */
using System;
using System.Collections.Generic;

namespace ZalvoRio
{
    public class RLValueEventArgs : EventArgs
    {
        public int IntValue { get; set; }
        List<int> _intList = new List<int>();
        public List<int> IntList { get => _intList; set => _intList = value; }
        public double DoubleValue { get; set; }

        List<double> _doubleList = new List<double>();
        public List<double> DoubleList { get => _doubleList; set => _doubleList = value; }

        public double BooleanValue { get; set; }

        public string StringValue { get; set; }

    }
}
