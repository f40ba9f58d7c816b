/*
 * Hooks a WebView's navigation and resource loading for an HtmlView page. Page start, page finish
 * and history updates refresh the owning view's view model, except for data:text/plain URLs. Links
 * to non-HTML content go to the view model's Navigate on a background task instead of loading in
 * the WebView. Requests that resolve to a bundle URI are served from an IContentReader chosen by
 * URL and MIME type. Local-host URLs are mapped back to the scheme of the page that is open, and a
 * failed request produces an inline error page.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Client.BundleServices.Portable.Helpers;
using Client.Core.Portable.Helpers;
using Client.Core.Portable.Interfaces;
using Client.UI.Android.Classes;
using Client.UI.Portable.ViewModels;
using Cirrious.CrossCore;

namespace Client.UI.Android.Customization
{
    public class HtmlViewClient : WebViewClient
    {
        /// <summary>
        /// Owning view. Its ViewModel is cast to PageViewModel in several callbacks, so it must be
        /// a PageViewModel at runtime.
        /// </summary>
        private readonly Views.HtmlView _htmlView;
        private readonly IContentReaderResolver _contentReaderResolver;
        private readonly ProgressBar _progressBar;

        public HtmlViewClient(Views.HtmlView htmlView, ProgressBar progressBar)
        {
            _htmlView = htmlView;
            _progressBar = progressBar;
            // Resolved once from the MvvmCross IoC container, so a resolver must be registered
            // before this client is constructed.
            _contentReaderResolver = Mvx.Resolve<IContentReaderResolver>();
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);

            // Plain-text data URLs finish without touching the view model.
            if (url.StartsWith("data:text/plain"))
            {
                return;
            }

            _htmlView.RefreshViewModel();
        }
        
        public override void DoUpdateVisitedHistory (WebView view, string url, bool isReload)
        {
            if (url.StartsWith("data:text/plain"))
            {
                return;
            }

            _htmlView.RefreshViewModel();

            var currentViewModel = (PageViewModel)_htmlView.ViewModel;
            // The keep flag is set after the refresh, so it lands on whatever page the history
            // holds as current once RefreshViewModel has run.
            currentViewModel.History.CurrentPage.IsShouldNotBeRemoved = true;

            base.DoUpdateVisitedHistory(view, url, isReload);
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            // ReSharper disable once InvertIf
            if (_progressBar != null)
            {
                // The progress bar is optional. When present, it is shown on every page start,
                // including data:text/plain pages, before the data-URL check.
                _progressBar.Visibility = ViewStates.Visible;
            }

            base.OnPageStarted(view, url, favicon);

            if (url.StartsWith("data:text/plain"))
            {
                return;
            }

            _htmlView.RefreshViewModel();
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            if (url == "about:blank")
            {
                // about:blank always loads in the WebView, with no encoding or host rewriting.
                return false;
            }

            url = UriHelper.EncodedUri(url);
            string mimeType = MimeTypeHelper.FromPath(url);

            // ReSharper disable once InvertIf
            if (!MimeTypeHelper.IsHtml(mimeType))
            {
                // A non-HTML target is rewritten to its bundle scheme and opened by the view
                // model. Returning true cancels the WebView's own load.
                url = ReplacementHostInUrl(url);

                Action navigateAction = () =>
                {
                    var currentViewModel = (PageViewModel) _htmlView.ViewModel;
                    currentViewModel.Navigate(url);
                };

                // Navigate runs on a thread-pool task and is not awaited, so this callback returns
                // at once.
                Task.Run(navigateAction);

                return true;
            }
            
            _htmlView.RefreshViewModel();
            
            // An HTML link loads in the WebView itself, after the view model is refreshed.
            return false;
        }

        public override WebResourceResponse ShouldInterceptRequest(WebView view, string url)
        {
            try
            {
                // ReSharper disable once InvertIf
                if (!url.StartsWith("data:image") && !url.StartsWith("data:text"))
                {
                    // data:image and data:text URLs are left unchanged. Every other URL is encoded
                    // and has its local host rewritten before the bundle check.
                    url = ReplacementHostInUrl(UriHelper.EncodedUri(url));
                }

                // ReSharper disable once InvertIf
                if (BundleUriHelper.IsBundleUri(url))
                {
                    string mimeType = MimeTypeHelper.FromPath(url);
                    IContentReader contentReader = _contentReaderResolver.Resolve(url, mimeType);
                    // ShouldInterceptRequest must return its response synchronously, so WaitResult
                    // blocks this callback until the content and its size are read.
                    Stream stream = TaskHelper.WaitResult(contentReader.ReadContent(url));
                    var contentLength = TaskHelper.WaitResult(contentReader.ReadContentSize(url));

                    if (contentLength <= 0)
                    {
                        // A reported size of zero or less falls back to the stream's own length.
                        // For example, a size of 0 with a 2048-byte stream gives 2048.
                        contentLength = (int)stream.Length;
                    }

                    // SetLength trims or extends the stream to contentLength before it is handed
                    // to the WebView.
                    stream.SetLength(contentLength);
                    return new WebResourceResponse(mimeType, "utf-8", stream);
                }

                return base.ShouldInterceptRequest(view, url);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
                // Any failure while rewriting, resolving or reading becomes an HTML error page for
                // that URL. The exception does not leave the WebView callback.
                return CreateErrorWebResponse(url, ex.Message);
            }
        }

        private string ReplacementHostInUrl(string url)
        {
            if (url.StartsWith(AndroidUriHelper.LocalHostUriWithPort))
            {
                var currentViewModel = (PageViewModel) _htmlView.ViewModel;
                var currentUri = currentViewModel.Uri;

                if (currentUri.StartsWith("pelteno"))
                {
                    return url.Replace(AndroidUriHelper.LocalHostUriWithPort, "pelteno://");
                }

                if (currentUri.StartsWith("azbundle"))
                {
                    return url.Replace(AndroidUriHelper.LocalHostUriWithPort, "azbundle:///");
                }
            }
            
            return url;
        }

        public WebResourceResponse CreateErrorWebResponse(string url, string message)
        {
            // The page text combines the failing URL and the exception message and is returned as
            // a text/html response.
            var output = string.Format("Ошибка при открытии: {0}. {1}", url, message);
            byte[] buffer = EncodingHelper.DefaultEncoding.GetBytes(output);
            var stream = StreamConverter.ToStream(buffer);
            return new WebResourceResponse("text/html", "utf-8", stream);
        }
    }
}
