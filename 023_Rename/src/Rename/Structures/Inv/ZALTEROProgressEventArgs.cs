/*
 * Event data carrying a whole-number completion percentage, set once in the constructor.
 */
using System;

namespace Rename.Structures.Inv
{
    public class ZALTEROProgressEventArgs : EventArgs
    {
        public ZALTEROProgressEventArgs(int iPercentComplete)
        {
            this.PercentComplete = iPercentComplete;
        }

        public int PercentComplete { get; private set; }
    }
}
