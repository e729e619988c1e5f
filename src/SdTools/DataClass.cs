/*
 * Shared type definitions for the wizard: page, style, error, export, field-type and help-topic
 * enums plus callback delegate signatures, with no state or logic.
 */
namespace SdTools {
	public enum enPageIndex : int {
		ePI_Welcome = 0,
		ePI_Backup = 1,
		ePI_Format = 2,
		ePI_StyleSelection = 3,
		ePI_LogFileSelector = 4,
		ePI_LogResolver = 5,
		ePI_wizPageDTFileSelector = 6,
		ePI_wizPageDTResolver = 7,
		ePI_AlarmsFileSelector = 8,
		ePI_AlarmResolver = 9,
	}
	public enum enWizardStyle : int {
		/// <summary>
		/// -1 lies outside the zero-based values of the real styles, so it can never collide with
		/// one of them.
		/// </summary>
		eWS_Undefined = -1,
		eWS_LogToSD = 0,
		eWS_DTtoSD = 1,
		eWS_Alarms = 2,
	}
	public delegate void VoidOwnerFunc(System.Windows.Forms.Form pForm, enHelpFileMapIndex pTopicIndex);
	public delegate void ApplayFunc();
	public delegate void RaiseError(Error er);
	/// <summary>
	/// pAbort is passed by ref, so a handler can change it and the raising code sees the new value
	/// after the call returns.
	/// </summary>
	public delegate void VisiDbErrorRaise(Error err, ref bool pAbort);



	public enum enErrorType : int {
		eET_Abort = 0,
		eET_Skip = 1,
	}
	public enum enExportReport : int {
		eER_NoError = 0,
		eER_Canceled = 1,
		eER_Error = 2,
	}
	public enum enFieldTypes : int {
		eFT_NotDefined = 0,
		eFT_Flags = 1,
		eFT_Integer = 2,
		eFT_Long = 3,
		eFT_DW = 4,
		eFT_Byte = 5,
		eFT_String = 6,
		eFT_AddrOfMI = 7,
		eFT_AddrOfML = 8,
		eFT_AddrOfSI = 9,
		eFT_AddrOfSL = 10,
		eFT_AddrOfMB = 11,
		eFT_AddrOfInput = 12,
		eFT_AddrOfOutput = 13,
		eFT_AddrOfDW = 14,
		eFT_AddrOfSDW = 15,
		eFT_AddrOfTimer = 16,
		eFT_Unsigned_Integer = 17,
		eFT_Timer = 18,
		eFT_Float = 19,
		eFT_AddrOfXB = 20,
		eFT_AddrOfXI = 21,
		eFT_AddrOfXL = 22,
		eFT_AddrOfXDW = 23,
	}
	public enum enHelpFileMapIndex : int {
		/// <summary>
		/// The undefined topic is -1, below every zero-based valid topic.
		/// </summary>
		eHFMI_Undef = -1,
		eHFMI_Main = 0,
		eHFMI_ConvertWizard = 1,
		eHFMI_FormatTool = 2,
		eHFMI_DbSErvice = 3,
	}
}
