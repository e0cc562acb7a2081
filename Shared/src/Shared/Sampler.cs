/*
 * Sampler as returned by the sign-in request. ExtendedMainViewModel stores it in
 * AppManager.instance.sampler and shows its name and samplesCount.
 */
using Newtonsoft.Json;

namespace Shared
{
    public class Sampler
    {
        //     id, name, samplesCount, uuid, store, 

        public long id
        {
            get;
            set;
        }

        public string name
        {
            get;
            set;
        }

        public long samplesCount
        {
            get;
            set;
        }

        public string uuid
        {
            get;
            set;
        }

        public Store store
        {
            get;
            set;
        }

        public static Sampler toObj(string json)
        {
            // Json.NET matches JSON fields to these properties by name.
            return JsonConvert.DeserializeObject<Sampler>(json);
        }

    }
}
