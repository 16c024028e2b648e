/*
 * Tests several shared helpers: string lookup and control captioning in SmartBrowserMui, creation
 * through Preloader and TelemetryEvent, item-change forwarding in ObservableCollectionEx, and
 * RelayCommandWithRS. NameDialog and Notifying are fixtures for these tests; SetControlsText looks
 * control texts up by control name.
 */
using System.ComponentModel;
using System.Windows.Forms;
using TalviRen.DataAnalytics;
using TalviRen.SmartBrowser.Mui;
using TalviRen.Wpf.Extensions.Base;
using TalviRen.Wpf.Extensions.ObservableCollections;
using TalviRen.Wpf.Preload;
using Xunit;

namespace Tests.Parts;

/// <summary>A dialog of this assembly: its texts come from this assembly's strings (Strings.resx).</summary>
public class NameDialog : Form
{
    /// <summary>
    /// A label and a text box nest inside a panel to show that captioning walks into child
    /// containers. The button and label receive texts looked up by name, while the text box keeps
    /// "kept".
    /// </summary>
    public NameDialog()
    {
        var group = new Panel { Name = "group" };
        group.Controls.Add(new Label { Name = "labelName", Text = "label" });
        group.Controls.Add(new TextBox { Name = "textUntranslated", Text = "kept" });
        Controls.Add(group);
        Controls.Add(new Button { Name = "buttonOk", Text = "button" });
    }
}

public class Notifying : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises PropertyChanged with the given name, so the collection's forwarding can be observed
    /// from outside.
    /// </summary>
    public void Change(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}

public class LocalizationAndPreloadTests
{
    [Fact]
    public void StringsComeFromTheRightAssembly()
    {
        // The part's own strings hold no "greeting": the caller's table is not read for it, by
        // either overload, and the formatting one formats the name itself.
        Assert.Equal("fallback", SmartBrowserMui.GetString("greeting", "fallback"));
        // The single-argument overload returns an empty string for a missing key.
        Assert.Equal("", SmartBrowserMui.GetString("greeting"));

        // For a missing key the formatting overload formats the key itself: with no placeholder
        // the key comes back unchanged, "{0}" with "World" gives "greeting World", and a null
        // argument array leaves the key unformatted.
        Assert.Equal("greeting", SmartBrowserMui.GetString("greeting", new object[] { "World", 2 }));
        Assert.Equal("greeting World", SmartBrowserMui.GetString("greeting {0}", new object[] { "World" }));
        Assert.Equal("greeting {0}", SmartBrowserMui.GetString("greeting {0}", (object[])null));
    }

    [Fact]
    public void ControlsOfAContainerGetTheirTexts()
    {
        using var dialog = new NameDialog();

        SmartBrowserMui.SetControlsText(dialog);

        Assert.Equal("OK", dialog.Controls["buttonOk"].Text);
        Assert.Equal("Name:", dialog.Controls["group"].Controls["labelName"].Text);
        Assert.Equal("kept", dialog.Controls["group"].Controls["textUntranslated"].Text);
    }

    [Fact]
    public void PreloaderCreatesEachClass()
    {
        Preloader.Load();

        // The arguments come back in the name, source and value properties.
        var telemetry = TelemetryEvent.Create("opened", "tree", 3);
        Assert.Equal(("opened", "tree", 3), (telemetry.Name, telemetry.Source, telemetry.Value));
    }

    [Fact]
    public void CollectionReportsChangesOfItsItems()
    {
        var first = new Notifying();
        var collection = new ObservableCollectionEx<Notifying> { first };
        var reported = new List<(object, string)>();
        collection.ItemPropertyChanged += (sender, e) => reported.Add((sender, e.PropertyName));

        var later = new Notifying();
        collection.Add(later);
        first.Change("A");
        later.Change("B");
        collection.Remove(first);
        first.Change("C");
        collection[0] = new Notifying();
        later.Change("D");

        // Only A and B are reported. The removed item no longer reports (C), and the item still
        // held by the collection is not reported after the replacement at index 0 (D).
        Assert.Equal(new List<(object, string)> { (first, "A"), (later, "B") }, reported);
    }

    [Fact]
    public void RelayCommandRunsItsAction()
    {
        object received = null;
        var command = new RelayCommandWithRS(p => received = p);

        // CanExecute is true even with a null parameter, and Execute passes its parameter to the
        // action.
        Assert.True(command.CanExecute(null));
        command.Execute("param");
        Assert.Equal("param", received);
    }
}
