/*
 * One media entry of a player: an uploaded file name, a caption, a description and optional
 * formulas for an external media address and a cover address. It provides copying and a test of
 * whether the entry is effectively blank.
 */
using System;
using System.ComponentModel;
using GrapeCity.Forguncy.Plugin;

namespace VideoPlayer
{
	public class VideoInfo : ICloneable, ISupportDeclareObjectEmpty
	{
		[DefaultValue(null)]
		[ResourceDisplayName("VideoEditor_VideoPathLabel_Diff")]
		public string VideoPath { get; set; }

		[DefaultValue(null)]
		[ResourceDisplayName("VideoEditor_CaptionLabel")]
		public string Caption { get; set; }

		[DefaultValue(null)]
		[ResourceDisplayName("VideoEditor_DescriptionLabel")]
		public string Description { get; set; }

		/// <summary>
		/// 兼容早期版本invoke返回的外部视频地址
		/// </summary>
		[DefaultValue(null)]
		public string ExternalVideoPath { get { return null; } set { ExternalVideoPathFormula = value; } }

		[DefaultValue(null)]
		[ResourceDisplayName("VideoEditor_ExternalVideoPathLabel")]
		public object ExternalVideoPathFormula { get; set; }

		[DefaultValue(null)]
		[ResourceDisplayName("VideoEditor_ExternalVideoCoverPathLabel")]
		public object ExternalCoverPathFormula { get; set; }

		public object Clone()
		{
			var info = new VideoInfo
			{
				VideoPath = this.VideoPath,
				Caption = this.Caption,
				Description = this.Description,
			};

			// Formulas that support ICloneable are deep-copied; any other formula object is shared
			// by reference between the original and the copy.
			info.ExternalVideoPathFormula = (ExternalVideoPathFormula is ICloneable c) ? c.Clone() : ExternalVideoPathFormula;
			info.ExternalCoverPathFormula = (ExternalCoverPathFormula is ICloneable c2) ? c2.Clone() : ExternalCoverPathFormula;

			return info;
		}

		/// <summary>
		/// An entry counts as empty when it has no path, no description and no formulas, and its
		/// caption is blank or equal to the default audio or video name. For example, a fresh entry
		/// whose caption holds only the default video name is empty.
		/// </summary>
		public bool IsObjectEmpty()
		{
			if (string.IsNullOrEmpty(VideoPath)
				&& (string.IsNullOrEmpty(Caption) || Caption == Resource.VideoPlayer_DefaultAudioName || Caption == Resource.VideoPlayer_DefaultVideoName)
				&& string.IsNullOrEmpty(Description)
				&& ExternalVideoPathFormula == null
				&& ExternalCoverPathFormula == null)
			{
				return true;
			}
			return false;
		}
	}
}
