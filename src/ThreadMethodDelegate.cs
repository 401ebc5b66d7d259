/*
 * Signature for a method that takes one int named port and returns nothing.
 */
using System;

namespace LDProgrammer
{
    public delegate void ThreadMethodDelegate(int port);
}
