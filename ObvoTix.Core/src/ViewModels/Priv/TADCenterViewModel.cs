/*
 * Answers synchronously whether the center held in ActiveCenter has any blog entries, blocking
 * until the blogs service returns.
 */
using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.BlogsService;
using ObvoTix.Core.Services.DialogsService;
using System.Threading.Tasks;

namespace ObvoTix.Core.ViewModels.Priv
{ 
    public class TADCenterViewModel : BaseTADViewModel { 

        private IDialogsService _dialogsService;
        private IBlogsService _blogsService;

        public TADCenterViewModel(
            IDialogsService dialogsService,
            IBlogsService blogsService)
        {
            _dialogsService = dialogsService;
            _blogsService = blogsService;
        }

        public bool CenterHasBlogs()
        {
            // Uses ActiveCenter.ID, which ShowCenterExecute sets from the resident's CenterID
            // before navigating here. An invalid session goes to the shared session handler.
            System.Collections.Generic.List<BlogEntry> entries;
            try
            {
                // Task.Run moves the async call to the thread pool, and Result blocks the caller
                // until it finishes. A failure surfaces as an AggregateException, which is why the
                // catch tests InnerException; other errors propagate still wrapped.
                entries = Task.Run(async () => { return await _blogsService.RetrieveTADEntriesList(ActiveCenter.ID); }).Result;
            }
            catch (System.AggregateException ex) when (ex.InnerException is SARInvalidSessionException)
            {
                ExceptionHandling.HandleSessionException();
                return false;
            }
            // A null list and an empty list both yield false.
            return entries != null && entries.Count > 0;
        }

    } 
}
