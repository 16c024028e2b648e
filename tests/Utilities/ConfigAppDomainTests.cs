/*
 * Exercises ConfigAppDomain, a static store of named values: InitAppDomain seeds language,
 * product, subproduct, help address and display name, and the paired setters and getters read and
 * write that same store. Subproduct values drive the product-kind checks, and a component's help
 * address is found by its AppGuid parameter. Because the state is static, values one test sets
 * stay visible to the others, so tests that touch shared keys reset them.
 */
using Ac.Products;
using TalviRen.Utilities.AppDomainUtils;
using Xunit;

namespace Tests.Utilities;

public class ConfigAppDomainTests
{
    [Fact]
    public void ModulesShareValuesThroughTheAppDomain()
    {
        // Setting a function before InitAppDomain shows that initialisation resets it: the later
        // read expects an empty string, not "stale".
        ConfigAppDomain.SetActiveFunction("stale");
        ConfigAppDomain.InitAppDomain("de", "Product", "Sub", "http://localhost/help", "Shown Name");

        Assert.Equal("http://localhost/help", ConfigAppDomain.GetHelpUrl());
        Assert.Equal("Product", ConfigAppDomain.GetValue("ApplicationData_ProductF47", ""));
        Assert.Equal("Sub", ConfigAppDomain.GetValue("ApplicationData_SubProductF47", ""));
        Assert.Equal("de", ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsF47.LocalizationLanguage", ""));
        Assert.Equal("Shown Name", ConfigAppDomain.GetComponentDisplayName());
        Assert.Equal("", ConfigAppDomain.GetActiveFunction());

        ConfigAppDomain.SetComponentLibaryPath(@"C:\Library");
        ConfigAppDomain.SetComponentLibaryPathDomain(@"D:\Library");
        ConfigAppDomain.SetComponentName("component");
        ConfigAppDomain.SetDisplayVersion("2.1");
        ConfigAppDomain.SetActiveFunction("Framing");
        ConfigAppDomain.SetComponentProgramDataForlder("data");
        ConfigAppDomain.SetComponentLibraryUnitType("Metric");
        // A whitespace-only desired language, read with "xx" as the argument, is expected to give
        // "en".
        ConfigAppDomain.SetDesiredLanguage(" ");

        Assert.Equal(@"C:\Library", ConfigAppDomain.GetComponentLibaryPath());
        Assert.Equal(@"D:\Library", ConfigAppDomain.GetComponentLibaryPathDomain());
        Assert.Equal("component", ConfigAppDomain.GetComponentName());
        Assert.Equal("2.1", ConfigAppDomain.GetDisplayVersion());
        Assert.Equal("Framing", ConfigAppDomain.GetActiveFunction());
        Assert.Equal("data", ConfigAppDomain.GetComponentProgramDataForlder());
        Assert.Equal("Metric", ConfigAppDomain.GetComponentLibraryUnitType());
        Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));
    }

    [Fact]
    public void SubproductTellsTheProductKind()
    {
        // Cleared first, since another test may have left a value under this key.
        ConfigAppDomain.SetValue("ApplicationData_SubProductF47CLT", "");
        ConfigAppDomain.SetValue("ApplicationData_SubProductF47", "OAK");
        // "OAK" in the main subproduct key counts as wood framing CLT and not as documentation.
        Assert.True(ConfigAppDomain.IsWoodFramingClt());
        Assert.False(ConfigAppDomain.IsSmartDocumentation());

        ConfigAppDomain.SetValue("ApplicationData_SubProductF47", "DOCUMENTATION");
        Assert.True(ConfigAppDomain.IsSmartDocumentation());
        Assert.False(ConfigAppDomain.IsWoodFramingClt());
        // The combined check is true when either of the two kinds holds.
        Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());

        ConfigAppDomain.SetValue("ApplicationData_SubProductF47", "Framing");
        Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        // The CLT key alone can make the product documentation even while the main key holds
        // "Framing".
        ConfigAppDomain.SetValue("ApplicationData_SubProductF47CLT", "DOCUMENTATION");
        Assert.True(ConfigAppDomain.IsSmartDocumentation());
        // Reset so the static store does not leak this value into other tests.
        ConfigAppDomain.SetValue("ApplicationData_SubProductF47CLT", "");
    }

    [Fact]
    public void HelpAddressComesFromTheComponentsAppGuid()
    {
        var component = new Component();
        // With no AppGuid parameter there is nothing to look up, so the address is empty.
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

        component.Parameters.Add(new ComponentParameter { Key = "AppGuid", Value = "guid-1" });
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

        // The address is stored under the AppGuid value followed by "HelpUrl", here
        // "guid-1HelpUrl".
        ConfigAppDomain.SetValue("guid-1HelpUrl", "http://localhost/guid-1");
        Assert.Equal("http://localhost/guid-1", ConfigAppDomain.GetHelpAdress(component));
    }

    [Fact]
    public void ShowHelpSwallowsAFailingLinkHandler()
    {
        // No browser is installed here, so opening the help link fails; the help call must not.
        ConfigAppDomain.InitAppDomain("en", "Product", "Sub", "http://localhost/help/page");

        // The test has no assertion; any exception escaping ShowHelp would fail it.
        ConfigAppDomain.ShowHelp();
    }
}
