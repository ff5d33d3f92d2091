namespace IntercomCommon.Opus
{
	/// <summary>
	/// Opus Error codes
	/// </summary>
	public enum Errors
	{
		OK = 0,
		BadArg = -1,
		BufferTooSmall = -2,
		InternalError = -3,
		InvalidPacket = -4,
		Unimplemented = -5,
		InvalidState = -6,
		AllocFail = -7,
	}
}
