/*
 * Configures an MvvmCross list view that always works through a BindableGroupListAdapter, giving
 * the adapter the layout resource for each item kind before the view is shown. The attribute-only
 * constructor creates the adapter from the context and chains to the full constructor. That
 * constructor hands the adapter to the MvxListView base, then sets the template ids and a fixed
 * background color.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Android.Graphics.Drawables;

using Cirrious.CrossCore.Converters;
using Cirrious.MvvmCross.Binding.Droid.Views;

using Shared;

using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.ResourceHelpers;
using Android.Views;
using System.Windows.Input;

namespace com.mivalin.android.core
{
    public class BindableGroupListView : MvxListView
    {
        public BindableGroupListView(Context context, IAttributeSet attrs)
            : this(context, attrs, new BindableGroupListAdapter(context))
        {
        }

        /// <summary>
        /// Accepts a caller-supplied adapter. It must not be null, because its template ids are set
        /// right after the base constructor runs.
        /// </summary>
        public BindableGroupListView(Context context, IAttributeSet attrs, BindableGroupListAdapter adapter)
            : base(context, attrs, adapter)
        {
            int groupItemTemplateId = MvxAttributeHelpers.ReadAttributeValue(context, attrs,
                                                      MvxSingleton<IMvxAndroidBindingResource>.Instance.ListViewStylableGroupId,
                                                      AndroidBindingResource.Instance.BindableListGroupItemTemplateId);

            // The four Clicked ids are the larger layouts, split by weighted versus regular item
            // and by whether tags are shown. The adapter decides which of them a row uses.
            adapter.ClickedRegularItemsTemplateId = Resource.Layout.items_list_view_regular_item;
            adapter.ClickedWeightedItemsTemplateId = Resource.Layout.items_list_view_weight_item;
            adapter.ClickedRegularItemsWithTagsTemplateId = Resource.Layout.items_list_view_regular_item_with_tags;
            adapter.ClickedWeightedItemsWithTagsTemplateId = Resource.Layout.items_list_view_weight_item_with_tags;

            // The two sml ids are the compact layouts for weighted and regular items.
            adapter.WeightedItemsTemplateId = Resource.Layout.items_list_view_weight_item_sml;
            adapter.RegularItemsTemplateId = Resource.Layout.items_list_view_regular_item_sml;


            // Clearing the drawable first leaves the solid color below as the only background.
            Background = null;
            SetBackgroundColor(Android.Graphics.Color.ParseColor("#fff0f0f0"));
        }

        protected override void ExecuteCommandOnItem(
                  ICommand command,
                  int position)
        {
            base.ExecuteCommandOnItem(command, position);
        }
    }
}
