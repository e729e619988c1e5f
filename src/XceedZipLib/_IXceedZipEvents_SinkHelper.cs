/*
 * Implements the _IXceedZipEvents callback interface and passes each incoming call on to a .NET
 * delegate kept in a public field of matching name. Every interface method checks its delegate
 * field for null and, if one is set, calls it with the same arguments in the same order. Because
 * the calls are direct, any ref argument the handler changes goes back to whoever called the
 * interface method. When a field is null, the call returns at once and ref arguments keep the
 * values the caller passed in. Handlers are attached by assigning the public fields, which the
 * internal constructor sets to null, along with a zero cookie.
 */
using System;
using System.Runtime.InteropServices;

namespace XceedZipLib
{
    /// <summary>
    /// FHidden marks the class as hidden in a type library, so object browsers that read the
    /// library do not list it.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    sealed public class _IXceedZipEvents_SinkHelper : _IXceedZipEvents
    {
        /// <summary>
        /// There is one public delegate field per interface method. A field can hold several
        /// handlers combined with +=; they then run in the order they were added, each sees the ref
        /// values left by the one before, and the last one's values reach the caller. An exception
        /// from any handler stops the handlers after it and leaves the interface method.
        /// </summary>
        public _IXceedZipEvents_ListingFileEventHandler m_ListingFileDelegate;
        public _IXceedZipEvents_PreviewingFileEventHandler m_PreviewingFileDelegate;
        /// <summary>
        /// Its delegate receives a ref bool, so the handler's answer is whatever it leaves in that
        /// argument.
        /// </summary>
        public _IXceedZipEvents_InsertDiskEventHandler m_InsertDiskDelegate;
        public _IXceedZipEvents_ZipPreprocessingFileEventHandler m_ZipPreprocessingFileDelegate;
        public _IXceedZipEvents_UnzipPreprocessingFileEventHandler m_UnzipPreprocessingFileDelegate;
        public _IXceedZipEvents_SkippingFileEventHandler m_SkippingFileDelegate;
        public _IXceedZipEvents_RemovingFileEventHandler m_RemovingFileDelegate;
        public _IXceedZipEvents_TestingFileEventHandler m_TestingFileDelegate;
        public _IXceedZipEvents_FileStatusEventHandler m_FileStatusDelegate;
        public _IXceedZipEvents_GlobalStatusEventHandler m_GlobalStatusDelegate;
        public _IXceedZipEvents_DiskNotEmptyEventHandler m_DiskNotEmptyDelegate;
        public _IXceedZipEvents_ProcessCompletedEventHandler m_ProcessCompletedDelegate;
        public _IXceedZipEvents_ZipCommentEventHandler m_ZipCommentDelegate;
        public _IXceedZipEvents_QueryMemoryFileEventHandler m_QueryMemoryFileDelegate;
        public _IXceedZipEvents_ZippingMemoryFileEventHandler m_ZippingMemoryFileDelegate;
        public _IXceedZipEvents_UnzippingMemoryFileEventHandler m_UnzippingMemoryFileDelegate;
        public _IXceedZipEvents_WarningEventHandler m_WarningDelegate;
        public _IXceedZipEvents_InvalidPasswordEventHandler m_InvalidPasswordDelegate;
        public _IXceedZipEvents_ReplacingFileEventHandler m_ReplacingFileDelegate;
        public _IXceedZipEvents_ZipContentsStatusEventHandler m_ZipContentsStatusDelegate;
        public _IXceedZipEvents_DeletingFileEventHandler m_DeletingFileDelegate;
        public _IXceedZipEvents_ConvertPreprocessingFileEventHandler m_ConvertPreprocessingFileDelegate;
        /// <summary>
        /// The 64 fields pair with the 64 methods below and are separate from the plain fields. A
        /// handler attached only to ListingFile therefore receives nothing when ListingFile64 is
        /// called, and the reverse is also true.
        /// </summary>
        public _IXceedZipEvents_ListingFile64EventHandler m_ListingFile64Delegate;
        public _IXceedZipEvents_PreviewingFile64EventHandler m_PreviewingFile64Delegate;
        public _IXceedZipEvents_ZipPreprocessingFile64EventHandler m_ZipPreprocessingFile64Delegate;
        public _IXceedZipEvents_UnzipPreprocessingFile64EventHandler m_UnzipPreprocessingFile64Delegate;
        public _IXceedZipEvents_SkippingFile64EventHandler m_SkippingFile64Delegate;
        public _IXceedZipEvents_RemovingFile64EventHandler m_RemovingFile64Delegate;
        public _IXceedZipEvents_TestingFile64EventHandler m_TestingFile64Delegate;
        public _IXceedZipEvents_FileStatus64EventHandler m_FileStatus64Delegate;
        public _IXceedZipEvents_GlobalStatus64EventHandler m_GlobalStatus64Delegate;
        public _IXceedZipEvents_ProcessCompleted64EventHandler m_ProcessCompleted64Delegate;
        public _IXceedZipEvents_ReplacingFile64EventHandler m_ReplacingFile64Delegate;
        public _IXceedZipEvents_DeletingFile64EventHandler m_DeletingFile64Delegate;
        public _IXceedZipEvents_ConvertPreprocessingFile64EventHandler m_ConvertPreprocessingFile64Delegate;
        public _IXceedZipEvents_WritingZipContentsStatusEventHandler m_WritingZipContentsStatusDelegate;
        public _IXceedZipEvents_MovingTempFileStatusEventHandler m_MovingTempFileStatusDelegate;
        /// <summary>
        /// Int32 cookie that the constructor sets to zero; none of this class's event methods read
        /// or write it.
        /// </summary>
        public Int32 m_dwCookie;

        /// <summary>
        /// Every argument is passed by value, so the handler can inspect the listed entry but
        /// cannot change anything the caller sees.
        /// </summary>
        public void ListingFile( String param0, String param1, Int32 param2, Int32 param3, Int16 param4, xcdFileAttributes param5, Int32 param6, DateTime param7, DateTime param8, DateTime param9, xcdCompressionMethod param10, bool param11, Int32 param12, bool param13, xcdSkippingReason param14 )
        {
            // The null test is needed because calling a null delegate throws
            // NullReferenceException; with no handler attached, the event is dropped without
            // effect.
            if ( m_ListingFileDelegate != null )
                m_ListingFileDelegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14 );
        }

