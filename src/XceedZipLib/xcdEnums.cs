namespace XceedZipLib
{
	/// <summary>
	/// The component's enumerations. Their values come from the component itself, so no member is
	/// named here; a value is passed through as the number the component gives.
	/// </summary>
	public enum xcdCompressionError
	{
	}
	public enum xcdCompressionLevel
	{
	}
	public enum xcdCompressionMethod
	{
	}
	public enum xcdFileAttributes
	{
	}
	public enum xcdSkippingReason
	{
	}
	public enum xcdNotEmptyAction
	{
	}
	public enum xcdError
	{
	}
	public enum xcdWarning
	{
	}
	public enum xcdUnzipDestination
	{
	}
}
