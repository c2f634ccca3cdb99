/*
 * Presents a wizard page where the user adds menu items and submenus under six fixed QuickBooks
 * menu groups in a tree, then turns that tree into QBFC subscription code and an RTF summary. The
 * tree is built once, with each group holding two red placeholder children. User nodes go between
 * those placeholders and carry a MenuItemType or SubMenuType in Tag. Selection changes drive
 * editing: BeforeSelect saves and validates the right-pane fields into the old node's Tag, and
 * AfterSelect loads the new node's Tag back into them. The bDisableAdds flag limits further adds
 * and also tells getGeneratedCode, getRegistrationCode, getEventCode and returnSummary whether
 * there is anything to emit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Interop.QBFC10;
using ElveMex.Menu_Framework;

namespace ElveMex
{
	/// <summary>
	/// The dialog is closed through its four buttons, and buttonClick reports which one was used.
	/// </summary>
	public class MenuBuilderDialog : DialogBase
	{

		#region DllImport definitions for the enable/disable close button
		/// <summary>
		/// MF_BYPOSITION makes RemoveMenu treat its index as a position in the menu rather than a
		/// command id.
		/// </summary>
		private const int MF_BYPOSITION = 1024;
		private const int MF_DISABLED = 2;

		[DllImport("user32.dll", EntryPoint="GetSystemMenu")]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
		[DllImport("user32.dll", EntryPoint="GetMenuItemCount")]
		private static extern int GetMenuItemCount(IntPtr hmenu);
		[DllImport("user32.dll", EntryPoint="RemoveMenu")]
		private static extern int RemoveMenu(IntPtr hmenu, int npos, int wflags);
		[DllImport("user32.dll", EntryPoint="DrawMenuBar")]
		private static extern int DrawMenuBar(IntPtr hwnd);
		#endregion

		// Enablement boxes
		private VisibleIfBox visibleIf;
		private VisibleIfNotBox visibleIfNot;
		private EnableIfBox enableIf;
		private EnableIfNotBox enableIfNot;
		private GroupBox gbEnablement;

		// Member variables
		private String sAppName;
		/// <summary>
		/// Accumulates generated text; getGeneratedCode resets it and addLine appends to it.
		/// </summary>
		private String sCode;
		/// <summary>
		/// Set when an item or submenu is added directly under a QuickBooks group and cleared when
		/// such a node is deleted. While it is set, no group offers adds, so the context menu
		/// allows one top-level entry at a time. It also marks that there is output to generate.
		/// </summary>
		private Boolean bDisableAdds;
		/// <summary>
		/// The node whose title carries the app name, either the top-level menu item or the
		/// submenu; the AppName setter rewrites its text when the name changes.
		/// </summary>
		private TreeNode menuInfo;
		private Dictionary<String, ENVisibleIf> _qualifier = new Dictionary<String, ENVisibleIf>();
		/// <summary>
		/// Stays btCancel until one of the four buttons closes the dialog after a successful save.
		/// </summary>
		private ButtonPress _btPressed = ButtonPress.btCancel;

		// Node colors
		private static Color nonEditable = Color.Red;
		/// <summary>
		/// Red marks the fixed QuickBooks nodes, blue the user-added ones.
		/// </summary>
		private static Color editable = Color.Blue;

		// Designer controls
		private IContainer components;
		private TreeView treeView;
		private Button btFinish;
		private Button btNext;
		private Button btBack;
		private Button btCancel;
		private TextBox tbEventTag;
		private TextBox tbMenuText;
		private Label lbEventTag;
		private Label lbMenuText;
		private GroupBox gbProperties;
		private Label labelStaticType;
		private Label menuType;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem miAddMenu;
		private ToolStripMenuItem miAddSubMenu;
		private ToolStripMenuItem miDeleteNode;
		private TextBox tbInstructions;

		// Constructor
		public MenuBuilderDialog()
		{
			// Required for the Forms designer
			InitializeComponent();

			// Custom initialize
			customInitialize();

			// Initialize the tree
			initializeTree();
		}

		// Handlers
		private void MenuBuilderDialog_Load(Object sender, EventArgs e)
		{
			// Remove "Close" from dialog
			IntPtr hMenu = GetSystemMenu(this.Handle, false);
			// Removes the system menu entries at nCount - 1 and nCount - 2, taking the higher
			// position first so the lower one is not shifted by the removal; DrawMenuBar then
			// repaints the caption.
			int nCount = GetMenuItemCount(hMenu);
			RemoveMenu(hMenu, nCount - 1, MF_BYPOSITION | MF_DISABLED);
			RemoveMenu(hMenu, nCount - 2, MF_BYPOSITION | MF_DISABLED);
			DrawMenuBar(this.Handle);

			treeView.ExpandAll();
		}

		// Functions
		private void customInitialize()
		{
			// Add the buttons
			visibleIf = new VisibleIfBox(1, "Visible If:");
			visibleIfNot = new VisibleIfNotBox(2, "Visible If Not:");
			enableIf = new EnableIfBox(3, "Enable If:");
			enableIfNot = new EnableIfNotBox(4, "Enable If Not:");

			gbEnablement = new GroupBox();

			// Setup positions and sizes
			gbProperties.SuspendLayout();

			// The four boxes are stacked 75 pixels apart (y = 15, 90, 165, 240), each 70 high, so
			// the last ends at 310 inside the 315-high group box.
			visibleIf.Location = new Point(2, 15);
			visibleIf.Name = "visibleIf";
			visibleIf.Size = new Size(190, 70);
			visibleIf.TabIndex = 7;

			visibleIfNot.Location = new Point(2, 90);
			visibleIfNot.Name = "visibleIfNot";
			visibleIfNot.Size = new Size(190, 70);
			visibleIfNot.TabIndex = 7;

			enableIf.Location = new Point(2, 165);
			enableIf.Name = "enableIf";
			enableIf.Size = new Size(190, 70);
			enableIf.TabIndex = 7;

			enableIfNot.Location = new Point(2, 240);
			enableIfNot.Name = "enableIfNot";
			enableIfNot.Size = new Size(190, 70);
			enableIfNot.TabIndex = 7;

			gbEnablement.Controls.Add(visibleIf);
			gbEnablement.Controls.Add(visibleIfNot);
			gbEnablement.Controls.Add(enableIf);
			gbEnablement.Controls.Add(enableIfNot);

			gbEnablement.Location = new Point(253, 209);
			gbEnablement.Name = "gbEnablement";
			gbEnablement.Size = new Size(200, 315);
			gbEnablement.TabIndex = 3;
			gbEnablement.Text = "Enablement Properties";

			gbEnablement.ResumeLayout(false);
			gbEnablement.PerformLayout();

			this.Controls.Add(gbEnablement);

			// Nothing is editable until a user node is selected; treeView_AfterSelect turns the
			// controls back on.
			enableAll(false);
		}

		private void enableAll(Boolean bValue)
		{
			visibleIf.Enabled = bValue;
			visibleIfNot.Enabled = bValue;
			enableIf.Enabled = bValue;
			enableIfNot.Enabled = bValue;

			enableProps(bValue);
		}

		/// <summary>
		/// Clears both text boxes whatever bValue is, so their contents must be saved first;
		/// treeView_BeforeSelect does that through saveMenuData before AfterSelect calls this.
		/// </summary>
		private void enableProps(Boolean bValue)
		{
			tbMenuText.Clear();
			tbMenuText.Enabled = bValue;

			tbEventTag.Clear();
			tbEventTag.Enabled = bValue;
		}

		// Properties
		public String AppName
		{
			// A changed name retitles the node in menuInfo. A submenu shows the name alone, while
			// a top-level item shows name, colon and raw text: name MyApp with raw text Sync gives
			// "MyApp : Sync".
			set
			{
				if (sAppName != value)
				{
					if (menuInfo != null)
					{
						if (menuInfo.Tag is Menu_Framework.SubMenuType)
						{
							menuInfo.Text = value;
						}
						else
						{
							Menu_Framework.MenuItemType menu = (Menu_Framework.MenuItemType)menuInfo.Tag;
							menu.MenuText = value + " : " + menu.RawMenuText;
							MessageBox.Show("In MenuType: " + menu.MenuText);
							menuInfo.Text = menu.MenuText;
						}
					}
				}

				// Stored even when no node exists yet, so nodes added later pick up the new name.
				sAppName = value;
			}

			get
			{
				return sAppName;
			}
		}

		// Called initially to setup the tree...
		private void initializeTree()
		{
			treeView.BeginUpdate();
			treeView.Nodes.Clear();

			// The root has no Tag and no parent, which is how contextMenuStrip_Opening recognises
			// it and offers nothing.
			TreeNode root = new TreeNode("QuickBooks Menu Groups");

			root.ForeColor = nonEditable;
			treeView.Nodes.Add(root);

			// This order fixes the child indexes that getMenuNode maps back: File 0, Company 1,
			// Customers 2, Vendors 3, Employees 4, Banking 5.
			insertQBNode(root, "File", "Shipping", "Update Quickbooks");
			insertQBNode(root, "Company", "Sychronize Contacts", "Company Services");
			insertQBNode(root, "Customers", "Billing Solutions", "Check Credit");
			insertQBNode(root, "Vendors", "Item List", "Vendor Services");
			insertQBNode(root, "Employees", "Payroll Item List", "Employer Services");
			insertQBNode(root, "Banking", "Memorized Transaction List", "Banking Services");

			treeView.ExpandAll();
			treeView.EndUpdate();
		}

		// Called to insert a node into the tree...
		private void insertQBNode(TreeNode root, string sParent, string sChild1, string sChild2)
		{
			// Each group gets a null Tag, which marks it as a QuickBooks group throughout the
			// class. It also gets two DummyClass children that bracket every user node, which is
			// why processQBMenu and summarizeQBMenu skip the first and last child.
			TreeNode nParent = new TreeNode(sParent);
			TreeNode nChild1 = new TreeNode(sChild1);
			TreeNode nChild2 = new TreeNode(sChild2);

			nChild1.Tag = new DummyClass();
			nChild2.Tag = new DummyClass();

			nParent.ForeColor = nonEditable;
			nChild1.ForeColor = nonEditable;
			nChild2.ForeColor = nonEditable;

			nParent.Nodes.Add(nChild1);
			nParent.Nodes.Add(nChild2);

			root.Nodes.Add(nParent);
		}

		/// <summary>
		/// Decides by the selected node's Tag. The root and placeholders get nothing. A group (null
		/// Tag) can receive a menu item or one submenu but cannot be deleted. A menu item can only
		/// be deleted. A submenu can take more items or be deleted, but cannot nest a submenu.
		/// </summary>
		private void contextMenuStrip_Opening(Object sender, CancelEventArgs e)
		{
			// Always enable the menu...
			miAddMenu.Enabled = true;
			miAddSubMenu.Enabled = true;
			miDeleteNode.Enabled = true;

			// At the root?
			if (treeView.SelectedNode == null)
				return;

			// If the selected node is the root or a dummy node, disable everything...
			if ((treeView.SelectedNode.Parent == null) || (treeView.SelectedNode.Tag is DummyClass))
			{
				miAddMenu.Enabled = false;
				miAddSubMenu.Enabled = false;
				miDeleteNode.Enabled = false;
				return;
			}

			if (treeView.SelectedNode.Tag == null)
			{
				miDeleteNode.Enabled = false;

				// If the subnodes of this one have a submenu node already, disable
				foreach (TreeNode node in treeView.SelectedNode.Nodes)
				{
					if (node.Tag is SubMenuType)
						miAddSubMenu.Enabled = false;
				}

				// Overrides both add choices on every group once a top-level entry exists anywhere
				// in the tree.
				if (bDisableAdds)
				{
					miAddMenu.Enabled = false;
					miAddSubMenu.Enabled = false;
				}
				return;
			}
			else
			{
				// Menu item?
				if (treeView.SelectedNode.Tag is MenuItemType)
				{
					// No adds on menu item nodes
					miAddMenu.Enabled = false;
					miAddSubMenu.Enabled = false;
					return;
				}
				else
				{
					// Submenu: no nested submenus
					miAddSubMenu.Enabled = false;
					return;
				}
			}
		}

		/// <summary>
		/// Assigning SelectedNode raises BeforeSelect. If the current item fails validation, the
		/// old node stays selected and the menu opens for that node; only a click on empty space
		/// shows nothing.
		/// </summary>
		private void treeView_MouseUp(Object sender, MouseEventArgs e)
		{
			// If the right button was pressed...
			if (e.Button == MouseButtons.Right)
			{
				// Select the clicked node
				treeView.SelectedNode = treeView.GetNodeAt(e.X, e.Y);

				// Right clicked on nothing?
				if (treeView.SelectedNode == null)
					return;

				if (treeView.SelectedNode != null)
				{
					contextMenuStrip.Show(treeView, e.Location);
				}
			}
		}

		/// <summary>
		/// Under a group, the new item is inserted at Count - 1, just before the trailing
		/// placeholder, and is titled with the app name; a group holding only its two placeholders
		/// gets it at index 1. Under a submenu, tag stays 0 and the item goes at the end, since
		/// submenus hold no placeholders.
		/// </summary>
		private void miAddMenu_Click(Object sender, EventArgs e)
		{
			// If there are no QB menus, don't allow adds
			if (treeView.SelectedNode.Tag == null)
				bDisableAdds = true;

			TreeNode node;
			int tag = 0;
			if (treeView.SelectedNode.Tag is SubMenuType)
			{
				node = new TreeNode("<Edit in right pane>");
			}
			else
			{
				node = new TreeNode(sAppName + " : ");
				tag = 1;
				// Only a top-level item shows the app name; AppName retitles it.
				menuInfo = node;
			}

			node.ForeColor = editable;
			node.Tag = new Menu_Framework.MenuItemType();

			treeView.SelectedNode.Nodes.Insert(treeView.SelectedNode.Nodes.Count - tag, node);

			treeView.SelectedNode = node;
			enableAll(true);
		}

		/// <summary>
		/// The context menu offers this only on a group node. The submenu is titled with the app
		/// name, goes before the trailing placeholder and starts with one item, because
		/// generateSubMenu and summarizeSubMenu cast every child's Tag to MenuItemType.
		/// </summary>
		private void miAddSubMenu_Click(Object sender, EventArgs e)
		{
			// If there are no QB menus, don't allow adds
			if (treeView.SelectedNode.Tag == null)
				bDisableAdds = true;

			TreeNode subMenu = new TreeNode(sAppName);
			menuInfo = subMenu;

			subMenu.Tag = new SubMenuType();
			subMenu.ForeColor = editable;

			TreeNode node;
			node = new TreeNode("<Edit in right pane>");
			node.ForeColor = editable;
			node.Tag = new Menu_Framework.MenuItemType();

			subMenu.Nodes.Add(node);

			treeView.SelectedNode.Nodes.Insert(treeView.SelectedNode.Nodes.Count - 1, subMenu);

			// Selection moves to the new child item, so its text and event tag must be filled in
			// before another node can be chosen.
			treeView.SelectedNode = node;
			treeView.SelectedNode.ExpandAll();
		}

		/// <summary>
		/// Deleting a direct child of a group frees the single top-level slot. The checks below act
		/// on whatever node the tree selects after the removal: they remove a submenu left empty
		/// and, if a placeholder is reached, select its group instead.
		/// </summary>
		private void miDeleteNode_Click(Object sender, EventArgs e)
		{
			// Check to see if we have to enable the menu adds
			if (treeView.SelectedNode.Parent.Tag == null)
				bDisableAdds = false;

			treeView.SelectedNode.Remove();

			// Submenu left with no subnodes, so delete it too
			if ((treeView.SelectedNode.Tag is SubMenuType) && (treeView.SelectedNode.Nodes.Count == 0))
				treeView.SelectedNode.Remove();

			// If the selection moved to a dummy node
			if (treeView.SelectedNode.Tag is DummyClass)
			{
				treeView.SelectedNode = treeView.SelectedNode.Parent;

				// No nodes left to disable?
				bDisableAdds = false;
			}

		}

		/// <summary>
		/// Copies the typed text into the node and its MenuItemType as soon as the box loses focus,
		/// so the tree label updates before any selection change. The app-name prefix is added only
		/// outside a submenu, matching saveMenuData.
		/// </summary>
		private void tbMenuText_Leave(Object sender, EventArgs e)
		{
			if (treeView.SelectedNode.Tag is MenuItemType)
			{
				if (treeView.SelectedNode.Parent.Tag is SubMenuType)
				{
					// Do not add appName to text for menu if parent is a submenu
					treeView.SelectedNode.Text = tbMenuText.Text;

					((MenuItemType)treeView.SelectedNode.Tag).MenuText = tbMenuText.Text;
				}
				else
				{
					treeView.SelectedNode.Text = sAppName + " : " + tbMenuText.Text;

					((MenuItemType)treeView.SelectedNode.Tag).MenuText = sAppName + " : " + tbMenuText.Text;
				}

				((MenuItemType)treeView.SelectedNode.Tag).RawMenuText = tbMenuText.Text;
			}
		}

		/// <summary>
		/// enableAll(true) also clears both text boxes, so nothing from the previous node lingers;
		/// each branch then narrows what is editable and loads the new node's Tag.
		/// </summary>
		private void treeView_AfterSelect(Object sender, TreeViewEventArgs e)
		{
			enableAll(true);

			// Select QB menu text
			if ((treeView.SelectedNode.Tag == null) || (treeView.SelectedNode.Tag is DummyClass))
			{
				enableAll(false);
				menuType.Text = "";
				return;
			}

			if (treeView.SelectedNode.Tag is SubMenuType)
			{
				// Submenus have only conditions, no text or event tag of their own, so only the
				// text boxes are disabled.
				enableProps(false);

				menuType.Text = "SubMenu";

				SubMenuType subMenu = (SubMenuType)treeView.SelectedNode.Tag;
				visibleIf.setCheckedItems(subMenu.VisibleIf);
				visibleIfNot.setCheckedItems(subMenu.VisibleIfNot);
				enableIf.setCheckedItems(subMenu.EnableIf);
				enableIfNot.setCheckedItems(subMenu.EnableIfNot);

				return;
			}

			MenuItemType menu = (MenuItemType)treeView.SelectedNode.Tag;

			// The box gets RawMenuText without the app-name prefix; saveMenuData adds the prefix
			// again.
			tbMenuText.Text = menu.RawMenuText;
			tbEventTag.Text = menu.EventTag;
			visibleIf.setCheckedItems(menu.VisibleIf);
			visibleIfNot.setCheckedItems(menu.VisibleIfNot);
			enableIf.setCheckedItems(menu.EnableIf);
			enableIfNot.setCheckedItems(menu.EnableIfNot);

			menuType.Text = "Menu Item";
		}

		/// <summary>
		/// Cancelling keeps the user on an item whose required fields are still empty.
		/// </summary>
		private void treeView_BeforeSelect(Object sender, TreeViewCancelEventArgs e)
		{
			if (!saveMenuData())
				e.Cancel = true;
		}

		/// <summary>
		/// Writes the right pane back into the selected node's Tag. It returns false only when a
		/// menu item lacks its text or event tag; the root, groups and placeholders have nothing to
		/// save. BeforeSelect and all four buttons act on this result.
		/// </summary>
		private Boolean saveMenuData()
		{
			// "Dummy" selection...
			if ((treeView.SelectedNode == null) || (treeView.SelectedNode.Tag == null) || (treeView.SelectedNode.Tag is DummyClass))
				return true;

			// If the item is a submenu, don't save search terms
			if (treeView.SelectedNode.Tag is MenuItemType)
			{
				// Do we have every thing required?
				if ((tbEventTag.Text.Length == 0) || (tbMenuText.Text.Length == 0))
				{
					MessageBox.Show("Menu Title and Event Tag are both required fields");
					return false;
				}

				MenuItemType menu = (MenuItemType)treeView.SelectedNode.Tag;

				// Appname is only prepended when the parent is not a submenu...
				if (treeView.SelectedNode.Parent.Tag is SubMenuType)
				{
					// Inside a submenu both texts are equal. Outside one, text Sync gives MenuText
					// "MyApp : Sync" and RawMenuText "Sync".
					menu.RawMenuText = menu.MenuText = tbMenuText.Text;
				}
				else
				{
					menu.MenuText = sAppName + " : " + tbMenuText.Text;
					menu.RawMenuText = tbMenuText.Text;
				}

				menu.EventTag = tbEventTag.Text;
				menu.VisibleIf = visibleIf.getCheckedItems();
				menu.VisibleIfNot = visibleIfNot.getCheckedItems();
				menu.EnableIf = enableIf.getCheckedItems();
				menu.EnableIfNot = enableIfNot.getCheckedItems();
			}
			else
			{
				// Save off search terms of the submenu
				SubMenuType submenu = (SubMenuType)treeView.SelectedNode.Tag;

				submenu.VisibleIf = visibleIf.getCheckedItems();
				submenu.VisibleIfNot = visibleIfNot.getCheckedItems();
				submenu.EnableIf = enableIf.getCheckedItems();
				submenu.EnableIfNot = enableIfNot.getCheckedItems();
			}

			return true;
		}

		// Returns the QBFC code necessary to enable menus...
		public string getGeneratedCode()
		{
			// If no menu items were enabled, return...
			if (!bDisableAdds)
				return "";

			// Reset on each call so repeated calls do not accumulate output.
			sCode = "";

			// The emitted preamble declares the three reusable variables that generateMenu,
			// generateSubMenu and generateSubMenuMenu assign in the lines after it.
			addLine("// It is a good idea to delete all subscriptions first...");
			addLine("MenuSubscriptionManager menuMgr = new MenuSubscriptionManager(Defaults.SUBSCRIBER_ID, Defaults.CLASS_ID);");
			addLine("menuMgr.deleteMenuSubscriptions();");
			addLine("MenuItemType[] menuArray = null;");
			addLine("SubMenuType subMenu = null;");
			addLine("MenuItemType singleMenu = null;\n");

			// Process each menu...
			processQBMenu(ENAddToMenu.atmBanking);
			processQBMenu(ENAddToMenu.atmCompany);
			processQBMenu(ENAddToMenu.atmCustomers);
			processQBMenu(ENAddToMenu.atmEmployees);
			processQBMenu(ENAddToMenu.atmFile);
			processQBMenu(ENAddToMenu.atmVendors);

			// Return it after stripping off the linefeeds
			return cleanseLineFeeds(sCode);
		}

		/// <summary>
		/// Indents each emitted line by twelve spaces and ends it with a newline.
		/// </summary>
		private void addLine(string line)
		{
			sCode += "            " + line + "\n";
		}

		/// <summary>
		/// Count == 2 means only the two placeholders remain; otherwise indexes 1 to Count - 2 are
		/// the user nodes. Placeholder, item, submenu, placeholder gives Count 4, so indexes 1 and
		/// 2 are visited.
		/// </summary>
		private void processQBMenu(ENAddToMenu menuType)
		{
			// Get a pointer to the top-level node
			TreeNode menuTreeNode = getMenuNode(menuType);
			if (menuTreeNode == null)
				return;

			// Skip menu if it contains nothing...
			if (menuTreeNode.Nodes.Count == 2)
				return;

			// Add a comment...
			addLine("// Processing: " + menuTreeNode.Text);

			// Is this a menu or submenu...
			for (int nSub = 1; nSub < (menuTreeNode.Nodes.Count - 1); nSub++)
			{
				// Submenu or single item?
				if (menuTreeNode.Nodes[nSub].Tag is SubMenuType)
				{
					// Generate the code for the submenu
					generateSubMenu(menuTreeNode.Nodes[nSub], menuType);
				}
				else
				{
					// It's a single item menu...
					generateMenu((MenuItemType)menuTreeNode.Nodes[nSub].Tag, menuType);
				}
			}
		}

		// Generate code for a QB menu...
		private void generateMenu(MenuItemType menu, ENAddToMenu menuEnum)
		{
			// Text and tag go through quote so they become string literals in the output. Each
			// condition array is built from a gen*Code(true) helper whose result follows the array
			// type. Every item is added and subscribed on its own.
			addLine("singleMenu = new MenuItemType(" + quote(menu.RawMenuText) + ", " + quote(menu.EventTag) + ");");
			addLine("singleMenu.VisibleIf = new ENVisibleIf[] " + menu.genVisibleIfCode(true) + ";");
			addLine("singleMenu.VisibleIfNot = new ENVisibleIfNot[] " + menu.genVisibleIfNotCode(true) + ";");
			addLine("singleMenu.EnabledIf = new ENEnabledIf[] " + menu.genEnableIfCode(true) + ";");
			addLine("singleMenu.EnabledIfNot = new ENEnabledIfNot[] " + menu.genEnableIfNotCode(true) + ";");
			addLine("menuMgr.addMenuItem(ENAddToMenu." + menuEnum.ToString() + ", singleMenu);");
			addLine("menuMgr.subscribe();");
		}

		// Generate code for a submenu...
		private void generateSubMenu(TreeNode node, ENAddToMenu menuEnum)
		{
			// The array is sized to the submenu's child count. Each child is filled through an
			// index expression such as "menuArray[0]" before the SubMenuType wrapping the array is
			// built.
			addLine("menuArray = new MenuItemType[" + node.Nodes.Count + "];");

			for (int nIdx = 0; nIdx < node.Nodes.Count; nIdx++)
			{
				generateSubMenuMenu((MenuItemType)node.Nodes[nIdx].Tag, "menuArray[" + nIdx + "]");
			}

			addLine("subMenu = new SubMenuType(menuArray);");
			addLine("subMenu.VisibleIf = new ENVisibleIf[] " + ((SubMenuType)node.Tag).genVisibleIfCode(true) + ";");
			addLine("subMenu.VisibleIfNot = new ENVisibleIfNot[] " + ((SubMenuType)node.Tag).genVisibleIfNotCode(true) + ";");
			addLine("subMenu.EnabledIf = new ENEnabledIf[] " + ((SubMenuType)node.Tag).genEnableIfCode(true) + ";");
			addLine("subMenu.EnabledIfNot = new ENEnabledIfNot[] " + ((SubMenuType)node.Tag).genEnableIfNotCode(true) + ";");
			addLine("menuMgr.addMenuItem(ENAddToMenu." + menuEnum.ToString() + ", subMenu);");
			addLine("menuMgr.subscribe();");
		}

		private void generateSubMenuMenu(MenuItemType menu, String idx)
		{
			addLine(idx + " = new MenuItemType(" + quote(menu.RawMenuText) + ", " + quote(menu.EventTag) + ");");

			addLine(idx + ".VisibleIf = new ENVisibleIf[] " + menu.genVisibleIfCode(true) + ";");
			addLine(idx + ".VisibleIfNot = new ENVisibleIfNot[] " + menu.genVisibleIfNotCode(true) + ";");
			addLine(idx + ".EnabledIf = new ENEnabledIf[] " + menu.genEnableIfCode(true) + ";");
			addLine(idx + ".EnabledIfNot = new ENEnabledIfNot[] " + menu.genEnableIfNotCode(true) + ";");
		}

		// Text as a C# string literal, so quotes and backslashes survive into the generated code...
		private static string quote(string text)
		{
			// Backslashes are doubled before quotes are escaped; in the other order, the backslash
			// added for each quote would itself be doubled. Input a"b yields "a\"b".
			return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}

		// Gets the node pointer...
		private TreeNode getMenuNode(ENAddToMenu menuType)
		{
			// The indexes must follow the order of the insertQBNode calls in initializeTree;
			// unknown values yield null, which both callers skip.
			switch (menuType)
			{
				case ENAddToMenu.atmFile:
					return treeView.Nodes[0].Nodes[0];
				case ENAddToMenu.atmCompany:
					return treeView.Nodes[0].Nodes[1];
				case ENAddToMenu.atmCustomers:
					return treeView.Nodes[0].Nodes[2];
				case ENAddToMenu.atmVendors:
					return treeView.Nodes[0].Nodes[3];
				case ENAddToMenu.atmEmployees:
					return treeView.Nodes[0].Nodes[4];
				case ENAddToMenu.atmBanking:
					return treeView.Nodes[0].Nodes[5];
				default:
					return null;
			}
		}

		// Returns the QBFC code necessary to register for menu events...
		public string getRegistrationCode()
		{
			// No menu items enabled?
			if (!bDisableAdds)
				return "";

			// Emits a call passing handleMenuEvent to
			// InformManager.SubscribeToQBUIExtensionEvents; getEventCode supplies that method.
			return cleanseLineFeeds("\n            // Subscribe to menu events...\n"
				+ "InformManager.SubscribeToQBUIExtensionEvents(handleMenuEvent);\n");
		}

		// Returns the QBFC code of the menu event handler...
		public string getEventCode()
		{
			// No menu items enabled?
			if (!bDisableAdds)
				return "";

			// The emitted handler only throws NotImplementedException, so its body has to be
			// written in the generated code.
			return cleanseLineFeeds("\n        public void handleMenuEvent(object sender, UIExtensionEventArgs args)\n        {\n"
				+ "            throw new NotImplementedException(\"handleMenuEvent(...) must be implemented to service menus events!\");\n"
				+ "        }\n");
		}

		// Returns a quick menu summary that will be appended to the ReadMe file
		public override string returnSummary()
		{
			if (!bDisableAdds)
				return addEntry("", "Menu Summary", "No menu items defined");

			// Groups are listed in the same order getGeneratedCode uses.
			string summary = addEntry("", "Menu Summary", "");

			// Process each menu...
			summary += summarizeQBMenu(ENAddToMenu.atmBanking);
			summary += summarizeQBMenu(ENAddToMenu.atmCompany);
			summary += summarizeQBMenu(ENAddToMenu.atmCustomers);
			summary += summarizeQBMenu(ENAddToMenu.atmEmployees);
			summary += summarizeQBMenu(ENAddToMenu.atmFile);
			summary += summarizeQBMenu(ENAddToMenu.atmVendors);

			return summary;
		}

		/// <summary>
		/// Walks the same index range as processQBMenu, indenting the group line by three spaces
		/// and its entries by six.
		/// </summary>
		private string summarizeQBMenu(ENAddToMenu menuType)
		{
			// Get a pointer to the top-level node
			TreeNode menuTreeNode = getMenuNode(menuType);
			if (menuTreeNode == null)
				return "";

			// Skip menu if it contains nothing...
			if (menuTreeNode.Nodes.Count == 2)
				return "";

			// Add a comment...
			string summary = addEntry("   ", "QuickBooks Menu", menuTreeNode.Text);

			// Is this a menu or submenu...
			for (int nSub = 1; nSub < (menuTreeNode.Nodes.Count - 1); nSub++)
			{
				// Submenu or single item?
				if (menuTreeNode.Nodes[nSub].Tag is SubMenuType)
				{
					// Summarize the submenu
					summary += summarizeSubMenu(menuTreeNode.Nodes[nSub], "      ");
				}
				else
				{
					// It's a single item menu...
					summary += summarizeMenu((MenuItemType)menuTreeNode.Nodes[nSub].Tag, "      ");
				}
			}

			return summary;
		}

		/// <summary>
		/// Calls the gen*Code helpers with false, where generateMenu passes true.
		/// </summary>
		private string summarizeMenu(MenuItemType menu, String prePend)
		{
			string s = addEntry(prePend, "Textual Name", menu.RawMenuText);
			s += addEntry(prePend, "Event Tag", menu.EventTag);
			s += addEntry(prePend, "Visible IF", menu.genVisibleIfCode(false));
			s += addEntry(prePend, "Visible IF NOT", menu.genVisibleIfNotCode(false));
			s += addEntry(prePend, "Enabled IF", menu.genEnableIfCode(false));
			s += addEntry(prePend, "Enabled IF NOT", menu.genEnableIfNotCode(false));
			// A lone \par leaves an empty line between entries.
			s += "\\par\r\n";
			return s;
		}

		/// <summary>
		/// A submenu is listed under the app name, which is its title, and its items are indented
		/// two spaces further, eight in all.
		/// </summary>
		private string summarizeSubMenu(TreeNode node, String prePend)
		{
			string s = addEntry(prePend, "Submenu Name", sAppName);
			s += addEntry(prePend, "Visible IF", ((SubMenuType)node.Tag).genVisibleIfCode(false));
			s += addEntry(prePend, "Visible IF NOT", ((SubMenuType)node.Tag).genVisibleIfNotCode(false));
			s += addEntry(prePend, "Enabled IF", ((SubMenuType)node.Tag).genEnableIfCode(false));
			s += addEntry(prePend, "Enabled IF NOT", ((SubMenuType)node.Tag).genEnableIfNotCode(false));
			s += "\\par\r\n";

			// Process each menu item
			for (int nIdx = 0; nIdx < node.Nodes.Count; nIdx++)
				s += summarizeMenu((MenuItemType)node.Nodes[nIdx].Tag, prePend + "  ");

			return s;
		}

		/// <summary>
		/// Builds one RTF line: title and colon, the value in bold through {\b ...}, then \par and
		/// CR LF. ("   ", "Event Tag", "T1") gives "   Event Tag: {\b T1}\par".
		/// </summary>
		private string addEntry(string prepend, string title, string value)
		{
			return prepend + title + ": {\\b " + value + "}\\par\r\n";
		}

		// Buttons events
		private void btCancel_Click(Object sender, EventArgs e)
		{
			// Like Back, Next and Finish, Cancel closes only if saveMenuData accepts the current
			// node, so an incomplete item keeps the dialog open.
			if (saveMenuData())
			{
				_btPressed = ButtonPress.btCancel;
				this.Close();
			}
		}

		private void btBack_Click(Object sender, EventArgs e)
		{
			if (saveMenuData())
			{
				_btPressed = ButtonPress.btBack;
				this.Close();
			}
		}

		private void btNext_Click(Object sender, EventArgs e)
		{
			if (saveMenuData())
			{
				_btPressed = ButtonPress.btNext;
				this.Close();
			}
		}

		private void btFinish_Click(Object sender, EventArgs e)
		{
			if (saveMenuData())
			{
				_btPressed = ButtonPress.btFinish;
				this.Close();
			}
		}

		// Properties
		public override ButtonPress buttonClick()
		{
			// Reports which button closed the dialog, or btCancel if none did.
			return _btPressed;
		}

		/// <summary>
		/// components owns contextMenuStrip, which InitializeComponent creates with it, so
		/// disposing components releases the strip.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates and wires the designer controls. treeView's BeforeSelect and AfterSelect, plus
		/// tbMenuText's Leave, form the save-and-load cycle. Both text boxes are capped at 50
		/// characters, and Finish starts disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MenuBuilderDialog));
			this.treeView = new TreeView();
			this.btFinish = new Button();
			this.btNext = new Button();
			this.btBack = new Button();
			this.btCancel = new Button();
			this.tbEventTag = new TextBox();
			this.tbMenuText = new TextBox();
			this.lbEventTag = new Label();
			this.lbMenuText = new Label();
			this.gbProperties = new GroupBox();
			this.menuType = new Label();
			this.labelStaticType = new Label();
			this.contextMenuStrip = new ContextMenuStrip(this.components);
			this.miAddMenu = new ToolStripMenuItem();
			this.miAddSubMenu = new ToolStripMenuItem();
			this.miDeleteNode = new ToolStripMenuItem();
			this.tbInstructions = new TextBox();
			this.gbProperties.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			//
			// treeView
			//
			this.treeView.Location = new Point(12, 12);
			this.treeView.Name = "treeView";
			this.treeView.Size = new Size(234, 512);
			this.treeView.TabIndex = 0;
			this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
			this.treeView.MouseUp += new MouseEventHandler(this.treeView_MouseUp);
			this.treeView.BeforeSelect += new TreeViewCancelEventHandler(this.treeView_BeforeSelect);
			//
			// btFinish
			//
			this.btFinish.Enabled = false;
			this.btFinish.Location = new Point(279, 541);
			this.btFinish.Name = "btFinish";
			this.btFinish.Size = new Size(75, 23);
			this.btFinish.TabIndex = 9;
			this.btFinish.Text = "Finish";
			this.btFinish.UseVisualStyleBackColor = true;
			this.btFinish.Click += new EventHandler(this.btFinish_Click);
			//
			// btNext
			//
			this.btNext.Location = new Point(198, 541);
			this.btNext.Name = "btNext";
			this.btNext.Size = new Size(75, 23);
			this.btNext.TabIndex = 8;
			this.btNext.Text = "Next";
			this.btNext.UseVisualStyleBackColor = true;
			this.btNext.Click += new EventHandler(this.btNext_Click);
			//
			// btBack
			//
			this.btBack.Location = new Point(117, 541);
			this.btBack.Name = "btBack";
			this.btBack.Size = new Size(75, 23);
			this.btBack.TabIndex = 7;
			this.btBack.Text = "Back";
			this.btBack.UseVisualStyleBackColor = true;
			this.btBack.Click += new EventHandler(this.btBack_Click);
			//
			// btCancel
			//
			this.btCancel.DialogResult = DialogResult.Cancel;
			this.btCancel.Location = new Point(379, 541);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new Size(75, 23);
			this.btCancel.TabIndex = 10;
			this.btCancel.Text = "Cancel";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new EventHandler(this.btCancel_Click);
			//
			// tbEventTag
			//
			this.tbEventTag.Location = new Point(9, 98);
			this.tbEventTag.MaxLength = 50;
			this.tbEventTag.Name = "tbEventTag";
			this.tbEventTag.Size = new Size(185, 20);
			this.tbEventTag.TabIndex = 6;
			//
			// tbMenuText
			//
			this.tbMenuText.Location = new Point(9, 57);
			this.tbMenuText.MaxLength = 50;
			this.tbMenuText.Name = "tbMenuText";
			this.tbMenuText.Size = new Size(185, 20);
			this.tbMenuText.TabIndex = 5;
			this.tbMenuText.Leave += new EventHandler(this.tbMenuText_Leave);
			//
			// lbEventTag
			//
			this.lbEventTag.AutoSize = true;
			this.lbEventTag.Location = new Point(5, 82);
			this.lbEventTag.Name = "lbEventTag";
			this.lbEventTag.Size = new Size(60, 13);
			this.lbEventTag.TabIndex = 12;
			this.lbEventTag.Text = "Event Tag:";
			//
			// lbMenuText
			//
			this.lbMenuText.AutoSize = true;
			this.lbMenuText.Location = new Point(6, 41);
			this.lbMenuText.Name = "lbMenuText";
			this.lbMenuText.Size = new Size(61, 13);
			this.lbMenuText.TabIndex = 11;
			this.lbMenuText.Text = "Menu Text:";
			//
			// gbProperties
			//
			this.gbProperties.Controls.Add(this.menuType);
			this.gbProperties.Controls.Add(this.labelStaticType);
			this.gbProperties.Controls.Add(this.lbMenuText);
			this.gbProperties.Controls.Add(this.lbEventTag);
			this.gbProperties.Controls.Add(this.tbMenuText);
			this.gbProperties.Controls.Add(this.tbEventTag);
			this.gbProperties.Location = new Point(254, 12);
			this.gbProperties.Name = "gbProperties";
			this.gbProperties.Size = new Size(200, 127);
			this.gbProperties.TabIndex = 3;
			this.gbProperties.TabStop = false;
			this.gbProperties.Text = "Menu Properties";
			//
			// menuType
			//
			this.menuType.AutoSize = true;
			this.menuType.Location = new Point(41, 20);
			this.menuType.Name = "menuType";
			this.menuType.Size = new Size(35, 13);
			this.menuType.TabIndex = 14;
			this.menuType.Text = "label1";
			//
			// labelStaticType
			//
			this.labelStaticType.AutoSize = true;
			this.labelStaticType.Location = new Point(6, 20);
			this.labelStaticType.Name = "labelStaticType";
			this.labelStaticType.Size = new Size(34, 13);
			this.labelStaticType.TabIndex = 13;
			this.labelStaticType.Text = "Type:";
			//
			// contextMenuStrip
			//
			this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
				this.miAddMenu,
				this.miAddSubMenu,
				this.miDeleteNode});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new Size(189, 70);
			this.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
			//
			// miAddMenu
			//
			this.miAddMenu.Name = "miAddMenu";
			this.miAddMenu.Size = new Size(188, 22);
			this.miAddMenu.Text = "Add Menu Item";
			this.miAddMenu.ToolTipText = "Add a menu to the currently selected node";
			this.miAddMenu.Click += new EventHandler(this.miAddMenu_Click);
			//
			// miAddSubMenu
			//
			this.miAddSubMenu.Name = "miAddSubMenu";
			this.miAddSubMenu.Size = new Size(188, 22);
			this.miAddSubMenu.Text = "Add SubMenu Item";
			this.miAddSubMenu.ToolTipText = "Add a submenu to the currently selected node";
			this.miAddSubMenu.Click += new EventHandler(this.miAddSubMenu_Click);
			//
			// miDeleteNode
			//
			this.miDeleteNode.Name = "miDeleteNode";
			this.miDeleteNode.Size = new Size(188, 22);
			this.miDeleteNode.Text = "Delete Selected Node";
			this.miDeleteNode.ToolTipText = "Delete the currently selected node";
			this.miDeleteNode.Click += new EventHandler(this.miDeleteNode_Click);
			//
			// tbInstructions
			//
			this.tbInstructions.BorderStyle = BorderStyle.None;
			this.tbInstructions.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.tbInstructions.Location = new Point(253, 146);
			this.tbInstructions.Multiline = true;
			this.tbInstructions.Name = "tbInstructions";
			this.tbInstructions.ReadOnly = true;
			this.tbInstructions.Size = new Size(201, 56);
			this.tbInstructions.TabIndex = 11;
			this.tbInstructions.Text = "Right-click an element in the tree and the select the desired operation from the context menu.";
			this.tbInstructions.TextAlign = HorizontalAlignment.Center;
			//
			// MenuBuilderDialog
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(463, 576);
			this.Controls.Add(this.tbInstructions);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.btBack);
			this.Controls.Add(this.btNext);
			this.Controls.Add(this.btFinish);
			this.Controls.Add(this.gbProperties);
			this.HelpButton = true;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MenuBuilderDialog";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "QBFC Wizard - Menu Builder";
			this.Load += new EventHandler(this.MenuBuilderDialog_Load);
			this.gbProperties.ResumeLayout(false);
			this.gbProperties.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