        /// <summary>
        /// As with ListingFile, all arguments are inputs; the handler only observes them.
        /// </summary>
        public void PreviewingFile( String param0, String param1, Int32 param2, xcdFileAttributes param3, DateTime param4, DateTime param5, DateTime param6, bool param7, xcdSkippingReason param8 )
        {
            if ( m_PreviewingFileDelegate != null )
                m_PreviewingFileDelegate( param0, param1, param2, param3, param4, param5, param6, param7, param8 );
        }

        /// <summary>
        /// param1 is the only output: whatever the handler assigns is returned to the caller, and
        /// with no handler the caller's own initial value comes back unchanged.
        /// </summary>
        public void InsertDisk( Int32 param0, ref bool param1 )
        {
            if ( m_InsertDiskDelegate != null )
                m_InsertDiskDelegate( param0, ref param1 );
        }

        /// <summary>
        /// Most arguments are ref, so the handler can rewrite the first two strings, the
        /// attributes, the three DateTime values, the compression method, param9, param10 and
        /// param11 before the caller goes on. Only param2, param3, param12 and param13 are plain
        /// inputs.
        /// </summary>
        public void ZipPreprocessingFile( ref String param0, ref String param1, String param2, Int32 param3, ref xcdFileAttributes param4, ref DateTime param5, ref DateTime param6, ref DateTime param7, ref xcdCompressionMethod param8, ref bool param9, ref String param10, ref bool param11, xcdSkippingReason param12, bool param13 )
        {
            if ( m_ZipPreprocessingFileDelegate != null )
                m_ZipPreprocessingFileDelegate( ref param0, ref param1, param2, param3, ref param4, ref param5, ref param6, ref param7, ref param8, ref param9, ref param10, ref param11, param12, param13 );
        }

