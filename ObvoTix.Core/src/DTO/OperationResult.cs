namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Resultado de la operación de primer acceso.
    /// </summary>
    public class OperationResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Both values are set once here. The message is stored as passed, null included.
        /// </summary>
        public OperationResult(bool success, string message)
        {
            Success = success;
            Message = message;
        }
    }
}
