/*
 * Device profile data with uuid, phone and app version, plus a list of MobileAccount entries.
 */
using System.Collections.Generic;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Shared
{
    public class Profile
    {
        public string uuid
        {
            get;
            set;
        }

        //    UUID, PHONE, APP_VERSION, LIST=accounts -> NAME+ACCOUNT_TYPE

        public string phone
        {
            get;
            set;
        }

        public string appVersion
        {
            get;
            set;
        }

        public List<MobileAccount> accounts
        {
            get;
            set;
        }

        public Profile()
        {
            // accounts starts as an empty list, so entries can be added without a null check.
            accounts = new List<MobileAccount>();

        }

    }
}
