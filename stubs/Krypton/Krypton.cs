// Replacement of the Krypton Toolkit, Navigator and Docking controls that frmMain uses, written on
// Windows Forms, since Krypton is not served here. Only the members that frmMain calls are present.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// These enums hold only the members used here, whereas the Krypton enums of these names have
    /// many more.
    /// </summary>
    public enum ButtonStyle { Alternate, LowProfile }
    public enum PaletteMode { Office2010Blue }
    public enum PaletteBackStyle { FormMain }
    public enum PaletteBorderStyle { FormMain }

    public class HeaderValues
    {
        private readonly Label header;

        public HeaderValues(Label aHeader)
        {
            header = aHeader;
        }

        public string Heading
        {
            get { return header.Text; }
            set { header.Text = value; }
        }
    }

    public class KryptonGroupPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }
    }

    /// <summary>A container whose Panel holds the controls, between a primary and a secondary header.</summary>
    public class KryptonHeaderGroup : Control, ISupportInitialize
    {
        public KryptonHeaderGroup()
        {
            Panel = new KryptonGroupPanel { Dock = DockStyle.Fill };
            Label primary = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            Label secondary = new Label { Dock = DockStyle.Bottom, Height = 20 };
            primary.Font = new System.Drawing.Font(primary.Font, System.Drawing.FontStyle.Bold);
            Controls.Add(Panel);
            Controls.Add(primary);
            Controls.Add(secondary);
            ValuesPrimary = new HeaderValues(primary);
            ValuesSecondary = new HeaderValues(secondary);
        }

        public KryptonGroupPanel Panel { get; private set; }
        public HeaderValues ValuesPrimary { get; private set; }
        public HeaderValues ValuesSecondary { get; private set; }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }
    }

    public class ButtonValues
    {
        private readonly Control owner;

        public ButtonValues(Control aOwner)
        {
            owner = aOwner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; private set; }
        /// <summary>
        /// ButtonStyle and PaletteMode are only stored in this stub and change nothing on screen,
        /// unlike Krypton, where they set the button's look.
        /// </summary>
        public ButtonStyle ButtonStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonTreeView : TreeView
    {
        public PaletteBackStyle BackStyle { get; set; }
        /// <summary>
        /// In this stub, this BorderStyle hides TreeView.BorderStyle and is only stored, so the
        /// tree keeps its default border, unlike Krypton, where these styles set the tree's look.
        /// </summary>
        public new PaletteBorderStyle BorderStyle { get; set; }
        public ButtonStyle ItemStyle { get; set; }
    }
}

namespace ComponentFactory.Krypton.Navigator
{
    public enum BarItemSizing { Individual }

    /// <summary>A page of the navigator, shown as a tab; its tooltip is its title and body.</summary>
    public class KryptonPage : TabPage
    {
        private string toolTipTitle = "";
        private string toolTipBody = "";

        public KryptonPage(string text, string uniqueName) : base(text)
        {
            UniqueName = uniqueName;
        }

        public string UniqueName { get; set; }

        public string ToolTipTitle
        {
            get { return toolTipTitle; }
            // In this stub, the title and body are joined with a newline into the tab's plain
            // tooltip text, while Krypton shows them as a separate heading and body.
            set { toolTipTitle = value; ToolTipText = toolTipTitle + "\n" + toolTipBody; }
        }

        public string ToolTipBody
        {
            get { return toolTipBody; }
            set { toolTipBody = value; ToolTipText = toolTipTitle + "\n" + toolTipBody; }
        }
    }

    public class NavigatorBar
    {
        public BarItemSizing ItemSizing { get; set; }
    }

    public class NavigatorToolTips
    {
        private readonly TabControl owner;

        public NavigatorToolTips(TabControl aOwner)
        {
            owner = aOwner;
        }

        public bool AllowPageToolTips
        {
            get { return owner.ShowToolTips; }
            set { owner.ShowToolTips = value; }
        }
    }

    public class KryptonPageCollection : IEnumerable<KryptonPage>
    {
        private readonly TabControl owner;

        public KryptonPageCollection(TabControl aOwner)
        {
            owner = aOwner;
        }

        public void Add(KryptonPage page) { owner.TabPages.Add(page); }
        public void Remove(KryptonPage page) { owner.TabPages.Remove(page); }
        public IEnumerator<KryptonPage> GetEnumerator() { return owner.TabPages.OfType<KryptonPage>().ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace ComponentFactory.Krypton.Docking
{
    using ComponentFactory.Krypton.Navigator;

    /// <summary>A navigator that shows its pages as tabs.</summary>
    public class KryptonDockableNavigator : TabControl, ISupportInitialize
    {
        public KryptonDockableNavigator()
        {
            Pages = new KryptonPageCollection(this);
            Bar = new NavigatorBar();
            ToolTips = new NavigatorToolTips(this);
        }

        public KryptonPageCollection Pages { get; private set; }
        public NavigatorBar Bar { get; private set; }
        public NavigatorToolTips ToolTips { get; private set; }

        public KryptonPage SelectedPage
        {
            get { return SelectedTab as KryptonPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }
    }
}
