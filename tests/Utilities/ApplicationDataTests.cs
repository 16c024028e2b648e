/*
 * Tests the ApplicationData static helpers, which build paths under the roaming application-data
 * folder (product, then subproduct), create missing folders, and handle existing files by keeping,
 * deleting or indexing them. They also read and write XML settings and edit library paths. The
 * constructor registers a product name unique to each test instance with subproduct "Sub" and
 * clears the override keys the helpers consult. Dispose deletes the product folders under roaming
 * and local application data and the temp folder.
 */
using Autodesk.Revit.UI;
using TalviRen.Utilities.AppDomainUtils;
using Xunit;
using static TalviRen.Utilities.AppDomainUtils.ApplicationData;

namespace Tests.Utilities;

/// <summary>
/// Public type with a parameterless constructor and two properties, serialized by the XML tests.
/// </summary>
public class XmlSettings
{
    public string Name { get; set; }
    public int Count { get; set; }
}

/// <summary>
/// Each test works in a product folder of its own under ApplicationData and removes it afterwards.
/// </summary>
public class ApplicationDataTests : IDisposable
{
    /// <summary>
    /// A unique product per test instance keeps tests from sharing files, and Dispose deletes only
    /// this instance's folders.
    /// </summary>
    private readonly string _product = "TalviRenTests-" + Guid.NewGuid().ToString("N");
    private readonly string _appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
    private readonly string _temp = Path.Combine(Path.GetTempPath(), "talviren-" + Guid.NewGuid().ToString("N"));

    public ApplicationDataTests()
    {
        ConfigAppDomain.InitAppDomain("en", _product, "Sub", "");
        // Clears the override keys that SubproductFolderFollowsTheProductKind sets (null for one,
        // empty for the other), so the other tests place files under "Sub".
        ConfigAppDomain.SetValue("ApplicationData_SubProductF47_HACK", null);
        ConfigAppDomain.SetValue("ApplicationData_SubProductF47CLT", "");
    }

    public void Dispose()
    {
        foreach (var folder in new[] { Path.Combine(_appData, _product), _temp,
                     Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _product) })
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// Expected path: the roaming folder, then the product, then the given parts.
    /// </summary>
    private string InProduct(params string[] parts) => Path.Combine(new[] { _appData, _product }.Concat(parts).ToArray());

