/*
 * Loads the blog entries of the active center from the blogs service and exposes them, with a
 * refreshing flag, for binding. Start triggers the first load, ReloadCommand repeats it on
 * request, and an "ActiveResident" property change triggers it again. An invalid session during a
 * load is passed to the shared session handler, and the refreshing flag is cleared whether the
 * load succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MvvmCross.ViewModels;
using MvvmCross.Commands;

using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Services.BlogsService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Helpers;

using System.Linq.Expressions;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class CenBlogViewModel : BaseRESViewModel
    {
        public List<BlogEntry> _blogEntries;
        public List<BlogEntry> BlogEntries
        {
            get { return _blogEntries; }
            set
            {
                _blogEntries = value;
                RaisePropertyChanged(() => BlogEntries);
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


        private readonly IBlogsService _blogsService;
        private readonly IDialogsService _dialogsService;

        public CenBlogViewModel(
                               IBlogsService blogsService,
                               IDialogsService dialogsService)
        {
            _blogsService = blogsService;
            _dialogsService = dialogsService;
        }


        public void Init()
        {
        }

        public override void Start()
        {
            base.Start();

            ReloadData();
        }


        public IMvxCommand BlogEntryDetailCommand
        {
            // A new command instance is built on each read of this property, and the same applies
            // to ReloadCommand.
            get { return new MvxCommand<BlogEntry>(blogEntry => BlogEntryDetailExecute(blogEntry)); }
        }

        void BlogEntryDetailExecute(BlogEntry blogEntry)
        {
        }


        public IMvxCommand ReloadCommand
        {
            get { return new MvxAsyncCommand(ReloadData); }
        }

        /// <summary>
        /// Sets IsRefreshing before the await and clears it in finally, so a bound spinner stops
        /// even when the service throws; exceptions other than SARInvalidSessionException reach the
        /// caller after that reset.
        /// </summary>
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                BlogEntries = await _blogsService.RetrieveEntriesList(ActiveCenter.IDWP);
            }
            catch (SARInvalidSessionException)
            {
                ExceptionHandling.HandleSessionException();
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only an "ActiveResident" change is forwarded to the base handler and followed by a
            // reload; other property names are neither forwarded nor acted on here.
            if (e.PropertyName == "ActiveResident")
            {
                base.OnPropertyChanged(sender, e);
                ReloadData();
            }
        }
    }
}
