using System;

namespace QuateLor.Portable.Exceptions
{
    /// <summary>
    /// Thrown when a quote or market-data server cannot be reached or answers with an error.
    /// </summary>
    public class NetworkErrorException : Exception
    {
        public NetworkErrorException(string message)
            : base(message)
        {
        }
    }
}
