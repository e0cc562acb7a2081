/*
 * Holds app-wide state and the order data model. AppManager is a single static instance with a
 * private constructor, so every screen reads and writes the same user, settings, last scan,
 * location and cart. Only settings is created up front; the rest stay null until assigned. AppUser
 * and SmartOrder are read from JSON with Json.NET. SmartOrder keeps the scanned item list: addItem
 * and deleteItem change it, rebuild it as a new list of cloned entries and recount totalItems, and
 * prepareOrderToCheckOut turns it into LocalScan records for checkout.
 */
using System;
using System.Collections.Generic;
using System.Json;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Contexts;

namespace Shared
{
    public class AppManager
    {
        public AppUser appUser { get; set; }
        public String BoxId { get; set; }
        public Sampler sampler { get; set; }
        /// <summary>
        /// Created when the class is first used, and the private constructor keeps it the only
        /// instance, so state set here is seen by all callers.
        /// </summary>
        public static AppManager instance = new AppManager();
        public Settings settings { get; set; }

        public String LastScanned { get; set; }
        public Item LastScannedItem { get; set; }

        public Location location { get; set; }
        public Cart Cart { get; set; }

        public double CartWeight { get; set; }

        private AppManager()
        {
            settings = new Settings();
        }

        public void initializeMvxApplication(Context applicationContext)
        {
        }
    }

    public class AppUser
    {
        public long id { get; set; }
        public String name { get; set; }
        public String address { get; set; }
        public String email { get; set; }
        public String phone { get; set; }
        public String memberId { get; set; }
        public String uuid { get; set; }
        public String customerBarcode { get; set; }
        public SmartOrder activeOrder { get; set; }
        public Profile profile { get; set; }
        public Location lastLocation { get; set; }
        public PaymentData paymentData { get; set; }
        /// <summary>
        /// Json.NET calls ShouldSerialize followed by the property name, so activeOrder is left out
        /// whenever an AppUser is serialized with Json.NET; toObj still fills it when reading.
        /// </summary>
        public bool ShouldSerializeactiveOrder()
        {
            return false;
        }

        public static AppUser toObj(String json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AppUser>(json);
        }
    }

    public class SmartOrder
    {

        public long id { get; set; }
        public Boolean reversed { get; set; }
        public long orderId { get; set; }
        public string memberId { get; set; }
        public List<ScannedItem> items { get; set; }
        public double netWeight { get; set; }

        public double weightGap { get; set; }

        public double totalPrice { get; set; }

        public int totalItems { get; set; }

        public Cart cart { get; set; }

        public String calculatedProbability { get; set; }

        public Validation lastValidation { get; set; }

        public List<PriceReductionReward> rewards { get; set; }

        public List<AbstractInterventionResult> interventionResults { get; set; }


        public long checkoutTime { get; set; }
        public Boolean pushed { get; set; }

        public string status { get; set; }

        /// <summary>
        /// Reads checkoutTime as milliseconds since the Unix epoch and formats the UTC date. For
        /// example, 86,400,000 gives 2 January 1970, written "02/01/1970" where "/" is the current
        /// culture's date separator.
        /// </summary>
        public String checkoutTimeStr
        {
            get
            {
                var dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                dt = dt.AddMilliseconds(checkoutTime);
                return dt.ToString("dd/MM/yyyy");

            }
        }
        public Store store { get; set; }

        /// <summary>
        /// Json.NET runs this constructor before it sets properties, so a payload without orderId
        /// keeps -99, and lists missing from the JSON stay empty rather than null.
        /// </summary>
        public SmartOrder()
        {
            items = new List<ScannedItem>();
            interventionResults = new List<AbstractInterventionResult>();
            orderId = -99;
        }
        public static SmartOrder toObj(String json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SmartOrder>(json);
        }

