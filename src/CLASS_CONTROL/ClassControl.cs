/*
 * Hosts three tree views of classified nodes, an extension editor and a list of checked nodes, and
 * turns flat lists of ClassNode records into trees and back. PopulateTree and PopulateMainTree
 * rebuild a tree from a list ordered parent before child and ended by an empty-path record, which
 * is the shape CollectNodes produces; every TreeNode carries a ClassData in its Tag. Selection
 * drives the editor: onAfterSelect and onTreeEnter call UpdateMenuStates and UpdateButtonStates,
 * which loads the node through ShowItemDetails, and editor changes go back through
 * SaveItemDetails. Checks, cut and paste, drag-and-drop and label changes set IsDirty, while
 * IsUpdating keeps check events from rebuilding the list while code itself is changing nodes.
 * Static helpers index ClassNode lists by code and by extension, and the insert helpers add
 * missing folder records to a list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CLASS_CONTROL
{
    #region ClassControl
    /// <summary>
    /// Control类(TreeView、ListView、TextBox、Button)
    /// </summary>
    public sealed partial class ClassControl : UserControl
    {
        #region Field
        /// <summary>
        /// [可编辑]
        /// </summary>
        public bool IsEditable = true;
        /// <summary>
        /// When true, the trees show checkboxes and the checked list can be cleared; SetViewOptions
        /// sets it along with the other view flags.
        /// </summary>
        public bool CanCheck = true;
        /// <summary>
        /// In single view the checked list shows only the current node, and any selection in it is
        /// undone at once.
        /// </summary>
        public bool IsSingleView = false;
        /// <summary>
        /// While true, nodes of type 1 cannot be renamed, deleted, cut or dragged, and the second
        /// and third trees plus the checked list are enabled.
        /// </summary>
        public bool AllowFolderEdits = true;
        /// <summary>
        /// Index of the list item whose label edit was last allowed; -1 when none, and a repeated
        /// request for the same index cancels and resets it.
        /// </summary>
        public int EditingItemIndex = -1;
        /// <summary>
        /// Numbers the default names of added nodes; it only increases, so each name in a session
        /// differs.
        /// </summary>
        public int NewNodeCounter = 0;
        /// <summary>
        /// Node whose label edit last passed onBeforeLabelEdit. A second request for the same node
        /// is cancelled and clears this, so onClickEdit nulls it before calling BeginEdit.
        /// </summary>
        public TreeNode LabelEditNode;
        /// <summary>
        /// 剪贴节点
        /// </summary>
        public TreeNode CutNode;
        /// <summary>
        /// Shared cursor while AddChildNodes recurses: it holds the path of the next unread record,
        /// so all recursion levels see how far the list has been consumed.
        /// </summary>
        public string CurrentPath;
        /// <summary>
        /// Last stamp returned by NextUniqueId; later stamps must exceed it.
        /// </summary>
        public ulong LastStamp;
        /// <summary>
        /// The current millisecond, 0 to 999, added to stamps that step in thousands, so it only
        /// fills the low digits.
        /// </summary>
        public ulong StampOffset = (ulong)DateTime.Now.Millisecond;
        /// <summary>
        /// Exists only between the before-edit and after-edit handlers of one label edit.
        /// </summary>
        private ImeFocusWindow imeWindow;
        /// <summary>
        /// True from drag start to drop or leave; onAfterSelect ignores selection changes made
        /// while the drop marker is drawn.
        /// </summary>
        public bool IsDragging = false;
        /// <summary>
        /// When true, dropping into a node that already has children puts the moved node first
        /// instead of last.
        /// </summary>
        public bool DropAtStart = false;
        /// <summary>
        /// Set by each change to nodes, checks or extensions; no code in this class clears it.
        /// </summary>
        public bool IsDirty = false;
        /// <summary>
        /// 选择节点
        /// </summary>
        public TreeNode SelectedTreeNode;
        /// <summary>
        /// Node under the pointer at the last MouseMove, so the tooltip is rebuilt only when the
        /// pointer reaches another node.
        /// </summary>
        public TreeNode HoverNode;
        /// <summary>
        /// Node under the pointer during the current drag; onDragDrop inserts relative to it.
        /// </summary>
        public TreeNode DropTargetNode;
        /// <summary>
        /// Selection at drag start, restored when the drag ends or leaves the tree.
        /// </summary>
        public TreeNode DragSourceNode;
        /// <summary>
        /// 0 drops into DropTargetNode, 1 inserts after it, 2 inserts before it.
        /// </summary>
        public int DropPosition = 0;
        /// <summary>
        /// Stored by SetViewOptions as given, without copying.
        /// </summary>
        public List<ulong> CheckedCodes;
        /// <summary>
        /// True while code fills or relists trees, so onAfterCheck skips rebuilding the list and
        /// NullSelection does nothing.
        /// </summary>
        public bool IsUpdating = false;
        #endregion

        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClassControl()
        {
            // Must run first: the separator assignment below and every handler use the controls it
            // creates.
            InitializeComponent();
            // FullPath joins with the same separator the path readers split on.
            treeRule.PathSeparator = splitTree.PathSeparator = treeName.PathSeparator = StringTable.ana(1299171602);
        }
        #endregion

        #region Static Field
        public static Color ColorBlack = Color.Black;
        public static Color ColorGreen = Color.Green;
        public static Color ColorBlue = Color.Blue;
        public static Color ColorMagenta = Color.Magenta;
        /// <summary>
        /// 基准时间
        /// </summary>
        public static DateTime Epoch = new DateTime(2013, 1, 1, 0, 0, 0);
        #endregion

        #region Method
        /// <summary>
        /// Load handler wired in InitializeComponent.
        /// </summary>
        public void OnLoaded(object sender, EventArgs e)
        {
            // The designer loads the control too; the refresh reads runtime state and is skipped
            // there.
            if (DesignMode) return;

            RefreshView();
        }

        /// <summary>
        /// [完全初期化]
        /// </summary>
        public void RefreshView()
        {
            // A held cut node is dropped here, so a pending paste does not survive a refresh.
            CutNode = null;
            // The second and third trees take part only while folder edits are allowed.
            splitTree.Enabled = treeName.Enabled = AllowFolderEdits;
            buttonClearChecks.Visible = CanCheck;

            // Every editing command follows IsEditable: buttons, drop targets, context menu
            // entries, the link checkbox and label editing.
            buttonPre.Visible = buttonSub.Visible = IsEditable;
            splitTree.AllowDrop = treeRule.AllowDrop = IsEditable;
            menuPaste.Visible = menuCut.Visible = menuDelete.Visible = menuAdd.Visible = IsEditable;
            LinkCheckBox.AutoCheck = LinkCheckBox.Enabled = IsEditable;
            buttonDelete.Visible = buttonAdd.Visible = IsEditable;
            treeName.LabelEdit = treeRule.LabelEdit = splitTree.LabelEdit = IsEditable;
            checkedList.Visible = AllowFolderEdits;

            extensionText.BackColor = Color.White;
            // Starting a new stamp run: the next NextUniqueId call uses the clock directly.
            LastStamp = 0;
            StampOffset = (ulong)DateTime.Now.Millisecond;
            extensionText.ReadOnly = !IsEditable;
            // The label over the extension editor has one text for editing and another for
            // viewing.
            labelList.Text = IsEditable ? StringTable.ana(1299141993) : StringTable.ana(1299143300);

            // Single view rebuilds the list per selection, so stale items are cleared here.
            if (IsSingleView) checkedList.Items.Clear();
        }

        /// <summary>
        /// Resizes the extension list so it ends where MainSplit ends, less 32 pixels when the link
        /// checkbox is shown.
        /// </summary>
        public void ResizeExtensionList(bool showLinkCheckBox)
        {
            // The assignment both shows or hides the checkbox and picks the branch. Example:
            // MainSplit at Y 21 with height 393 and the list at Y 68 gives 346 pixels, or 314 with
            // the checkbox.
            if (LinkCheckBox.Visible = showLinkCheckBox)
            {
                extensionList.Size = new Size(extensionList.Size.Width, MainSplit.Location.Y + MainSplit.Size.Height - extensionList.Location.Y - 32);
            }
            else
            {
                extensionList.Size = new Size(extensionList.Size.Width, MainSplit.Location.Y + MainSplit.Size.Height - extensionList.Location.Y);
            }
        }

        /// <summary>
        /// Clears the single selected item of the checked list unless a refresh is under way.
        /// </summary>
        private void NullSelection()
        {
            if (!IsUpdating && checkedList.SelectedItems.Count == 1)
            {
                checkedList.SelectedItems[0].Selected = false;
            }
        }

        /// <summary>
        /// Returns (milliseconds since Epoch × 10^6) + offset. Example: 5 ms after Epoch with offset 7
        /// gives 5,000,000,007. If the clock has not moved past LastStamp, it steps by 1000
        /// instead, so ids from one instance always increase.
        /// </summary>
        public ulong NextUniqueId(ulong offset)
        {
            // TotalMilliseconds is truncated to whole milliseconds before the multiply; the
            // product stays far below the ulong limit.
            ulong value = (ulong)(DateTime.Now - Epoch).TotalMilliseconds * (ulong)Math.Pow(10, 6);
            if (LastStamp >= value) value = LastStamp + (ulong)1000;
            LastStamp = value;
            return value + offset;
        }

        /// <summary>
        /// [取得字符串最后一个标志前的文字列]
        /// </summary>
        public static string GetParentPath(string value)
        {
            // Returns everything before the last separator, or an empty string when the value has
            // none; a root path therefore has an empty parent.
            int length;
            string level = string.Empty;
            if ((length = value.LastIndexOf(StringTable.ana(1299171602))) != -1)
            {
                level = value.Substring(0, length);
            }
            return level;
        }

        /// <summary>
        /// [取得字符串最后一个标志后的文字列]
        /// </summary>
        public static string GetLeafName(string value)
        {
            int length;
            // Returns the value unchanged when it has no separator, so a root path is its own leaf
            // name.
            string name = value;
            if ((length = value.LastIndexOf(StringTable.ana(1299171602))) != -1)
            {
                name = value.Substring(length + StringTable.ana(1299171602).Length);
            }
            return name;
        }

        /// <summary>
        /// Sets the view flags and clears the editor; RefreshView applies the flags to the controls
        /// afterwards.
        /// </summary>
        public void SetViewOptions(List<ulong> codes, bool isEditable, bool canCheck, bool isSingleView, bool allowFolderEdits)
        {
            this.IsEditable = isEditable;
            this.CanCheck = canCheck;
            this.IsSingleView = isSingleView;
            this.AllowFolderEdits = allowFolderEdits;

            // Single view has no per-item menu, since its list cannot be selected.
            checkedList.ContextMenuStrip = isSingleView ? null : menuName;
            extensionText.Text = string.Empty;
            extensionList.Items.Clear();
            this.CheckedCodes = codes;

            menuSpacer.Visible = this.CanCheck;
            // All three trees show checkboxes, or none do.
            splitTree.CheckBoxes = treeName.CheckBoxes = treeRule.CheckBoxes = canCheck;
            menuToggleCheck.Visible = canCheck;
        }

        /// <summary>
        /// Rebuilds one tree from a flat list whose first record is the root and whose last has an
        /// empty path. uid 1 or 2 picks treeRule, 3 splitTree and 4 treeName.
        /// </summary>
        public void PopulateTree(int uid, List<ClassNode> nodeList, List<ulong> selList, List<ulong> remList, Color color)
        {
            // Building sets Checked on new nodes; this keeps onAfterCheck from relisting on each
            // one.
            IsUpdating = true;

            TreeView view = null;
            if (uid == 1 | uid == 2) view = treeRule;
            else if (uid == 3) view = splitTree;
            else if (uid == 4) view = treeName;
            // The uid stays on the tree; UpdateMenuStates, UpdateButtonStates and onDragOver read
            // it back, and tree 4 takes no paste and no drop.
            if (view != null) view.Tag = uid;

            view.Nodes.Clear();
            view.BeginUpdate();

            // The root keeps its full path as text, while children get leaf names, so each child's
            // FullPath rebuilds its stored path.
            TreeNode rootNode = AddTreeNodeWithCode(null, nodeList[0].path, nodeList[0].classData.type,
                nodeList[0].classData.code, nodeList[0].classData.link, nodeList[0].classData.exts);
            view.Nodes.Add(rootNode);

            if (nodeList.Count > 1)
            {
                // Primes the cursor with the first child record before the recursive walk.
                CurrentPath = nodeList[1].path;
                AddChildNodes(rootNode, nodeList, selList, remList, nodeList[0].path, 1, color);
                rootNode.ForeColor = color;
                // Expand and check state are applied after the children exist, so an expanded node
                // shows its content.
                if (nodeList[0].expand) rootNode.Expand();
                if (selList != null) rootNode.Checked = selList.Contains(nodeList[0].classData.code);
            }

            // The root becomes selected in the tree and in SelectedTreeNode, so the handlers
            // always have a node to act on.
            view.SelectedNode = SelectedTreeNode = rootNode;
            view.EndUpdate();

            IsUpdating = false;
        }

        /// <summary>
        /// Adds, under rootNode, each following record whose parent path equals parent, recursing
        /// for deeper records, and returns the index of the first record it did not consume.
        /// Example with paths R, R+A, R+A+B, R+C and the empty end record (+ being the separator):
        /// A is read at 1, B at 2 inside A's call, which returns 3 when R+C's parent is not R+A; C
        /// is then read at 3 and the loop stops at 4 on the empty path.
        /// </summary>
        public int AddChildNodes(TreeNode rootNode, List<ClassNode> nodeList, List<ulong> selList, List<ulong> remList, string parent, int index, Color color)
        {
            // Records must come parent before child with each subtree contiguous; a record out of
            // that order ends its level early.
            while (GetParentPath(CurrentPath) == parent && CurrentPath != string.Empty)
            {
                if (parent != string.Empty)
                {
                    string parentS = CurrentPath;
                    TreeNode newNode = AddTreeNodeWithCode(rootNode, GetLeafName(CurrentPath), nodeList[index].classData.type,
                        nodeList[index].classData.code, nodeList[index].classData.link, nodeList[index].classData.exts);
                    // inx keeps this node's record while index moves on to the child records.
                    int inx = index++;
                    // Reading one past the current record needs the empty end record, which makes
                    // CurrentPath empty and stops every level.
                    CurrentPath = nodeList[index].path;
                    index = AddChildNodes(newNode, nodeList, selList, remList, parentS, index, color);
                    newNode.ForeColor = color;
                    if (nodeList[inx].expand) newNode.Expand();
                    if (selList != null) newNode.Checked = selList.Contains(nodeList[inx].classData.code);
                }
            }
            return index;
        }

        /// <summary>
        /// Rebuilds treeRule in place from a flat list and relists its checked nodes; treeRule must
        /// already have a root, since Nodes[0] is replaced rather than added.
        /// </summary>
        public void PopulateMainTree(List<ClassNode> nodes, List<ulong> selectList, List<ulong> removeList, Color color)
        {
            IsUpdating = true;

            // 【清除列表内容】
            checkedList.Items.Clear();

            treeRule.BeginUpdate();
            checkedList.BeginUpdate();

            // 【添加新节点】
            TreeNode rootNode = AddTreeNodeWithCode(null, nodes[0].path, nodes[0].classData.type, nodes[0].classData.code,
                nodes[0].classData.link, nodes[0].classData.exts);
            treeRule.Nodes[0] = rootNode; // 覆盖方式

            if (nodes.Count > 1)
            {
                CurrentPath = nodes[1].path;
                AddChildNodes(rootNode, nodes, selectList, removeList, nodes[0].path, 1, color);
                rootNode.ForeColor = color;
                if (nodes[0].expand) rootNode.Expand();
                if (selectList != null) rootNode.Checked = selectList.Contains(nodes[0].classData.code);
            }

            treeRule.SelectedNode = rootNode;
            // Only treeRule is relisted here, so the checked list shows treeRule's checked nodes
            // alone until RefreshListItems runs.
            ListCheckedNodes(treeRule.Nodes[0], true);

            treeRule.EndUpdate();
            checkedList.EndUpdate();

            IsUpdating = false;
        }

        /// <summary>
        /// [所有节点对象]
        /// </summary>
        public void CollectNodes(object view, int uid, int index, List<ClassNode> nodeList, List<ulong> remList)
        {
            // Same uid-to-tree mapping as PopulateTree.
            TreeView tv = null;
            if (uid == 1 || uid == 2) tv = treeRule;
            else if (uid == 3) tv = splitTree;
            else if (uid == 4) tv = treeName;
            // Flattens the tree at index, parents before children; remList receives the codes of
            // checked nodes.
            CollectNodeRecursive(uid, tv.Nodes[index], 0, nodeList, remList);
            // Appends the empty-path end record that AddChildNodes needs to stop.
            if (nodeList != null) nodeList.Add(new ClassNode(0, string.Empty, false, 0, 0, false, string.Empty));
        }

        /// <summary>
        /// [所有节点对象]
        /// </summary>
        public void CollectNodeRecursive(int uid, TreeNode tn, ulong parent, List<ClassNode> nodeList, List<ulong> selList)
        {
            // Each record keeps the full path, expand state and parent code; the root gets parent
            // 0. The type slot receives uid instead of the node's type.
            ClassNode nd = new ClassNode(uid, tn.FullPath, tn.IsExpanded, parent,
                ((ClassData)tn.Tag).code, ((ClassData)tn.Tag).link, ((ClassData)tn.Tag).exts);

            // Either list may be null to collect only paths or only checked codes.
            if (nodeList != null) nodeList.Add(nd);
            if (selList != null && tn.Checked) selList.Add(nd.classData.code);

            foreach (TreeNode node in tn.Nodes)
            {
                CollectNodeRecursive(uid, node, ((ClassData)tn.Tag).code, nodeList, selList);
            }
        }

        /// <summary>
        /// Adds a node under tn, or a detached node when tn is null, with a fresh code from
        /// NextUniqueId; a child copies its parent's color.
        /// </summary>
        public TreeNode AddTreeNode(TreeNode tn, string path, int type, bool link, string exts)
        {
            TreeNode node;

            if (tn == null)  // 创建文件夹节点
            {
                node = new TreeNode(path);
            }
            else // 添加树节点
            {
                node = tn.Nodes.Add(path);
            }

            node.Tag = new ClassData(type, NextUniqueId(StampOffset), link, exts);
            if (tn != null) node.ForeColor = tn.ForeColor;
            return node;
        }

        /// <summary>
        /// Like AddTreeNode but keeps a given code and color, for rebuilding saved trees whose
        /// codes must not change.
        /// </summary>
        public TreeNode AddTreeNodeWithCode(TreeNode tn, string path, int type, ulong code, bool link, string exts)
        {
            TreeNode node;

            if (tn == null)  // 创建文件夹节点
            {
                node = new TreeNode(path);
            }
            else // 添加树节点
            {
                node = tn.Nodes.Add(path);
            }

            node.Tag = new ClassData(type, code, link, exts);
            return node;
        }

        /// <summary>
        /// Builds a detached node; the caller places it.
        /// </summary>
        public TreeNode NewTreeNode(string path, int type, ulong code, bool link, string exts)
        {
            return new TreeNode(path) { Tag = new ClassData(type, code, link, exts) };
        }

        /// <summary>
        /// Loads a node's extensions and link flag into the editor. extensionList.Tag remembers the
        /// node so SaveItemDetails writes back to it.
        /// </summary>
        public void ShowItemDetails(TreeNode tn)
        {
            IsUpdating = true;
            extensionList.Items.Clear();

            // An empty exts means no extensions.
            if (((ClassData)tn.Tag).exts != string.Empty)
            {
                // Split on the separator SaveItemDetails puts before each extension.
                string[] exts = ((ClassData)tn.Tag).exts.Split(new string[] { StringTable.ana(1299172720) }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string ext in exts)
                {
                    ListViewItem item = new ListViewItem(ext);
                    // Name is set to the text, so Items.ContainsKey can find duplicates in
                    // onClickListAdd.
                    extensionList.Items.Add(item).Name = ext;
                }
            }

            LinkCheckBox.Checked = ((ClassData)tn.Tag).link;
            // Remembers the node that SaveItemDetails will write to.
            extensionList.Tag = tn;
            // No extension is selected after a reload, so delete starts disabled.
            buttonSub.Enabled = false;
            // In view-only mode the text box shows the node name, since it cannot be used to enter
            // extensions.
            extensionText.Text = IsEditable ? string.Empty : tn.Text;
            IsUpdating = false;
        }

        /// <summary>
        /// Writes the editor contents back to the node in extensionList.Tag. Does nothing if no node
        /// has been shown yet. The list sorts ascending, so extensions are stored in sorted order,
        /// not entry order.
        /// </summary>
        public void SaveItemDetails()
        {
            if (extensionList.Tag != null)
            {
                TreeNode tn = (TreeNode)extensionList.Tag;
                string text = string.Empty;
                foreach (ListViewItem item in extensionList.Items)
                {
                    // Each item gets the separator in front. Example: items a and b give
                    // separator+a+separator+b; an empty list gives an empty string.
                    text = text + StringTable.ana(1299172720) + item.Text;
                }
                ((ClassData)tn.Tag).exts = text;
                ((ClassData)tn.Tag).link = LinkCheckBox.Checked;
                // Marks dirty even if nothing changed, as every caller comes from a user action.
                IsDirty = true;
            }
        }

        /// <summary>
        /// With listChecked true, adds every checked node of the subtree to the list. With false,
        /// clears every check in the subtree instead. Children are visited either way, so a checked
        /// child under an unchecked parent is still listed.
        /// </summary>
        public void ListCheckedNodes(TreeNode tn, bool listChecked)
        {
            // A non-short-circuit &, so both operands are evaluated; only checked nodes reach the
            // list.
            if (tn.Checked & listChecked)
            {
                ListViewItem item = new ListViewItem(tn.FullPath);
                item.SubItems.Add(((ClassData)tn.Tag).exts);
                item.Tag = tn;
                checkedList.Items.Add(item);
            }
            else
            {
                // With listChecked false this clears checks; with true it sets an unchecked node
                // to false again, which changes nothing.
                tn.Checked = false;
            }
            foreach (TreeNode node in tn.Nodes)
            {
                ListCheckedNodes(node, listChecked);
            }
        }

        /// <summary>
        /// Rebuilds the checked list from all three trees; a false flag clears that tree's checks
        /// instead of listing them.
        /// </summary>
        public void RefreshListItems(bool listFirstTree, bool listSecondTree, bool listThirdTree)
        {
            if (CanCheck)
            {
                // Clearing checks raises AfterCheck; IsUpdating keeps those events from calling
                // this method again.
                IsUpdating = true;
                checkedList.BeginUpdate();

                checkedList.Items.Clear();
                // Each tree must have a root, or Nodes[0] fails.
                ListCheckedNodes(treeRule.Nodes[0], listFirstTree);
                ListCheckedNodes(splitTree.Nodes[0], listSecondTree);
                ListCheckedNodes(treeName.Nodes[0], listThirdTree);

                checkedList.EndUpdate();
                // The clear button is useful only when something is listed.
                buttonClearChecks.Enabled = checkedList.Items.Count != 0;
                IsUpdating = false;
            }
        }

        /// <summary>
        /// In single view the list holds just the given node; in other modes this does nothing.
        /// </summary>
        public void ShowSingleItem(TreeNode tn)
        {
            if (IsSingleView)
            {
                IsUpdating = true;
                checkedList.BeginUpdate();
                checkedList.Items.Clear();

                ListViewItem item = new ListViewItem(tn.FullPath);
                item.SubItems.Add(((ClassData)tn.Tag).exts);
                item.Tag = tn;
                checkedList.Items.Add(item);

                checkedList.EndUpdate();
                buttonClearChecks.Enabled = checkedList.Items.Count != 0;
                IsUpdating = false;
            }
        }

        /// <summary>
        /// Depth-first, parent before children; returns the first node whose code is in the list,
        /// or null.
        /// </summary>
        public TreeNode FindNodeByCode(TreeNode tn, List<ulong> code)
        {
            if (code.Contains(((ClassData)tn.Tag).code))
            {
                return tn;
            }
            foreach (TreeNode n in tn.Nodes)
            {
                TreeNode node = FindNodeByCode(n, code);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds a copy of each matching node, with its subtree walked depth-first, under treeName's
        /// root. The copy's Tag is the same ClassData object, so a change to one node's data shows
        /// on the other.
        /// </summary>
        public void CopyMatchingToTarget(TreeNode tn, List<ulong> code)
        {
            if (code.Contains(((ClassData)tn.Tag).code))
            {
                treeName.Nodes[0].Nodes.Add(tn.Text).Tag = tn.Tag;
            }
            foreach (TreeNode n in tn.Nodes)
            {
                CopyMatchingToTarget(n, code);
            }
        }

        /// <summary>
        /// Loads the node into the editor and enables the buttons that apply to it.
        /// </summary>
        public void UpdateButtonStates(TreeNode tn)
        {
            ShowItemDetails(tn);
            bool hasSelection = extensionList.SelectedItems.Count != 0;
            // isTrue holds for any non-root node not of type 1, or for any non-root node when
            // folder edits are off.
            bool isTrue = tn.Parent != null & (((ClassData)tn.Tag).type != 1 | !AllowFolderEdits);
            LinkCheckBox.Enabled = buttonPre.Enabled = isTrue;
            buttonSub.Enabled = hasSelection & isTrue;
            buttonDelete.Enabled = tn.Parent != null & (((ClassData)tn.Tag).type != 1 | !AllowFolderEdits);
            // & binds tighter than |, so add is allowed for a node of a type other than 1 or 4,
            // for type 4 outside tree 4, or whenever folder edits are off. Example: type 1 with
            // folder edits on gives false. tn.TreeView.Tag must hold the uid set by PopulateTree.
            buttonAdd.Enabled = !(((ClassData)tn.Tag).type == 4) & !(((ClassData)tn.Tag).type == 1) |
                ((ClassData)tn.Tag).type == 4 & !((int)tn.TreeView.Tag == 4) | !AllowFolderEdits;
        }

        /// <summary>
        /// Enables context menu entries for the node under the same rules as the buttons.
        /// </summary>
        public void UpdateMenuStates(TreeNode tn)
        {
            // Paste needs a held cut node and a target outside tree 4.
            menuPaste.Enabled = CutNode != null & !((int)tn.TreeView.Tag == 4);
            bool isTrue = tn.Parent != null & (((ClassData)tn.Tag).type != 1 | !AllowFolderEdits);
            // The root and, while folder edits are on, type 1 nodes cannot be deleted, renamed or
            // cut.
            menuDelete.Enabled = menuEdit.Enabled = isTrue;
            menuCut.Enabled = isTrue;

            menuAdd.Enabled = !(((ClassData)tn.Tag).type == 4) & !(((ClassData)tn.Tag).type == 1) |
                ((ClassData)tn.Tag).type == 4 & !((int)tn.TreeView.Tag == 4) | !AllowFolderEdits;
        }

        /// <summary>
        /// Maps each extension, with the separator in front, to the codes that list it, drawing
        /// only on the codes given. Example: code 7 with records having exts separator+a and link
        /// true under parent 3 gives separator+a mapped to 7 then 3.
        /// </summary>
        public static Dictionary<string, List<ulong>> BuildExtensionIndex(Dictionary<ulong, List<ClassNode>> dict, List<ulong> code)
        {
            Dictionary<string, List<ulong>> newD = new Dictionary<string, List<ulong>>();
            foreach (ulong sc in code)
            {
                if (dict.ContainsKey(sc))
                {
                    foreach (ClassNode node in dict[sc])
                    {
                        if (node.classData.exts != string.Empty)
                        {
                            string[] exts = node.classData.exts.Split(new string[] { StringTable.ana(1299172720) }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string ext in exts)
                            {
                                // The key keeps the separator in front, matching the stored form.
                                string name = StringTable.ana(1299172720) + ext;
                                if (newD.ContainsKey(name))
                                {
                                    // Each code is added at most once per extension.
                                    if (!newD[name].Contains(sc)) newD[name].Add(sc);
                                }
                                else
                                {
                                    newD.Add(name, new List<ulong>());
                                    newD[name].Add(sc);
                                }

                                // A linked record also makes its parent code match the extension.
                                if (node.classData.link && !newD[name].Contains(node.parent))
                                {
                                    newD[name].Add(node.parent);
                                }
                            }
                        }
                    }
                }
            }
            return newD;
        }

        /// <summary>
        /// Adds records to a dictionary keyed by code. With isNull, only the first record per code
        /// is kept, stored as a type-0 copy; otherwise every distinct record is added.
        /// </summary>
        public static void RegisterNodes(Dictionary<ulong, List<ClassNode>> dict, List<ClassNode> classList, bool isNull)
        {
            if (classList != null)
            {
                foreach (ClassNode member in classList)
                {
                    if (!dict.ContainsKey(member.classData.code))
                    {
                        dict.Add(member.classData.code, new List<ClassNode>());
                    }
                    // ClassNode defines no Equals, so Contains compares references: the same
                    // object is not added twice, but equal copies are.
                    if (!dict[member.classData.code].Contains(member))
                    {
                        if (isNull)
                        {
                            if (dict[member.classData.code].Count == 0)
                            {
                                dict[member.classData.code].Add(new ClassNode(0, member));
                            }
                        }
                        else
                        {
                            dict[member.classData.code].Add(member);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// [取得一个不重复的正整数]
        /// </summary>
        public ulong CreateUniqueCode(ulong offset, Dictionary<ulong, List<ClassNode>> dict)
        {
            // Same form as NextUniqueId, (ms since 2013-01-01 × 10^6) + offset, but made unique
            // against the dict's keys instead of the last stamp.
            ulong value = (ulong)(DateTime.Now - Epoch).TotalMilliseconds *
                (ulong)Math.Pow(10, 6) + offset;
            // Steps by 1000 so the offset in the low digits is kept; each step moves one
            // millisecond forward in the stamp's scale.
            for (; dict.ContainsKey(value); value += 1000) ;
            return value;
        }

        /// <summary>
        /// Puts the record of code under the folder at path (below the list's root), first adding
        /// that folder as a type-4 record with a new code if missing. The dictionary entry is
        /// replaced by the moved record, and 2 is returned.
        /// </summary>
        public int InsertPathNode(List<ClassNode> lists, string path, Dictionary<ulong, List<ClassNode>> dict, ulong code)
        {
            ClassNode node;
            string separator = StringTable.ana(1299171602);
            // An empty path means the root itself.
            string path2 = lists[0].path + (path != string.Empty ? separator + path : string.Empty);
            int index;
            // IndexOfPath returns one past the match, which is where the child record goes.
            if ((index = IndexOfPath(lists, path2)) == -1)
            {
                node = new ClassNode(4, path2, false, 0, CreateUniqueCode(StampOffset, dict), false, string.Empty);
                // A new folder goes before the last record, the empty end record. Example: with 3
                // records it lands at 2 and index becomes 3, so the child goes right after the
                // folder.
                lists.Insert((index = lists.Count) - 1, node);
                dict.Add(node.classData.code, new List<ClassNode>());
                dict[node.classData.code].Add(node);
            }

            // Keeps the leaf name, code and extensions of the record, but rebuilds its path under
            // the folder path.
            node = new ClassNode(4, path2 + separator + ShellUtilities.AfterLastOccurrence(dict[code][0].path, separator), false, 0, dict[code][0].classData.code, false, dict[code][0].classData.exts);
            lists.Insert(index, node);
            dict[code][0] = node;
            return 2;
        }

        /// <summary>
        /// Returns 0 for an unknown code, 2 when a lone type-0 record was placed by InsertPathNode,
        /// and 1 for any other known code.
        /// </summary>
        public int TryInsertNode(List<ClassNode> lists, string path, Dictionary<ulong, List<ClassNode>> dict, ulong code)
        {
            if (dict.ContainsKey(code))
            {
                if (dict[code].Count == 1 && dict[code][0].classData.type == 0)
                {
                    return InsertPathNode(lists, path, dict, code);
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Places each pending code, removes unknown codes from the list, and returns true if any
        /// record was placed.
        /// </summary>
        public bool InsertPendingNodes(List<ClassNode> lists, string path, Dictionary<ulong, List<ClassNode>> dict, List<ulong> code)
        {
            bool isCopy = false;
            if (code.Count != 0)
            {
                // Iterates over a copy, since codes are removed from the original during the loop.
                foreach (ulong ce in new List<ulong>(code))
                {
                    int index = TryInsertNode(lists, path, dict, ce);
                    if (index == 0)
                    {
                        code.Remove(ce);
                    }
                    if (index == 2)
                    {
                        isCopy = true;
                    }
                }
            }
            return isCopy;
        }

        /// <summary>
        /// [检查是否存在文件夹中]
        /// </summary>
        public int IndexOfPath(List<ClassNode> nodes, string nodePath)
        {
            // Returns index + 1 for the first record with this path, so 0 never comes back and -1
            // means none.
            if (nodes.Count != 0)
            {
                for (int index = 0; index < nodes.Count; index++)
                {
                    if (nodes[index].path == nodePath) return index + 1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the codes in first-seen order without repeats, showing the wait cursor
        /// meanwhile.
        /// </summary>
        public List<ulong> DistinctCodes(List<ulong> code)
        {
            List<ulong> newList = new List<ulong>();
            Cursor cs = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (code.Count != 0)
            {
                foreach (ulong ce in code)
                {
                    if (!newList.Contains(ce))
                    {
                        newList.Add(ce);
                    }
                }
            }
            Cursor.Current = cs;
            return newList;
        }
        #endregion

        #region Event
        /// <summary>
        /// Allows editing only for a non-root node that is not of type 1 (or any non-root node when
        /// folder edits are off), and only when it differs from LabelEditNode; the same node asked
        /// twice is cancelled and LabelEditNode cleared.
        /// </summary>
        private void onBeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeView view = (TreeView)sender;

            if (LabelEditNode != e.Node && e.Node.Parent != null && (((ClassData)e.Node.Tag).type != 1 || !AllowFolderEdits))
            {
                LabelEditNode = e.Node;
                imeWindow = ImeFocusWindow.Create(view);
                // The IME window is hooked so the mode used in the edit box can be restored on the
                // tree afterwards.
                if (imeWindow != null) imeWindow.Attach(view.ImeMode);
            }
            else
            {
                e.CancelEdit = true;
                LabelEditNode = null;
            }
        }

        /// <summary>
        /// Restores the IME mode captured during the edit, releases the hook, then rejects an empty
        /// label.
        /// </summary>
        private void onAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (imeWindow != null)
            {
                ((TreeView)sender).ImeMode = imeWindow.GetImeMode();
                imeWindow.ReleaseHandle();
                imeWindow = null;
            }

            // A null label means the text was left unchanged; an empty one would leave the node
            // without a name. Both keep the old text.
            if (e.Label == string.Empty || e.Label == null)
            {
                e.CancelEdit = true;
                return;
            }

            // Only a real change of text marks the control dirty.
            if (LabelEditNode != null && LabelEditNode.Text != e.Label) IsDirty = true;
        }

        /// <summary>
        /// [鼠标右键单击]
        /// </summary>
        private void onNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeView view = (TreeView)sender;
            // Right-click selects the node first, so the context menu acts on the node that was
            // clicked.
            if (e.Button == MouseButtons.Right) view.SelectedNode = e.Node;
        }

        /// <summary>
        /// When a tree gains focus its selection becomes the current node, and menus, buttons and
        /// the single-item list follow it.
        /// </summary>
        private void onTreeEnter(object sender, EventArgs e)
        {
            TreeView view = (TreeView)sender;

            SelectedTreeNode = view.SelectedNode;
            // All trees hide selection while unfocused; onLeave turns that off for a tree being
            // left, so a tree left for a non-tree control keeps its highlight.
            splitTree.HideSelection = treeName.HideSelection = treeRule.HideSelection = true;
            UpdateMenuStates(SelectedTreeNode);
            UpdateButtonStates(SelectedTreeNode);
            ShowSingleItem(SelectedTreeNode);
        }

        /// <summary>
        /// [树视图事件：Leave]
        /// </summary>
        private void onLeave(object sender, EventArgs e)
        {
            TreeView view = (TreeView)sender;
            view.HideSelection = false;
        }

        private void onAfterSelect(object sender, TreeViewEventArgs e)
        {
            // During a drag the marker code changes SelectedNode; those changes must not move the
            // current node.
            if (!IsDragging)
            {
                SelectedTreeNode = e.Node;
                UpdateMenuStates(SelectedTreeNode);
                UpdateButtonStates(SelectedTreeNode);
                ShowSingleItem(SelectedTreeNode);
            }
        }

        private void onClickToggle(object sender, EventArgs e)
        {
            TreeNode tn = SelectedTreeNode;
            if (tn != null)
            {
                // Changing Checked raises AfterCheck, which relists the checked nodes.
                tn.Checked = !tn.Checked;
                IsDirty = true;
            }
        }

        private void onClickSub(object sender, EventArgs e)
        {
            // Link checkbox clicks are saved at once along with the extension list.
            SaveItemDetails();
        }

        private void onAfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checks set by code during population or relisting are ignored here.
            if (!IsUpdating)
            {
                RefreshListItems(true, true, true);
                IsDirty = true;
            }
        }

        private void onMouseClick(object sender, MouseEventArgs e)
        {
            TreeView view = (TreeView)sender;
            // Clicking empty space resets the current node to the tree's selection.
            if (view.GetNodeAt(e.X, e.Y) == null)
            {
                SelectedTreeNode = view.SelectedNode;
            }
        }

        private void onMouseMove(object sender, MouseEventArgs e)
        {
            TreeView view = (TreeView)sender;
            TreeNode node = view.GetNodeAt(e.X, e.Y);
            // The tooltip is rebuilt only when the pointer reaches another node or empty space.
            if (node != HoverNode)
            {
                // Turning the tooltip off and back on makes the new text appear instead of the old
                // one.
                if (toolTip.Active) toolTip.Active = false;
                if (node != null)
                {
                    string text = node.Text;
                    if (((ClassData)node.Tag).exts != string.Empty)
                    {
                        // Extensions follow the node text after a separator when there are any.
                        text = text + StringTable.ana(1299181220) + ((ClassData)node.Tag).exts;
                    }
                    toolTip.SetToolTip(view, text);
                    toolTip.AutoPopDelay = 10000;
                    toolTip.Active = true;
                }
                HoverNode = node;
            }
        }

        /// <summary>
        /// Jumps from a checked list item to its node: selects it, scrolls to it, loads its details
        /// and focuses its tree.
        /// </summary>
        private void onClickOpen(object sender, EventArgs e)
        {
            if (!IsSingleView)
            {
                // The context menu enables this entry only while an item is selected, through
                // onOpening.
                ListViewItem item = checkedList.SelectedItems[0];
                if (item != null)
                {
                    TreeNode tn = (TreeNode)item.Tag;
                    tn.TreeView.SelectedNode = tn;
                    tn.EnsureVisible();
                    ShowItemDetails(tn);
                    tn.TreeView.Focus();
                    UpdateButtonStates(tn);
                }
            }
        }

        /// <summary>
        /// Unchecks the node of the selected item; the AfterCheck event then drops it from the
        /// list.
        /// </summary>
        private void onClickRemove(object sender, EventArgs e)
        {
            if (!IsSingleView)
            {
                ListViewItem item = checkedList.SelectedItems[0];
                if (item != null)
                {
                    ((TreeNode)item.Tag).Checked = false;
                    IsDirty = true;
                }
            }
        }

        private void onClickClearChecks(object sender, EventArgs e)
        {
            // Opens the clear menu just below the button.
            menuClearChecks.Show(buttonClearChecks, new Point(0, buttonClearChecks.Height));
        }

        /// <summary>
        /// After confirmation, clears every check in all three trees.
        /// </summary>
        private void onClickClearAll(object sender, EventArgs e)
        {
            if (SelectedTreeNode != null && ShellUtilities.WindowOwner.ShowMessage(this, StringTable.ana(1299142002), StringTable.ana(1299141925), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                RefreshListItems(false, false, false);
                IsDirty = true;
            }
        }

        private void onClickClearTree(object sender, EventArgs e)
        {
            if (SelectedTreeNode != null && ShellUtilities.WindowOwner.ShowMessage(this, SelectedTreeNode.TreeView.Nodes[0].Text + StringTable.ana(1299141942), StringTable.ana(1299142139), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // false only for the tree holding the current node, so that tree's checks are
                // cleared and the other trees are relisted.
                RefreshListItems(treeRule != SelectedTreeNode.TreeView, splitTree != SelectedTreeNode.TreeView, treeName != SelectedTreeNode.TreeView);
                IsDirty = true;
            }
        }

        /// <summary>
        /// [剪贴菜单单击事件]
        /// </summary>
        private void onClickCut(object sender, EventArgs e)
        {
            // The node and its subtree leave the tree and wait in CutNode; menuCut is enabled only
            // for non-root nodes, so the parent below always exists.
            CutNode = SelectedTreeNode;
            SelectedTreeNode = SelectedTreeNode.TreeView.SelectedNode = SelectedTreeNode.Parent;
            CutNode.Remove();
            // Checked nodes inside the removed subtree vanish from the list.
            RefreshListItems(true, true, true);
            UpdateMenuStates(SelectedTreeNode);
            IsDirty = true;
        }

        /// <summary>
        /// [粘贴菜单单击事件]
        /// </summary>
        private void onClickPaste(object sender, EventArgs e)
        {
            // Pastes under the current node, which may be in another tree; the node keeps its code
            // and data.
            SelectedTreeNode.Nodes.Add(CutNode);
            CutNode.EnsureVisible();
            SelectedTreeNode = CutNode.TreeView.SelectedNode = CutNode;
            // A cut node can be pasted once.
            CutNode = null;
            RefreshListItems(true, true, true);
            UpdateMenuStates(SelectedTreeNode);
            IsDirty = true;
        }

        /// <summary>
        /// [添加菜单单击事件]
        /// </summary>
        private void onClickAdd(object sender, EventArgs e)
        {
            TreeNode tn = SelectedTreeNode;
            if (tn != null)
            {
                IsDirty = true;
                TreeNode node;
                // The new node copies the parent's type and color, gets a fresh code and a default
                // name ending in the next counter value.
                tn.TreeView.SelectedNode = node = AddTreeNode(tn, StringTable.ana(1299142106) + (++NewNodeCounter).ToString(), ((ClassData)tn.Tag).type, false, string.Empty);
                node.EnsureVisible();
                tn.TreeView.Focus();
            }
        }

        /// <summary>
        /// [编辑菜单单击事件]
        /// </summary>
        private void onClickEdit(object sender, EventArgs e)
        {
            TreeNode tn = SelectedTreeNode;
            if (tn != null)
            {
                LabelEditNode = null;
                tn.BeginEdit();
            }
        }

        /// <summary>
        /// [删除菜单单击事件]
        /// </summary>
        private void onClickDelete(object sender, EventArgs e)
        {
            TreeNode tn = SelectedTreeNode;
            if (tn != null)
            {
                // Deletion removes the whole subtree after confirmation.
                if (ShellUtilities.WindowOwner.ShowMessage(this, tn.Text + StringTable.ana(1299141702), StringTable.ana(1299141749), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Focus goes to the tree first, before the node is removed.
                    tn.TreeView.Focus();
                    tn.Remove();
                    RefreshListItems(true, true, true);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// [添加文件名]
        /// </summary>
        private void onClickListAdd(object sender, EventArgs e)
        {
            // Rejects text with characters invalid in file names and shows an error instead.
            if (extensionText.Text.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
            {
                // The separator is stripped, since a stored extension containing it would split
                // into pieces when read back.
                extensionText.Text = extensionText.Text.Replace(StringTable.ana(1299172720), string.Empty);
                // Empty text and duplicates are ignored; duplicates are found through the Name set
                // to the text.
                if (extensionText.Text != string.Empty &&
                    !extensionList.Items.ContainsKey(extensionText.Text))
                {
                    extensionList.Items.Add(extensionText.Text).Name = extensionText.Text;
                    // Each add is written to the node at once.
                    SaveItemDetails();
                }
            }
            else
            {
                ShellUtilities.WindowOwner.ShowMessage(this, StringTable.ana(1299141677), StringTable.ana(1299141660), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// [删除文件名]
        /// </summary>
        private void onClickListDelete(object sender, EventArgs e)
        {
            if (extensionList.SelectedItems.Count != 0)
            {
                // The single selected item is removed and the node updated at once.
                extensionList.SelectedItems[0].Remove();
                SaveItemDetails();
            }
        }

        private void onNameSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (IsEditable)
            {
                // The selected extension is copied into the text box for reuse or editing.
                extensionText.Text = e.Item.Text;
            }
        }

        private void onSelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete needs a selected extension and a node that accepts extensions, which
            // buttonPre's state shows.
            buttonSub.Enabled = extensionList.SelectedItems.Count != 0 & buttonPre.Enabled;
        }

        /// <summary>
        /// Same pattern as onAfterLabelEdit for list items, keyed by EditingItemIndex.
        /// </summary>
        private void onAfterItemEdit(object sender, LabelEditEventArgs e)
        {
            if (imeWindow != null)
            {
                ((ListView)sender).ImeMode = imeWindow.GetImeMode();
                imeWindow.ReleaseHandle();
                imeWindow = null;
            }

            if (e.Label == string.Empty || e.Label == null)
            {
                e.CancelEdit = true;
                return;
            }

            if (EditingItemIndex != -1 && ((ListView)sender).Items[EditingItemIndex].Text != e.Label) IsDirty = true;
        }

        /// <summary>
        /// While the checked list has focus no tree node is the target, so editing commands are
        /// disabled.
        /// </summary>
        private void onEnter(object sender, EventArgs e)
        {
            menuDelete.Enabled = menuAdd.Enabled = LinkCheckBox.Enabled = buttonSub.Enabled =
                buttonPre.Enabled = buttonDelete.Enabled = buttonAdd.Enabled = false;
        }

        private void onItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Single view shows items without letting them be selected.
            if (e.IsSelected & IsSingleView)
            {
                e.Item.Selected = false;
            }
        }

        /// <summary>
        /// Open and remove apply to the selected item, so both need one.
        /// </summary>
        private void onOpening(object sender, CancelEventArgs e)
        {
            OpenMenuItem.Enabled = menuRemove.Enabled = checkedList.SelectedItems.Count != 0;
        }

        /// <summary>
        /// Same alternation as onBeforeLabelEdit, but keyed by item index.
        /// </summary>
        private void onBeforeItemEdit(object sender, LabelEditEventArgs e)
        {
            if (EditingItemIndex != e.Item)
            {
                EditingItemIndex = e.Item;
                imeWindow = ImeFocusWindow.Create((ListView)sender);
                if (imeWindow != null) imeWindow.Attach(((ListView)sender).ImeMode);
            }
            else
            {
                e.CancelEdit = true;
                EditingItemIndex = -1;
            }
        }
        #endregion

        #region Drag
        /// <summary>
        /// Draws the drop line for DropPosition 1 along the node's bottom or for 2 along its top;
        /// for 0 it selects the node when select is true. Drawing in the background color erases an
        /// old line.
        /// </summary>
        private void DrawDropMarker(bool select, TreeNode node, Color color)
        {
            if (node != null)
            {
                TreeView view = node.TreeView;
                using (Graphics g = view.CreateGraphics())
                using (Pen pen = new Pen(color, 2f) { DashStyle = DashStyle.Solid })
                {
                    Rectangle rect = node.Bounds;
                    if (DropPosition == 1)
                    {
                        // Clearing the selection leaves only the line as the drop cue.
                        view.SelectedNode = null;
                        g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                        return;
                    }
                    if (DropPosition == 2)
                    {
                        view.SelectedNode = null;
                        g.DrawLine(pen, rect.Left, rect.Top + 1, rect.Right, rect.Top + 1);
                        return;
                    }
                    if (select) view.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Starts a move for a non-root node in an editable tree, unless it is type 1 while folder
        /// edits are on. DoDragDrop blocks until the drop ends, after which the selection and drag
        /// state are reset.
        /// </summary>
        private void onItemDrag(object sender, ItemDragEventArgs e)
        {
            if (IsEditable && (((ClassData)((TreeNode)e.Item).Tag).type != 1 || !AllowFolderEdits))
            {
                TreeView view = (TreeView)sender;
                DropTargetNode = null;
                DropPosition = 0;
                DragSourceNode = view.SelectedNode;
                IsDragging = true;

                // Right-button drags start no drop.
                if (e.Item != null && ((TreeNode)e.Item).Parent != null && e.Button != MouseButtons.Right)
                {
                    SelectedTreeNode = (TreeNode)e.Item;
                    view.DoDragDrop(e.Item, DragDropEffects.Move);
                }

                view.SelectedNode = DragSourceNode;
                DropTargetNode = null;
                DropPosition = 0;
                IsDragging = false;
            }
        }

        /// <summary>
        /// [树视图事件：DragEnter]
        /// </summary>
        private void onDragEnter(object sender, DragEventArgs e)
        {
            // A drag entering from another tree begins with no target and records this tree's
            // selection.
            DropTargetNode = null;
            DropPosition = 0;
            DragSourceNode = ((TreeView)sender).SelectedNode;
            IsDragging = true;
            e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// [树视图事件：DragOver]
        /// </summary>
        private void onDragOver(object sender, DragEventArgs e)
        {
            TreeView view = (TreeView)sender;
            TreeNode targetNode = null;
            Point point = view.PointToClient(new Point(e.X, e.Y));
            targetNode = view.GetNodeAt(point.X, point.Y);

            // 位置调整方向
            int value = view.Height - point.Y;
            if (value < view.Height / 2 && value > 0)
            {
                TreeNode node = view.GetNodeAt(point.X, point.Y);
                if (node != null && node.NextVisibleNode != null)
                {
                    node.NextVisibleNode.EnsureVisible();
                }
            }
            if (value > view.Height / 2 && value < view.Height)
            {
                TreeNode node = view.GetNodeAt(point.X, point.Y);
                if (node != null && node.PrevVisibleNode != null)
                {
                    node.PrevVisibleNode.EnsureVisible();
                }
            }

            // 是否返回初期值
            if (DropTargetNode != null && DropTargetNode != targetNode)
            {
                DrawDropMarker(false, DropTargetNode, view.BackColor);
                DropPosition = 0;
            }

            if (targetNode != null)
            {
                // Tree 4 accepts no drops.
                if ((int)targetNode.TreeView.Tag != 4)
                {
                    // 节点类型/关系检测
                    if (CheckNode(SelectedTreeNode, targetNode))
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }

                    // The marker is worked out only when the pointer stays on the same node over
                    // two events, or when the drop is refused.
                    if (DropTargetNode == targetNode || e.Effect == DragDropEffects.None)
                    {
                        Rectangle rect = targetNode.Bounds;
                        point = view.PointToClient(new Point(e.X, e.Y));

                        // The band 5 to 15 pixels above the node's bottom means into the node;
                        // below it means after, above it means before. Example: bounds 32 to 48
                        // give before for Y 32 to 33, into for 34 to 42, after for 43 to 47.
                        if (point.Y < rect.Bottom - 5 && point.Y > rect.Bottom - 15)
                        {
                            DrawDropMarker(e.Effect != DragDropEffects.None, DropTargetNode, view.BackColor);
                            DropPosition = 0;
                        }
                        else if (e.Effect != DragDropEffects.None)
                        {
                            if (point.Y >= rect.Bottom - 5) DropPosition = 1;
                            else DropPosition = 2;
                            // XOR with 0xffffff inverts the RGB of the background and keeps alpha,
                            // so a white tree gets a black line.
                            DrawDropMarker(true, targetNode, Color.FromArgb(view.BackColor.ToArgb() ^ 0xffffff));
                        }
                        else
                        {
                            DropPosition = 0;
                        }
                    }
                    if (DropTargetNode != targetNode) DropTargetNode = targetNode;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// [树视图事件：DragDrop]
        /// </summary>
        private void onDragDrop(object sender, DragEventArgs e)
        {
            if (DropTargetNode != null)
            {
                DrawDropMarker(false, DropTargetNode, ((TreeView)sender).BackColor);
                // The moved node is SelectedTreeNode, set at drag start.
                TreeNode node = DropTargetNode, movedNode = SelectedTreeNode;

                // 动作位置的设定
                int insertIndex;
                int targetIndex = node.Index;
                if (DropPosition != 0)
                {
                    if (DropPosition == 1)
                    {
                        insertIndex = node.Index + 1;
                    }
                    else
                    {
                        insertIndex = node.Index;
                    }

                    // Before and after drops insert beside the target, so the insert parent
                    // becomes the target's parent.
                    if (node.Parent != null) node = node.Parent;
                }
                else if ((insertIndex = node.GetNodeCount(false)) != 0)
                {
                    if (DropAtStart)
                    {
                        insertIndex = node.FirstNode.Index;
                    }
                    else
                    {
                        insertIndex = node.LastNode.Index + 1;
                    }
                }

                // Checked again against the real new parent, since a beside-drop changes it.
                if (CheckNode(movedNode, node))
                {
                    // 改变节点
                    movedNode.Remove();
                    // If removing the source moved the target up by one, an insert index beside the
                    // target moves up too. Example: source at 0, target at 2, drop after the target
                    // gives 3, which becomes 2 after removal. An index into the target is not moved.
                    if (DropPosition != 0 && targetIndex != DropTargetNode.Index) insertIndex--;
                    node.Nodes.Insert(insertIndex, movedNode);

                    // The moved node is expanded and scrolled into view, then selected and its
                    // tree focused.
                    movedNode.Expand();
                    // 移动后树视图滚动条移动到指定位置
                    movedNode.EnsureVisible();
                    ((TreeView)sender).SelectedNode = movedNode;
                    ((TreeView)sender).Focus();
                    UpdateButtonStates(movedNode);
                    RefreshListItems(true, true, true);
                    IsDirty = true;
                }
            }

            // Drag state is reset even when the drop was refused.
            DropTargetNode = null;
            DropPosition = 0;
            IsDragging = false;
        }

        /// <summary>
        /// [树视图事件：DragLeave]
        /// </summary>
        private void onDragLeave(object sender, EventArgs e)
        {
            // Leaving the tree erases the marker and restores the selection held at drag start.
            TreeView view = (TreeView)sender;
            if (DropTargetNode != null)
            {
                DrawDropMarker(false, DropTargetNode, view.BackColor);
                DropTargetNode = null;
            }

            DropPosition = 0;
            view.SelectedNode = DragSourceNode;
            IsDragging = false;
        }

        /// <summary>
        /// [检测是否是其子节点，避免造成死循环]
        /// </summary>
        private bool CheckSubNode(TreeNode node1, TreeNode node2)
        {
            if (node2.Parent == null) return false;
            if (node2.Parent.Equals(node1)) return true;
            return CheckSubNode(node1, node2.Parent);
        }

        /// <summary>
        /// [检测节点]
        /// </summary>
        private bool CheckNode(TreeNode src, TreeNode dst)
        {
            // Refuses a missing node, a drop onto the node itself, and a target inside the moved
            // node's subtree.
            if (dst == null || src == null) return false;
            if (dst == src) return false;
            if (dst.Parent != null && dst.Parent.Equals(dst)) return false;
            if (CheckParentNode(dst, src)) return false;
            return true;
        }

        /// <summary>
        /// [检测节点]
        /// </summary>
        private bool CheckParentNode(TreeNode start, TreeNode ancestor)
        {
            // Walks from start up to the root and reports whether ancestor is on that chain,
            // including start itself.
            for (TreeNode node = start; node != null; node = node.Parent)
            {
                if (node == ancestor) return true;
            }
            return false;
        }
        #endregion
    }
    #endregion
}