    [Fact]
    public void FileNamesLandUnderProductAndSubproduct()
    {
        // The characters ':' and '?' are dropped from the name ("b:?.xml" becomes "b.xml"), and
        // the subfolder "a" is created on the way.
        string path = GetFileName("a\\b:?.xml", FileExistsAction.None);

        Assert.Equal(InProduct("Sub", "a") + "\\b.xml", path);
        Assert.True(Directory.Exists(InProduct("Sub", "a")));

        File.WriteAllText(path, "old");
        // With None an existing file is left in place and its path is returned.
        Assert.Equal(path, GetFileName("a\\b.xml", FileExistsAction.None));
        Assert.True(File.Exists(path));

        // AddIndex returns the first free indexed name, b1 and then b2 once b1 exists, without
        // touching the existing files.
        Assert.Equal(InProduct("Sub", "a", "b1.xml"), GetFileName("a\\b.xml", FileExistsAction.AddIndex));
        Assert.True(File.Exists(path));
        File.WriteAllText(InProduct("Sub", "a", "b1.xml"), "taken");
        Assert.Equal(InProduct("Sub", "a", "b2.xml"), GetFileName("a\\b.xml", FileExistsAction.AddIndex));

        // DeleteOrAddIndex deletes the existing file and returns its path; the bool overload with
        // true does the same.
        Assert.Equal(path, GetFileName("a\\b.xml", FileExistsAction.DeleteOrAddIndex));
        Assert.False(File.Exists(path));

        File.WriteAllText(path, "old");
        Assert.Equal(path, GetFileName("a\\b.xml", true));
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void SubproductFolderFollowsTheProductKind()
    {
        // With subproduct kind "CLT" and a static folder set, files go under product\Static
        // instead of Sub. A non-empty _HACK value takes precedence, and the tool folder follows it
        // too.
        ConfigAppDomain.SetValue("ApplicationData_SubProductF47", "CLT");
        ConfigAppDomain.SetValue("ApplicationData_SubProductF47StaticFolder", "Static");
        Assert.Equal(InProduct("Static") + "\\c.xml", GetFileName("c.xml", false));

        ConfigAppDomain.SetValue("ApplicationData_SubProductF47_HACK", "Hack");
        Assert.Equal(InProduct("Hack") + "\\c.xml", GetFileName("c.xml", false));
        Assert.Equal(InProduct("Hack"), GetApplicationDataAndToolFolder());
    }

    [Fact]
    public void OtherFoldersAndPaths()
    {
        // The tools folder is the product root, without the subproduct.
        string tools = GetFileNameInToolsFolder("t.xml", true);
        Assert.Equal(InProduct() + "\\t.xml", tools);
        Assert.True(Directory.Exists(InProduct()));

        string folder = GetFolderInApplicationDataAndToolFolder("f1\\f2");
        Assert.True(Directory.Exists(InProduct("Sub", "f1", "f2")));
        // With false as the second argument the folder is not created.
        Assert.False(Directory.Exists(GetFolderInApplicationDataAndToolFolder("f3", false)));

        // The user-local path is built under LocalApplicationData, which is why Dispose also
        // cleans that folder. Delete removes an existing file when the path is requested again.
        string local = GetFileNameInUserLocal(_product + "\\x", "l.xml", FileExistsAction.Delete);
        Assert.True(Directory.Exists(Path.GetDirectoryName(local)));
        File.WriteAllText(local, "l");
        GetFileNameInUserLocal(_product + "\\x", "l.xml", FileExistsAction.Delete);
        Assert.False(File.Exists(local));

        // The name is placed under the given base folder, and its subfolder is created even though
        // the temp folder did not exist before.
        string inFolder = GetFileNameInFolder("s\\f.xml", _temp, FileExistsAction.None);
        Assert.Equal(_temp + "\\s\\f.xml", inFolder);
        Assert.True(Directory.Exists(Path.Combine(_temp, "s")));

        File.WriteAllText(Path.Combine(_temp, "g.xml"), "g");
        // AddIndex skips the existing g.xml to give g1.xml, while Delete removes g.xml and returns
        // its path.
        Assert.Equal(Path.Combine(_temp, "g1.xml"), GetFullPath(_temp, "g.xml", FileExistsAction.AddIndex));
        Assert.Equal(_temp + "\\g.xml", GetFullPath(_temp, "g.xml", FileExistsAction.Delete));
        Assert.False(File.Exists(Path.Combine(_temp, "g.xml")));
    }

    [Fact]
    public void FilesAreRenamedCopiedAndDeleted()
    {
        File.WriteAllText(GetFileName("old.xml", false), "content");
        // RenameFile takes names relative to the subproduct folder, the same place GetFileName
        // resolves them.
        RenameFile("old.xml", "new.xml");
        Assert.False(File.Exists(GetFileName("old.xml", false)));
        Assert.Equal("content", File.ReadAllText(GetFileName("new.xml", false)));

        Directory.CreateDirectory(_temp);
        string source = Path.Combine(_temp, "source.txt");
        File.WriteAllText(source, "copied");
        File.WriteAllText(GetFileName("copy.txt", false), "replaced");
        // The copy overwrites an existing target and returns its path; a missing source gives an
        // empty string.
        string copy = CopyFile2IsolatedStorage(source, "copy.txt");
        Assert.Equal("copied", File.ReadAllText(copy));
        Assert.Equal("", CopyFile2IsolatedStorage(Path.Combine(_temp, "missing.txt"), "copy2.txt"));

        DeleteFile("copy.txt");
        Assert.False(File.Exists(copy));
    }

    [Fact]
    public void WritePermissionIsProbed()
    {
        // The probe leaves no file behind in the folder it checks. A missing subfolder still
        // reports true, while a system folder the user cannot write to reports false.
        Assert.True(CheckWritePermissionsInApplicationDataFolder());
        Directory.CreateDirectory(_temp);
        Assert.True(CheckWritePermissionsInApplicationDataFolder(_temp));
        Assert.Empty(Directory.GetFiles(_temp));
        Assert.True(CheckWritePermissionsInApplicationDataFolder(Path.Combine(_temp, "missing")));
        Assert.False(CheckWritePermissionsInApplicationDataFolder("/proc"));
    }

    [Fact]
    public void SettingsAreWrittenAndReadAsXml()
    {
        // Relative names resolve under the subproduct folder, with subfolder "s" created; the
        // second write replaces the first.
        SerializeXml(new XmlSettings { Name = "first", Count = 3 }, "s\\settings.xml");
        var read = (XmlSettings)DeserializeXml(typeof(XmlSettings), "s\\settings.xml");
        Assert.Equal(("first", 3), (read.Name, read.Count));

        SerializeXml(new XmlSettings { Name = "second" }, "s\\settings.xml");
        Assert.Equal("second", ((XmlSettings)DeserializeXml(typeof(XmlSettings), "s\\settings.xml", true)).Name);

        // The overload with an explicit product and subproduct writes where GetFilePath points for
        // the same arguments.
        SerializeXml(new XmlSettings { Name = "explicit" }, "e.xml", _product, "Other");
        Assert.Equal("explicit", ((XmlSettings)DeserializeXml(typeof(XmlSettings), "e.xml", _product, "Other")).Name);
        Assert.True(File.Exists(GetFilePath("e.xml", _product, "Other")));

        // A missing file gives null from every overload, with no exception.
        Assert.Null(DeserializeXml(typeof(XmlSettings), "missing.xml"));
        Assert.Null(DeserializeXml(typeof(XmlSettings), "missing.xml", false));
        Assert.Null(DeserializeXml(typeof(XmlSettings), "missing.xml", _product, "Other"));
        Assert.Null(DeserializeXmlFromPath(typeof(XmlSettings), InProduct("missing.xml")));
    }

    [Fact]
    public void UnreadableSettingsGiveNullOnlyWhenAskedTo()
    {
        File.WriteAllText(GetFileName("broken.xml", false), "not xml");
        // Text that is not XML gives null when the flag is true and throws otherwise; a document
        // with the wrong root element throws InvalidOperationException from the serializer unless
        // the flag is set.
        Assert.Null(DeserializeXml(typeof(XmlSettings), "broken.xml", true));
        Assert.ThrowsAny<Exception>(() => DeserializeXml(typeof(XmlSettings), "broken.xml"));
        Assert.Null(DeserializeXmlFromPath(typeof(XmlSettings), GetFileName("broken.xml", false), true));

        string other = GetFileName("other.xml", false);
        File.WriteAllText(other, "<Other />");
        Assert.Null(DeserializeXmlFromPath(typeof(XmlSettings), other, true));
        Assert.Throws<InvalidOperationException>(() => DeserializeXmlFromPath(typeof(XmlSettings), other));
    }

    [Fact]
    public void RewritingSettingsKeepsTheFileDates()
    {
        Directory.CreateDirectory(_temp);
        string path = Path.Combine(_temp, "dated.xml");
        // Writes the file first, then sets a fixed last-write time to compare against after
        // rewriting.
        SerializeXmlWithPath(new XmlSettings { Name = "before" }, path);
        var written = new DateTime(2020, 1, 2, 3, 4, 5);
        File.SetLastWriteTime(path, written);

        // The content is replaced, but the earlier last-write time is restored and no extra file
        // is left in the folder; a path with no existing file is simply written.
        SerializeXmlWithPreservedDates(new XmlSettings { Name = "after" }, path);

        Assert.Equal("after", ((XmlSettings)DeserializeXmlFromPath(typeof(XmlSettings), path)).Name);
        Assert.Equal(written, File.GetLastWriteTime(path));
        Assert.Equal(new[] { path }, Directory.GetFiles(_temp));

        SerializeXmlWithPreservedDates(new XmlSettings { Name = "new" }, Path.Combine(_temp, "new.xml"));
        Assert.Equal("new", ((XmlSettings)DeserializeXmlFromPath(typeof(XmlSettings), Path.Combine(_temp, "new.xml"))).Name);
    }

    [Fact]
    public void LibraryPathIsRegisteredUnderT4BAndOldFormsRemoved()
    {
        var application = new UIControlledApplication();
        application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
            { { "Lib", "plain" }, { "T4R Lib", "revit" }, { "Other", "kept" } });

        // The entry under the plain name and the one with the "T4R " prefix are removed, and the
        // path is stored under "T4B Lib"; a second call replaces the value. RemoveFromLibraryPath
        // then removes only that entry, leaving other entries untouched.
        SetLibraryPaths(application, "Lib", @"C:\Lib");
        Assert.Equal(new Dictionary<string, string> { { "Other", "kept" }, { "T4B Lib", @"C:\Lib" } },
            application.ControlledApplication.GetLibraryPaths());

        SetLibraryPaths(application, "Lib", @"D:\Lib");
        Assert.Equal(new Dictionary<string, string> { { "Other", "kept" }, { "T4B Lib", @"D:\Lib" } },
            application.ControlledApplication.GetLibraryPaths());

        RemoveFromLibraryPath(application, "Lib");
        Assert.Equal(new Dictionary<string, string> { { "Other", "kept" } }, application.ControlledApplication.GetLibraryPaths());
    }
}
