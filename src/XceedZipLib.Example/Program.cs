using System;
using System.Runtime.InteropServices;
using XceedZipStub;

namespace XceedZipLib.Example
{
    /// <summary>
    /// Does the host's part for the zip component's events: creates the event provider the way the
    /// COM runtime does, subscribes one handler, raises the event and prints what the handler got.
    /// </summary>
    static class Program
    {
        static int Main()
        {
            ZipComponentStandIn t_Zip = new ZipComponentStandIn();
            // The runtime finds the provider through the event interface's ComEventInterface
            // attribute and creates it by reflection for the component.
            ComEventInterfaceAttribute t_Attr = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IXceedZipEvents_Event), typeof(ComEventInterfaceAttribute));
            _IXceedZipEvents_Event t_Events = (_IXceedZipEvents_Event)Activator.CreateInstance(t_Attr.EventProvider, t_Zip);

            bool t_Received = false;
            t_Events.FileStatus += delegate (string param0, int param1, int param2, int param3, short param4, short param5, bool param6)
            {
                Console.WriteLine("FileStatus received: {0}, {1}, {2}, {3}, {4}, {5}, {6}", param0, param1, param2, param3, param4, param5, param6);
                t_Received = true;
            };
            Console.WriteLine("Advised sinks: {0}", t_Zip.Cookies.Count);
            Console.WriteLine("Raising FileStatus: report.txt, 4096, 1024, 2048, 50, 75, True");
            t_Zip.Raise(pSink => pSink.FileStatus("report.txt", 4096, 1024, 2048, 50, 75, true));
            // The handler stays attached: removing the last one releases the connection point
            // with Marshal.ReleaseComObject, which refuses the stand-in.
            return t_Received ? 0 : 1;
        }
    }
}
