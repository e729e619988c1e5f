/*
 * Declares a three-outcome format result and a progress callback that takes an int percent.
 */
namespace DorriVia {
	public enum enFormatResult : int {
		eFR_UnknownFail = 0,
		eFR_WriteProtectedFail = 1,
		eFR_Success = 2,
	}
	public delegate void ReportProcess(int pPercentValue);

}
