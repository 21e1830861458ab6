namespace DravoVia.Core
{
    /// <summary>
    /// An object that status' information about method results (if they are successful, what the result is, and the error message).
    /// </summary>
    public class XcMethodResult
    {
        /// <summary>
        /// Error Message with information about the result.
        /// </summary>
        public string Message { get => message; set => message = value; }

        /// <summary>
        /// If the result was a success or not.
        /// </summary>
        public bool Success { get => success; set => success = value; }

        /// <summary>
        /// The object itself.
        /// </summary>
        public object? Value { get => value; set => this.value = value; }

        #region Fields
        private string message = string.Empty;
        private bool success;
        private object? value;
        #endregion
    }
}
