// Stand-in for the Revit API's application objects (Autodesk.Revit.UI, Autodesk.Revit.ApplicationServices):
// the host keeps the library paths that an add-in reads and writes.
namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private IDictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);

        public void SetLibraryPaths(IDictionary<string, string> paths) => _libraryPaths = new Dictionary<string, string>(paths);
    }
}

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public Autodesk.Revit.ApplicationServices.ControlledApplication ControlledApplication { get; } = new Autodesk.Revit.ApplicationServices.ControlledApplication();
    }
}
