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
        {
            ErrorCode = errorCode;
            // This assigns the Message property declared here, which hides Exception.Message, so
            // code that reads the exception through the base type does not see this text.
            this.Message = ErrorCode.ToDescription(", ");
        }

        public string Message
        { get; set; }

        public InvalidToolCode ErrorCode { get; set; }        
    }
}
