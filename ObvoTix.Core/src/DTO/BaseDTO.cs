namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Base de los DTO que llegan del BACKEND.
    /// </summary>
    public class BaseDTO
    {
    }
}
