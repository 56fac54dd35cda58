using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Commands;
using GrapeCity.Forguncy.Plugin;
using Newtonsoft.Json;
using VideoPlayer;
using Xunit;

namespace Tests
{
	public class PlayerTests : IFileUploadContext, IBuilderContext
	{
		private readonly string _project = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

		public string SourceDocumentFolder => "Doc";
		public string GetForguncyUploadFilesRelativePath(string documentFolder) => Path.Combine(documentFolder, "Up");
		public string GetForguncyUploadFilesFolderLocalPath() => _project;

		private static List<VideoInfo> Entries() => new List<VideoInfo>
		{
			new VideoInfo { VideoPath = "a.mp4", Caption = "A" },
			new VideoInfo { ExternalVideoPathFormula = "=B1", ExternalCoverPathFormula = "=C1" },
		};

		private static string Found<T>(IEnumerable<T> items) => string.Join(";", items.Select(item => (dynamic)item).Select(item => $"{item.Location}={item.Value}")).Replace("L > Media list > ", "");

		[Fact]
		public void PropertyGridShowsResourceTextsAndHidesSwitchesWithoutControls()
		{
			var video = new VideoPlayer.VideoPlayer();
			var properties = TypeDescriptor.GetProperties(video);
			Assert.Equal("Videos", properties[nameof(PlayerBase.VideoInfos)].DisplayName);
			Assert.Equal("Audios", TypeDescriptor.GetProperties(typeof(AudioPlayer))[nameof(PlayerBase.VideoInfos)].DisplayName);
			Assert.Equal("Options", ((CategoryHeaderAttribute)properties[nameof(PlayerBase.Autoplay)].Attributes[typeof(CategoryHeaderAttribute)]).Header);
			Assert.Equal("Metadata only", typeof(Preload).GetField(nameof(Preload.Metadata)).GetCustomAttribute<DescriptionAttribute>().Description);

			var switches = new[] { nameof(PlayerBase.NotAllowDownload), nameof(video.NotAllowFullScreen), nameof(video.DisablePictureInPicture) };
			Assert.All(switches, name => Assert.True(video.GetDesignerPropertyVisible(name)));
			video.Controls = false;
			Assert.All(switches, name => Assert.False(video.GetDesignerPropertyVisible(name)));
			Assert.True(video.GetDesignerPropertyVisible(nameof(PlayerBase.Loop)));
		}

		[Fact]
		public void ImportCopiesEachUploadedFileAndSaveListsThem()
		{
			var cell = new AudioPlayer { VideoInfos = Entries() };
			var copy = Assert.Single(cell.GetAllFileSourceAndTargetPathsWhenImportForguncyFile(this));
			Assert.Equal(Path.Combine("Doc", "Up", "VideoPlayer", "Videos", "a.mp4"), Path.Combine(copy.SourceFileFolder, copy.SourceFileName));
			Assert.Equal(Path.Combine(_project, "VideoPlayer", "Videos", "a.mp4"), Path.Combine(copy.TargetFileFolder, copy.TargetFileName));
			var saved = cell.GetUploadFileInfosWhenSaveFile(this);
			Assert.Equal(copy.TargetFileFolder, saved.UploadFileFolder);
			Assert.Equal(new[] { "a.mp4" }, saved.AllUsedUploadFilePaths);

			Assert.Empty(new AudioPlayer().GetAllFileSourceAndTargetPathsWhenImportForguncyFile(this));
			Assert.Empty(new AudioPlayer().GetUploadFileInfosWhenSaveFile(this).AllUsedUploadFilePaths);
		}

		[Fact]
		public void SearchGivesFourItemsAnEntryAndReferencesOnlyPresentFormulas()
		{
			var cell = new VideoPlayer.VideoPlayer { VideoInfos = Entries() };
			var location = new LocationIndicator("L");
			Assert.Equal("Uploaded file=a.mp4;Caption=A;Description=;External address=;Uploaded file=;Caption=;Description=;External address==B1", Found(cell.EnumSearchableProperty(location)));
			Assert.Equal("External address==B1;External cover address==C1", Found(cell.GetFormulaReferObjects(location)));
			Assert.Empty(new VideoPlayer.VideoPlayer().EnumSearchableProperty(location));
			Assert.Empty(new VideoPlayer.VideoPlayer().GetFormulaReferObjects(location));
		}

		[Fact]
		public void AudioDiffShowsThePathUnderTheAudioLabel()
		{
			var property = new AudioPlayer().GetDiffUpdateInfo().Properties.Single();
			Assert.Equal(new[] { "Audios", "Video path", "Audio path" }, new[] { property.ParentPropertyName, property.PropertyName, property.PropertyValue });
		}

