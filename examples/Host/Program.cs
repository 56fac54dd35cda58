// Plays the host designer's part for one saved cell: loads it, shows it as the property grid does
// and calls each interface that the host calls on import, save, search, formula check and diff.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Commands;
using GrapeCity.Forguncy.Plugin;
using Newtonsoft.Json;
using VideoPlayer;
using static System.Console;

class Program : IFileUploadContext, IBuilderContext
{
	public string SourceDocumentFolder { get; set; }
	public string GetForguncyUploadFilesRelativePath(string documentFolder) => Path.Combine(documentFolder, "Upload");
	public string GetForguncyUploadFilesFolderLocalPath() => Path.GetFullPath("Upload");

	static void Main(string[] args)
	{
		if (args.Length == 0)
		{
			WriteLine("usage: mono Host.exe <saved cell .json> [source document folder]");
			return;
		}
		var host = new Program { SourceDocumentFolder = args.Length > 1 ? args[1] : "OtherDocument" };
		var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto, DefaultValueHandling = DefaultValueHandling.Ignore };
		var cell = (PlayerBase)JsonConvert.DeserializeObject<CellType>(File.ReadAllText(args[0]), settings);
		var type = cell.GetType();
		WriteLine($"{cell}, icon {type.GetCustomAttribute<IconAttribute>().Path}, category {type.GetCustomAttribute<CategoryAttribute>().Category}");

		var designer = Activator.CreateInstance(Type.GetType(type.GetCustomAttribute<DesignerAttribute>().DesignerTypeName));
		designer.GetType().GetProperty("CellType").SetValue(designer, cell);
		foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(cell))
		{
			var editor = designer.GetType().GetMethod("GetEditorSetting").Invoke(designer, new object[] { property, host }) as HyperlinkEditorSetting;
			WriteLine($"  {property.DisplayName} = {JsonConvert.SerializeObject(property.GetValue(cell), settings)}{(cell.GetDesignerPropertyVisible(property.Name) ? "" : " (hidden)")}{(editor == null ? "" : ", edited by link to " + editor.Command.GetType().Name)}");
		}
		foreach (var method in type.GetMethods().Where(method => method.IsDefined(typeof(RunTimeMethodAttribute))))
		{
			WriteLine($"command {method.GetCustomAttribute<DisplayNameAttribute>().DisplayName} {method.GetCustomAttribute<DescriptionAttribute>()?.Description}");
			foreach (var parameter in method.GetParameters())
			{
				WriteLine($"  parameter {parameter.GetCustomAttribute<ItemDisplayNameAttribute>().DisplayName}: {parameter.GetCustomAttribute<ComboPropertyAttribute>().DisplayList}");
			}
			foreach (var field in method.ReturnType.GetProperties())
			{
				WriteLine($"  returns {field.GetCustomAttribute<DisplayNameAttribute>().DisplayName}");
			}
		}

		foreach (var copy in cell.GetAllFileSourceAndTargetPathsWhenImportForguncyFile(host))
		{
			WriteLine($"import copies {Path.Combine(copy.SourceFileFolder, copy.SourceFileName)} to {Path.Combine(copy.TargetFileFolder, copy.TargetFileName)}");
		}
		var saved = cell.GetUploadFileInfosWhenSaveFile(host);
		WriteLine($"save keeps in {saved.UploadFileFolder}: {string.Join(", ", saved.AllUsedUploadFilePaths)}");
		var location = new LocationIndicator(cell.ToString());
		foreach (var item in cell.EnumSearchableProperty(location))
		{
			WriteLine($"find: {item.Location} = {item.Value}");
		}
		foreach (var item in cell.GetFormulaReferObjects(location))
		{
			WriteLine($"formula: {item.Location} = {item.Value}");
		}
		foreach (var diff in (cell as ISupportDiff)?.GetDiffUpdateInfo().Properties ?? new DiffAddSubPropertyInfo[0])
		{
			WriteLine($"diff: under {diff.ParentPropertyName}, {diff.PropertyName} shows as {diff.PropertyValue}");
		}
		foreach (var entry in cell.VideoInfos)
		{
			WriteLine($"entry {entry.Caption}: {(entry.IsObjectEmpty() ? "empty" : "filled")}");
		}
		WriteLine("saved again: " + JsonConvert.SerializeObject(cell, typeof(CellType), settings));
	}
}
