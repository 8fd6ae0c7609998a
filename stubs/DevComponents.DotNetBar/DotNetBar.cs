// Stand-in for the DevComponents DotNetBar control library, which no package registry serves:
// plain Windows Forms controls with only the members this program uses.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { OrangeWithBackground, BlueWithBackground }
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCornerType { Square, Rounded }
    public enum eDotNetBarStyle { Office2007, StyleManagerControlled }
    public enum eOrientation { Horizontal, Vertical }
    public enum eProgressItemType { Standard, Marquee }
    public enum eStyle { Windows7Blue }
    public enum eStyleBorderType { None, Solid, Double }
    public enum eStyleTextAlignment { Near, Center }

    // Style settings are only kept; they do not change the look.
    public class ElementStyle
    {
        public Color BackColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public string Class { get; set; } = "";
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }

    // Controls stay at the sizes the designer gave them: Mono's fonts would otherwise scale the
    // form down, and a button under about 21 pixels high loses its text.
    public class Office2007Form : Form
    {
        protected override bool ScaleChildren => false;
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) { }
    }

    /// <summary>
    /// ColorTable and Style are only stored; in DotNetBar they set the button's colors and drawing
    /// style, while here the plain Button look stays.
    /// </summary>
    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class LabelX : Label
    {
        StringAlignment textAlignment;
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }

    public class ItemPanel : Panel
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public eOrientation LayoutOrientation { get; set; }
        public string LicenseKey { get; set; }
    }

    public class StyleManager : Component
    {
        /// <summary>
        /// Unlike DotNetBar's StyleManager, which applies ManagerStyle to the application's forms
        /// and controls, this one only adds itself to the container and stores the value.
        /// </summary>
        public StyleManager(IContainer container) { container?.Add(this); }
        public eStyle ManagerStyle { get; set; }
    }

    // An item of a RibbonControl. Its visible ToolStripButton raises Click; so does PerformClick().
    public class BaseItem
    {
        internal readonly ToolStripButton Button = new ToolStripButton { AutoToolTip = false };
        public BaseItem() { Button.Click += (s, e) => PerformClick(); }
        public event EventHandler Click;
        public string Name { get { return Button.Name; } set { Button.Name = value; } }
        public string Text { get { return Button.Text; } set { Button.Text = value; } }
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonItem : BaseItem { }

    public class QatCustomizeItem : BaseItem { }

    // Items shown on a ToolStrip (or, with no strip, only kept).
    public class ItemCollection : Collection<BaseItem>
    {
        readonly ToolStrip strip;
        internal ItemCollection(ToolStrip strip) { this.strip = strip; }
        public void AddRange(BaseItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            strip?.Items.Insert(index, item.Button);
        }
    }

    public class SystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    // A tool strip showing one button per item of Items.
    public class RibbonControl : ToolStrip
    {
        public RibbonControl()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            Items = new ItemCollection(this);
            // With no ToolStrip behind it, this collection only keeps its items, so quick access
            // toolbar items are never shown, unlike in DotNetBar's ribbon.
            QuickToolbarItems = new ItemCollection(null);
        }
        public new ItemCollection Items { get; }
        public ItemCollection QuickToolbarItems { get; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// These texts are stored and never shown; DotNetBar uses them on the ribbon's menus and on
        /// its quick access toolbar dialog.
        /// </summary>
        public SystemText SystemText { get; } = new SystemText();
        public bool AutoExpand { get; set; }
        public bool EnableQatPlacement { get; set; }
        public bool FadeEffect { get; set; }
        public Font KeyTipsFont { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public int TabGroupHeight { get; set; }
    }
}
