// Stand-in for the VSTO runtime's ribbon (Microsoft.Office.Tools.Ribbon) and Office's RibbonControlSize:
// each control keeps its state, and the host raises a control's Click and the ribbon's Load as Office does.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : System.EventArgs
    {
        public RibbonControlEventArgs(RibbonControl control) { Control = control; }
        public RibbonControl Control { get; }
    }

    public class RibbonUIEventArgs : System.EventArgs { }

    public enum RibbonBoxStyle { Horizontal, Vertical }

    public interface IRibbonExtension { }

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonBox CreateRibbonBox() => new RibbonBox();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
        public RibbonCheckBox CreateRibbonCheckBox() => new RibbonCheckBox();
        public RibbonEditBox CreateRibbonEditBox() => new RibbonEditBox();
        public RibbonLabel CreateRibbonLabel() => new RibbonLabel();
        public RibbonSeparator CreateRibbonSeparator() => new RibbonSeparator();
        public RibbonDropDown CreateRibbonDropDown() => new RibbonDropDown();
        public RibbonDropDownItem CreateRibbonDropDownItem() => new RibbonDropDownItem();
    }

    public class RibbonComponent : Component
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// These three do nothing in this stub, whereas the VSTO runtime uses them to hold off and
        /// then redo the ribbon's layout.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonBase : RibbonComponent, IRibbonExtension
    {
        protected RibbonBase(RibbonFactory factory) { Factory = factory; }
        public RibbonFactory Factory { get; }
        public string RibbonType { get; set; }
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;

        /// <summary>Office loads the ribbon once, after the add-in's Startup.</summary>
        public void RaiseLoad() => Load?.Invoke(this, new RibbonUIEventArgs());
    }

    public class RibbonTab : RibbonComponent
    {
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonControl : RibbonComponent
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool ShowImage { get; set; }
        public bool ShowLabel { get; set; } = true;
        public string OfficeImageId { get; set; }
        public Image Image { get; set; }
        public Core.RibbonControlSize ControlSize { get; set; }
        public string SuperTip { get; set; }
        public string SizeString { get; set; }
        /// <summary>
        /// Every control here carries Click, groups and edit boxes included; in VSTO only controls
        /// such as buttons and check boxes have a Click event.
        /// </summary>
        public event RibbonControlEventHandler Click;

        /// <summary>The user's click: a disabled control raises nothing and gives false.</summary>
        public bool RaiseClick()
        {
            if (!Enabled)
                return false;
            OnClicking();
            Click?.Invoke(this, new RibbonControlEventArgs(this));
            return true;
        }

        protected virtual void OnClicking() { }
    }

    public class RibbonGroup : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonBox : RibbonGroup
    {
        public RibbonBoxStyle BoxStyle { get; set; }
    }

    public class RibbonButton : RibbonControl { }

    public class RibbonLabel : RibbonControl { }

    public class RibbonSeparator : RibbonControl { }

    public class RibbonCheckBox : RibbonControl
    {
        public bool Checked { get; set; }

        protected override void OnClicking() => Checked = !Checked;
    }

    public class RibbonEditBox : RibbonControl
    {
        public string Text { get; set; }
        public int MaxLength { get; set; }
    }

    public class RibbonDropDownItem : RibbonComponent { }

    public class RibbonDropDown : RibbonControl
    {
        private RibbonDropDownItem _selectedItem;

        public IList<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();
        public bool ShowItemImage { get; set; }

        /// <summary>The picked item while it is in the list, else the first one.</summary>
        public RibbonDropDownItem SelectedItem
        {
            get => Items.Contains(_selectedItem) ? _selectedItem : (Items.Count > 0 ? Items[0] : null);
            set => _selectedItem = value;
        }
    }
}
