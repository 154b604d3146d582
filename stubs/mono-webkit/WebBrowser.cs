// Stand-in for a browser engine of Mono's WebBrowser control (loaded when MONO_BROWSER_ENGINE=webkit).
// It draws nothing: each navigation that it is asked for is reported at once as started, committed
// and finished, so that the WebBrowser raises Navigating, Navigated and DocumentCompleted.
using System;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        public bool Load(IntPtr handle, int width, int height) { return true; }
        public INavigation Navigation { get { return this; } }

        public void Go(string url)
        {
            var started = new LoadStartedEventArgs(url, string.Empty);
            if (LoadStarted != null) LoadStarted(this, started);
            if (started.Cancel) return;
            if (LoadCommited != null) LoadCommited(this, new LoadCommitedEventArgs(url));
            if (LoadFinished != null) LoadFinished(this, new LoadFinishedEventArgs(url));
        }

        public void Go(string url, LoadFlags flags) { Go(url); }
        /// <summary>
        /// History navigation does nothing here, while a real engine moves through its history.
        /// </summary>
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void Home() { }
        public void Reload() { }
        public void Reload(ReloadOption option) { }
        public void Stop() { }
        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }

        public void Activate() { }
        public void Deactivate() { }
        public void ExecuteScript(string script) { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        public void Resize(int width, int height) { }
        public void Shutdown() { }
        /// <summary>
        /// Document and Window are always null here, whereas a real engine exposes the loaded page,
        /// so nothing can read page content.
        /// </summary>
        public IDocument Document { get { return null; } }
        public bool Initialized { get { return true; } }
        public bool Offline { get; set; }
        public IWindow Window { get { return null; } }

        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event LoadStartedEventHandler LoadStarted;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event Mono.WebBrowser.ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;
    }
}
