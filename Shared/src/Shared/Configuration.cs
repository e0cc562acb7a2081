/*
 * Builds the REST URLs for the app's server by joining the server address from the app settings,
 * one of three base paths (/services, /services/v2, /services/mobile) and an endpoint fragment,
 * then appending ids or query values by plain string concatenation. The server address is read
 * from AppManager.instance.settings.serverIP on every call, so a changed setting shows up in all
 * later URLs without any reset. Most methods are pure string builders, but a few also read the
 * current user, its active order or the last scanned item from AppManager, so those must be set
 * before they are called.
 */
using Shared;
using Shared.MivaLin.Model;

namespace Shared
{
    public static class Configuration
    {
        /// <summary>
        /// Not cached: each read goes back to the settings object. If serverIP is null, the
        /// concatenations below treat it as an empty string, so a URL such as
        /// "/services/order/create" comes out relative.
        /// </summary>
        public static string getServerURL
        {
            get { return AppManager.instance.settings.serverIP; }
        }
        /// <summary>
        /// Never returns null: a null server address becomes the empty string.
        /// </summary>
        public static string getServerURLWithPrefix()
        {
            return (getServerURL == null ? "" : getServerURL);
        }
        public static string getServicesEndPoint()
        {
            return "/services";
        }
		public static string getMobileServicesEndPoint()
		{
			return "/services/mobile";
		}

        /// <summary>
        /// Internal, so only callers in this assembly can use it; with server address S it gives
        /// S/services/maintenance/find/stores.
        /// </summary>
        internal static string getFindStoresFullURL()
        {
            return getServerURL + getServicesEndPoint()+"/maintenance/find/stores";
        }

        public static string getV2ServicesEndPoint()
        {
            return "/services/v2";
        }
        public static string getAddCartToOrderEndPoint()
        {
            return "/order/scan/cart";
        }
        public static string getScanCustomerEndPoint()
        {
            return "/scan/customer/lite";
        }
        public static string getAddItemToOrderEndPoint()
        {
            return "/order/scan/item";
        }
        public static string getCartEndPoint()
        {
            return "/cart";
        }
        public static string getDeleteLastItemEndPoint()
        {
            return "/delete/lastsample/item/";
        }
        /// <summary>
        /// The other base paths are built the same way; with server S this gives S/services/mobile.
        /// </summary>
        public static string getFullServerMobileServicesURL()
        {
            return getServerURL + getMobileServicesEndPoint();
        }
        public static string getFullServerServicesURL()
        {
            return getServerURL + getServicesEndPoint();
        }
        public static string getFullServerV2ServicesURL()
        {
            return getServerURL + getV2ServicesEndPoint();
        }
        /// <summary>
        /// Goes under the plain /services base, not v2: S/services/order/offline/items.
        /// </summary>
        public static string getAddItemListToOrderFullUrl()
        {
            return (getFullServerServicesURL()) + "/order/offline/items"; ;
        }
		/// <summary>
		/// Query values are appended as given, with no escaping, so the barcode must already be
		/// URL-safe. Example: barcode "123", order 42, quantity 2 gives
		/// S/services/order/scan/item?barcode=123&amp;order=42&amp;quantity=2; quantity defaults to
		/// 1.
		/// </summary>
		public static string getAddItemToOrderFullURL(string barcode, long orderId, int quantity = 1)
		{
            return getFullServerServicesURL() + getAddItemToOrderEndPoint() + "?barcode=" + barcode + "&order=" + orderId + "&quantity=" + quantity;
		}
        /// <summary>
        /// Same as getAddItemToOrderFullURL, but "/admin" is inserted between the path and the
        /// query string.
        /// </summary>
        public static string getAddItemToOrderFullURLAdmin(string barcode, long orderId, int quantity = 1)
        {
            return getFullServerServicesURL() + getAddItemToOrderEndPoint() + "/admin?barcode=" + barcode + "&order=" + orderId + "&quantity=" + quantity;
        }
        /// <summary>
        /// Order 42 gives S/services/order/42.
        /// </summary>
        public static string getOrderFullURL(long orderId)
        {
            return (getFullServerServicesURL()) + getOrderEndPoint() + "/" + orderId;
        }
        public static string createOrderFullURL()
        {
            return (getFullServerServicesURL()) + getOrderEndPoint() + "/create";
        }
        public static string getOrderEndPoint()
        {
            return ("/order");
        }
        public static string getItemEndPoint()
        {
            return ("/item");
        }
        public static string getBoxWeightEndPoint()
        {
            return ("/box/getweight");
        }
        public static string getBoxImageEndPoint()
        {
            return ("/box/getimage");
        }
        public static string getBoxResetEndPoint()
        {
            return ("/box/reset");
        }
        public static string getBoxRebootEndPoint()
        {
            return ("/box/reboot");
        }
        public static string getAddCartEndPoint()
        {
            return ("/cart/add");
        }

