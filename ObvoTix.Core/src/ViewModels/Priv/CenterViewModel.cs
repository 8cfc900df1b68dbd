/*
 * Answers whether the active center has any blog entries, by fetching them from the blogs service
 * with the center's IDWP value and reporting an invalid session as no blogs.
 */
using System;
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.BlogsService;
using ObvoTix.Core.Services.DialogsService;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class CenterViewModel : BaseRESViewModel
    {
        IDialogsService _dialogsService;
        IBlogsService _blogsService;

        public CenterViewModel(IDialogsService dialogsService, IBlogsService blogsService)
        {
            _dialogsService = dialogsService;
            _blogsService = blogsService;
        }

        public bool CenterHasBlogs()
        {
            // Task.Run with .Result makes the call synchronous, so the caller waits until the
            // entries list is retrieved; an invalid session goes to the shared session handler.
            System.Collections.Generic.List<BlogEntry> blogs;
            try
            {
                // Reading Result wraps any failure of the awaited call in an AggregateException,
                // which is why the filter below looks at InnerException.
                blogs = Task.Run<System.Collections.Generic.List<BlogEntry>>(async () => { return await _blogsService.RetrieveEntriesList(ActiveCenter.IDWP); }).Result;
            }
            catch (AggregateException ex) when (ex.InnerException is SARInvalidSessionException)
            {
                // Only an invalid-session inner exception gets here; any other AggregateException
                // fails the filter and propagates.
                ExceptionHandling.HandleSessionException();
                return false;
            }

            // A null list and an empty list both give false.
            return (blogs != null && blogs.Count > 0);
        }
    }
}
