/*
 * Tests three framing helpers. The first names an assembly view with a prefix, falls back to a
 * free name and logs an error when the name is taken. The second matches a stored type that is
 * missing from the project by family name, type name and UID. The third is a curve validator that
 * accepts every curve.
 */
using Autodesk.Revit.DB;
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TalviRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using TalviRen.Revit.FramingExtensions4D.Classes.Framing.Update;
using TalviRen.Revit.FramingExtensions4D.Classes.WorkShop;
using TalviRen.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using TalviRen.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace Tests.Framing;

public class OtherFramingClassesTests
{
    [Fact]
    public void ViewNameIsSetOrTheNextFreeOneTaken()
    {
        var doc = new Document();
        // A-Plan and A-Plan1 are both taken. The fallback asserted below is "A-Plan 1", with a
        // space, which neither of them holds.
        new View(doc) { Name = "A-Plan" };
        new View(doc) { Name = "A-Plan1" };
        var view = new View(doc);
        // The error log is static, so it is cleared to make the counts below start at zero.
        AssemblyErrorLoger.Entries.Clear();

        Assert.True(new ViewConfigItem().SetViewName(view, "Section", "A-"));
        Assert.Equal("A-Section", view.Name);
        Assert.Empty(AssemblyErrorLoger.Entries);

        // With true as the fourth argument, the taken name still returns false. The view ends up
        // named "A-Plan 1" and one error entry is logged against it.
        Assert.False(new ViewConfigItem().SetViewName(view, "Plan", "A-", true));
        Assert.Equal("A-Plan 1", view.Name);
        var entry = Assert.Single(AssemblyErrorLoger.Entries);
        Assert.Equal((ReportItemType.Error, "The view name \"A-Plan\" could not be set."), (entry.Type, entry.Message));
        Assert.Same(view, entry.View);

        // With both flags false, the taken name A-Plan1 fails, the name is left unchanged and
        // nothing more is logged.
        Assert.False(new ViewConfigItem().SetViewName(view, "Plan1", "A-", false, false));
        Assert.Equal("A-Plan 1", view.Name);
        Assert.Single(AssemblyErrorLoger.Entries);

        // Without the flags, a taken name fails again and adds a second entry.
        Assert.False(new ViewConfigItem().SetViewName(view, "Plan", "A-"));
        Assert.Equal(2, AssemblyErrorLoger.Entries.Count);

        // A null view and a blank name both return true and change nothing.
        Assert.True(new ViewConfigItem().SetViewName(null, "Plan"));
        Assert.True(new ViewConfigItem().SetViewName(view, " ", ""));
        Assert.Equal("A-Plan 1", view.Name);
    }

    [Fact]
    public void MissingTypeInfoMatchesOnFamilyNameAndUid()
    {
        // Width and Depth differ from those of the compared items below, yet they still match.
        // Only family name, type name and UID decide equality, and a null of either type gives
        // false.
        var stored = new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u1", Width = 45, Depth = 95 };
        var fromStored = new OriginalTypeInfoNotFoundInCurrentProject(stored);
        var fromBase = new OriginalTypeInfoNotFoundInCurrentProject((CommonTypeInfoBase)stored);
        var fromValues = new OriginalTypeInfoNotFoundInCurrentProject("Stud", "45x95", "u1", 45, 95);

        foreach (var info in new[] { fromStored, fromBase, fromValues })
            Assert.Equal(("Stud", "45x95", "u1", 45.0, 95.0), (info.TypeFamilyName, info.TypeName, info.TypeUID, info.Width, info.Depth));

        Assert.True(fromValues.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u1", Width = 1 }));
        Assert.True(fromValues.IsEqaulTo((CommonTypeInfoBase)new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u1" }));
        Assert.False(fromValues.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u2" }));
        Assert.False(fromValues.IsEqaulTo(new SerializedType { TypeFamilyName = "Joist", TypeName = "45x95", TypeUID = "u1" }));
        Assert.False(fromValues.IsEqaulTo((SerializedType)null));
        Assert.False(fromValues.IsEqaulTo((CommonTypeInfoBase)null));
    }

    [Fact]
    public void EmptyValidatorAcceptsEveryCurve()
    {
        // Even a null curve is accepted.
        IOpeningCurveValidator validator = new EmptyValidator();

        Assert.True(validator.IsCurveValidForFrame(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0))));
        Assert.True(validator.IsCurveValidForFrame(null));
    }
}
