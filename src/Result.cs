/*
 * Four outcome states, Non, OK, NG and Downloading, numbered 0 to 3 in that order.
 */
using System;

namespace LDProgrammer
{
    public enum Result { Non, OK, NG, Downloading }
}
