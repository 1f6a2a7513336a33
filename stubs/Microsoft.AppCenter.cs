// Stand-in for the Microsoft.AppCenter packages, which no registry here serves. The analytics and
// crash service is not rebuilt: Start sends nothing anywhere.
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics { }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes { }
}

namespace Microsoft.AppCenter.Distribute
{
    public class Distribute { }
}
