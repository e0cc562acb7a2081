/*
 * Picks one of six item templates for each row from three facts about the ScannedItem: whether it
 * was clicked, whether its item is weighted and whether it carries any tag. An unclicked row
 * always gets a small template, tags or not. Each of the six ids is set from outside and used as
 * it stands.
 */
using Android.Content;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Shows each scanned line with the template for its kind: the last scanned (clicked) line
    /// large, the others small; weighted or not; with tags when it has any.
    /// </summary>
    public class BindableGroupListAdapter : MvxAdapter
    {
        public BindableGroupListAdapter(Context context) : base(context)
        {
        }

        public int ClickedRegularItemsTemplateId { get; set; }
        public int ClickedWeightedItemsTemplateId { get; set; }
        public int ClickedRegularItemsWithTagsTemplateId { get; set; }
        public int ClickedWeightedItemsWithTagsTemplateId { get; set; }
        public int WeightedItemsTemplateId { get; set; }
        public int RegularItemsTemplateId { get; set; }

        protected override View GetBindableView(View convertView, object dataContext)
        {
            var scannedItem = (ScannedItem)dataContext;
            bool weighted = scannedItem.item.isWeightedItem;
            // Any one of these makes the line tagged; a promotions list counts as soon as it is
            // non-null, even if it is empty.
            bool tags = scannedItem.hasDeposit || scannedItem.tagged || scannedItem.ageRestriction || scannedItem.promotions != null;
            int templateId;
            // Example: a clicked weighted line with a deposit gets
            // ClickedWeightedItemsWithTagsTemplateId, while the same line unclicked gets
            // WeightedItemsTemplateId.
            if (!scannedItem.clicked)
            {
                templateId = weighted ? WeightedItemsTemplateId : RegularItemsTemplateId;
            }
            else if (tags)
            {
                templateId = weighted ? ClickedWeightedItemsWithTagsTemplateId : ClickedRegularItemsWithTagsTemplateId;
            }
            else
            {
                templateId = weighted ? ClickedWeightedItemsTemplateId : ClickedRegularItemsTemplateId;
            }
            return GetBindableView(convertView, dataContext, templateId);
        }
    }
}