        /// <summary>
        /// Synchronized locks on this order, so addItem and deleteItem never run at the same time
        /// on one order. The clicked mark is taken off every existing entry, so afterwards only the
        /// added entry or the entry merged into carries it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void addItem(ScannedItem scannedItem)
        {
            foreach (var item in items)
            {
                item.clicked = false;
            }

            scannedItem.clicked = true;
            // A weighted item with a nonzero weight is always added as its own entry. Anything
            // else merges into an existing entry with the same barcode, so scanning barcode A with
            // quantity 1 twice leaves one entry of quantity 2.
            if (!(scannedItem.item.isWeightedItem && scannedItem.weight != 0))
            {
                if (alreadyExist(scannedItem.item.barcode))
                {
                    merge(scannedItem);
                }
                else
                {
                    items.Add(scannedItem);
                }
            }
            else
            {
                items.Add(scannedItem);
            }
            // Runs after every change, so callers holding the old items list do not see the new
            // entries; the count is refreshed last.
            CloneHack();
            recalculateSelf();
        }
        
        /// <summary>
        /// Clears samples on each current item, then replaces items with a new list of the values
        /// CloneUtils.Clone returns, in the same order.
        /// </summary>
        private void CloneHack()
        {
            List<ScannedItem> l = new List<ScannedItem>();
            foreach (var curItem in this.items)
            {
                curItem.item.samples = null;
                l.Add(CloneUtils.Clone<ScannedItem>(curItem));
            }
            this.items = new List<ScannedItem>(l);
        }

        /// <summary>
        /// The list is reversed first, so the search hits the most recently added entry with that
        /// barcode. quantity is subtracted from that entry, and the entry is removed at zero or
        /// below: an entry of 3 with quantity 5 drops to -2 and is removed. Returns false when no
        /// entry matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool deleteItem(string barcode, int quantity = 1)
        {
            items.Reverse();
            foreach (var item in items)
            {
                if (item.item.barcode.Equals(barcode))
                {
                    item.quantity = item.quantity - quantity;
                    if (item.quantity <= 0)
                    {
                        items.Remove(item);
                    }
                    CloneHack();
                    recalculateSelf();
                    // CloneHack has rebuilt items in reversed order, so this second Reverse
                    // restores the original order before returning.
                    items.Reverse();
                    return true;
                }
            }
            items.Reverse();
            return false;
        }

        /// <summary>
        /// Only the first entry with a matching barcode gains the extra quantity and takes the
        /// newer scan time.
        /// </summary>
        private void merge(ScannedItem item)
        {
            foreach (var scannedItem in items)
            {
                if (scannedItem.item.barcode.Equals(item.item.barcode))
                {
                    scannedItem.quantity = scannedItem.quantity + item.quantity;
                    scannedItem.scanTime = item.scanTime;
                    scannedItem.clicked = true;
                    return;
                }
            }
        }
        private bool alreadyExist(string barcode)
        {
            foreach (var item in items)
            {
                if (item.item.barcode.Equals(barcode))
                {
                    return true;
                }
            }
            return false;
        }

        private void recalculateSelf()
        {
            getTotalItems();
        }


        /// <summary>
        /// Counts quantities, not entries, and stores the sum in totalItems. Entries of 2 and 3
        /// give 5; an empty list gives 0.
        /// </summary>
        public int getTotalItems()
        {
            totalItems = 0;
            foreach (var item in items)
            {
                totalItems += item.quantity;
            }
            return totalItems;
        }

        /// <summary>
        /// Builds one LocalScan per entry in list order, copying barcode, quantity and weight.
        /// Merged scans go out as a single record carrying their summed quantity.
        /// </summary>
        public List<LocalScan> prepareOrderToCheckOut()
        {
            List<LocalScan> ret = new List<LocalScan>();
            foreach (var scannedItem in items)
            {
                LocalScan localScan = new LocalScan();
                localScan.barcode = scannedItem.item.barcode;
                localScan.quantity = scannedItem.quantity;
                localScan.weight = scannedItem.weight;

                ret.Add(localScan);
            }
            return ret;
        }
    }
   
}
