/*
 * Shows one row per scanned item, filling each row's barcode text from a copy of the list given to
 * the constructor.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Shared.MivaLin.Model;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The offline scans the server refused, one row each with its code.
    /// </summary>
    public class OfflineListErrorAdapter : BaseAdapter
    {
        private readonly Activity activity;
        private readonly List<OfflineScannedItem> offlineItems;

        public OfflineListErrorAdapter(Activity activity, List<OfflineScannedItem> offlineItems)
        {
            this.activity = activity;
            // The copy means later changes to the caller's list do not change Count or the rows.
            this.offlineItems = new List<OfflineScannedItem>(offlineItems);
        }

        public override int Count
        {
            get { return offlineItems.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Every position gives null, so callers cannot read an item through this method.
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused and only rebound; a layout is inflated only when there is
            // none to reuse.
            var row = convertView ?? activity.LayoutInflater.Inflate(Resource.Layout.offline_list_error_row, null);
            row.FindViewById<TextView>(Resource.Id.barcodeTextView).Text = offlineItems[position].scannedBarcode;
            return row;
        }
    }
}
