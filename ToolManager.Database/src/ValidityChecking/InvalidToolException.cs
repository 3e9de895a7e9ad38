using MastercamExtensions.Localization;
using System;

namespace ToolManager.Database.ValidityChecking
{
    /// <summary>
    /// Carries an InvalidToolCode and a message built from that code's description.
    /// </summary>
    public class InvalidToolException : Exception
    {
        public InvalidToolException(InvalidToolCode errorCode)
            : base(errorCode.ToDescription(", "))
        {
            ErrorCode = errorCode;
            // This assigns the Message property declared here, which hides Exception.Message; the
            // base constructor receives the same text, so the base type's Message shows it too.
            this.Message = ErrorCode.ToDescription(", ");
        }

        public string Message
        { get; set; }

        public InvalidToolCode ErrorCode { get; set; }        
    }
}
