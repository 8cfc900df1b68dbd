/*
 * Entry point whose ShowStep1 opens RegStep0ViewModel; its constructor, Init and Start do nothing.
 */
namespace ObvoTix.Core.ViewModels.Pub
{
	public class RegisterViewModel : BaseRESViewModel
	{
		public RegisterViewModel()
		{
		}

		public void ShowStep1()
		{
			NavigationService.Navigate<RegStep0ViewModel>();
		}

		public void Init()
		{
		}

		public override void Start()
		{
		}
	}

}
