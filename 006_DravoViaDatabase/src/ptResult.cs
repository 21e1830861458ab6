namespace DravoVia.Database
{
    /// <summary>
    /// Represents the result of a database or service operation.
    /// Contains success status, error messages, and performance timing information.
    /// Used throughout the system for consistent error handling and result reporting.
    /// </summary>
    public class PtResult
    {
        /// <summary>
        /// Gets or sets whether the operation completed successfully.
        /// True indicates success, false indicates failure.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Gets or sets the message describing the operation result.
        /// Contains success details or error information.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the time taken to establish the connection in milliseconds.
        /// Used for performance monitoring and troubleshooting (-1 indicates not measured).
        /// </summary>
        public long ConnectionTime { get; set; }

        /// <summary>
        /// Initializes a new PtResult.
        /// </summary>
        public PtResult() { }

        /// <summary>
        /// Initializes a new PtResult with just success status.
        /// </summary>
        /// <param name="success">Whether the operation was successful</param>
        public PtResult(bool success)
        {
            Success = success;
        }

        /// <summary>
        /// Initializes a new PtResult with success status and message.
        /// </summary>
        /// <param name="success">Whether the operation was successful</param>
        /// <param name="message">Descriptive message about the result</param>
        /// <param name="connectionTime">Connection time in milliseconds (-1 for not measured)</param>
        public PtResult(bool success, string message, long connectionTime = -1)
        {
            Success = success;
            Message = message;
            ConnectionTime = connectionTime;
        }
    }
}
