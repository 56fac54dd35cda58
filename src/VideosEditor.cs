using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GrapeCity.Forguncy.CellTypes;
using Microsoft.Win32;

namespace VideoPlayer
{
	/// <summary>
	/// The media list editor's view: the entries with add and remove on the left, the selected
	/// entry's fields on the right. It only binds to its ViewModel and calls it.
	/// </summary>
	public class VideosEditor : UserControl
	{
		private readonly ListBox _list = new ListBox { DisplayMemberPath = nameof(VideoInfo.Caption), MinWidth = 150 };
		private readonly StackPanel _fields = new StackPanel { Width = 300 };

		public VideosEditor(IBuilderContext builderContext, bool isVideo)
		{
			ViewModel = new VideosEditorViewModel(builderContext, isVideo);
			_list.SelectionChanged += (sender, e) => _fields.DataContext = ViewModel.Selected = _list.SelectedItem as VideoInfo;
			Loaded += (sender, e) => Refresh();

			var upload = new Button { Content = "..." };
			upload.Click += (sender, e) =>
			{
				var dialog = new OpenFileDialog();
				if (ViewModel.Selected != null && dialog.ShowDialog() == true)
				{
					ViewModel.Upload(dialog.FileName);
					Refresh();
				}
			};
			AddField(Resource.VideoEditor_VideoPathLabel, nameof(VideoInfo.VideoPath), upload);
			AddField(Resource.VideoEditor_CaptionLabel, nameof(VideoInfo.Caption));
			AddField(Resource.VideoEditor_DescriptionLabel, nameof(VideoInfo.Description));
			AddField(Resource.VideoEditor_ExternalVideoPathLabel, nameof(VideoInfo.ExternalVideoPathFormula));
			if (isVideo)
			{
				AddField(Resource.VideoEditor_ExternalVideoCoverPathLabel, nameof(VideoInfo.ExternalCoverPathFormula));
			}

			var add = new Button { Content = "+" };
			add.Click += (sender, e) => { ViewModel.Add(); Refresh(); };
			var remove = new Button { Content = "-" };
			remove.Click += (sender, e) => { ViewModel.Remove(); Refresh(); };
			var listButtons = new StackPanel { Orientation = Orientation.Horizontal };
			listButtons.Children.Add(add);
			listButtons.Children.Add(remove);
			var left = new DockPanel();
			DockPanel.SetDock(listButtons, Dock.Bottom);
			left.Children.Add(listButtons);
			left.Children.Add(_list);
			var panel = new DockPanel();
			panel.Children.Add(left);
			panel.Children.Add(_fields);
			Content = panel;
		}

		public VideosEditorViewModel ViewModel { get; }

		private void AddField(string label, string path, Button button = null)
		{
			_fields.Children.Add(new Label { Content = label });
			var box = new TextBox { IsReadOnly = button != null };
			box.SetBinding(TextBox.TextProperty, new Binding(path) { TargetNullValue = string.Empty });
			if (button == null)
			{
				_fields.Children.Add(box);
				return;
			}
			var row = new DockPanel();
			DockPanel.SetDock(button, Dock.Right);
			row.Children.Add(button);
			row.Children.Add(box);
			_fields.Children.Add(row);
		}

		private void Refresh()
		{
			var selected = ViewModel.Selected;
			_fields.DataContext = null;
			_list.ItemsSource = ViewModel.Model;
			_list.Items.Refresh();
			_list.SelectedItem = selected;
			_fields.DataContext = selected;
		}
	}
}
