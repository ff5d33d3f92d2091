namespace IntercomClient
{
	/// <summary>
	/// Opus Compile-time Constants
	/// </summary>
	public enum CodingMode
	{
		VoiceMode = 2048, //OPUS_APPLICATION_VOIP
		AudioMode = 2049, //audio
		LowDelayMode = 2051, //LOW_DELAY
	}
}
