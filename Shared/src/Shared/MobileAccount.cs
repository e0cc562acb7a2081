/*
 * One entry in Profile.accounts: an account name and its type, both as plain strings.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Shared
{
    public class MobileAccount
    {
        public string name
        {
            get;
            set;
        }

        public string type
        {
            get;
            set;
        }

    }
}
