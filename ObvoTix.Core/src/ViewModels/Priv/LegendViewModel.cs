/*
 * Declares an empty view model that relies entirely on BaseRESViewModel.
 */
namespace ObvoTix.Core.ViewModels.Priv
{
    public class LegendViewModel : BaseRESViewModel
    {
        public LegendViewModel()
        {
        }
    }
}
