using System;

namespace ObvoTix.Core.Exceptions
{
    /// <summary>
    /// The API answered 400; the message is the response body, shown to the user.
    /// </summary>
    public class SARBadRequestException : Exception
    {
        public SARBadRequestException(string message) : base(message)
        {
        }
    }
}
