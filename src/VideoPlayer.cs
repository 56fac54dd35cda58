/*
 * Two concrete cell types built on PlayerBase. The video player adds full-screen and
 * picture-in-picture switches, which are visible only while controls are on. The audio player only
 * relabels the entry list and reports a sub-property rename for diff views.
 */
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Plugin;
using System.ComponentModel;
using System.Windows;

namespace VideoPlayer
{
	[Icon("pack://application:,,,/VideoPlayer;component/Resources/Icon.png")]
	[OrderWeight(1024)]
	[ResourcesCategory("Command_CategoryName")]
	public class VideoPlayer : PlayerBase
	{
		#region 设置属性

		/// <summary>
		/// Overridden only to give the entry list a video-specific display name; the value is
		/// stored in the base property.
		/// </summary>
		[ResourceDisplayName(nameof(Resource.VideoPlayer_Editting))]
		public override System.Collections.Generic.List<VideoInfo> VideoInfos { get => base.VideoInfos; set => base.VideoInfos = value; }

		[ResourceDisplayName(nameof(Resource.VideoPlayer_NotAllowFullScreen))]
		[DefaultValue(false)]
		[OrderWeight(4)]
		public bool NotAllowFullScreen { get; set; }

		[ResourceDisplayName(nameof(Resource.VideoPlayer_DisablePictureInPicture))]
		[DefaultValue(false)]
		[OrderWeight(5)]
		public bool DisablePictureInPicture { get; set; }

		#endregion

		#region 方法重写

		/// <summary>
		/// Both switches are hidden when Controls is off. Other names go to the base rule, which
		/// handles NotAllowDownload the same way.
		/// </summary>
		public override bool GetDesignerPropertyVisible(string propertyName)
		{
			if (propertyName == nameof(NotAllowFullScreen) || propertyName == nameof(DisablePictureInPicture))
			{
				return Controls;
			}
			return base.GetDesignerPropertyVisible(propertyName);
		}

		public override string ToString()
		{
			return Resource.VideoPlayer_DisplayName;
		}

		#endregion


	}

	[Icon("pack://application:,,,/VideoPlayer;component/Resources/AudioIcon.png")]
	[OrderWeight(1024)]
	[ResourcesCategory("Command_CategoryName")]
	public class AudioPlayer : PlayerBase, ISupportDiff
	{
		/// <summary>
		/// Same storage as the base property, with the entry list labelled for audio.
		/// </summary>
		[ResourceDisplayName(nameof(Resource.AudioPlayer_Editting))]
		public override System.Collections.Generic.List<VideoInfo> VideoInfos { get => base.VideoInfos; set => base.VideoInfos = value; }
		public override string ToString()
		{
			return Resource.AudioPlayer_DisplayName;
		}

		/// <summary>
		/// Describes one sub-property under the audio entry list. It is named by the same resource
		/// key that labels VideoInfo.VideoPath (VideoEditor_VideoPathLabel_Diff), and its value is
		/// the audio path label.
		/// </summary>
		public DiffUpdateInfo GetDiffUpdateInfo()
		{
			return new DiffUpdateInfo
			{
				Properties = new[]
				{
					new DiffAddSubPropertyInfo
					{
						ParentPropertyName = Resource.AudioPlayer_Editting,

						PropertyName = Resource.VideoEditor_VideoPathLabel_Diff,
						PropertyValue = Resource.VideoEditor_AudioPathLabel_Diff,
					}
				}
			};
		}
	}
}
