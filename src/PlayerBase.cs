/*
 * Base cell type shared by the video and audio players. It stores a list of VideoInfo entries plus
 * player options. It tells the host which uploaded media files to copy when a document is
 * imported, and which files are in use when it is saved. It exposes each entry's text and formulas
 * to designer search and formula-reference tracking. It also declares runtime commands whose
 * attributes describe them to the designer, while their bodies here only return. Import and save
 * both use the same VideoPlayer/Videos folder under the upload root, so the files stay where
 * entries expect them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Commands;
using GrapeCity.Forguncy.Plugin;

namespace VideoPlayer
{
	[SupportUsingScope(PageScope.AllPage, ListViewScope.None)]
	[Designer("VideoPlayer.VideoPlayerDesigner, VideoPlayer")]
	public abstract class PlayerBase : CellType, INeedUploadFileByUser, IPropertySearchable, IReferenceFormula
	{
		/// <summary>
		/// A bool property starts false, so Controls is set here to match its DefaultValue(true); a
		/// new cell therefore shows player controls.
		/// </summary>
		public PlayerBase()
		{
			this.Controls = true;
		}

		[OrderWeight(0)]
		[DefaultValue(null)]
		public virtual List<VideoInfo> VideoInfos { get; set; }

		[ResourceCategoryHeader("VideoPlayer_Options")]
		[ResourceDisplayName(nameof(Resource.VideoPlayer_Autoplay))]
		[DefaultValue(false)]
		[OrderWeight(1)]
		public bool Autoplay { get; set; }

		[ResourceDisplayName(nameof(Resource.VideoPlayer_Controls))]
		[DefaultValue(true)]
		[OrderWeight(2)]
		public bool Controls { get; set; }

		[ResourceDisplayName(nameof(Resource.VideoPlayer_NotAllowDownload))]
		[DefaultValue(false)]
		[OrderWeight(3)]
		public bool NotAllowDownload { get; set; }

		[ResourceDisplayName(nameof(Resource.VideoPlayer_Loop))]
		[DefaultValue(false)]
		[OrderWeight(10)]
		public bool Loop { get; set; }

		[ResourceDisplayName(nameof(Resource.VideoPlayer_Preload))]
		[DefaultValue(Preload.Auto)]
		[OrderWeight(10)]
		public Preload Preload { get; set; }

		/// <summary>
		/// Adds one copy instruction for each entry with a non-empty VideoPath. Each instruction
		/// keeps the file name and moves it from the source document's upload area to the current
		/// one. A null list, or entries without a path, give an empty result. Duplicate paths give
		/// duplicate instructions.
		/// </summary>
		public List<FileCopyInfo> GetAllFileSourceAndTargetPathsWhenImportForguncyFile(IFileUploadContext context)
		{
			List<FileCopyInfo> result = new List<FileCopyInfo>();

			if (VideoInfos != null)
			{
				foreach (var videoInfo in VideoInfos)
				{
					if (!string.IsNullOrEmpty(videoInfo.VideoPath))
					{
						// The source folder is resolved relative to the imported document's
						// folder, and the target is the local upload folder. Both end in
						// VideoPlayer/Videos, and both are the same on every pass of the loop.
						string sourceFileFolder = Path.Combine(context.GetForguncyUploadFilesRelativePath(context.SourceDocumentFolder), "VideoPlayer", "Videos");
						string targetFileFolder = Path.Combine(context.GetForguncyUploadFilesFolderLocalPath(), "VideoPlayer", "Videos");
						result.Add(new FileCopyInfo
						{
							SourceFileFolder = sourceFileFolder,
							SourceFileName = videoInfo.VideoPath,
							TargetFileFolder = targetFileFolder,
							TargetFileName = videoInfo.VideoPath
						});
					}
				}
			}

			return result;
		}

		/// <summary>
		/// The upload folder is set even when there are no entries. Every non-empty VideoPath is
		/// listed as a used file, repeats included; for example, two entries pointing to a.mp4 add
		/// it twice.
		/// </summary>
		public FileUploadInfo GetUploadFileInfosWhenSaveFile(IFileUploadContext context)
		{
			FileUploadInfo result = new FileUploadInfo();
			result.UploadFileFolder = Path.Combine(context.GetForguncyUploadFilesFolderLocalPath(), "VideoPlayer", "Videos");
			if (VideoInfos != null)
			{
				foreach (var videoInfo in VideoInfos)
				{
					if (!string.IsNullOrEmpty(videoInfo.VideoPath))
					{
						result.AllUsedUploadFilePaths.Add(videoInfo.VideoPath);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Lazily yields four search items per entry: path, caption, description and the external
		/// video formula as text. A null entry still yields four items, each with a null Value. The
		/// cover formula is not searchable here.
		/// </summary>
		public IEnumerable<FindResultItem> EnumSearchableProperty(LocationIndicator location)
		{
			if (VideoInfos != null)
			{
				foreach (VideoInfo videoInfo in VideoInfos)
				{
					yield return new FindResultItem
					{
						Location = location.AppendProperty(Resource.VideosEditot_PropertiesSetting).AppendProperty(Resource.VideoEditor_VideoPathLabel),
						Value = videoInfo?.VideoPath
					};
					yield return new FindResultItem
					{
						Location = location.AppendProperty(Resource.VideosEditot_PropertiesSetting).AppendProperty(Resource.VideoEditor_CaptionLabel),
						Value = videoInfo?.Caption
					};
					yield return new FindResultItem
					{
						Location = location.AppendProperty(Resource.VideosEditot_PropertiesSetting).AppendProperty(Resource.VideoEditor_DescriptionLabel),
						Value = videoInfo?.Description
					};
					yield return new FindResultItem
					{
						Location = location.AppendProperty(Resource.VideosEditot_PropertiesSetting).AppendProperty(Resource.VideoEditor_ExternalVideoPathLabel),
						Value = videoInfo?.ExternalVideoPathFormula?.ToString()
					};
				}
			}
		}

		/// <summary>
		/// Yields at most two items per entry, and only for formulas that are set: the external
		/// video address and the external cover address. Each one is tagged with its location under
		/// the entry settings.
		/// </summary>
		public IEnumerable<LocatedObject<object>> GetFormulaReferObjects(LocationIndicator location)
		{
			if (this.VideoInfos != null)
			{
				foreach (var item in VideoInfos)
				{
					if (item.ExternalVideoPathFormula != null)
					{
						yield return new LocatedObject<object>(item.ExternalVideoPathFormula, location.AppendProperty(Resource.VideosEditot_PropertiesSetting).AppendProperty(Resource.VideoEditor_ExternalVideoPathLabel));
					}

					if (item.ExternalCoverPathFormula != null)
					{
						yield return new LocatedObject<object>(item.ExternalCoverPathFormula, location.AppendProperty(Resource.VideosEditot_PropertiesSetting).AppendProperty(Resource.VideoEditor_ExternalVideoCoverPathLabel));
					}
				}
			}
		}

		/// <summary>
		/// NotAllowDownload is shown in the designer only while Controls is on. Every other
		/// property falls through to the base rule.
		/// </summary>
		public override bool GetDesignerPropertyVisible(string propertyName)
		{
			if (propertyName == nameof(NotAllowDownload))
			{
				return Controls;
			}
			return base.GetDesignerPropertyVisible(propertyName);
		}

		/// <summary>
		/// The combo values mirror the Speeds enum labels without the x, passed as strings; the
		/// default is "0.5".
		/// </summary>
		[RunTimeMethod]
		[ResourceDisplayName("Command_ChangePlaySpeed")]
		public void ChangePlaySpeed([ResourceItemDisplayName("Command_PlaySpeed")]
		[ComboProperty(
			ValueList = "0.5|0.75|1.0|1.25|1.50|2.0", DisplayList = "0.5x|0.75x|1.0x|1.25x|1.50x|2.0x")] string speeds = "0.5")
		{
			return;
		}

		[RunTimeMethod]
		[ResourceDisplayName("Command_PlayPause")]
		public void PlayPause()
		{
			return;
		}

		[RunTimeMethod]
		[ResourceDisplayName("Command_Stop")]
		public void Stop()
		{
			return;
		}

		[RunTimeMethod]
		[ResourceDisplayName("Command_Play")]
		public void Play()
		{
			return;
		}

		[RunTimeMethod]
		[ResourceDisplayName("Command_Pause")]
		public void Pause()
		{
			return;
		}

		/// <summary>
		/// Declares the command's result shape through PlayerStateResult; this body returns null.
		/// </summary>
		[RunTimeMethod]
		[ResourceDisplayName("Command_GetPlayState")]
		[ResourceDescription("Command_ReturnPositionTips")]
		public PlayerStateResult GetPlayState()
		{
			return null;
		}
	}

	/// <summary>
	/// Result of the GetPlayState command: a single untyped PlayState value, whose label comes from
	/// a resource key.
	/// </summary>
	public class PlayerStateResult
	{

		[ResourceDisplayName("Command_PlayStateReturnPosition")]
		public object PlayState { get; set; }

		public PlayerStateResult() { }
	}
}
