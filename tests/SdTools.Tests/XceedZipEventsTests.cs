/*
 * Checks that _IXceedZipEvents_EventProvider advises ZipComponentStandIn once per attached handler
 * and that events raised there reach those handlers. Each added handler should leave one cookie in
 * ZipComponentStandIn.Cookies, and Raise calls the advised sinks. The first test checks that
 * values a handler assigns to ref parameters reach the caller of the sink method. The second
 * checks that removing one of two handlers drops only that handler's cookie, and that the removed
 * handler no longer receives events.
 */
using System.Linq;
using XceedZipLib;
using XceedZipStub;
using Xunit;

namespace SdTools.Tests
{
    /// <summary>
    /// The event provider on the stand-in component. Each test ends with a handler attached:
    /// removing the last one calls Marshal.ReleaseComObject, which refuses the stand-in.
    /// </summary>
    public class XceedZipEventsTests
    {
        [Fact]
        public void HandlerIsAdvisedAndRefArgumentsComeBack()
        {
            ZipComponentStandIn t_Zip = new ZipComponentStandIn();
            _IXceedZipEvents_Event t_Events = new _IXceedZipEvents_EventProvider(t_Zip);
            string t_Seen = null;
            t_Events.InvalidPassword += delegate (string param0, ref string param1, ref bool param2)
            {
                t_Seen = param0 + "|" + param1 + "|" + param2;
                param1 = "secret";
                param2 = true;
            };
            // One handler attached, so exactly one cookie.
            Assert.Single(t_Zip.Cookies);

            string t_Password = "wrong";
            bool t_Retry = false;
            // The locals go in by ref so the handler's assignments are visible once Raise returns.
            t_Zip.Raise(pSink => pSink.InvalidPassword("a.zip", ref t_Password, ref t_Retry));
            Assert.Equal("a.zip|wrong|False", t_Seen);
            Assert.Equal("secret", t_Password);
            Assert.True(t_Retry);
        }

        [Fact]
        public void RemovingOneOfTwoHandlersUnadvisesOnlyItsCookie()
        {
            ZipComponentStandIn t_Zip = new ZipComponentStandIn();
            _IXceedZipEvents_Event t_Events = new _IXceedZipEvents_EventProvider(t_Zip);
            string t_Seen = "";
            _IXceedZipEvents_WarningEventHandler t_First = delegate (string param0, xcdWarning param1) { t_Seen += "first:" + param0 + (int)param1 + " "; };
            _IXceedZipEvents_WarningEventHandler t_Second = delegate (string param0, xcdWarning param1) { t_Seen += "second:" + param0 + (int)param1 + " "; };
            t_Events.Warning += t_First;
            // The first handler's cookie is kept to check that it alone survives the removal.
            int t_FirstCookie = t_Zip.Cookies.Single();
            t_Events.Warning += t_Second;
            Assert.Equal(2, t_Zip.Cookies.Count);

            t_Events.Warning -= t_Second;
            Assert.Equal(new[] { t_FirstCookie }, t_Zip.Cookies);
            t_Zip.Raise(pSink => pSink.Warning("b.txt", (xcdWarning)7));
            // Only the first handler ran; the warning shows as its integer value.
            Assert.Equal("first:b.txt7 ", t_Seen);
        }
    }
}
