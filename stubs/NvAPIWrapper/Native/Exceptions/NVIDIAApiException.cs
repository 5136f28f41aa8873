// Stand-in for the NvAPIWrapper library: a driver call failure.
using System;
using NvAPIWrapper.Native.General;

namespace NvAPIWrapper.Native.Exceptions
{
    public class NVIDIAApiException : Exception
    {
        public NVIDIAApiException(Status status) : base(status.ToString())
        {
            Status = status;
        }

        public Status Status { get; }
    }
}
