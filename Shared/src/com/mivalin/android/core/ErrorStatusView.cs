/*
 * Shows a portrait error screen, kept out of the back stack by NoHistory, that puts the view
 * model's ErrorText into its errorTextView once the view model is set.
 */
using Android.App;
using Android.Content.PM;
using Android.Widget;
using Shared;

namespace com.mivalin.android.core
{
	[Activity(Label = "ErrorStatusView",NoHistory=true, ScreenOrientation = ScreenOrientation.Portrait)]
	internal class ErrorStatusView : BaseView<ErrorStatusViewModel>
	{
	    protected override void OnViewModelSet()
		{
			base.OnViewModelSet();
			SetContentView(Resource.Layout.errorStatusLandingView);

            overrideFonts(root: false);

			var errorText = (TextView)FindViewById(Resource.Id.errorTextView);
			errorText.Text = ViewModel.ErrorText;


			
		}
	}
}
