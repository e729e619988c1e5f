using System;
using System.Runtime.InteropServices;

namespace XceedZipLib
{
    /// <summary>
    /// The component's event interface, which _IXceedZipEvents_SinkHelper implements. Its GUID is
    /// the one _IXceedZipEvents_EventProvider.Init asks the connection point container for. The
    /// component's own DispIds are not known here, so the methods are numbered in order.
    /// </summary>
    [ComImport, Guid("DB797691-40E0-11D2-9BD5-0060082AE372"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IXceedZipEvents
    {
        [DispId(1)]
        void ListingFile( String param0, String param1, Int32 param2, Int32 param3, Int16 param4, xcdFileAttributes param5, Int32 param6, DateTime param7, DateTime param8, DateTime param9, xcdCompressionMethod param10, bool param11, Int32 param12, bool param13, xcdSkippingReason param14 );
        [DispId(2)]
        void PreviewingFile( String param0, String param1, Int32 param2, xcdFileAttributes param3, DateTime param4, DateTime param5, DateTime param6, bool param7, xcdSkippingReason param8 );
        [DispId(3)]
        void InsertDisk( Int32 param0, ref bool param1 );
        [DispId(4)]
        void ZipPreprocessingFile( ref String param0, ref String param1, String param2, Int32 param3, ref xcdFileAttributes param4, ref DateTime param5, ref DateTime param6, ref DateTime param7, ref xcdCompressionMethod param8, ref bool param9, ref String param10, ref bool param11, xcdSkippingReason param12, bool param13 );
        [DispId(5)]
        void UnzipPreprocessingFile( String param0, String param1, ref String param2, Int32 param3, Int32 param4, ref xcdFileAttributes param5, Int32 param6, ref DateTime param7, ref DateTime param8, ref DateTime param9, xcdCompressionMethod param10, bool param11, ref String param12, Int32 param13, ref bool param14, xcdSkippingReason param15, bool param16, ref xcdUnzipDestination param17 );
        [DispId(6)]
        void SkippingFile( String param0, String param1, String param2, Int32 param3, Int32 param4, xcdFileAttributes param5, Int32 param6, DateTime param7, DateTime param8, DateTime param9, xcdCompressionMethod param10, bool param11, xcdSkippingReason param12 );
        [DispId(7)]
        void RemovingFile( String param0, String param1, Int32 param2, Int32 param3, xcdFileAttributes param4, Int32 param5, DateTime param6, DateTime param7, DateTime param8, xcdCompressionMethod param9, bool param10 );
        [DispId(8)]
        void TestingFile( String param0, String param1, Int32 param2, Int32 param3, Int16 param4, xcdFileAttributes param5, Int32 param6, DateTime param7, DateTime param8, DateTime param9, xcdCompressionMethod param10, bool param11, Int32 param12 );
        [DispId(9)]
        void FileStatus( String param0, Int32 param1, Int32 param2, Int32 param3, Int16 param4, Int16 param5, bool param6 );
        [DispId(10)]
        void GlobalStatus( Int32 param0, Int32 param1, Int32 param2, Int16 param3, Int32 param4, Int32 param5, Int32 param6, Int16 param7, Int32 param8, Int16 param9 );
        [DispId(11)]
        void DiskNotEmpty( ref xcdNotEmptyAction param0 );
        [DispId(12)]
        void ProcessCompleted( Int32 param0, Int32 param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, Int16 param7, xcdError param8 );
        [DispId(13)]
        void ZipComment( ref String param0 );
        [DispId(14)]
        void QueryMemoryFile( ref Int32 param0, ref String param1, ref String param2, ref xcdFileAttributes param3, ref DateTime param4, ref DateTime param5, ref DateTime param6, ref bool param7, ref String param8, ref bool param9 );
        [DispId(15)]
        void ZippingMemoryFile( Int32 param0, String param1, ref Object param2, ref bool param3 );
        [DispId(16)]
        void UnzippingMemoryFile( String param0, ref Object param1, bool param2 );
        [DispId(17)]
        void Warning( String param0, xcdWarning param1 );
        [DispId(18)]
        void InvalidPassword( String param0, ref String param1, ref bool param2 );
        [DispId(19)]
        void ReplacingFile( String param0, String param1, Int32 param2, xcdFileAttributes param3, DateTime param4, DateTime param5, DateTime param6, String param7, Int32 param8, xcdFileAttributes param9, DateTime param10, DateTime param11, DateTime param12, ref bool param13 );
        [DispId(20)]
        void ZipContentsStatus( Int32 param0, Int32 param1, Int16 param2 );
        [DispId(21)]
        void DeletingFile( String param0, Int32 param1, xcdFileAttributes param2, DateTime param3, DateTime param4, DateTime param5, ref bool param6 );
        [DispId(22)]
        void ConvertPreprocessingFile( String param0, ref String param1, ref String param2, Int32 param3, Int32 param4, ref xcdFileAttributes param5, Int32 param6, ref DateTime param7, ref DateTime param8, ref DateTime param9, xcdCompressionMethod param10, bool param11, Int32 param12, ref bool param13, xcdSkippingReason param14, bool param15 );
        [DispId(23)]
        void ListingFile64( String param0, String param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, Int16 param6, xcdFileAttributes param7, Int32 param8, DateTime param9, DateTime param10, DateTime param11, xcdCompressionMethod param12, bool param13, Int32 param14, bool param15, xcdSkippingReason param16 );
        [DispId(24)]
        void PreviewingFile64( String param0, String param1, Int32 param2, Int32 param3, xcdFileAttributes param4, DateTime param5, DateTime param6, DateTime param7, bool param8, xcdSkippingReason param9 );
        [DispId(25)]
        void ZipPreprocessingFile64( ref String param0, ref String param1, String param2, Int32 param3, Int32 param4, ref xcdFileAttributes param5, ref DateTime param6, ref DateTime param7, ref DateTime param8, ref xcdCompressionMethod param9, ref bool param10, ref String param11, ref bool param12, xcdSkippingReason param13, bool param14 );
        [DispId(26)]
        void UnzipPreprocessingFile64( String param0, String param1, ref String param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, ref xcdFileAttributes param7, Int32 param8, ref DateTime param9, ref DateTime param10, ref DateTime param11, xcdCompressionMethod param12, bool param13, ref String param14, Int32 param15, ref bool param16, xcdSkippingReason param17, bool param18, ref xcdUnzipDestination param19 );
        [DispId(27)]
        void SkippingFile64( String param0, String param1, String param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, xcdFileAttributes param7, Int32 param8, DateTime param9, DateTime param10, DateTime param11, xcdCompressionMethod param12, bool param13, xcdSkippingReason param14 );
        [DispId(28)]
        void RemovingFile64( String param0, String param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, xcdFileAttributes param6, Int32 param7, DateTime param8, DateTime param9, DateTime param10, xcdCompressionMethod param11, bool param12 );
        [DispId(29)]
        void TestingFile64( String param0, String param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, Int16 param6, xcdFileAttributes param7, Int32 param8, DateTime param9, DateTime param10, DateTime param11, xcdCompressionMethod param12, bool param13, Int32 param14 );
        [DispId(30)]
        void FileStatus64( String param0, Int32 param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, Int16 param7, Int16 param8, bool param9 );
        [DispId(31)]
        void GlobalStatus64( Int32 param0, Int32 param1, Int32 param2, Int16 param3, Int32 param4, Int32 param5, Int32 param6, Int32 param7, Int32 param8, Int32 param9, Int16 param10, Int32 param11, Int32 param12, Int16 param13 );
        [DispId(32)]
        void ProcessCompleted64( Int32 param0, Int32 param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, Int32 param7, Int32 param8, Int32 param9, Int32 param10, Int16 param11, xcdError param12 );
        [DispId(33)]
        void ReplacingFile64( String param0, String param1, Int32 param2, Int32 param3, xcdFileAttributes param4, DateTime param5, DateTime param6, DateTime param7, String param8, Int32 param9, Int32 param10, xcdFileAttributes param11, DateTime param12, DateTime param13, DateTime param14, ref bool param15 );
        [DispId(34)]
        void DeletingFile64( String param0, Int32 param1, Int32 param2, xcdFileAttributes param3, DateTime param4, DateTime param5, DateTime param6, ref bool param7 );
        [DispId(35)]
        void ConvertPreprocessingFile64( String param0, ref String param1, ref String param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, ref xcdFileAttributes param7, Int32 param8, ref DateTime param9, ref DateTime param10, ref DateTime param11, xcdCompressionMethod param12, bool param13, Int32 param14, ref bool param15, xcdSkippingReason param16, bool param17 );
        [DispId(36)]
        void WritingZipContentsStatus( Int16 param0 );
        [DispId(37)]
        void MovingTempFileStatus( Int16 param0 );
    }

    /// <summary>
    /// The events .NET code subscribes to. The runtime creates _IXceedZipEvents_EventProvider for
    /// the component and routes each add and remove to it.
    /// </summary>
    [ComEventInterface(typeof(_IXceedZipEvents), typeof(_IXceedZipEvents_EventProvider)), ComVisible(false)]
    public interface _IXceedZipEvents_Event
    {
        event _IXceedZipEvents_ListingFileEventHandler ListingFile;
        event _IXceedZipEvents_PreviewingFileEventHandler PreviewingFile;
        event _IXceedZipEvents_InsertDiskEventHandler InsertDisk;
        event _IXceedZipEvents_ZipPreprocessingFileEventHandler ZipPreprocessingFile;
        event _IXceedZipEvents_UnzipPreprocessingFileEventHandler UnzipPreprocessingFile;
        event _IXceedZipEvents_SkippingFileEventHandler SkippingFile;
        event _IXceedZipEvents_RemovingFileEventHandler RemovingFile;
        event _IXceedZipEvents_TestingFileEventHandler TestingFile;
        event _IXceedZipEvents_FileStatusEventHandler FileStatus;
        event _IXceedZipEvents_GlobalStatusEventHandler GlobalStatus;
        event _IXceedZipEvents_DiskNotEmptyEventHandler DiskNotEmpty;
        event _IXceedZipEvents_ProcessCompletedEventHandler ProcessCompleted;
        event _IXceedZipEvents_ZipCommentEventHandler ZipComment;
        event _IXceedZipEvents_QueryMemoryFileEventHandler QueryMemoryFile;
        event _IXceedZipEvents_ZippingMemoryFileEventHandler ZippingMemoryFile;
        event _IXceedZipEvents_UnzippingMemoryFileEventHandler UnzippingMemoryFile;
        event _IXceedZipEvents_WarningEventHandler Warning;
        event _IXceedZipEvents_InvalidPasswordEventHandler InvalidPassword;
        event _IXceedZipEvents_ReplacingFileEventHandler ReplacingFile;
        event _IXceedZipEvents_ZipContentsStatusEventHandler ZipContentsStatus;
        event _IXceedZipEvents_DeletingFileEventHandler DeletingFile;
        event _IXceedZipEvents_ConvertPreprocessingFileEventHandler ConvertPreprocessingFile;
        event _IXceedZipEvents_ListingFile64EventHandler ListingFile64;
        event _IXceedZipEvents_PreviewingFile64EventHandler PreviewingFile64;
        event _IXceedZipEvents_ZipPreprocessingFile64EventHandler ZipPreprocessingFile64;
        event _IXceedZipEvents_UnzipPreprocessingFile64EventHandler UnzipPreprocessingFile64;
        event _IXceedZipEvents_SkippingFile64EventHandler SkippingFile64;
        event _IXceedZipEvents_RemovingFile64EventHandler RemovingFile64;
        event _IXceedZipEvents_TestingFile64EventHandler TestingFile64;
        event _IXceedZipEvents_FileStatus64EventHandler FileStatus64;
        event _IXceedZipEvents_GlobalStatus64EventHandler GlobalStatus64;
        event _IXceedZipEvents_ProcessCompleted64EventHandler ProcessCompleted64;
        event _IXceedZipEvents_ReplacingFile64EventHandler ReplacingFile64;
        event _IXceedZipEvents_DeletingFile64EventHandler DeletingFile64;
        event _IXceedZipEvents_ConvertPreprocessingFile64EventHandler ConvertPreprocessingFile64;
        event _IXceedZipEvents_WritingZipContentsStatusEventHandler WritingZipContentsStatus;
        event _IXceedZipEvents_MovingTempFileStatusEventHandler MovingTempFileStatus;
    }
}
