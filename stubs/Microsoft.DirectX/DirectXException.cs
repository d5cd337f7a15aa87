// Stand-in for Microsoft.DirectX.DirectXException of Managed DirectX, which no registry serves for Mono.
// Only what video.cs reads: the message, ErrorCode and ErrorString.
namespace Microsoft.DirectX
{
    public class DirectXException : System.Exception
    {
        public DirectXException(string ErrorString, System.Exception Inner)
            : base(ErrorString, Inner)
        {
            this.ErrorString = ErrorString;
            ErrorCode = Inner == null ? -1 : Inner.HResult;
        }

        public int ErrorCode { get; private set; }
        public string ErrorString { get; private set; }
    }
}
