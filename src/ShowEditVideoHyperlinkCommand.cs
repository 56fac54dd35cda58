/*
 * Opens a modal dialog for editing a player's list of VideoInfo entries, titled for video or
 * audio. It writes the edited list back to the editor setting only when the dialog is accepted.
 */
using System;
using System.Windows;
using System.Windows.Input;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Plugin;
using System.Collections.Generic;

namespace VideoPlayer
{
	public class ShowEditVideoHyperlinkCommand : ICommand
	{
		private IBuilderContext _builderContext;
		private bool _isVideo;

		public ShowEditVideoHyperlinkCommand(IBuilderContext builderContext, bool isVideo)
		{
			this._isVideo = isVideo;
			this._builderContext = builderContext;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			// Always executable, so CanExecuteChanged is never raised.
			return true;
		}

		public void Execute(object parameter)
		{
			var editorSettingsDataContext = parameter as IEditorSettingsDataContext;
			MyVideoWindow window = new MyVideoWindow();
			window.Title = this._isVideo ? Resource.VideoPlayer_VideoInfoSettings : Resource.VideoPlayer_AudioInfoSettings;
			VideosEditor control = new VideosEditor(_builderContext, _isVideo);
			// If the parameter is not an editor settings context, or its value is not a
			// List<VideoInfo>, the editor starts with a null model.
			control.ViewModel.Model = editorSettingsDataContext?.Value as List<VideoInfo>;
			window.DialogControl = control;
			window.SizeToContent = SizeToContent.WidthAndHeight;
			window.Closed += (sender, e) =>
			{
				// Closing without accepting, or having no context, leaves the stored setting
				// unchanged.
				if (window.DialogResult == true && editorSettingsDataContext != null)
				{
					editorSettingsDataContext.Value = control.ViewModel.Model;
				}
			};
			// ShowDialog blocks until the window closes, so the Closed handler has already written
			// back the result when Execute returns.
			window.ShowDialog();
		}
	}
}
