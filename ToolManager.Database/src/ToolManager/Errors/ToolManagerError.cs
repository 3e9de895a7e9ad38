/*
 * Base error type that holds an integer code, readable and writable through ErrorCode, and whose
 * ToString returns only a fixed marker.
 */
namespace ToolManager.Errors
{
    public class ToolManagerError
    {
        private int errorCode;
        public ToolManagerError(int errorCode)
        {
            this.errorCode = errorCode;
        }
        public int ErrorCode
        {
            set { errorCode = value; }
            get { return errorCode; }
        }


        public override string ToString()
        {
            return "T";
        }
    }
}
