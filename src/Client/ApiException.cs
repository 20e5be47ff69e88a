using System;

namespace OutlookAddon.Client
{
    /// <summary>
    /// A failed call to the archive service
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string message) : base(message)
        {
        }
    }
}
