// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. This file holds the panel, the group
// box, the tab strip and the shape a form can take.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.VSX.WinControls.Primitives;

namespace Telerik.VSX.WinControls.UI
{
    /// <summary>
    /// A Panel. Its element tree has one child, the panel's own element, whose children are the
    /// fill (index 0) and the border (index 1).
    /// </summary>
    public class RadPanel : Panel, ISupportInitialize
    {
        private ControlElement rootElement;

        public ControlElement GetChildAt(int index)
        {
            if (this.rootElement == null)
            {
                this.rootElement = new ControlElement(new ControlElement(new FillPrimitive(this), new BorderPrimitive(this)));
            }

            return this.rootElement.GetChildAt(index);
        }

        /// <summary>
        /// Nothing to defer: the designer's settings take effect as they are made.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// The header of a group box; hiding it hides the box's header text.
    /// </summary>
    public class GroupBoxHeader : ControlElement
    {
        private readonly RadGroupBox owner;

        internal GroupBoxHeader(RadGroupBox owner)
        {
            this.owner = owner;
        }

        public ElementVisibility Visibility
        {
            get { return this.owner.HeaderVisible ? ElementVisibility.Visible : ElementVisibility.Hidden; }
            set { this.owner.HeaderVisible = value == ElementVisibility.Visible; }
        }
    }

    /// <summary>
    /// A GroupBox whose header text is HeaderText (the same as Text). The box's element has the
    /// fill at index 0 and the header at index 1. While the header is hidden, the box shows no
    /// header text and Text reads empty; HeaderText keeps the text for when it is shown again.
    /// </summary>
    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        private string headerText = string.Empty;
        private bool headerVisible = true;
        private ControlElement groupBoxElement;

        public ControlElement GroupBoxElement
        {
            get
            {
                if (this.groupBoxElement == null)
                {
                    this.groupBoxElement = new ControlElement(new FillPrimitive(this), new GroupBoxHeader(this));
                }

                return this.groupBoxElement;
            }
        }

        public override string Text
        {
            get
            {
                return this.headerVisible ? this.headerText : string.Empty;
            }
            set
            {
                this.headerText = value ?? string.Empty;
                base.Text = this.headerText;
                this.Invalidate();
            }
        }

        public string HeaderText
        {
            get { return this.headerText; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Held only: the box shows no header or footer images.
        /// </summary>
        public int HeaderImageIndex { get; set; }

        public string HeaderImageKey { get; set; }

        public int FooterImageIndex { get; set; }

        public string FooterImageKey { get; set; }

        /// <summary>
        /// Held only: WinForms places a group box's header text itself.
        /// </summary>
        public Padding HeaderMargin { get; set; }

        internal bool HeaderVisible
        {
            get
            {
                return this.headerVisible;
            }
            set
            {
                this.headerVisible = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Nothing to defer: the designer's settings take effect as they are made.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A rounded-rectangle shape for a form or panel, as a component. Nothing here applies it.
    /// </summary>
    public class RoundRectShape : Component
    {
        public RoundRectShape()
        {
        }

        public RoundRectShape(IContainer container)
        {
            container.Add(this);
        }
    }

    /// <summary>
    /// Where a tab strip puts the buttons that scroll its tabs. Held only: a TabControl places
    /// its own.
    /// </summary>
    public enum TabScrollButtonsPosition
    {
        LeftAndRight,
        LeftAndRightBottom,
        RightBottom
    }

    /// <summary>
    /// One tab of a <see cref="RadTabStrip"/>; its ContentPanel is the TabPage the strip shows.
    /// </summary>
    public class TabItem : RadItem
    {
        private readonly TabPage contentPanel = new TabPage();
        private bool selectWhenShown;

        public TabPage ContentPanel
        {
            get { return this.contentPanel; }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                this.contentPanel.Text = base.Text;
            }
        }

        /// <summary>
        /// Whether this is the strip's selected tab. Set before the tab is on a strip, it is
        /// selected when it is added.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                TabControl strip = this.contentPanel.Parent as TabControl;
                return strip != null ? strip.SelectedTab == this.contentPanel : this.selectWhenShown;
            }
            set
            {
                TabControl strip = this.contentPanel.Parent as TabControl;
                if (strip == null)
                {
                    this.selectWhenShown = value;
                }
                else if (value)
                {
                    strip.SelectedTab = this.contentPanel;
                }
            }
        }

        /// <summary>
        /// Held only: a TabControl aligns, spaces and focuses its tab headers itself.
        /// </summary>
        public ContentAlignment Alignment { get; set; }

        public Padding Margin { get; set; }

        public bool CanFocus { get; set; }

        /// <summary>
        /// Held only: the style class of the tab, for themes, of which there are none here.
        /// </summary>
        public string Class { get; set; }

        internal bool TakeSelectWhenShown()
        {
            bool select = this.selectWhenShown;
            this.selectWhenShown = false;
            return select;
        }
    }

    /// <summary>
    /// A TabControl whose tabs are the <see cref="TabItem"/>s in Items, in order.
    /// </summary>
    public class RadTabStrip : TabControl, ISupportInitialize
    {
        private readonly RadItemCollection items;

        public RadTabStrip()
        {
            this.items = new TabItemCollection(this);
        }

        public RadItemCollection Items
        {
            get { return this.items; }
        }

        /// <summary>
        /// Held only: a TabControl does not scroll its content.
        /// </summary>
        public Size AutoScrollMargin { get; set; }

        public Size AutoScrollMinSize { get; set; }

        /// <summary>
        /// Held only: a TabControl scrolls its tab headers itself.
        /// </summary>
        public int ScrollOffsetStep { get; set; }

        public TabScrollButtonsPosition TabScrollButtonsPosition { get; set; }

        /// <summary>
        /// Selects the first tab, if there is one; every tab of a TabControl is visible.
        /// </summary>
        public void SelectFirstVisibleItem()
        {
            if (this.TabPages.Count > 0)
            {
                this.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Nothing to defer: the designer's settings take effect as they are made.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Lays the tab pages out again to match Items, keeping the selected page if it stays.
        /// </summary>
        private void SyncTabPages()
        {
            TabPage selected = this.SelectedTab;
            List<TabPage> pages = new List<TabPage>();
            TabItem toSelect = null;
            foreach (RadItem item in this.items)
            {
                TabItem tab = item as TabItem;
                if (tab != null)
                {
                    pages.Add(tab.ContentPanel);
                }
            }

            this.TabPages.Clear();
            this.TabPages.AddRange(pages.ToArray());

            foreach (RadItem item in this.items)
            {
                TabItem tab = item as TabItem;
                if (tab != null && tab.TakeSelectWhenShown())
                {
                    toSelect = tab;
                }
            }

            if (toSelect != null)
            {
                this.SelectedTab = toSelect.ContentPanel;
            }
            else if (selected != null && pages.Contains(selected))
            {
                this.SelectedTab = selected;
            }
        }

        private class TabItemCollection : RadItemCollection
        {
            private readonly RadTabStrip owner;

            public TabItemCollection(RadTabStrip owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, RadItem item)
            {
                base.InsertItem(index, item);
                this.owner.SyncTabPages();
            }

            protected override void SetItem(int index, RadItem item)
            {
                base.SetItem(index, item);
                this.owner.SyncTabPages();
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                this.owner.SyncTabPages();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                this.owner.SyncTabPages();
            }
        }
    }
}
