namespace ObvoTix.Core.ViewModels.Pub
{
    /// <summary>
    /// Contact screen; its texts come through the indexer and the call, e-mail and social actions
    /// live in the view.
    /// </summary>
    public class ContactUsViewModel : BaseRESViewModel
    {
    }
}
