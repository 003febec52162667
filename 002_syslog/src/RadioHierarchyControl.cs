/*
 * Shows one tab per radio kind, each holding a tree of stored devices grouped by
 * RadioHierarchyBuilder. RebuildPages creates the tabs from the kinds enabled in settings,
 * filtered by AllowedKinds, and DevicePageLoad handlers can veto a tab. Trees fill lazily:
 * selecting a tab goes through RestoreSelectedNode to LoadRadioData, which reads device storage
 * and lets DevicesLoad handlers replace the list before the tree is built. Tree selection and
 * double-click events are re-raised as this control's events. Subscribers attach through paired
 * Add/Remove methods that swap the delegate fields with compare-and-swap loops.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Threading;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.Storage;
using JALVATRA.RadioTools.Devices.v2;
using Telerik.WinControls.UI;

internal sealed class RadioHierarchyControl : UserControl
{
	/// <summary>
	/// An empty list means every kind enabled in settings gets a tab; see IsPageEnabled.
	/// </summary>
	public List<RadioKind> AllowedKinds = new List<RadioKind>();

	private RadContextMenu _contextMenu;

	/// <summary>
	/// True while RebuildPages runs, so page selection changes caused by clearing and adding pages
	/// do not trigger tree loads.
	/// </summary>
	private bool _restoringSelection;

	private EventHandler<EventArgs> SelectedNodesChanged;

	private EventHandler<EventArgs> SelectedNodeChanged;

	private EventHandler<EventArgs> SelectedNodeDoubleClick;

	private EventHandler<DevicesLoadingArgs> DevicesLoad;

	private EventHandler<PageAddingArgs> DevicePageLoad;

	private IContainer components;

	private Panel panel2;

	private RadPageView devicesPageView;

	public RadioHierarchyControl()
	{
		this.InitializeComponent();
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public new RadContextMenu ContextMenu
	{
		get
		{
			return this._contextMenu;
		}
		set
		{
			// The setter pushes the menu to every existing tree, and RebuildPages hands it to
			// trees created later.
			this._contextMenu = value;
			foreach (RadPageViewPage page in this.devicesPageView.Pages)
			{
				this.GetTreeView(page).RadContextMenu = this._contextMenu;
			}
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public PageViewMode ViewMode
	{
		get
		{
			return this.devicesPageView.ViewMode;
		}
		set
		{
			this.devicesPageView.ViewMode = value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public RadioHierarchyItem SelectedItem
	{
		get
		{
			RadTreeView nodesTreeViewByKind = this.GetTreeViewByKind(this.SelectedKind);
			// Null when no tab is selected, when its tree has no selected node, or when the node's
			// Tag is not a RadioHierarchyItem.
			if (nodesTreeViewByKind == null || nodesTreeViewByKind.SelectedNode == null)
			{
				return null;
			}
			return nodesTreeViewByKind.SelectedNode.Tag as RadioHierarchyItem;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public RadioKind SelectedKind
	{
		get
		{
			if (this.devicesPageView.SelectedPage == null)
			{
				return RadioKind.Unknown;
			}
			// Every page's Tag is the RadioKindItem set in RebuildPages, and this cast relies on
			// that.
			return ((RadioKindItem)this.devicesPageView.SelectedPage.Tag).Kind;
		}
		set
		{
			// The target tree is loaded first if it is empty, and the tab is switched afterwards;
			// Unknown clears the tab selection instead.
			this.RestoreSelectedNode(value);
			RadPageViewPage pageForItem = this.devicesPageView.Pages.FirstOrDefault((RadPageViewPage p) => ((RadioKindItem)p.Tag).Kind == value);
			if (pageForItem != null)
			{
				this.devicesPageView.SelectedPage = pageForItem;
			}
		}
	}

	public IEnumerable<RadioKind> GetAllowedKinds()
	{
		return this.AllowedKinds;
	}

	/// <summary>
	/// This overload adds action to SelectedNodesChanged. The loop reads the field, builds a
	/// combined delegate, and retries CompareExchange until no other thread changed the field in
	/// between, so concurrent subscriptions are not lost.
	/// </summary>
	public void AddDevicesLoading(EventHandler<EventArgs> action)
	{
		EventHandler<EventArgs> eventHandler = this.SelectedNodesChanged;
		EventHandler<EventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<EventArgs> value = (EventHandler<EventArgs>)Delegate.Combine(eventHandler2, action);
			eventHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.SelectedNodesChanged, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// Uses the same compare-and-swap loop to remove action from SelectedNodesChanged; removing a
	/// handler that is not attached leaves the field as it was.
	/// </summary>
	public void RemoveDevicesLoading(EventHandler<EventArgs> action)
	{
		EventHandler<EventArgs> eventHandler = this.SelectedNodesChanged;
		EventHandler<EventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<EventArgs> value = (EventHandler<EventArgs>)Delegate.Remove(eventHandler2, action);
			eventHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.SelectedNodesChanged, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// Uses the same loop for SelectedNodeChanged, which is raised when any tab's tree changes its
	/// selected node.
	/// </summary>
	public void AddNodeSelectionChanged(EventHandler<EventArgs> action)
	{
		EventHandler<EventArgs> eventHandler = this.SelectedNodeChanged;
		EventHandler<EventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<EventArgs> value = (EventHandler<EventArgs>)Delegate.Combine(eventHandler2, action);
			eventHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.SelectedNodeChanged, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	public void RemoveNodeSelectionChanged(EventHandler<EventArgs> action)
	{
		EventHandler<EventArgs> eventHandler = this.SelectedNodeChanged;
		EventHandler<EventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<EventArgs> value = (EventHandler<EventArgs>)Delegate.Remove(eventHandler2, action);
			eventHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.SelectedNodeChanged, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// Uses the same loop for SelectedNodeDoubleClick, which is raised on a node double-click in
	/// any tree.
	/// </summary>
	public void AddNodeDoubleClicked(EventHandler<EventArgs> action)
	{
		EventHandler<EventArgs> eventHandler = this.SelectedNodeDoubleClick;
		EventHandler<EventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<EventArgs> value = (EventHandler<EventArgs>)Delegate.Combine(eventHandler2, action);
			eventHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.SelectedNodeDoubleClick, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	public void RemoveNodeDoubleClicked(EventHandler<EventArgs> action)
	{
		EventHandler<EventArgs> eventHandler = this.SelectedNodeDoubleClick;
		EventHandler<EventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<EventArgs> value = (EventHandler<EventArgs>)Delegate.Remove(eventHandler2, action);
			eventHandler = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.SelectedNodeDoubleClick, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// The handler type picks this overload, which subscribes to DevicesLoad; that event is raised
	/// in LoadRadioData before the tree is built.
	/// </summary>
	public void AddDevicesLoading(EventHandler<DevicesLoadingArgs> action)
	{
		EventHandler<DevicesLoadingArgs> eventHandler = this.DevicesLoad;
		EventHandler<DevicesLoadingArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<DevicesLoadingArgs> value = (EventHandler<DevicesLoadingArgs>)Delegate.Combine(eventHandler2, action);
			eventHandler = Interlocked.CompareExchange<EventHandler<DevicesLoadingArgs>>(ref this.DevicesLoad, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	public void RemoveDevicesLoading(EventHandler<DevicesLoadingArgs> action)
	{
		EventHandler<DevicesLoadingArgs> eventHandler = this.DevicesLoad;
		EventHandler<DevicesLoadingArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<DevicesLoadingArgs> value = (EventHandler<DevicesLoadingArgs>)Delegate.Remove(eventHandler2, action);
			eventHandler = Interlocked.CompareExchange<EventHandler<DevicesLoadingArgs>>(ref this.DevicesLoad, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// The handler type picks this overload, which subscribes to DevicePageLoad; that event is
	/// raised once for each candidate tab in RebuildPages.
	/// </summary>
	public void AddDevicesLoading(EventHandler<PageAddingArgs> action)
	{
		EventHandler<PageAddingArgs> eventHandler = this.DevicePageLoad;
		EventHandler<PageAddingArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<PageAddingArgs> value = (EventHandler<PageAddingArgs>)Delegate.Combine(eventHandler2, action);
			eventHandler = Interlocked.CompareExchange<EventHandler<PageAddingArgs>>(ref this.DevicePageLoad, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	public void RemoveDevicesLoading(EventHandler<PageAddingArgs> action)
	{
		EventHandler<PageAddingArgs> eventHandler = this.DevicePageLoad;
		EventHandler<PageAddingArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<PageAddingArgs> value = (EventHandler<PageAddingArgs>)Delegate.Remove(eventHandler2, action);
			eventHandler = Interlocked.CompareExchange<EventHandler<PageAddingArgs>>(ref this.DevicePageLoad, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	protected override void OnCreateControl()
	{
		base.OnCreateControl();
		// Tabs are first built when the control is created, so AllowedKinds and handlers set
		// before then take effect.
		this.RebuildPages();
	}

	public void SetAllowedKinds(IEnumerable<RadioKind> kinds)
	{
		// Null is treated as empty, which enables all kinds. Before creation only the list is
		// stored, and OnCreateControl builds the tabs later.
		kinds = (kinds ?? new List<RadioKind>());
		this.AllowedKinds = new List<RadioKind>(kinds);
		if (base.Created)
		{
			this.RebuildPages();
		}
	}

	public void RebuildPages()
	{
		// All tabs and trees are discarded, so loaded nodes and node selection are lost and each
		// tree reloads when its tab is next shown.
		this.devicesPageView.Pages.Clear();
		this._restoringSelection = true;
		// Tab order follows the enabled kinds in settings, and a kind without a matching
		// KnownItems entry gets no tab.
		foreach (RadioKind current in from k in AppContext.GetSettings().GetEnabledRadioKinds()
		where this.IsPageEnabled(k)
		select k)
		{
			RadioKindItem radioKindItem = RadioKindItem.KnownItems.FirstOrDefault((RadioKindItem i) => i.Kind == current);
			if (radioKindItem != null)
			{
				// Each handler can cancel through the args to drop this kind; a cancelled kind
				// gets no tab.
				if (this.DevicePageLoad != null)
				{
					PageAddingArgs e = new PageAddingArgs(current);
					e.SetCancel(false);
					this.DevicePageLoad(this, e);
					if (e.IsCancelled())
					{
						continue;
					}
				}
				RadPageViewPage radPageViewPage = new RadPageViewPage(radioKindItem.DisplayName);
				radPageViewPage.Tag = radioKindItem;
				this.devicesPageView.Pages.Add(radPageViewPage);
				RadTreeView radTreeView = new RadTreeView();
				radTreeView.Dock = DockStyle.Fill;
				radTreeView.TreeViewElement.BorderColor = Color.Transparent;
				radTreeView.SelectedNodeChanged += new RadTreeView.RadTreeViewEventHandler(this.radTreeView_SelectedNodeChanged);
				radTreeView.NodeMouseDoubleClick += new RadTreeView.TreeViewEventHandler(this.radTreeView_SelectedNodeDoubleClick);
				radTreeView.RadContextMenu = this._contextMenu;
				// The tree is the only control added to a page, which GetTreeView relies on
				// through Controls[0].
				radPageViewPage.Controls.Add(radTreeView);
			}
		}
		// If a tab ended up selected, its tree is loaded here, because the page-changed handler
		// returns early during the rebuild.
		if (this.SelectedKind != RadioKind.Unknown)
		{
			this.RestoreSelectedNode(this.SelectedKind);
		}
		this._restoringSelection = false;
	}

	private RadTreeView GetTreeViewByKind(RadioKind kind)
	{
		RadPageViewPage radPageViewPage = this.devicesPageView.Pages.FirstOrDefault((RadPageViewPage p) => ((RadioKindItem)p.Tag).Kind == kind);
		if (radPageViewPage == null)
		{
			return null;
		}
		return this.GetTreeView(radPageViewPage);
	}

	private RadTreeView GetTreeView(RadPageViewPage page)
	{
		return (RadTreeView)page.Controls[0];
	}

	private void RestoreSelectedNode(RadioKind kind)
	{
		if (kind == RadioKind.Unknown)
		{
			this.devicesPageView.SelectedPage = null;
			return;
		}
		RadTreeView treeViewByKind = this.GetTreeViewByKind(kind);
		// Only an empty tree is loaded, so returning to a tab keeps its nodes; a kind with no tab
		// is ignored.
		if (treeViewByKind != null && treeViewByKind.Nodes.Count == 0)
		{
			this.LoadRadioData(kind);
		}
	}

	private bool IsPageEnabled(RadioKind kind)
	{
		return this.AllowedKinds.Count == 0 || this.AllowedKinds.Contains(kind);
	}

	private void LoadRadioData(RadioKind kind)
	{
		RadTreeView treeViewByKind = this.GetTreeViewByKind(kind);
		// Sierra Wireless (AirLink) devices keep the order from storage; every other kind is sorted
		// by name.
		bool sortDevicesByName = kind != RadioKind.SierraWireless;
		// First throws if the kind has no KnownItems entry, but only kinds with a tab reach here,
		// and RebuildPages creates tabs only from KnownItems.
		IEnumerable<string> radioTypes = RadioKindItem.KnownItems.First((RadioKindItem item) => item.Kind == kind).RadioTypes;
		List<GenericDevice> list = new List<GenericDevice>();
		// Without storage the list starts empty, yet DevicesLoad handlers can still supply
		// devices.
		if (DeviceStorageFactory.Default.StorageExists(false))
		{
			List<GenericDevice> collection = (from d in DeviceStorageFactory.Default.List()
			where radioTypes.Contains(d.DeviceType)
			select d).ToList<GenericDevice>();
			list.AddRange(collection);
		}
		if (this.DevicesLoad != null)
		{
			DevicesLoadingArgs e = new DevicesLoadingArgs(kind, list);
			this.DevicesLoad(this, e);
			// Handlers may replace the list, and the tree is built from whatever GetDevices
			// returns.
			list = e.GetDevices();
		}
		treeViewByKind.Nodes.Clear();
		treeViewByKind.SortOrder = SortOrder.Ascending;
		// BeginUpdate batches the repopulation, and the finally block makes EndUpdate run even if
		// building throws.
		treeViewByKind.BeginUpdate();
		try
		{
			IList<RadioHierarchyItem> hierarchyItems = new RadioHierarchyBuilder(list).Build(sortDevicesByName);
			TreeNodeEnumerators.PopulateRadTreeView(treeViewByKind, hierarchyItems);
			if (AppContext.GetSettings().UI.ShowTreeNodeCounts)
			{
				TreeNodeEnumerators.AnnotateRadTreeViewCounts(treeViewByKind);
			}
		}
		finally
		{
			treeViewByKind.EndUpdate();
		}
	}

	private void FireSelectedNodesChanged()
	{
		// Raises SelectedNodesChanged with empty args only when a handler is attached.
		if (this.SelectedNodesChanged != null)
		{
			this.SelectedNodesChanged(this, EventArgs.Empty);
		}
	}

	private void FireSelectedNodeChanged()
	{
		if (this.SelectedNodeChanged != null)
		{
			this.SelectedNodeChanged(this, EventArgs.Empty);
		}
	}

	private void FireSelectedNodeDoubleClick()
	{
		if (this.SelectedNodeDoubleClick != null)
		{
			this.SelectedNodeDoubleClick(this, EventArgs.Empty);
		}
	}

	private void devicesPageView_SelectedPageChanged(object sender, EventArgs e)
	{
		if (this._restoringSelection)
		{
			return;
		}
		// A tab switch outside a rebuild loads the newly selected tree if it is still empty.
		this.RestoreSelectedNode(this.SelectedKind);
	}

	private void radTreeView_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
	{
		// Neither the sending tree nor its event args are forwarded, so subscribers read
		// SelectedItem for the current node.
		this.FireSelectedNodeChanged();
	}

	private void radTreeView_SelectedNodeDoubleClick(object sender, RadTreeViewEventArgs e)
	{
		this.FireSelectedNodeDoubleClick();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Places the page view inside a panel that fills the control, with tab strip items
	/// left-aligned and shrinking to fit.
	/// </summary>
	private void InitializeComponent()
	{
		this.panel2 = new Panel();
		this.devicesPageView = new RadPageView();
		this.panel2.SuspendLayout();
		((ISupportInitialize)this.devicesPageView).BeginInit();
		base.SuspendLayout();
		this.panel2.Controls.Add(this.devicesPageView);
		this.panel2.Dock = DockStyle.Fill;
		this.panel2.Location = new Point(0, 0);
		this.panel2.Name = "panel2";
		this.panel2.Size = new Size(251, 192);
		this.panel2.TabIndex = 0;
		this.devicesPageView.Dock = DockStyle.Fill;
		this.devicesPageView.Font = new Font("Tahoma", 8.25f);
		this.devicesPageView.Location = new Point(0, 0);
		this.devicesPageView.Name = "devicesPageView";
		this.devicesPageView.Size = new Size(251, 192);
		this.devicesPageView.TabIndex = 1;
		this.devicesPageView.SelectedPageChanged += new EventHandler(this.devicesPageView_SelectedPageChanged);
		((RadPageViewStripElement)this.devicesPageView.GetChildAt(0)).StripButtons = StripViewButtons.All;
		((RadPageViewStripElement)this.devicesPageView.GetChildAt(0)).ItemFitMode = StripViewItemFitMode.Shrink;
		((RadPageViewStripElement)this.devicesPageView.GetChildAt(0)).StripAlignment = StripViewAlignment.Left;
		((RadPageViewStripElement)this.devicesPageView.GetChildAt(0)).ItemContentOrientation = PageViewContentOrientation.Horizontal;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.panel2);
		base.Name = "DevicesPanel";
		base.Size = new Size(251, 192);
		this.panel2.ResumeLayout(false);
		((ISupportInitialize)this.devicesPageView).EndInit();
		base.ResumeLayout(false);
	}
}