        public static string getSignInEndPoint()
        {
            return ("/customer/signin");
        }

        public static string getSamplerSignInEndPoint()
        {
            return ("/sampler/signin");
        }
        
        public static string getCheckoutEndPoint()
        {
            return ("/user/checkout");
        }
        public static string getSycOrderEndPoint()
        {
            return ("/order/sync");
        }

        /// <summary>
        /// The trailing slash lets getServerSettingsUpdatePropertyFullURL append the property name
        /// directly.
        /// </summary>
        public static string getSystemEndPoint()
        {
            return ("/system/");
        }
        /// <summary>
        /// The trailing slash lets an image file name be appended directly.
        /// </summary>
        public static string getImagesEndPoint()
		{
			return ("/static/images/items/");
        }

        /// <summary>
        /// Has a trailing slash; getDeleteOrderFullURL appends the order id straight after it.
        /// </summary>
        public static string getDeleteOrderEndPoint()
        {
            return ("/order/delete/");
        }

        public static string getReleaseOrderEndPoint()
        {
            return ("/releaseorder/");
        }

        /// <summary>
        /// Barcode "123" gives S/services/item?barcode=123; with returnAlways true it adds
        /// &amp;returnAlways=true, and with false it adds nothing.
        /// </summary>
        public static string getItemFullURL(string barcode, bool returnAlways = false)
        {
            string restURL = getServerURL + getServicesEndPoint() + getItemEndPoint() + "?barcode=" + barcode;
            if (returnAlways)
                restURL += "&returnAlways=true";
            return restURL;
        }
        public static string getWeightFromBoxFullURL()
        {
            return getServerURL + getServicesEndPoint() + getBoxWeightEndPoint();
        }

        public static string getImageFromBoxFullURL()
        {
            return getServerURL + getServicesEndPoint() + getBoxImageEndPoint();
        }

        public static string getResetBoxFullURL()
        {
            return getServerURL + getServicesEndPoint() + getBoxResetEndPoint();
        }

        public static string getRebootBoxFullURL()
        {
            return getServerURL + getServicesEndPoint() + getBoxRebootEndPoint();
        }

        public static string getAddCartFullURL()
        {
            return getServerURL + getServicesEndPoint() + getAddCartEndPoint();
        }

        /// <summary>
        /// Two overloads share the same path; the second adds a quantity query. Order 7, barcode
        /// "abc", quantity 2 gives S/services/order/7/delete/abc?quantity=2.
        /// </summary>
        public static string deleteLineFullURL(long orderId, string barcode)
        {
            return getServerURL + getServicesEndPoint() + "/order/" + orderId + "/delete/" + barcode;
        }
        public static string deleteLineFullURL(long orderId, string barcode, int qty)
        {
            return getServerURL + getServicesEndPoint() + "/order/" + orderId + "/delete/" + barcode + "?quantity=" + qty;
        }

		/// <summary>
		/// Uses the v2 base: S/services/v2/sampler/signin.
		/// </summary>
		public static string getSamplerSignInFullURL(Sampler sampler)
		{
            return getServerURL + getV2ServicesEndPoint() + getSamplerSignInEndPoint();
		}

        /// <summary>
        /// Uses the v2 base: S/services/v2/customer/signin.
        /// </summary>
        public static string getAppUserSignInFullURL(AppUser customer)
        {
            return (getFullServerV2ServicesURL() + getSignInEndPoint());
        }

        /// <summary>
        /// Joins the two parts with no separator, so imageUrl must carry its own leading slash.
        /// Item.imageUrl builds its value through this method.
        /// </summary>
        public static string getFullImageUrl(string imageUrl)
        {
            return Configuration.getServerURL + imageUrl;
        }
        /// <summary>
        /// user must be non-null; user.id and boxId become the userId and smartBoxId query values,
        /// unescaped.
        /// </summary>
        public static string checkoutFullURL(AppUser user, string boxId)
        {
            return getServerURL + getServicesEndPoint() + getCheckoutEndPoint() + "?userId=" + user.id + "&smartBoxId=" + boxId;
        }
        /// <summary>
        /// The name and value become path segments, not query values: "p" and "v" give
        /// S/services/system/p/v.
        /// </summary>
        public static string getServerSettingsUpdatePropertyFullURL(string propertyName, string propertyValue)
        {
            return getServerURL + getServicesEndPoint() + getSystemEndPoint() + propertyName + "/" + propertyValue;
        }

		/// <summary>
		/// Hard-wired to return false.
		/// </summary>
		public static bool isDemoApp()
		{
			return false;
        }

        /// <summary>
        /// Uses the v2 base; order 42 gives S/services/v2/order/delete/42.
        /// </summary>
        public static string getDeleteOrderFullURL(long orderId)
        {
            return getFullServerV2ServicesURL() + getDeleteOrderEndPoint() + orderId;
        }

