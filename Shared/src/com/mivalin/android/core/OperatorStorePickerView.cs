using Android.App;
using Android.Content.PM;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The staff member's store choice; the list and its row tap are bound in the layout.
    /// </summary>
    [Activity(Label = "OperatorStorePickerView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OperatorStorePickerView : BaseView<OperatorStorePickerViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.operator_store_selection_root);
            overrideFonts(root: false);
        }
    }
}
