/*
 * Fetches the news list when the screen starts and on each reload, and keeps only the first
 * Constants.SARNEWS_MAX entries. A tapped entry opens in the dialogs service's news detail.
 * IsRefreshing is set for the length of each fetch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.SARNewsService;

namespace ObvoTix.Core.ViewModels.Pub
{
    /// <summary>
    /// The latest news, at most Constants.SARNEWS_MAX; an entry opens in the news detail dialog.
    /// </summary>
    public class NewsViewModel : BaseRESViewModel
    {
        private readonly ISARNewsService _newsService;
        private readonly IDialogsService _dialogsService;

        private List<SARNews> _news;
        public List<SARNews> News
        {
            get { return _news; }
            set
            {
                _news = value;
                RaisePropertyChanged(() => News);
            }
        }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set
            {
                _isRefreshing = value;
                RaisePropertyChanged(() => IsRefreshing);
            }
        }

        public NewsViewModel(ISARNewsService newsService, IDialogsService dialogsService)
        {
            _newsService = newsService;
            _dialogsService = dialogsService;
        }

        public override void Start()
        {
            base.Start();

            // Not awaited, so Start returns before the news arrive.
            ReloadData();
        }

        public IMvxCommand NewsDetailCommand
        {
            get { return new MvxCommand<SARNews>(news => _dialogsService.ShowNewsDetail(news)); }
        }

        public IMvxCommand ReloadCommand
        {
            get { return new MvxAsyncCommand(ReloadData); }
        }

        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                // Take keeps the service's order and cuts the list at the limit: were the limit 5,
                // 12 entries would become the first 5, while 3 entries would stay 3.
                News = (await _newsService.RetrieveNewsList()).Take(Constants.SARNEWS_MAX).ToList();
            }
            finally
            {
                IsRefreshing = false;
            }
        }
    }
}
