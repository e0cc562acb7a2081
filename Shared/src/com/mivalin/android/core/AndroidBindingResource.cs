/*
 * A single shared Instance gives the styleable attribute id from which list views read their group
 * item template.
 */
namespace com.mivalin.android.core
{
    /// <summary>
    /// The app's own binding attributes.
    /// </summary>
    public class AndroidBindingResource
    {
        public static readonly AndroidBindingResource Instance = new AndroidBindingResource();

        public int BindableListGroupItemTemplateId
        {
            get { return Resource.Styleable.MvxListView_GroupItemTemplate; }
        }
    }
}
