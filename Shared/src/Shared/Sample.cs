/*
 * One weight sample. ExtendedItemViewModel sets weight and samplerId before posting it. samplerId
 * is nullable, so a sample may carry no sampler.
 */
using Newtonsoft.Json;

namespace Shared
{
    public class Sample
    {
        public Sample()
        {
            
        }

  //      weight, id, samplerId, uuid, phone, storeCode
        public double weight {
            get;
            set;
        }

        public long id {
            get;
            set;
        }

        public long? samplerId {
            get;
            set;
        }

        public string uuid {
            get;
            set;
        }

        public string phone {
            get;
            set;
        }

        public string storeCode{
            get;
            set;
        }
    }
}
