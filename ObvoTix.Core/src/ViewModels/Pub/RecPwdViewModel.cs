/*
 * Entry point whose ShowStep1 opens RecPwdStep1ViewModel without a parameter; its constructor,
 * Init and Start do nothing.
 */
using MvvmCross.Commands;
using ObvoTix.Core.Services.LoginService;

namespace ObvoTix.Core.ViewModels.Pub
{
	public class RecPwdViewModel : BaseRESViewModel
	{
		public RecPwdViewModel()
		{
		}

		public void ShowStep1()
		{
			NavigationService.Navigate<RecPwdStep1ViewModel>();
		}

		public void Init()
		{
		}

		public override void Start()
		{
		}
	}

}
