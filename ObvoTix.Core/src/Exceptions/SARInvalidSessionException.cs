using System;

namespace ObvoTix.Core.Exceptions
{
    /// <summary>
    /// The API answered 401: the session has expired or is unknown.
    /// </summary>
    public class SARInvalidSessionException : Exception
    {
    }
}