		private class Formula : ICloneable
		{
			public object Clone() => new Formula();
		}

		[Fact]
		public void CloneCopiesCloneableFormulasAndEmptinessIgnoresDefaultCaptions()
		{
			var info = new VideoInfo { ExternalVideoPathFormula = new Formula(), ExternalCoverPathFormula = "=C1" };
			var clone = (VideoInfo)info.Clone();
			Assert.NotSame(info.ExternalVideoPathFormula, clone.ExternalVideoPathFormula);
			Assert.Same(info.ExternalCoverPathFormula, clone.ExternalCoverPathFormula);

			Assert.True(new VideoInfo { Caption = "New Video" }.IsObjectEmpty());
			Assert.True(new VideoInfo { Caption = "New Audio" }.IsObjectEmpty());
			Assert.False(new VideoInfo { Caption = "Intro" }.IsObjectEmpty());
		}

		[Fact]
		public void SavedCellLoadsLegacyPathAsFormulaAndSavesDefaultsLeftOut()
		{
			var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto, DefaultValueHandling = DefaultValueHandling.Ignore };
			var json = "{\"$type\":\"VideoPlayer.VideoPlayer, VideoPlayer\",\"VideoInfos\":[{\"ExternalVideoPath\":\"a.mp4\"}],\"Preload\":1}";
			var cell = JsonConvert.DeserializeObject<CellType>(json, settings);
			Assert.True(((PlayerBase)cell).Controls);
			Assert.Equal(json.Replace("Path\"", "PathFormula\""), JsonConvert.SerializeObject(cell, typeof(CellType), settings));
		}

		[Fact]
		public void RuntimeCommandsAreDeclaredWithTheirNames()
		{
			var commands = typeof(AudioPlayer).GetMethods().Where(method => method.IsDefined(typeof(RunTimeMethodAttribute)));
			Assert.Equal(new[] { "Change play speed", "Play or pause", "Stop", "Play", "Pause", "Get play state" }, commands.Select(method => method.GetCustomAttribute<DisplayNameAttribute>().DisplayName));
			var speed = commands.First().GetParameters().Single();
			Assert.Equal("Speed", speed.GetCustomAttribute<ItemDisplayNameAttribute>().DisplayName);
			Assert.Equal("0.5x|0.75x|1.0x|1.25x|1.50x|2.0x", speed.GetCustomAttribute<ComboPropertyAttribute>().DisplayList);
			Assert.Equal("Play state", commands.Last().ReturnType.GetProperty(nameof(PlayerStateResult.PlayState)).GetCustomAttribute<DisplayNameAttribute>().DisplayName);
		}

		[Fact]
		public void DesignerGivesTheListEditorLinkForVideoInfosOnly()
		{
			var cell = new AudioPlayer();
			var designer = (CellTypeDesigner<PlayerBase>)Activator.CreateInstance(Type.GetType(cell.GetType().GetCustomAttribute<DesignerAttribute>().DesignerTypeName));
			designer.CellType = cell;
			var properties = TypeDescriptor.GetProperties(cell);
			var link = Assert.IsType<HyperlinkEditorSetting>(designer.GetEditorSetting(properties[nameof(PlayerBase.VideoInfos)], this));
			Assert.False((bool)typeof(ShowEditVideoHyperlinkCommand).GetField("_isVideo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(link.Command));
			Assert.Null(designer.GetEditorSetting(properties[nameof(PlayerBase.Loop)], this));
		}

		[Fact]
		public void EditorWorksOnACopyAddsRemovesAndUploads()
		{
			var stored = Entries();
			var editor = new VideosEditorViewModel(this, true) { Model = stored };
			editor.Selected = editor.Model[0];
			editor.Selected.Caption = "Changed";
			editor.Remove();
			Assert.Equal(new[] { "A", null }, stored.Select(info => info.Caption));
			Assert.Single(editor.Model);

			editor.Add();
			Assert.Equal("New Video", editor.Model[1].Caption);
			var audio = new VideosEditorViewModel(this, false) { Model = null };
			audio.Add();
			Assert.Equal("New Audio", audio.Model.Single().Caption);

			var local = Path.GetTempFileName();
			editor.Upload(local);
			Assert.Equal(Path.GetFileName(local), editor.Model[1].VideoPath);
			Assert.True(File.Exists(Path.Combine(_project, "VideoPlayer", "Videos", editor.Model[1].VideoPath)));
		}
	}
}
