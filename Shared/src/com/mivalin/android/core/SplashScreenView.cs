using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The app's start: sets up the dialogs and the server address, signs the shopper of this
    /// device in, then moves forward.
    /// </summary>
    [Activity(Label = "SplashScreenView", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashScreenView : BaseView<SplashScreenViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            UserDialogs.Instance = new UserDialogsImpl(() => Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity);
            base.OnCreate(bundle);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.SplashScreen);

            var settings = AppManager.instance.settings;
            if (String.IsNullOrEmpty(settings.serverIP))
            {
                settings.serverIP = Resources.GetString(Resource.String.serverIp);
            }
            signIn();
        }

        /// <summary>
        /// The shopper is known by a uuid kept in the app's preferences; MoveForward waits, so it
        /// runs off the UI thread.
        /// </summary>
        private async void signIn()
        {
            var prefs = GetSharedPreferences("Mivalin", FileCreationMode.Private);
            var uuid = prefs.GetString("uuid", null);
            if (uuid == null)
            {
                uuid = Guid.NewGuid().ToString();
                var editor = prefs.Edit();
                editor.PutString("uuid", uuid);
                editor.Commit();
            }
            var appUser = new AppUser
            {
                uuid = uuid,
                profile = new Profile
                {
                    uuid = uuid,
                    appVersion = PackageManager.GetPackageInfo(PackageName, PackageInfoFlags.None).VersionName
                }
            };
            if (await ViewModel.signIn(appUser))
            {
                await Task.Run(() => ViewModel.MoveForward());
            }
        }
    }
}
