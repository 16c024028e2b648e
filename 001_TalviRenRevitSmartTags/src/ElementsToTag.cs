/*
 * Bundles a view, a list of element-or-linked-element entries and a tagging configuration into one
 * object whose properties are all settable.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using TalviRen.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

namespace TalviRen.Revit.SmartTags {
    internal class ElementsToTag {
        public View View { get; set; }
        /// <summary>
        /// Starts as null until a caller assigns a list, so adding entries before then throws.
        /// </summary>
        public List<ElementOrLinkedElement> ElementsComb { get; set; }
        public TaggingConfiguration TagConfig { get; set; }
    }
}
