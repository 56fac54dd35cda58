using System.ComponentModel;
using GrapeCity.Forguncy.CellTypes;

namespace VideoPlayer
{
	/// <summary>
	/// Gives VideoInfos a link that opens the media list editor; other properties keep the host's
	/// own editors.
	/// </summary>
	public class VideoPlayerDesigner : CellTypeDesigner<PlayerBase>
	{
		public override EditorSetting GetEditorSetting(PropertyDescriptor property, IBuilderContext builderContext)
		{
			if (property.Name == nameof(PlayerBase.VideoInfos))
			{
				return new HyperlinkEditorSetting(new ShowEditVideoHyperlinkCommand(builderContext, CellType is VideoPlayer));
			}
			return base.GetEditorSetting(property, builderContext);
		}
	}
}