        /// <summary>
        /// Uses the mobile base and keeps the trailing slash: S/services/mobile/releaseorder/.
        /// </summary>
        public static string getReleaseOrderFullURL()
        {
            return (getFullServerMobileServicesURL() + getReleaseOrderEndPoint());
        }

        /// <summary>
        /// Reads AppManager.instance.LastScannedItem, which must be set, and appends its id after
        /// "/sample/item/".
        /// </summary>
        public static string getAddSampleFullURL()
        {
            return (getFullServerServicesURL() + getAddSampleEndPoint() + AppManager.instance.LastScannedItem.id);
        }

        /// <summary>
        /// Has the same dependency on LastScannedItem and gives S/services/delete/lastsample/item/
        /// followed by the id.
        /// </summary>
        public static string getDeleteLastItem()
        {
            return (getFullServerServicesURL() + getDeleteLastItemEndPoint() + AppManager.instance.LastScannedItem.id);
        }

        public static string getAddSampleEndPoint()
        {
            return ("/sample/item/");
        }

        public static string getCartFullURL(string barcode)
        {
            return (getFullServerServicesURL() + getCartEndPoint() + "?barcode=" + barcode);
        }
        /// <summary>
        /// user.activeOrder must be non-null; its id follows "/order/sync/".
        /// </summary>
        public static string getSyncOrderFullURL(AppUser user)
        {
            return getServerURL + getServicesEndPoint() + getSycOrderEndPoint() + "/" + user.activeOrder.id;
        }

        /// <summary>
        /// Uses the v2 base; the long passed as user becomes the user query value.
        /// </summary>
        public static string getAddCartToOrderFullURL(string barcode, long user)
        {
            return getFullServerV2ServicesURL() + getAddCartToOrderEndPoint() + "?barcode=" + barcode + "&user=" + user;
        }

        public static string getScanCustomerFullURL()
        {
            return (getFullServerServicesURL() + getScanCustomerEndPoint());
        }

        public static string getPushOrderToStoreFullURL(long orderId)
        {
            return getFullServerServicesURL() + "/order/post?orderId=" + orderId;
        }
        
        public static string getActiveOrdersForStore()
        {
            return getFullServerServicesURL() + "/orders/activeforstore/lite";
        }

        /// <summary>
        /// Uses the v2 base, with both ids as query values.
        /// </summary>
        public static string getHijackOrderFullURL(long userId, long orderId)
        {
            return getFullServerV2ServicesURL() + "/admin/hijack?userId=" + userId + "&orderId=" + orderId;
        }

        /// <summary>
        /// The uuid is appended as a path segment, not a query value.
        /// </summary>
        public static string getAdminAuthFullURL(string uuid)
        {
            return getFullServerV2ServicesURL() + "/admin/auth/" + uuid;
        }

        public static string getAllStoresFullURL()
        {
            return (getFullServerServicesURL() + "/stores/user");
        }

        public static string getBoxListByStoreFullURL()
        {
            return (getFullServerServicesURL() + "/box/getbystoreid");
        }
        public static string getUnApprovedInterventionsFullURL()
        {
            return (getFullServerServicesURL() + "/admin/unapproved");
        }

        /// <summary>
        /// The path starts with "/administration/", unlike the "/admin/" prefix of the unapproved
        /// list.
        /// </summary>
        public static string getApproveInterventionFullURL(long interventionId)
        {
            return (getFullServerServicesURL() + "/administration/intervention/"+ interventionId+ "/approve");
        }

        public static string getShoppingExperienceRatingFullURL(long orderId)
        {
            return getFullServerServicesURL() + "/order/rate?orderId=" + orderId;
        }

        public static string getHistoricalPaidTransactionsFullURL()
        {
            return (getFullServerServicesURL() + "/order/historical/paid");
        }

        /// <summary>
        /// orderId is a string here and is inserted unescaped.
        /// </summary>
        public static string getInvoiceFullURL(string orderId)
        {
            return getFullServerServicesURL() + "/invoice?orderId=" + orderId;
        }
        public static string getInvoiceImageFullURL(string orderId)
        {
            return getFullServerServicesURL() + "/invoiceImg?orderId=" + orderId;
        }
        public static string getUserPayment3DSecureTokenFullUrl()
        {
            return (getFullServerServicesURL() + "/mobile/userSecureToken");   
        }
        public static string saveUserPayment3DSecureTokenFullUrl()
        {
            return (getFullServerServicesURL() + "/mobile/paymentSecureToken");
        }
        public static string saveUserPaymentTokenFullUrl()
        {
            return (getFullServerServicesURL() + "/maintenance/save/token");
        }
        public static string getPayOrderFullUrl()
        {
            return (getFullServerServicesURL() + "/order/pay");
        }
    }
}
