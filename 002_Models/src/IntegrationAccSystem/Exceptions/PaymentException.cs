/*
 * An exception type whose only constructor takes a message and a wrapped cause.
 */
using System;

namespace Models.IntegrationAccSystem.Exceptions
{
    public class PaymentException : Exception
    {
        /// <summary>
        /// The base constructor stores ex as InnerException.
        /// </summary>
        public PaymentException(string message, Exception ex) : base(message, ex) { }
    }
}
