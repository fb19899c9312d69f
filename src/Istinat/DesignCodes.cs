/*
 * Design code options as bit flags, so that several can be combined.
 */
using System;

namespace Istinat
{
    [Flags]
    public enum DesignCodes : int
    {
        NoCode = 0,
        TS500 = 1,
        TDY07 = 2,
        AASHTO = 4,
    }
}
