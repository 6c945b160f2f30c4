namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// Whether an operation succeeded, with a message.
    /// </summary>
    public class StatusResponse
    {
        public StatusResponse()
        {
        }

        public StatusResponse(bool successful, string message)
        {
            Successful = successful;
            Message = message;
        }

        public bool Successful;
        public string Message;
    }

    /// <summary>
    /// A result that only sets the HTTP status code; the body stays empty.
    /// </summary>
    public class HttpStatus
    {
        public HttpStatus(int status)
        {
            Status = status;
        }

        public int Status;
    }

    /// <summary>
    /// A result that is one of several types; it is serialized as its value.
    /// </summary>
    public class Union
    {
        public object Value { get; protected set; }

        /// <summary>
        /// The type that the value was given as.
        /// </summary>
        public System.Type ValueType { get; protected set; }
    }

    /// <summary>
    /// A result that is either an A or a B.
    /// </summary>
    public class Union<A, B> : Union
    {
        public Union(A value)
        {
            Value = value;
            ValueType = typeof(A);
        }

        public Union(B value)
        {
            Value = value;
            ValueType = typeof(B);
        }
    }
}
