// Stand-ins for the resource classes of the PCLCrypto and PCLStorage packages (not served): only
// the fields that the app's Resource.UpdateIdValues sets.
namespace PCLCrypto
{
    public class Resource
    {
        public class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }
}

namespace PCLStorage
{
    public class Resource
    {
        public class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }
}
