// Stand-in for the host designer's SDK, which can't be had here: only the types and members that
// the plug-in uses, so that it builds and its jobs can be run by tests and by examples/Host.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace GrapeCity.Forguncy.CellTypes
{
	public abstract class CellType
	{
		public virtual bool GetDesignerPropertyVisible(string propertyName) => true;
	}

	public abstract class CellTypeDesigner<T> where T : CellType
	{
		public T CellType { get; set; }

		public virtual EditorSetting GetEditorSetting(PropertyDescriptor property, IBuilderContext builderContext) => null;
	}

	public abstract class EditorSetting
	{
	}

	public class HyperlinkEditorSetting : EditorSetting
	{
		public HyperlinkEditorSetting(ICommand command) => Command = command;

		public ICommand Command { get; }
	}

	public interface IBuilderContext
	{
		string GetForguncyUploadFilesFolderLocalPath();
	}

	public interface IEditorSettingsDataContext
	{
		object Value { get; set; }
	}
}

namespace GrapeCity.Forguncy.Commands
{
	public class RunTimeMethodAttribute : Attribute
	{
	}
}

namespace GrapeCity.Forguncy.Plugin
{
	public enum PageScope { AllPage }

	public enum ListViewScope { None }

	public class SupportUsingScopeAttribute : Attribute
	{
		public SupportUsingScopeAttribute(PageScope pageScope, ListViewScope listViewScope) { }
	}

	public class OrderWeightAttribute : Attribute
	{
		public OrderWeightAttribute(int weight) { }
	}

	public class IconAttribute : Attribute
	{
		public IconAttribute(string path) => Path = path;

		public string Path { get; }
	}

	public class ComboPropertyAttribute : Attribute
	{
		public string ValueList { get; set; }
		public string DisplayList { get; set; }
	}

	public class CategoryHeaderAttribute : Attribute
	{
		public CategoryHeaderAttribute(string header) => Header = header;

		public string Header { get; }
	}

	public class ItemDisplayNameAttribute : Attribute
	{
		public ItemDisplayNameAttribute(string displayName) => DisplayName = displayName;

		public string DisplayName { get; }
	}

	public interface IFileUploadContext
	{
		string SourceDocumentFolder { get; }
		string GetForguncyUploadFilesRelativePath(string documentFolder);
		string GetForguncyUploadFilesFolderLocalPath();
	}

	public class FileCopyInfo
	{
		public string SourceFileFolder { get; set; }
		public string SourceFileName { get; set; }
		public string TargetFileFolder { get; set; }
		public string TargetFileName { get; set; }
	}

	public class FileUploadInfo
	{
		public string UploadFileFolder { get; set; }
		public List<string> AllUsedUploadFilePaths { get; } = new List<string>();
	}

	public interface INeedUploadFileByUser
	{
		List<FileCopyInfo> GetAllFileSourceAndTargetPathsWhenImportForguncyFile(IFileUploadContext context);
		FileUploadInfo GetUploadFileInfosWhenSaveFile(IFileUploadContext context);
	}

	public class LocationIndicator
	{
		private readonly string _path;

		public LocationIndicator(string path) => _path = path;

		public LocationIndicator AppendProperty(string propertyName) => new LocationIndicator(_path + " > " + propertyName);

		public override string ToString() => _path;
	}

	public class FindResultItem
	{
		public LocationIndicator Location { get; set; }
		public string Value { get; set; }
	}

	public interface IPropertySearchable
	{
		IEnumerable<FindResultItem> EnumSearchableProperty(LocationIndicator location);
	}

	public class LocatedObject<T>
	{
		public LocatedObject(T value, LocationIndicator location)
		{
			Value = value;
			Location = location;
		}

		public T Value { get; }
		public LocationIndicator Location { get; }
	}

	public interface IReferenceFormula
	{
		IEnumerable<LocatedObject<object>> GetFormulaReferObjects(LocationIndicator location);
	}

	public interface ISupportDeclareObjectEmpty
	{
		bool IsObjectEmpty();
	}

	public class DiffAddSubPropertyInfo
	{
		public string ParentPropertyName { get; set; }
		public string PropertyName { get; set; }
		public string PropertyValue { get; set; }
	}

	public class DiffUpdateInfo
	{
		public DiffAddSubPropertyInfo[] Properties { get; set; }
	}

	public interface ISupportDiff
	{
		DiffUpdateInfo GetDiffUpdateInfo();
	}
}
