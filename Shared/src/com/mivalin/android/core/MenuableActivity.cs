/*
 * Base for screens with the menu drawer. HandleMenu hides the rows a screen does not use and wires
 * the drawer button, the language switch and the read-only terms. HandleEULA shows the terms to
 * approve until a saved flag records the approval. OnTouch keeps the time of each logo tap in a
 * queue and calls GoAdminExecution, which each screen supplies, once enough taps fall in the
 * window. The drawer callbacks pause the screen's picker and take off its animation, then restore
 * both, using what GetPicker and GetScanAnimation return.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Scandit;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// A screen with the menu drawer. Three taps on the settings logo within two seconds open the
    /// staff entry; the picker of the screen pauses while the drawer is open.
    /// </summary>
    public abstract class MenuableActivity<TViewModel> : BaseView<TViewModel>, View.IOnTouchListener, DrawerLayout.IDrawerListener
        where TViewModel : class, IMvxViewModel
    {
        private const int AdminTaps = 3;
        private const double AdminTapsInterval_ms = 2000;
        /// <summary>
        /// Times of the recent logo releases, oldest first; only taps within the last two seconds
        /// stay.
        /// </summary>
        private readonly Queue<DateTime> logoTaps = new Queue<DateTime>();

        protected abstract void GoAdminExecution();

        /// <summary>
        /// Null by default, so screens without a scanner skip the pause and resume in the drawer
        /// callbacks.
        /// </summary>
        protected virtual ScanditSDKAutoAdjustingBarcodePicker GetPicker()
        {
            return null;
        }

        protected virtual ScanAnimation GetScanAnimation()
        {
            return null;
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up)
            {
                var now = DateTime.Now;
                logoTaps.Enqueue(now);
                // The tap just added is never older than now, so the queue cannot run empty.
                // Example: taps at 0, 900 and 1800 ms all stay and fire; taps at 0, 1500 and 2600
                // ms drop the first and leave two.
                while ((now - logoTaps.Peek()).TotalMilliseconds > AdminTapsInterval_ms)
                {
                    logoTaps.Dequeue();
                }
                if (logoTaps.Count >= AdminTaps)
                {
                    // Cleared so a fourth quick tap does not fire again.
                    logoTaps.Clear();
                    GoAdminExecution();
                }
            }
            // Every touch is consumed, so the logo does nothing else.
            return true;
        }

        /// <summary>
        /// Hides the drawer rows with the given ids and wires the drawer: its opening button, the
        /// language switch and the terms.
        /// </summary>
        protected void HandleMenu(LinkedList<int> ids)
        {
            foreach (var id in ids)
            {
                var row = FindViewById(id);
                if (row != null)
                {
                    row.Visibility = ViewStates.Gone;
                }
            }

            var drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            drawer.AddDrawerListener(this);
            var navButton = FindViewById(Resource.Id.navBtnLayout);
            if (navButton != null)
            {
                navButton.Click += (s, e) => drawer.OpenDrawer(GravityCompat.Start);
            }

            var languageUtil = Mvx.Resolve<ILanguageUtil>();
            var languageRow = FindViewById(Resource.Id.languageLayout);
            if (!languageUtil.HasManyLanguages())
            {
                languageRow.Visibility = ViewStates.Gone;
            }
            languageRow.Click += (s, e) =>
            {
                // The first entry of the languages resource is the local language, so each tap
                // toggles between it and the international one.
                var local = Resources.GetString(Resource.String.languages).Split(',')[0];
                if (languageUtil.GetLanguage() == local)
                {
                    languageUtil.SetInternationalLanguage();
                }
                else
                {
                    languageUtil.SetLocalLanguage();
                }
                // The activity is rebuilt so every text is read again in the new language.
                Recreate();
            };

            FindViewById(Resource.Id.eulaLayout).Click += (s, e) =>
            {
                CloseDrawer();
                var dialog = ShowEula(Resource.Layout.eula_read_only, Resource.Id.eulaReadOnlyWebView);
                dialog.FindViewById(Resource.Id.eulaCloseBtn).Click += (sender, args) => dialog.Dismiss();
            };
        }

        /// <summary>
        /// Shows the terms once, until they are approved; leaving them closes the app.
        /// </summary>
        protected void HandleEULA()
        {
            // A private preferences file holds the approval, so the terms show only until the
            // shopper approves them.
            var prefs = GetSharedPreferences("EULA", FileCreationMode.Private);
            if (prefs.GetBoolean("approved", false))
            {
                return;
            }
            var dialog = ShowEula(Resource.Layout.eula, Resource.Id.eulaWebView);
            dialog.FindViewById(Resource.Id.eulaApproveBtn).Click += (s, e) =>
            {
                var editor = prefs.Edit();
                editor.PutBoolean("approved", true);
                // Commit writes the flag at once, before the dialog closes.
                editor.Commit();
                dialog.Dismiss();
            };
            dialog.FindViewById(Resource.Id.eulaExitBtn).Click += (s, e) =>
            {
                dialog.Dismiss();
                // Leaving the terms closes this activity and every one below it in the task.
                FinishAffinity();
            };
        }

        private AlertDialog ShowEula(int layoutId, int webViewId)
        {
            var layout = LayoutInflater.Inflate(layoutId, null);
            // The registered ILocalizationUtil must be a LocalizationUtil, or this cast throws;
            // ChangeEulaLanguage must run first because it is what sets EulaUrl.
            var localizationUtil = (LocalizationUtil)Mvx.Resolve<ILocalizationUtil>();
            localizationUtil.ChangeEulaLanguage();
            layout.FindViewById<WebView>(webViewId).LoadUrl(localizationUtil.EulaUrl);
            // Not cancelable, so Back cannot close the dialog; only its own buttons do.
            var dialog = new AlertDialog.Builder(this).SetView(layout).SetCancelable(false).Create();
            dialog.Show();
            return dialog;
        }

        protected void CloseDrawer()
        {
            var drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            if (drawer != null)
            {
                drawer.CloseDrawers();
            }
        }

        /// <summary>
        /// Pausing while the drawer covers the screen keeps codes from being read behind it.
        /// </summary>
        public void OnDrawerOpened(View drawerView)
        {
            var picker = GetPicker();
            if (picker != null)
            {
                picker.PauseScanning();
            }
            var animation = GetScanAnimation();
            if (animation != null && animation.Parent != null)
            {
                ((ViewGroup)animation.Parent).RemoveView(animation);
            }
        }

        /// <summary>
        /// The animation goes back only when the screen has a picker and the animation is not
        /// already attached.
        /// </summary>
        public void OnDrawerClosed(View drawerView)
        {
            var picker = GetPicker();
            if (picker != null)
            {
                picker.ResumeScanning();
                var animation = GetScanAnimation();
                if (animation != null && animation.Parent == null)
                {
                    picker.AddView(animation);
                }
            }
        }

        public void OnDrawerSlide(View drawerView, float slideOffset)
        {
        }

        public void OnDrawerStateChanged(int newState)
        {
        }
    }
}
