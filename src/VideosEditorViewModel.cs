using System.Collections.Generic;
using System.IO;
using System.Linq;
using GrapeCity.Forguncy.CellTypes;

namespace VideoPlayer
{
	/// <summary>
	/// The media list editor's logic, with no WPF types. Model is a copy of the list it is given,
	/// so a cancelled edit leaves the stored list and its entries as they were.
	/// </summary>
	public class VideosEditorViewModel
	{
		private readonly IBuilderContext _builderContext;
		private readonly bool _isVideo;
		private List<VideoInfo> _model = new List<VideoInfo>();

		public VideosEditorViewModel(IBuilderContext builderContext, bool isVideo)
		{
			this._builderContext = builderContext;
			this._isVideo = isVideo;
		}

		public List<VideoInfo> Model
		{
			get { return _model; }
			set { _model = value?.Select(info => (VideoInfo)info.Clone()).ToList() ?? new List<VideoInfo>(); }
		}

		public VideoInfo Selected { get; set; }

		public void Add()
		{
			Selected = new VideoInfo { Caption = _isVideo ? Resource.VideoPlayer_DefaultVideoName : Resource.VideoPlayer_DefaultAudioName };
			Model.Add(Selected);
		}

		public void Remove()
		{
			Model.Remove(Selected);
			Selected = null;
		}

		/// <summary>
		/// Copies a local file into the project's VideoPlayer/Videos upload folder, where import
		/// and save look for it, and points the selected entry at it.
		/// </summary>
		public void Upload(string localFilePath)
		{
			string folder = Path.Combine(_builderContext.GetForguncyUploadFilesFolderLocalPath(), "VideoPlayer", "Videos");
			Directory.CreateDirectory(folder);
			string fileName = Path.GetFileName(localFilePath);
			File.Copy(localFilePath, Path.Combine(folder, fileName), true);
			Selected.VideoPath = fileName;
		}
	}
}
