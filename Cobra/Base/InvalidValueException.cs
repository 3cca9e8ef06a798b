namespace Cobra.Base
{
    using System;

    /// <summary>
    /// A value the user entered is not accepted. Thrown by a form's validation; the base forms
    /// show its message and keep the form open.
    /// </summary>
    public class InvalidValueException : Exception
    {
        public InvalidValueException(string message) : base(message)
        {
        }
    }
}
