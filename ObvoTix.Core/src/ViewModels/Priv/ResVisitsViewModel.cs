namespace ObvoTix.Core.ViewModels.Priv
{
    /// <summary>
    /// Visits of the active resident, as the resident's data holds them (HasVisits).
    /// </summary>
    public class ResVisitsViewModel : BaseRESViewModel
    {
    }
}
