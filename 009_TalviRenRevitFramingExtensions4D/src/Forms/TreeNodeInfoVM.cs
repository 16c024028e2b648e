/*
 * Plain holder for a tree node's caption, tag and two image resource paths. The constructor fills
 * them once, and later changes go only through the setters. It implements no change notification.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Xml.Serialization;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Annotations.HostedAssemblyNotes;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using SmartAssembliesSettingsVM = TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig.SmartAssembliesSettingsVM;

namespace TalviRen.Revit.FramingExtensions4D.Forms
{
	public class TreeNodeInfoVM
	{

		private string _displayName;

		public string PreviewResourceImage { get => _previewResourceImage; set => _previewResourceImage = value; }
		private string _previewResourceImage;

		public bool IsVisible { get => _isVisible; set => _isVisible = value; }
		/// <summary>
		/// IsVisible starts as true and is not set by the constructor.
		/// </summary>
		private bool _isVisible = true;

		public string DisplayName { get => _displayName; set => _displayName = value; }

		private string _resourceImage;

		public string ResourceImage { get => _resourceImage; set => _resourceImage = value; }

		/// <summary>
		/// TAG is a public field; its empty default is always replaced with the constructor's tag
		/// argument.
		/// </summary>
		public string TAG = "";

		public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
		{
			_displayName = name;
			_resourceImage = imageResource;
			_previewResourceImage = previewImageResource;
			TAG = tag;
		}
	}
}
