// Stands in for the NuGet package Rg.Plugins.Popup (shared part): PopupPage, and PopupNavigation with a real stack of popups.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    /// <summary>
    /// Keeps popups only as a list and as page events. Nothing is drawn, and the animate flag is
    /// ignored. Each animation-end hook runs right after Appearing or Disappearing, with no
    /// animation in between.
    /// </summary>
    public class PopupPage : ContentPage
    {
        /// <summary>
        /// Nothing reads this here: there is no background to click, so no popup closes by it.
        /// </summary>
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;

        protected virtual void OnAppearingAnimationEnd()
        {
        }

        protected virtual void OnDisappearingAnimationEnd()
        {
        }

        internal void SendAppearingAnimationEnd()
        {
            OnAppearingAnimationEnd();
        }

        internal void SendDisappearingAnimationEnd()
        {
            OnDisappearingAnimationEnd();
        }
    }
}

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        /// <summary>The shown popups, the top one last.</summary>
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    /// <summary>The package's extension methods; the project imports the namespace and calls none.</summary>
    public static class PopupNavigationExtensions
    {
    }
}

namespace Rg.Plugins.Popup.Services
{
    using Rg.Plugins.Popup.Contracts;

    /// <summary>
    /// The stack changes at once; the popups' Appearing/Disappearing and animation-end hooks run
    /// on the UI thread, as the package does.
    /// </summary>
    public class PopupNavigation : IPopupNavigation
    {
        static readonly PopupNavigation mInstance = new PopupNavigation();
        readonly List<PopupPage> mStack = new List<PopupPage>();

        public static IPopupNavigation Instance => mInstance;

        public IReadOnlyList<PopupPage> PopupStack
        {
            get { lock (mStack) { return mStack.ToArray(); } }
        }

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            lock (mStack)
            {
                if (mStack.Contains(page))
                {
                    throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
                }
                mStack.Add(page);
            }
            return OnMainThread(() =>
            {
                // Setting the Parent link is all that showing the page means here; no platform
                // view is added.
                page.Parent = Application.Current?.MainPage;
                page.SendAppearing();
                page.SendAppearingAnimationEnd();
            });
        }

        public Task PopAsync(bool animate = true)
        {
            PopupPage page;
            lock (mStack)
            {
                if (mStack.Count == 0)
                {
                    throw new IndexOutOfRangeException("No Page in PopupStack");
                }
                page = mStack[mStack.Count - 1];
                mStack.RemoveAt(mStack.Count - 1);
            }
            return OnMainThread(() => Disappear(page));
        }

        public Task PopAllAsync(bool animate = true)
        {
            PopupPage[] pages;
            lock (mStack)
            {
                if (mStack.Count == 0)
                {
                    throw new IndexOutOfRangeException("No Page in PopupStack");
                }
                pages = mStack.ToArray();
                mStack.Clear();
            }
            return OnMainThread(() =>
            {
                for (int i = pages.Length - 1; i >= 0; i--)
                {
                    Disappear(pages[i]);
                }
            });
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            lock (mStack)
            {
                if (!mStack.Remove(page))
                {
                    throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
                }
            }
            return OnMainThread(() => Disappear(page));
        }

        static void Disappear(PopupPage page)
        {
            page.SendDisappearing();
            page.SendDisappearingAnimationEnd();
            page.Parent = null;
        }

        static Task OnMainThread(Action action)
        {
            if (!Device.IsInvokeRequired)
            {
                action();
                return Task.CompletedTask;
            }
            var tcs = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    action();
                    tcs.SetResult(true);
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            });
            return tcs.Task;
        }
    }
}
