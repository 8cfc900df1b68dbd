namespace ObvoTix.Core.ViewModels
{
    /// <summary>
    /// Parameter handed from one sign-up or password recovery step to the next.
    /// </summary>
    public class VMParamString
    {
        public string StringParam { get; set; }
        public string StringParam2 { get; set; }
        public string StringParam3 { get; set; }
    }
}
