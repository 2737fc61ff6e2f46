/*
 * Progress event data; import tests expect the last reported Value to be 100.
 */
using System;

namespace CalroVex.Utils
{
    public class ProgressChangeEventArgs : EventArgs
    {
        public ProgressChangeEventArgs(int minimum, int maximum, int value)
        {
            Value = value;
        }

        public int Value { get; private set; }
    }
}