        /// <summary>
        /// The handler can change only the ref arguments: param2, the attributes, the three
        /// DateTime values, param12, the bool param14 and the xcdUnzipDestination. The rest,
        /// including the xcdSkippingReason, are read-only inputs.
        /// </summary>
        public void UnzipPreprocessingFile( String param0, String param1, ref String param2, Int32 param3, Int32 param4, ref xcdFileAttributes param5, Int32 param6, ref DateTime param7, ref DateTime param8, ref DateTime param9, xcdCompressionMethod param10, bool param11, ref String param12, Int32 param13, ref bool param14, xcdSkippingReason param15, bool param16, ref xcdUnzipDestination param17 )
        {
            if ( m_UnzipPreprocessingFileDelegate != null )
                m_UnzipPreprocessingFileDelegate( param0, param1, ref param2, param3, param4, ref param5, param6, ref param7, ref param8, ref param9, param10, param11, ref param12, param13, ref param14, param15, param16, ref param17 );
        }

        /// <summary>
        /// All arguments are inputs, including the three strings and the xcdSkippingReason, so the
        /// handler cannot affect the skip.
        /// </summary>
        public void SkippingFile( String param0, String param1, String param2, Int32 param3, Int32 param4, xcdFileAttributes param5, Int32 param6, DateTime param7, DateTime param8, DateTime param9, xcdCompressionMethod param10, bool param11, xcdSkippingReason param12 )
        {
            if ( m_SkippingFileDelegate != null )
                m_SkippingFileDelegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12 );
        }

        /// <summary>
        /// All values; no argument lets the handler answer the caller.
        /// </summary>
        public void RemovingFile( String param0, String param1, Int32 param2, Int32 param3, xcdFileAttributes param4, Int32 param5, DateTime param6, DateTime param7, DateTime param8, xcdCompressionMethod param9, bool param10 )
        {
            if ( m_RemovingFileDelegate != null )
                m_RemovingFileDelegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10 );
        }

        public void TestingFile( String param0, String param1, Int32 param2, Int32 param3, Int16 param4, xcdFileAttributes param5, Int32 param6, DateTime param7, DateTime param8, DateTime param9, xcdCompressionMethod param10, bool param11, Int32 param12 )
        {
            if ( m_TestingFileDelegate != null )
                m_TestingFileDelegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12 );
        }

        /// <summary>
        /// Status is passed only by value, so a handler here can report progress but cannot steer
        /// the operation through its arguments.
        /// </summary>
        public void FileStatus( String param0, Int32 param1, Int32 param2, Int32 param3, Int16 param4, Int16 param5, bool param6 )
        {
            if ( m_FileStatusDelegate != null )
                m_FileStatusDelegate( param0, param1, param2, param3, param4, param5, param6 );
        }

        /// <summary>
        /// Same pattern as FileStatus: ten value arguments, none returned.
        /// </summary>
        public void GlobalStatus( Int32 param0, Int32 param1, Int32 param2, Int16 param3, Int32 param4, Int32 param5, Int32 param6, Int16 param7, Int32 param8, Int16 param9 )
        {
            if ( m_GlobalStatusDelegate != null )
                m_GlobalStatusDelegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9 );
        }

        /// <summary>
        /// The handler picks the action by writing to the ref xcdNotEmptyAction; with no handler,
        /// the value the caller set before the call is what it reads back.
        /// </summary>
        public void DiskNotEmpty( ref xcdNotEmptyAction param0 )
        {
            if ( m_DiskNotEmptyDelegate != null )
                m_DiskNotEmptyDelegate( ref param0 );
        }

        /// <summary>
        /// The result, including the xcdError in param8, is passed by value, so the handler can
        /// only observe it.
        /// </summary>
        public void ProcessCompleted( Int32 param0, Int32 param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, Int16 param7, xcdError param8 )
        {
            if ( m_ProcessCompletedDelegate != null )
                m_ProcessCompletedDelegate( param0, param1, param2, param3, param4, param5, param6, param7, param8 );
        }

        /// <summary>
        /// The handler may replace the comment string in place. If it assigns null, null is what
        /// the caller receives.
        /// </summary>
        public void ZipComment( ref String param0 )
        {
            if ( m_ZipCommentDelegate != null )
                m_ZipCommentDelegate( ref param0 );
        }

        /// <summary>
        /// Every argument is ref, so the handler fills in or alters all ten values. With no
        /// handler, each comes back exactly as the caller set it.
        /// </summary>
        public void QueryMemoryFile( ref Int32 param0, ref String param1, ref String param2, ref xcdFileAttributes param3, ref DateTime param4, ref DateTime param5, ref DateTime param6, ref bool param7, ref String param8, ref bool param9 )
        {
            if ( m_QueryMemoryFileDelegate != null )
                m_QueryMemoryFileDelegate( ref param0, ref param1, ref param2, ref param3, ref param4, ref param5, ref param6, ref param7, ref param8, ref param9 );
        }

        /// <summary>
        /// The interface declares param2 as ref Object, but the delegate type takes it as out,
        /// which changes what the handler can see.
        /// </summary>
        public void ZippingMemoryFile( Int32 param0, String param1, ref Object param2, ref bool param3 )
        {
            // Because param2 is passed as out, the handler cannot read the object the caller
            // supplied and must assign a new one before returning normally. That assignment
            // replaces the caller's value; with no handler, the caller's object is left untouched.
            if ( m_ZippingMemoryFileDelegate != null )
                m_ZippingMemoryFileDelegate( param0, param1, out param2, ref param3 );
        }

        /// <summary>
        /// Unlike ZippingMemoryFile, param1 is forwarded as ref, so the handler can read the
        /// incoming object as well as replace it.
        /// </summary>
        public void UnzippingMemoryFile( String param0, ref Object param1, bool param2 )
        {
            if ( m_UnzippingMemoryFileDelegate != null )
                m_UnzippingMemoryFileDelegate( param0, ref param1, param2 );
        }

        /// <summary>
        /// Both the file string and the xcdWarning value are inputs only.
        /// </summary>
        public void Warning( String param0, xcdWarning param1 )
        {
            if ( m_WarningDelegate != null )
                m_WarningDelegate( param0, param1 );
        }

        /// <summary>
        /// The handler can supply a new password string in param1 and set the bool param2. Both
        /// flow back to the caller, or stay as passed when no handler is set.
        /// </summary>
        public void InvalidPassword( String param0, ref String param1, ref bool param2 )
        {
            if ( m_InvalidPasswordDelegate != null )
                m_InvalidPasswordDelegate( param0, ref param1, ref param2 );
        }

        /// <summary>
        /// Two sets of file details arrive by value, and the handler's only output is the ref bool
        /// param13.
        /// </summary>
        public void ReplacingFile( String param0, String param1, Int32 param2, xcdFileAttributes param3, DateTime param4, DateTime param5, DateTime param6, String param7, Int32 param8, xcdFileAttributes param9, DateTime param10, DateTime param11, DateTime param12, ref bool param13 )
        {
            if ( m_ReplacingFileDelegate != null )
                m_ReplacingFileDelegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, ref param13 );
        }

        /// <summary>
        /// Three value arguments; the handler only observes them.
        /// </summary>
        public void ZipContentsStatus( Int32 param0, Int32 param1, Int16 param2 )
        {
            if ( m_ZipContentsStatusDelegate != null )
                m_ZipContentsStatusDelegate( param0, param1, param2 );
        }

        /// <summary>
        /// The ref bool param6 is the handler's only way to answer; the other six arguments are
        /// inputs.
        /// </summary>
        public void DeletingFile( String param0, Int32 param1, xcdFileAttributes param2, DateTime param3, DateTime param4, DateTime param5, ref bool param6 )
        {
            if ( m_DeletingFileDelegate != null )
                m_DeletingFileDelegate( param0, param1, param2, param3, param4, param5, ref param6 );
        }

        /// <summary>
        /// The ref arguments the handler may change are param1, param2, the attributes, the three
        /// DateTime values and the bool param13. The other arguments are inputs.
        /// </summary>
        public void ConvertPreprocessingFile( String param0, ref String param1, ref String param2, Int32 param3, Int32 param4, ref xcdFileAttributes param5, Int32 param6, ref DateTime param7, ref DateTime param8, ref DateTime param9, xcdCompressionMethod param10, bool param11, Int32 param12, ref bool param13, xcdSkippingReason param14, bool param15 )
        {
            if ( m_ConvertPreprocessingFileDelegate != null )
                m_ConvertPreprocessingFileDelegate( param0, ref param1, ref param2, param3, param4, ref param5, param6, ref param7, ref param8, ref param9, param10, param11, param12, ref param13, param14, param15 );
        }

        /// <summary>
        /// This has the same shape as ListingFile, except that four Int32 arguments stand where
        /// ListingFile has two. This class forwards all four unchanged and does not combine or
        /// convert them.
        /// </summary>
        public void ListingFile64( String param0, String param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, Int16 param6, xcdFileAttributes param7, Int32 param8, DateTime param9, DateTime param10, DateTime param11, xcdCompressionMethod param12, bool param13, Int32 param14, bool param15, xcdSkippingReason param16 )
        {
            if ( m_ListingFile64Delegate != null )
                m_ListingFile64Delegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16 );
        }

        /// <summary>
        /// Differs from PreviewingFile by one extra Int32 after the two strings; all arguments
        /// remain inputs.
        /// </summary>
        public void PreviewingFile64( String param0, String param1, Int32 param2, Int32 param3, xcdFileAttributes param4, DateTime param5, DateTime param6, DateTime param7, bool param8, xcdSkippingReason param9 )
        {
            if ( m_PreviewingFile64Delegate != null )
                m_PreviewingFile64Delegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9 );
        }

        /// <summary>
        /// Compared with ZipPreprocessingFile there is one extra Int32 (param4), so the ref
        /// positions shift by one: param0, param1 and param5 through param12 are ref, and param2,
        /// param3, param13 and param14 are inputs.
        /// </summary>
        public void ZipPreprocessingFile64( ref String param0, ref String param1, String param2, Int32 param3, Int32 param4, ref xcdFileAttributes param5, ref DateTime param6, ref DateTime param7, ref DateTime param8, ref xcdCompressionMethod param9, ref bool param10, ref String param11, ref bool param12, xcdSkippingReason param13, bool param14 )
        {
            if ( m_ZipPreprocessingFile64Delegate != null )
                m_ZipPreprocessingFile64Delegate( ref param0, ref param1, param2, param3, param4, ref param5, ref param6, ref param7, ref param8, ref param9, ref param10, ref param11, ref param12, param13, param14 );
        }

        /// <summary>
        /// Two extra Int32 arguments shift the ref positions relative to UnzipPreprocessingFile.
        /// The writable ones are now param2, param7, param9, param10, param11, param14, param16 and
        /// param19.
        /// </summary>
        public void UnzipPreprocessingFile64( String param0, String param1, ref String param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, ref xcdFileAttributes param7, Int32 param8, ref DateTime param9, ref DateTime param10, ref DateTime param11, xcdCompressionMethod param12, bool param13, ref String param14, Int32 param15, ref bool param16, xcdSkippingReason param17, bool param18, ref xcdUnzipDestination param19 )
        {
            if ( m_UnzipPreprocessingFile64Delegate != null )
                m_UnzipPreprocessingFile64Delegate( param0, param1, ref param2, param3, param4, param5, param6, ref param7, param8, ref param9, ref param10, ref param11, param12, param13, ref param14, param15, ref param16, param17, param18, ref param19 );
        }

        /// <summary>
        /// Like SkippingFile with two extra Int32 arguments; nothing is passed by ref.
        /// </summary>
        public void SkippingFile64( String param0, String param1, String param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, xcdFileAttributes param7, Int32 param8, DateTime param9, DateTime param10, DateTime param11, xcdCompressionMethod param12, bool param13, xcdSkippingReason param14 )
        {
            if ( m_SkippingFile64Delegate != null )
                m_SkippingFile64Delegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14 );
        }

        /// <summary>
        /// Like RemovingFile with two extra Int32 arguments; all inputs.
        /// </summary>
        public void RemovingFile64( String param0, String param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, xcdFileAttributes param6, Int32 param7, DateTime param8, DateTime param9, DateTime param10, xcdCompressionMethod param11, bool param12 )
        {
            if ( m_RemovingFile64Delegate != null )
                m_RemovingFile64Delegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12 );
        }

        /// <summary>
        /// Like TestingFile with two extra Int32 arguments before the Int16; all inputs.
        /// </summary>
        public void TestingFile64( String param0, String param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, Int16 param6, xcdFileAttributes param7, Int32 param8, DateTime param9, DateTime param10, DateTime param11, xcdCompressionMethod param12, bool param13, Int32 param14 )
        {
            if ( m_TestingFile64Delegate != null )
                m_TestingFile64Delegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14 );
        }

        /// <summary>
        /// Three extra Int32 arguments compared with FileStatus; the handler still only observes.
        /// </summary>
        public void FileStatus64( String param0, Int32 param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, Int16 param7, Int16 param8, bool param9 )
        {
            if ( m_FileStatus64Delegate != null )
                m_FileStatus64Delegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9 );
        }

        /// <summary>
        /// All fourteen arguments are values, so a handler cannot send anything back through this
        /// call.
        /// </summary>
        public void GlobalStatus64( Int32 param0, Int32 param1, Int32 param2, Int16 param3, Int32 param4, Int32 param5, Int32 param6, Int32 param7, Int32 param8, Int32 param9, Int16 param10, Int32 param11, Int32 param12, Int16 param13 )
        {
            if ( m_GlobalStatus64Delegate != null )
                m_GlobalStatus64Delegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13 );
        }

        /// <summary>
        /// The xcdError moves to param12 here; every argument is still passed by value.
        /// </summary>
        public void ProcessCompleted64( Int32 param0, Int32 param1, Int32 param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, Int32 param7, Int32 param8, Int32 param9, Int32 param10, Int16 param11, xcdError param12 )
        {
            if ( m_ProcessCompleted64Delegate != null )
                m_ProcessCompleted64Delegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12 );
        }

        /// <summary>
        /// As in ReplacingFile, only the final ref bool (param15) carries the handler's answer
        /// back.
        /// </summary>
        public void ReplacingFile64( String param0, String param1, Int32 param2, Int32 param3, xcdFileAttributes param4, DateTime param5, DateTime param6, DateTime param7, String param8, Int32 param9, Int32 param10, xcdFileAttributes param11, DateTime param12, DateTime param13, DateTime param14, ref bool param15 )
        {
            if ( m_ReplacingFile64Delegate != null )
                m_ReplacingFile64Delegate( param0, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, ref param15 );
        }

        /// <summary>
        /// One extra Int32 compared with DeletingFile; the ref bool moves to param7.
        /// </summary>
        public void DeletingFile64( String param0, Int32 param1, Int32 param2, xcdFileAttributes param3, DateTime param4, DateTime param5, DateTime param6, ref bool param7 )
        {
            if ( m_DeletingFile64Delegate != null )
                m_DeletingFile64Delegate( param0, param1, param2, param3, param4, param5, param6, ref param7 );
        }

        /// <summary>
        /// The writable arguments are param1, param2, param7, the three DateTime values param9 to
        /// param11, and the bool param15. The rest are inputs.
        /// </summary>
        public void ConvertPreprocessingFile64( String param0, ref String param1, ref String param2, Int32 param3, Int32 param4, Int32 param5, Int32 param6, ref xcdFileAttributes param7, Int32 param8, ref DateTime param9, ref DateTime param10, ref DateTime param11, xcdCompressionMethod param12, bool param13, Int32 param14, ref bool param15, xcdSkippingReason param16, bool param17 )
        {
            if ( m_ConvertPreprocessingFile64Delegate != null )
                m_ConvertPreprocessingFile64Delegate( param0, ref param1, ref param2, param3, param4, param5, param6, ref param7, param8, ref param9, ref param10, ref param11, param12, param13, param14, ref param15, param16, param17 );
        }

        /// <summary>
        /// A single Int16 passed by value; the handler only observes it.
        /// </summary>
        public void WritingZipContentsStatus( Int16 param0 )
        {
            if ( m_WritingZipContentsStatusDelegate != null )
                m_WritingZipContentsStatusDelegate( param0 );
        }

        /// <summary>
        /// Same single-Int16, value-only form as WritingZipContentsStatus.
        /// </summary>
        public void MovingTempFileStatus( Int16 param0 )
        {
            if ( m_MovingTempFileStatusDelegate != null )
                m_MovingTempFileStatusDelegate( param0 );
        }

        /// <summary>
        /// Internal, so a sink can only be created inside this assembly, and it starts with no
        /// handler attached to any event.
        /// </summary>
        internal _IXceedZipEvents_SinkHelper()
        {
            // Zero is the same value the runtime would give the field by default.
            this.m_dwCookie = 0;

            // Each delegate starts null, so until a handler is assigned, every interface method
            // returns without doing anything and leaves ref arguments as passed.
            this.m_ListingFileDelegate = null;
            this.m_PreviewingFileDelegate = null;
            this.m_InsertDiskDelegate = null;
            this.m_ZipPreprocessingFileDelegate = null;
            this.m_UnzipPreprocessingFileDelegate = null;
            this.m_SkippingFileDelegate = null;
            this.m_RemovingFileDelegate = null;
            this.m_TestingFileDelegate = null;
            this.m_FileStatusDelegate = null;
            this.m_GlobalStatusDelegate = null;
            this.m_DiskNotEmptyDelegate = null;
            this.m_ProcessCompletedDelegate = null;
            this.m_ZipCommentDelegate = null;
            this.m_QueryMemoryFileDelegate = null;
            this.m_ZippingMemoryFileDelegate = null;
            this.m_UnzippingMemoryFileDelegate = null;
            this.m_WarningDelegate = null;
            this.m_InvalidPasswordDelegate = null;
            this.m_ReplacingFileDelegate = null;
            this.m_ZipContentsStatusDelegate = null;
            this.m_DeletingFileDelegate = null;
            this.m_ConvertPreprocessingFileDelegate = null;
            this.m_ListingFile64Delegate = null;
            this.m_PreviewingFile64Delegate = null;
            this.m_ZipPreprocessingFile64Delegate = null;
            this.m_UnzipPreprocessingFile64Delegate = null;
            this.m_SkippingFile64Delegate = null;
            this.m_RemovingFile64Delegate = null;
            this.m_TestingFile64Delegate = null;
            this.m_FileStatus64Delegate = null;
            this.m_GlobalStatus64Delegate = null;
            this.m_ProcessCompleted64Delegate = null;
            this.m_ReplacingFile64Delegate = null;
            this.m_DeletingFile64Delegate = null;
            this.m_ConvertPreprocessingFile64Delegate = null;
            this.m_WritingZipContentsStatusDelegate = null;
            this.m_MovingTempFileStatusDelegate = null;
        }
    }
}
