/*
 * Gives configuration tabs two preview images that change while the pointer is over a caption: a
 * 2D one in TabInnerImage and a 3D one in TabOutterImage. A subclass sets BaseImagePath and
 * BaseImageName and then calls SetDefaultImages. Each image URI is the folder chosen by
 * GetBaseImagePath, plus the stem, plus a suffix. MouseEnterCommand passes a UiGroupCaption to
 * MouseEnter, which switches to caption-specific images, and MouseLeaveCommand restores the
 * defaults. The folder depends on GLOBAL_STATE, which is read again each time an image is set.
 */
using System.Windows.Input;
using System.Xml.Serialization;
using TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using TalviRen.Wpf.Extensions.Base;
using TalviRen.Wpf.Extensions.EventsHandlers.WeakAction;
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;

namespace TalviRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
{
    /// <summary>
    /// Passes null add and remove actions; the tab subclasses here call this constructor
    /// implicitly.
    /// </summary>
    public MouseMoveChangeImageTabBase() : base(null, null)
    {

    }

    public MouseMoveChangeImageTabBase(
      WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
      WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
        : base(addTabAction, removeTabAction)
    {
       
    }

    public MouseMoveChangeImageTabBase(
      WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
      WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
      WeakFunc<bool> canAddTab,
      WeakFunc<bool> canRemoveTab)
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
    }

    public int SelectedTypeTabIndex { get; set; }

    /// <summary>
    /// BaseImagePath must end with a separator, because BaseImageName is appended to it directly.
    /// </summary>
    public string BaseImagePath = "";
    public string BaseImageName = "";

    /// <summary>
    /// Resets both images to their plain stems. For example, stem CNC_Nailing_Tab1 gives
    /// CNC_Nailing_Tab1_3D.png for the outer image and CNC_Nailing_Tab1_2D.png for the inner image.
    /// </summary>
    public void SetDefaultImages()
    {
        this.SetSecondaryImage("");
        this.SetPrimaryImage("");
    }

    private void SetSecondaryImage(string parameter)
    {
      
        // A blank or whitespace suffix falls back to the default file; otherwise stem "X" with
        // parameter "A" gives X_3D_A.png.
        if (!string.IsNullOrWhiteSpace(parameter))
        {
            this.TabOutterImage = this.GetBaseImagePath() + this.BaseImageName + "_3D_" + parameter +
                                  ".png";
        }
        else
        {
            this.TabOutterImage = this.GetBaseImagePath() + this.BaseImageName + "_3D.png";
        }
    }

    /// <summary>
    /// Returns BaseImagePath with its resource prefix swapped for the folder that matches the host
    /// type and steel setting. For example, Resources\Images\Tabs\CNC\ becomes
    /// Resources\ImagesFloorMetal\Tabs\CNC\ for a non-wall steel host, and
    /// Resources\ImagesFloorWood\Tabs\CNC\ for any other non-wall host.
    /// </summary>
    private string GetBaseImagePath()
    {


        var baseWoodImagePath =
            "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

        // Paths under NonSheathingParts have their own Images prefix, so the replacement targets
        // that prefix instead.
        if (BaseImagePath.Contains("NonSheathingParts"))
        {
            baseWoodImagePath =
                "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";

            if (GLOBAL_STATE.FRAME_HOST_TYPE != E_FrameHostType.WALL)
            {
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return this.BaseImagePath.Replace(baseWoodImagePath,"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
                }
                else
                {
                    return this.BaseImagePath.Replace(baseWoodImagePath,
                        "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
                }
            }
            else
            {
                // For a wall host only the steel case maps to ImagesM; a non-steel wall falls
                // through to the unchanged path.
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return this.BaseImagePath.Replace(baseWoodImagePath,
                        "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");

                }
            }
        }
        else
        {
            if (GLOBAL_STATE.FRAME_HOST_TYPE != E_FrameHostType.WALL)
            {
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return this.BaseImagePath.Replace(baseWoodImagePath,
                        "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
                }
                else
                {
                    return this.BaseImagePath.Replace(baseWoodImagePath,
                        "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
                }
            }
            else
            {
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return this.BaseImagePath.Replace(baseWoodImagePath,
                        "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
                }
            }
        }

      


        // Reached for non-steel wall hosts. Replace also leaves the path as it is when the
        // expected prefix does not occur in it.
        return this.BaseImagePath;
    }

    private void SetPrimaryImage(string parameter)
    {
       
        // Same suffix rule as SetSecondaryImage, but using _2D and writing TabInnerImage.
        if (!string.IsNullOrWhiteSpace(parameter))
        {
            this.TabInnerImage = this.GetBaseImagePath() + this.BaseImageName + "_2D_" + parameter +
                                  ".png";
        }
        else
        {
            this.TabInnerImage = this.GetBaseImagePath() + this.BaseImageName + "_2D.png";
        }
    }

    /// <summary>
    /// Created on first read and then cached; XmlIgnore keeps the command out of the tab's XML
    /// serialization.
    /// </summary>
    [XmlIgnore]
    public ICommand MouseEnterCommand
    {
        get
        {
            if (_mouseEnterCommand == null)
            {
                this._mouseEnterCommand = new RelayCommandWithRS((param =>
                {
                   
                    this.MouseEnter(param);
                }));
            }

            return this._mouseEnterCommand;
        }

        // An assigned value replaces the cached command, and assigning null makes the getter build
        // a fresh one.
        set { this._mouseEnterCommand = value; }
    }

    [XmlIgnore]
    public ICommand MouseLeaveCommand
    {
        get
        {
            if (this._mouseLeaveCommand == null)
            {
                this._mouseLeaveCommand = new RelayCommandWithRS((param =>
                {
                  
                    this.MouseLeave(param);
                }));
            }

            return this._mouseLeaveCommand;
        }

        set { this._mouseLeaveCommand = value; }
    }
    
    private ICommand _mouseEnterCommand;
    private ICommand _mouseLeaveCommand;
    
    /// <summary>
    /// Only a UiGroupCaption argument changes anything; null or any other type leaves the images as
    /// they are. Each image takes the caption's suffix, or its default when the suffix is blank.
    /// Any exception is swallowed, so if the secondary update throws, the primary image stays
    /// changed.
    /// </summary>
    private void MouseEnter(object param)
    {
        try
        {
            if (param != null)
            {
                {
                    var uiParam = param as UiGroupCaption;
                    if (uiParam != null)
                    {
                        if (!string.IsNullOrWhiteSpace(uiParam.DisplayImage))
                        {
                            this.SetPrimaryImage(uiParam.DisplayImage);
                        }
                        else
                        {
                            this.SetPrimaryImage("");
                        }
                        if (!string.IsNullOrWhiteSpace(uiParam.DisplayImageSecondary))
                        {
                            this.SetSecondaryImage(uiParam.DisplayImageSecondary);
                        }
                        else
                        {
                            this.SetSecondaryImage("");
                        }
                    }
                    
                }
            }
        }
        catch
        {
            //ignore
        }
    }
    /// <summary>
    /// Ignores its argument and restores both default images.
    /// </summary>
    private void MouseLeave(object param)
    {
       this.SetDefaultImages();
    }
}
