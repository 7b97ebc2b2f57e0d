// Part of the device stand-in: a command the phone cannot carry out (printed as "ERROR <message>").
using System;

namespace AndroidDevice
{
    internal sealed class DeviceException : Exception
    {
        public DeviceException(string message)
            : base(message)
        {
        }
    }
}
