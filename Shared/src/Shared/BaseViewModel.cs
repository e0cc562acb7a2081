/*
 * Base view model that runs the screens' HTTP calls through one shared HttpClient.
 * GeneralAsyncLoad shows a loading dialog and sends a GET, or a JSON POST when a body is given. It
 * checks the status with EnsureSuccessStatusCode, then passes the response to a callback before
 * disposing it. Failures go to BaseReportError, which can retry the same call, treat it as
 * cancelled, go back to the splash screen, or pass the message through ReportError to the
 * container's IErrorReporter. IsLoading marks a call in flight.
 */
using Acr.UserDialogs;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Shared
{
    public class BaseViewModel : MvxViewModel
    {
        /// <summary>
        /// Created by the first GeneralAsyncLoad call. Each call appends the token source whose
        /// token it gives the request, so cancelling that source stops that request.
        /// </summary>
        public List<CancellationTokenSource> cancelSrcs { get; set; }

        private bool _isLoading;

        /// <summary>
        /// One HttpClient is shared by every view model; its timeout is set once here, and its
        /// default headers are set again on each request and apply to all of them.
        /// </summary>
        public static HttpClient client = new HttpClient(new HttpClientHandler()
        {
            AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
        }) { Timeout = TimeSpan.FromSeconds(20) };

        /// <summary>
        /// Returns early when the value is unchanged, so OnLoadingComplete runs only when the flag
        /// goes from true to false.
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (value == _isLoading) return;
                _isLoading = value;

                if (!_isLoading)
                    OnLoadingComplete();
            }
        }
        /// <summary>
        /// Shares the backing field with IsLoading but never calls OnLoadingComplete. The failure
        /// path clears the flag through here, so the hook runs only after a successful call.
        /// </summary>
        public bool IsLoadingByException
        {
            get { return _isLoading; }
            set
            {
                if (value == _isLoading) return;
                _isLoading = value;
            }
        }



        public virtual void OnLoadingComplete()
        {
        }

        protected void EnsureSuccessStatusCode(HttpResponseMessage httpResponseMessage)
        {
            HttpStatusCode httpStatusCode = httpResponseMessage.StatusCode;
            // 200 returns at once and 404 becomes ItemNotFoundException; any other non-success
            // code throws a message that starts with the code, which the callers test.
            if ((int)HttpStatusCode.OK == (int)httpStatusCode) return;
            if ((int)HttpStatusCode.NotFound == (int)httpStatusCode)
            {
                throw new ItemNotFoundException(httpResponseMessage);
            }
            // Other 2xx codes, such as 204, pass both checks and return without throwing.
            if (!httpResponseMessage.IsSuccessStatusCode)
                throw new HttpRequestException((int)httpStatusCode + " (" + httpResponseMessage.ReasonPhrase + ")");
        }

        /// <summary>
        /// Routes a request failure. A WebException, also one that HttpClient wraps, offers a
        /// retry with the same arguments; a cancel calls OperationCanceled; a message containing
        /// "504" or "request URI" goes back to the splash screen; anything else is shown as an
        /// error.
        /// </summary>
        public virtual async void BaseReportError(Exception exception, String url, object obj, Action<HttpResponseMessage, bool> responseStreamHandler, bool silent = false)
        {
            if (exception is WebException || exception.InnerException is WebException)
            {

                var confirmed = await UserDialogs.Instance.ConfirmAsync(LanguageUtils.LocalizedString("checkConnection"),
                    LanguageUtils.LocalizedString("networkError"), LanguageUtils.LocalizedString("tryAgain"), LanguageUtils.LocalizedString("cancel"));
                if (confirmed)
                {
                    // The retry repeats the same URL, body, callback and silent flag. If it fails
                    // again it comes back here, so the prompt repeats until the user cancels or
                    // the call succeeds.
                    await GeneralAsyncLoad(url, obj, responseStreamHandler, null, silent);
                }
                else
                {
                    OnBaseReportError(exception);
                }
            }
            else if (exception is OperationCanceledException)
            {
                OperationCanceled();
            }
            else if (exception.Message.Contains("504") || exception.Message.Contains("request URI"))
            {
                ShowViewModel<SplashScreenViewModel>();
            }
            else
            {
                ReportError(exception.Message);
            }
        }


        /// <summary>
        /// Follows InnerException down to the deepest exception; an exception with no inner
        /// exception returns itself.
        /// </summary>
        System.Exception getInnerException(System.Exception exception)
        {
            if (exception.InnerException == null)
                return exception;
            else
                return getInnerException(exception.InnerException);
        }

        public virtual void OnBaseReportError(Exception exception)
        {
        }

        /// <summary>
        /// The default only writes a trace line; subclasses override it to react to a cancelled
        /// request.
        /// </summary>
        public virtual void OperationCanceled()
        {
            Mvx.Trace("276 - OperationCanceledException - User interrupted request manually");
        }

        public virtual void ReportError(String error)
        {

            // Messages starting with "View=", in any letter case (for example "view=Home"), are
            // dropped. All others go to whatever IErrorReporter the container resolves.
            if (!error.StartsWith("View=", StringComparison.InvariantCultureIgnoreCase))
            {
                Mvx.Resolve<IErrorReporter>().ReportError(error);
            }
        }


        /// <summary>
        /// Shorthand for a GET with no body; silent controls whether the loading dialog is shown.
        /// </summary>
        protected Task<bool> GeneralAsyncLoad(String url, Action<HttpResponseMessage, bool> responseStreamHandler, bool silent)
        {
            return GeneralAsyncLoad(url, null, responseStreamHandler, null, silent);
        }

        /// <summary>
        /// Shorthand for a GET with no body and a visible loading dialog.
        /// </summary>
        protected async Task<bool> GeneralAsyncLoad(String url, Action<HttpResponseMessage, bool> responseStreamHandler = null)
        {
            return await GeneralAsyncLoad(url, null, responseStreamHandler, null, false);
        }
        /// <summary>
        /// Returns true only when the status passes EnsureSuccessStatusCode and the callback
        /// returns without throwing. Any exception, including one thrown by the callback, lands in
        /// the catch, and the call returns false.
        /// </summary>
        public async Task<bool> GeneralAsyncLoad(String url, object obj, Action<HttpResponseMessage, bool> responseStreamHandler, HttpMessageHandler handler = null, bool silent = false)
        {
            Mvx.Trace("START - " + url);
            if (cancelSrcs == null)
            {
                cancelSrcs = new List<CancellationTokenSource>();
            }
            DateTime start = DateTime.Now;

            IsLoading = true;
            var cancelSrc = new System.Threading.CancellationTokenSource();
            cancelSrcs.Add(cancelSrc);
            // The fourth argument is the dialog's show flag, so silent calls pass false and no
            // loading mask appears.
            using (var dlg = UserDialogs.Instance.Loading("", null, null, !silent, MaskType.Black))
            {
                HttpResponseMessage httpResponseMessage = null;
                try
                {
                    // Added to the shared client's defaults by the first call only.
                    if (!client.DefaultRequestHeaders.Contains("Accept-Encoding"))
                        client.DefaultRequestHeaders.TryAddWithoutValidation("Accept-Encoding", "gzip, deflate, sdch");

                    // A non-null obj makes the call a POST of obj as JSON. A long id such as 42 is
                    // sent as the bare number 42, and a string is sent as a quoted JSON string.
                    if (obj != null)
                    {

                        var json = new StringContent(JsonConvert.SerializeObject(obj), Encoding.UTF8, "application/json");
                        json.Headers.TryAddWithoutValidation("Accept-Encoding", "gzip, deflate, sdch");
                        httpResponseMessage = await client.PostAsync(url, json, cancelSrc.Token);

                    }
                    else
                    {
                        httpResponseMessage = await client.GetAsync(url, cancelSrc.Token);
                    }

                    // Throws before the callback runs, so callbacks only ever see 2xx responses.
                    EnsureSuccessStatusCode(httpResponseMessage);

                    // Called before the finally block disposes the response, so the callback must
                    // read what it needs before it returns.
                    if (responseStreamHandler != null)
                        responseStreamHandler(httpResponseMessage, silent);

                    IsLoading = false;
                    if (dlg != null && dlg.IsShowing)
                        dlg.Hide();
                    Mvx.Trace("FINISH - " + url + " TOTAL: " + new TimeSpan(DateTime.Now.Ticks - start.Ticks).TotalMilliseconds + "ms");
                    return true;
                }
                catch (Exception e)
                {
                    dlg.Hide();
                    Mvx.Trace("FINISH - " + url + " TOTAL: " + new TimeSpan(DateTime.Now.Ticks - start.Ticks).TotalMilliseconds + "ms");
                    IsLoadingByException = false;
                    Mvx.Error(e.Message);
                    Mvx.Error(e.StackTrace);
                        // Not awaited, because BaseReportError is async void. This method
                        // therefore returns false while a retry prompt may still be open, and a
                        // retry's result never reaches this caller.
                        BaseReportError(e, url, obj, responseStreamHandler, silent);

                }
                finally
                {
                    if (httpResponseMessage != null)
                        httpResponseMessage.Dispose();
                }
                return false;
            }
        }
        /// <summary>
        /// Posts the rating for the active order without awaiting it.
        /// AppManager.instance.appUser.activeOrder must be set, and failures go through
        /// BaseReportError like any other call.
        /// </summary>
        public void AddRatingXp(double stars, String text)
        {
            SmartOrderRateDto dto = new SmartOrderRateDto();
            dto.Rank = stars;
            dto.Text = text;
            GeneralAsyncLoad(Configuration.getShoppingExperienceRatingFullURL(AppManager.instance.appUser.activeOrder.id), dto, null);
        }

    }
}
