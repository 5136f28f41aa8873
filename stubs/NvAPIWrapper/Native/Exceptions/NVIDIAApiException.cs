// Stand-in for the NvAPIWrapper library: a driver call failure.
using System;
using NvAPIWrapper.Native.General;

namespace NvAPIWrapper.Native.Exceptions
{
    public class NVIDIAApiException : Exception
    {
        public Status Status { get; }
    }
}
