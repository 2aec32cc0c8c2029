// Stand-in for the vendor web service client's AppType (WCWebService): the kind of licence the
// service grants. The licence stand-in grants none, so a copy stays a Demo.
namespace WCWebService
{
    public enum AppType
    {
        Demo = 0
    }
}
