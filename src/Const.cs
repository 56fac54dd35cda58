/*
 * Defines the six playback speed choices, each labelled by its multiplier text, and three preload
 * modes, whose labels come from resource keys instead.
 */
using System.ComponentModel;

namespace VideoPlayer
{
	public enum Speeds
	{
		[Description("0.5x")]
		x050,
		[Description("0.75x")]
		x075,
		[Description("1.0x")]
		x100,
		[Description("1.25x")]
		x125,
		[Description("1.50x")]
		x150,
		[Description("2.0x")]
		x200,
	}

	public enum Preload
	{
		[ResourceDescription("VideoPlayer_Auto")]
		Auto,
		[ResourceDescription("VideoPlayer_Metadata")]
		Metadata,
		[ResourceDescription("VideoPlayer_None")]
		None,
	}
}
