// Plain stand-in for a counter processor's page service (ICounterWS of 008): keeps the data it is given.
using System.ServiceModel;
using Butler.Library.WSContracts.Counter;

namespace ButlerServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class CounterService : ICounterWS
    {
        private CounterData mData = new CounterData();

        public void SetData(CounterData data)
        {
            this.mData = data;
        }

        public CounterData GetData()
        {
            return this.mData;
        }
    }
}
