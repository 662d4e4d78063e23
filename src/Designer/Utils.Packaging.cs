using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace AiMap.DorbeZo.UI.Designer {
	/// <summary>
	/// Packages of the map: a .jar with the map file, the map as JSON, and both as base64 strings
	/// for the remote-control program.
	/// </summary>
	public static partial class Utils
	{
		/// <summary>
		/// Asks where and writes a .jar: META-INF/MANIFEST.MF and the map file.
		/// </summary>
		public static void PackageMap(Form form, AIModel model)
		{
			string file = AskPackageFile(form, model, "Java archive|*.jar");
			if (file != null) {
				WriteJarPackage(model, file);
			}
		}

		/// <summary>
		/// Asks where and writes the map as JSON.
		/// </summary>
		public static void PackageJSONMap(Form form, AIModel model)
		{
			string file = AskPackageFile(form, model, "JSON map|*.json");
			if (file != null) {
				File.WriteAllText(file, GetJsonMap(model));
			}
		}

		/// <summary>
		/// The map as a compiled (.ocv) file, in base64.
		/// </summary>
		public static string GetOffuscatedMapString(Form form, AIModel model)
		{
			return Convert.ToBase64String(model.ToMapFile(true));
		}

		/// <summary>
		/// The map as JSON, in base64.
		/// </summary>
		public static string GetObffuscatedEntityMapString(AIModel model)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(GetJsonMap(model)));
		}

		static string AskPackageFile(Form form, AIModel model, string filter)
		{
			using (SaveFileDialog dialog = new SaveFileDialog()) {
				dialog.Filter = filter;
				dialog.FileName = model.MapFileName("");
				if (model.ModelPath != null) {
					dialog.InitialDirectory = Path.GetDirectoryName(model.ModelPath);
				}
				return dialog.ShowDialog(form) == DialogResult.OK && dialog.FileName != "" ? dialog.FileName : null;
			}
		}

		static void WriteJarPackage(AIModel model, string file)
		{
			using (ZipArchive jar = new ZipArchive(File.Create(file), ZipArchiveMode.Create)) {
				using (StreamWriter manifest = new StreamWriter(jar.CreateEntry("META-INF/MANIFEST.MF").Open(), new UTF8Encoding(false))) {
					manifest.Write("Manifest-Version: 1.0\r\nCreated-By: Intelligent map designer\r\nMap-Name: " + model.Name +
						"\r\nMap-File: " + model.MapFileName(".aimap") + "\r\n\r\n");
				}
				using (Stream map = jar.CreateEntry(model.MapFileName(".aimap")).Open()) {
					byte[] bytes = model.ToMapFile(false);
					map.Write(bytes, 0, bytes.Length);
				}
			}
		}

		/// <summary>
		/// The map as JSON: its stages with name and type, their steps with name, action,
		/// rectangle, offset, action point, value and locator, in map order.
		/// </summary>
		static string GetJsonMap(AIModel model)
		{
			return new JavaScriptSerializer() { MaxJsonLength = int.MaxValue }.Serialize(new {
				model.Name,
				model.RobotAuthor,
				Stages = model.Stages.Select(stage => new {
					stage.Name,
					Type = stage.Type.ToString(),
					Steps = stage.Steps.Select(step => new {
						step.Name,
						Action = step.ActionName,
						Rectangle = new { X = step.Left, Y = step.Top, step.Width, step.Height },
						Offset = new { step.Offset.X, step.Offset.Y },
						ActionPoint = new { step.ActionPoint.X, step.ActionPoint.Y },
						step.Value,
						step.LocatorType,
						Locator = step.SeLocatorString
					})
				})
			});
		}
	}
}
