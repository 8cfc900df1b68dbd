/*
 * Loads the blog entries of the active resident's center into BlogEntries for a bindable list with
 * pull-to-refresh. Start, ReloadCommand and any change to ActiveResident all lead into ReloadData,
 * which sets IsRefreshing around the service call. An invalid session goes to the shared session
 * handler and leaves the previous list in place. Other exceptions propagate once IsRefreshing has
 * been cleared.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.BlogsService;
using ObvoTix.Core.Services.DialogsService;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{ 
    public class TADCenBlogViewModel : BaseTADViewModel 
    { 
        private readonly IBlogsService _blogsService;
        private readonly IDialogsService _dialogsService;
        public List<BlogEntry> _blogEntries; 
        private bool _isRefreshing;

        public List<BlogEntry> BlogEntries
        {
            get => _blogEntries;
            set { _blogEntries = value; RaisePropertyChanged(() => BlogEntries); }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set { _isRefreshing = value; RaisePropertyChanged(() => IsRefreshing); }
        }

        public TADCenBlogViewModel(
            IBlogsService blogsService,
            IDialogsService dialogsService
            )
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
            // The load is started without awaiting it, so Start returns at once and IsRefreshing
            // shows progress.
            ReloadData();
        }

        public IMvxCommand BlogEntryDetailCommand =>
            new MvxCommand<BlogEntry>(blogEntry => BlogEntryDetailExecute(blogEntry));
        private void BlogEntryDetailExecute(BlogEntry blogEntry)
        {
        }

        public IMvxCommand ReloadCommand => new MvxAsyncCommand(ReloadData);
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                // The service call is keyed by the resident's CenterID, and BlogEntries is
                // assigned only when the call succeeds.
                BlogEntries = await _blogsService.RetrieveTADEntriesList(ActiveResident.CenterID);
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
            // Only the ActiveResident name triggers anything here. Other property names skip both
            // the base handler and the reload.
            if (e.PropertyName == "ActiveResident")
            {
                base.OnPropertyChanged(sender, e);
                ReloadData();
            }
        }

    } 
}
