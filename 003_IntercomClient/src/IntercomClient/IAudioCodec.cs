using NAudio.Wave;
using System;
using System.Collections.Generic;

namespace IntercomClient
{
	/// <summary>
	/// C# interface to Opus Interactive Audio Codec (libOpus)
	/// </summary>
	public interface IAudioCodec : IDisposable
	{
		string CodecName { get; }
		bool IsActive { get; }
		int FrameSize { get; }
		WaveFormat OutputFormat { get; }

		byte[] Encode(byte[] pcmData, int offset, int length);

		byte[] Decode(byte[] opusData, int offset, int length);

		List<byte[]> SplitPackets(byte[] packet, int offset, int length);
	}
}
