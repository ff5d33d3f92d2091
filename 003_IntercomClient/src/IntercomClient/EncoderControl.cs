namespace IntercomClient
{
	/// <summary>
	/// Enumeration containing the generic Opus ctl request codes
	/// </summary>
	public enum EncoderControl
	{
		SetRequest = 4002, //OPUS_SET_BITRATE
		GetRequest = 4003, //OPUS_GET_BITRATE
	}
}
