using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CLASS_CONTROL
{
    partial class ClassControl
    {
        #region Field
        private IContainer components;
        private ListView checkedList;
        private ColumnHeader ColPath;
        private Label labelList;
        private Label labelRemark;
        private ToolTip toolTip;
        private ColumnHeader ColExtensions;
        private TreeView treeRule;
        private Button buttonAdd;
        private Button buttonDelete;
        private ToolStripMenuItem menuAdd;
        private ToolStripMenuItem menuDelete;
        private SplitContainer splitVer;
        private ContextMenuStrip menuList;
        private ToolStripMenuItem menuToggleCheck;
        private Button buttonClearChecks;
        private TreeView splitTree;
        public SplitContainer MainSplit;
        private Button buttonSub;
        private Button buttonPre;
        private TextBox extensionText;
        private ListView extensionList;
        private ColumnHeader nameList;
        private SplitContainer splitCode;
        private TreeView treeName;
        private ContextMenuStrip menuName;
        private ToolStripSeparator menuSpacer;
        private ToolStripMenuItem menuCut;
        private ToolStripMenuItem menuPaste;
        private Label labelSplit;
        private ContextMenuStrip menuClearChecks;
        private ToolStripMenuItem menuClearTree;
        private ToolStripMenuItem menuClear;
        public ToolStripMenuItem OpenMenuItem;
        public CheckBox LinkCheckBox;
        private ToolStripMenuItem menuEdit;
        private ToolStripMenuItem menuRemove;
        #endregion

        #region Disposer
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkedList = new System.Windows.Forms.ListView();
            this.ColPath = new System.Windows.Forms.ColumnHeader();
            this.ColExtensions = new System.Windows.Forms.ColumnHeader();
            this.menuName = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelList = new System.Windows.Forms.Label();
            this.labelRemark = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonClearChecks = new System.Windows.Forms.Button();
            this.extensionList = new System.Windows.Forms.ListView();
            this.nameList = new System.Windows.Forms.ColumnHeader();
            this.LinkCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonSub = new System.Windows.Forms.Button();
            this.buttonPre = new System.Windows.Forms.Button();
            this.treeRule = new System.Windows.Forms.TreeView();
            this.menuList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpacer = new System.Windows.Forms.ToolStripSeparator();
            this.menuToggleCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.splitVer = new System.Windows.Forms.SplitContainer();
            this.extensionText = new System.Windows.Forms.TextBox();
            this.labelSplit = new System.Windows.Forms.Label();
            this.MainSplit = new System.Windows.Forms.SplitContainer();
            this.splitCode = new System.Windows.Forms.SplitContainer();
            this.splitTree = new System.Windows.Forms.TreeView();
            this.treeName = new System.Windows.Forms.TreeView();
            this.menuClearChecks = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuClearTree = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.menuName.SuspendLayout();
            this.menuList.SuspendLayout();
            this.splitVer.Panel1.SuspendLayout();
            this.splitVer.Panel2.SuspendLayout();
            this.splitVer.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.splitCode.Panel1.SuspendLayout();
            this.splitCode.Panel2.SuspendLayout();
            this.splitCode.SuspendLayout();
            this.menuClearChecks.SuspendLayout();
            this.SuspendLayout();
            this.checkedList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColPath,
            this.ColExtensions});
            this.checkedList.ContextMenuStrip = this.menuName;
            this.checkedList.FullRowSelect = true;
            this.checkedList.HideSelection = false;
            this.checkedList.LabelWrap = false;
            this.checkedList.Location = new System.Drawing.Point(0, 3);
            this.checkedList.MultiSelect = false;
            this.checkedList.Name = "checkedList";
            this.checkedList.Size = new System.Drawing.Size(512, 98);
            this.checkedList.TabIndex = 0;
            this.toolTip.SetToolTip(this.checkedList, "选中的内容 *仅选择时有效");
            this.checkedList.UseCompatibleStateImageBehavior = false;
            this.checkedList.View = System.Windows.Forms.View.Details;
            this.checkedList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.onItemSelectionChanged);
            this.checkedList.DoubleClick += new System.EventHandler(this.onClickOpen);
            this.checkedList.Enter += new System.EventHandler(this.onEnter);
            this.ColPath.Text = "区分类型";
            this.ColPath.Width = 269;
            this.ColExtensions.Text = "内容";
            this.ColExtensions.Width = 236;
            this.menuName.Font = new System.Drawing.Font("MS 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.menuName.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenMenuItem,
            this.menuRemove});
            this.menuName.Name = "menuName";
            this.menuName.Size = new System.Drawing.Size(221, 48);
            this.menuName.Opening += new System.ComponentModel.CancelEventHandler(this.onOpening);
            this.OpenMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OpenMenuItem.Name = "menuReflect";
            this.OpenMenuItem.Size = new System.Drawing.Size(220, 22);
            this.OpenMenuItem.Text = "反映了该节点的属性的规则";
            this.OpenMenuItem.Click += new System.EventHandler(this.onClickOpen);
            this.labelList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelList.Location = new System.Drawing.Point(382, 1);
            this.labelList.Name = "labelList";
            this.labelList.Size = new System.Drawing.Size(127, 22);
            this.labelList.TabIndex = 4;
            this.labelList.Text = "内容:";
            this.labelList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRemark.AutoSize = true;
            this.labelRemark.Location = new System.Drawing.Point(3, 6);
            this.labelRemark.Name = "labelRemark";
            this.labelRemark.Size = new System.Drawing.Size(54, 12);
            this.labelRemark.TabIndex = 0;
            this.labelRemark.Text = "备注:";
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Location = new System.Drawing.Point(200, 0);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(90, 23);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "添加文件夹";
            this.toolTip.SetToolTip(this.buttonAdd, "条件列表|添加一个文件夹到一个组类 *对仅单组");
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.onClickAdd);
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new System.Drawing.Point(289, 0);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(90, 23);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "添加文件名：";
            this.toolTip.SetToolTip(this.buttonDelete, "条件列表|添加一个文件名到一个组类");
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.onClickDelete);
            this.buttonClearChecks.Location = new System.Drawing.Point(0, 0);
            this.buttonClearChecks.Name = "buttonClearChecks";
            this.buttonClearChecks.Size = new System.Drawing.Size(106, 23);
            this.buttonClearChecks.TabIndex = 1;
            this.buttonClearChecks.Text = "剪贴的数据";
            this.toolTip.SetToolTip(this.buttonClearChecks, "在当前节点中列表|未选择 *请选择彼哋点击节点中间");
            this.buttonClearChecks.UseVisualStyleBackColor = true;
            this.buttonClearChecks.Click += new System.EventHandler(this.onClickClearChecks);
            this.extensionList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.extensionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameList});
            this.extensionList.FullRowSelect = true;
            this.extensionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.extensionList.HideSelection = false;
            this.extensionList.LabelWrap = false;
            this.extensionList.Location = new System.Drawing.Point(384, 68);
            this.extensionList.MultiSelect = false;
            this.extensionList.Name = "extensionList";
            this.extensionList.Size = new System.Drawing.Size(128, 230);
            this.extensionList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.extensionList.TabIndex = 9;
            this.toolTip.SetToolTip(this.extensionList, "输入固定内容|在后面要旁边的功能编辑区输入字符串");
            this.extensionList.UseCompatibleStateImageBehavior = false;
            this.extensionList.View = System.Windows.Forms.View.Details;
            this.extensionList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.onNameSelectionChanged);
            this.extensionList.SelectedIndexChanged += new System.EventHandler(this.onSelectedIndexChanged);
            this.nameList.Text = "内容:";
            this.nameList.Width = 124;
            this.LinkCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LinkCheckBox.AutoSize = true;
            this.LinkCheckBox.Location = new System.Drawing.Point(395, 389);
            this.LinkCheckBox.Name = "checkLink";
            this.LinkCheckBox.Size = new System.Drawing.Size(108, 16);
            this.LinkCheckBox.TabIndex = 8;
            this.LinkCheckBox.Text = "标记扩张速度";
            this.toolTip.SetToolTip(this.LinkCheckBox, "线索|目录的标记的东西 *仅多个园没有彼啊");
            this.LinkCheckBox.UseVisualStyleBackColor = true;
            this.LinkCheckBox.Click += new System.EventHandler(this.onClickSub);
            this.buttonSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSub.Enabled = false;
            this.buttonSub.Location = new System.Drawing.Point(447, 43);
            this.buttonSub.Name = "buttonSub";
            this.buttonSub.Size = new System.Drawing.Size(66, 25);
            this.buttonSub.TabIndex = 7;
            this.buttonSub.Text = "删除";
            this.toolTip.SetToolTip(this.buttonSub, "删除列表|选择一个 *选择要移除,然后删除不启动路径节点业务");
            this.buttonSub.UseVisualStyleBackColor = true;
            this.buttonSub.Click += new System.EventHandler(this.onClickListDelete);
            this.buttonPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPre.AutoSize = true;
            this.buttonPre.Location = new System.Drawing.Point(383, 43);
            this.buttonPre.Name = "buttonFind";
            this.buttonPre.Size = new System.Drawing.Size(65, 25);
            this.buttonPre.TabIndex = 6;
            this.buttonPre.Text = "查找";
            this.toolTip.SetToolTip(this.buttonPre, "文件名的列表|区分类型 *区分列表单击");
            this.buttonPre.UseVisualStyleBackColor = true;
            this.buttonPre.Click += new System.EventHandler(this.onClickListAdd);
            this.treeRule.AllowDrop = true;
            this.treeRule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeRule.ContextMenuStrip = this.menuList;
            this.treeRule.FullRowSelect = true;
            this.treeRule.ItemHeight = 16;
            this.treeRule.Location = new System.Drawing.Point(0, 3);
            this.treeRule.Name = "treeRule";
            this.treeRule.ShowLines = false;
            this.treeRule.Size = new System.Drawing.Size(379, 274);
            this.treeRule.TabIndex = 0;
            this.treeRule.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.onBeforeLabelEdit);
            this.treeRule.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.onAfterLabelEdit);
            this.treeRule.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.onAfterCheck);
            this.treeRule.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.onItemDrag);
            this.treeRule.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.onAfterSelect);
            this.treeRule.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.onNodeMouseClick);
            this.treeRule.DragDrop += new System.Windows.Forms.DragEventHandler(this.onDragDrop);
            this.treeRule.DragEnter += new System.Windows.Forms.DragEventHandler(this.onDragEnter);
            this.treeRule.DragOver += new System.Windows.Forms.DragEventHandler(this.onDragOver);
            this.treeRule.DragLeave += new System.EventHandler(this.onDragLeave);
            this.treeRule.Enter += new System.EventHandler(this.onTreeEnter);
            this.treeRule.Leave += new System.EventHandler(this.onLeave);
            this.treeRule.MouseClick += new System.Windows.Forms.MouseEventHandler(this.onMouseClick);
            this.treeRule.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onMouseMove);
            this.menuList.Font = new System.Drawing.Font("MS 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.menuList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAdd,
            this.menuDelete,
            this.menuCut,
            this.menuPaste,
            this.menuEdit,
            this.menuSpacer,
            this.menuToggleCheck});
            this.menuList.Name = "menuCut";
            this.menuList.Size = new System.Drawing.Size(187, 164);
            this.menuAdd.Name = "menuAdd";
            this.menuAdd.Size = new System.Drawing.Size(186, 22);
            this.menuAdd.Text = "添加文件夹";
            this.menuAdd.Click += new System.EventHandler(this.onClickAdd);
            this.menuDelete.Image = Resources2.le();
            this.menuDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuDelete.Name = StringTable.ana(1299141534);
            this.menuDelete.Size = new System.Drawing.Size(186, 22);
            this.menuDelete.Text = StringTable.ana(1299141246);
            this.menuDelete.Click += new System.EventHandler(this.onClickDelete);
            this.menuCut.Image = Resources2.ld();
            this.menuCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuCut.Name = "menuCut";
            this.menuCut.Size = new System.Drawing.Size(186, 22);
            this.menuCut.Text = "剪切节点";
            this.menuCut.Click += new System.EventHandler(this.onClickCut);
            this.menuPaste.Image = Resources2.li();
            this.menuPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuPaste.Name = "menuPaste";
            this.menuPaste.Size = new System.Drawing.Size(186, 22);
            this.menuPaste.Text = "粘贴节点";
            this.menuPaste.Click += new System.EventHandler(this.onClickPaste);
            this.menuEdit.Name = StringTable.ana(1299141335);
            this.menuEdit.Size = new System.Drawing.Size(186, 22);
            this.menuEdit.Text = StringTable.ana(1299141261);
            this.menuEdit.Click += new System.EventHandler(this.onClickEdit);
            this.menuSpacer.Name = "menuSpacer";
            this.menuSpacer.Size = new System.Drawing.Size(183, 6);
            this.menuToggleCheck.Image = Resources2.lc();
            this.menuToggleCheck.ImageTransparentColor = System.Drawing.Color.Silver;
            this.menuToggleCheck.Name = "menuToggleCheck";
            this.menuToggleCheck.Size = new System.Drawing.Size(186, 22);
            this.menuToggleCheck.Text = "添加到上面的列表";
            this.menuToggleCheck.Click += new System.EventHandler(this.onClickToggle);
            this.splitVer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitVer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitVer.Location = new System.Drawing.Point(0, 0);
            this.splitVer.Name = "splitVer";
            this.splitVer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitVer.Panel1.Controls.Add(this.buttonSub);
            this.splitVer.Panel1.Controls.Add(this.buttonPre);
            this.splitVer.Panel1.Controls.Add(this.extensionText);
            this.splitVer.Panel1.Controls.Add(this.extensionList);
            this.splitVer.Panel1.Controls.Add(this.labelSplit);
            this.splitVer.Panel1.Controls.Add(this.buttonDelete);
            this.splitVer.Panel1.Controls.Add(this.buttonAdd);
            this.splitVer.Panel1.Controls.Add(this.buttonClearChecks);
            this.splitVer.Panel1.Controls.Add(this.MainSplit);
            this.splitVer.Panel1.Controls.Add(this.labelRemark);
            this.splitVer.Panel1.Controls.Add(this.LinkCheckBox);
            this.splitVer.Panel1.Controls.Add(this.labelList);
            this.splitVer.Panel2.Controls.Add(this.checkedList);
            this.splitVer.Size = new System.Drawing.Size(512, 522);
            this.splitVer.SplitterDistance = 417;
            this.splitVer.TabIndex = 0;
            this.extensionText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.extensionText.Location = new System.Drawing.Point(384, 24);
            this.extensionText.Name = "extensionText";
            this.extensionText.Size = new System.Drawing.Size(128, 19);
            this.extensionText.TabIndex = 5;
            this.labelSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSplit.Location = new System.Drawing.Point(385, 43);
            this.labelSplit.Name = "labelSplit";
            this.labelSplit.Size = new System.Drawing.Size(127, 24);
            this.labelSplit.TabIndex = 13;
            this.labelSplit.Text = "内容:";
            this.labelSplit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MainSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.MainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.MainSplit.Location = new System.Drawing.Point(0, 21);
            this.MainSplit.Name = "splitSplit";
            this.MainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.MainSplit.Panel1.Controls.Add(this.treeRule);
            this.MainSplit.Panel2.Controls.Add(this.splitCode);
            this.MainSplit.Panel2MinSize = 1;
            this.MainSplit.Size = new System.Drawing.Size(379, 393);
            this.MainSplit.SplitterDistance = 280;
            this.MainSplit.TabIndex = 12;
            this.splitCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitCode.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitCode.Location = new System.Drawing.Point(0, 0);
            this.splitCode.Name = "splitCode";
            this.splitCode.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitCode.Panel1.Controls.Add(this.splitTree);
            this.splitCode.Panel2.Controls.Add(this.treeName);
            this.splitCode.Size = new System.Drawing.Size(379, 109);
            this.splitCode.SplitterDistance = 55;
            this.splitCode.TabIndex = 0;
            this.splitTree.AllowDrop = true;
            this.splitTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitTree.ContextMenuStrip = this.menuList;
            this.splitTree.FullRowSelect = true;
            this.splitTree.ItemHeight = 16;
            this.splitTree.Location = new System.Drawing.Point(0, 0);
            this.splitTree.Name = "splitTree";
            this.splitTree.ShowLines = false;
            this.splitTree.Size = new System.Drawing.Size(379, 54);
            this.splitTree.TabIndex = 0;
            this.splitTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.onBeforeLabelEdit);
            this.splitTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.onAfterLabelEdit);
            this.splitTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.onAfterCheck);
            this.splitTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.onItemDrag);
            this.splitTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.onAfterSelect);
            this.splitTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.onNodeMouseClick);
            this.splitTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.onDragDrop);
            this.splitTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.onDragEnter);
            this.splitTree.DragOver += new System.Windows.Forms.DragEventHandler(this.onDragOver);
            this.splitTree.DragLeave += new System.EventHandler(this.onDragLeave);
            this.splitTree.Enter += new System.EventHandler(this.onTreeEnter);
            this.splitTree.Leave += new System.EventHandler(this.onLeave);
            this.splitTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.onMouseClick);
            this.splitTree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onMouseMove);
            this.treeName.AllowDrop = true;
            this.treeName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeName.ContextMenuStrip = this.menuList;
            this.treeName.FullRowSelect = true;
            this.treeName.ItemHeight = 16;
            this.treeName.Location = new System.Drawing.Point(0, 1);
            this.treeName.Name = "treeName";
            this.treeName.ShowLines = false;
            this.treeName.Size = new System.Drawing.Size(379, 49);
            this.treeName.TabIndex = 0;
            this.treeName.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.onBeforeLabelEdit);
            this.treeName.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.onAfterLabelEdit);
            this.treeName.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.onAfterCheck);
            this.treeName.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.onItemDrag);
            this.treeName.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.onAfterSelect);
            this.treeName.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.onNodeMouseClick);
            this.treeName.DragDrop += new System.Windows.Forms.DragEventHandler(this.onDragDrop);
            this.treeName.DragEnter += new System.Windows.Forms.DragEventHandler(this.onDragEnter);
            this.treeName.DragOver += new System.Windows.Forms.DragEventHandler(this.onDragOver);
            this.treeName.DragLeave += new System.EventHandler(this.onDragLeave);
            this.treeName.Enter += new System.EventHandler(this.onTreeEnter);
            this.treeName.Leave += new System.EventHandler(this.onLeave);
            this.treeName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.onMouseClick);
            this.treeName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.onMouseMove);
            this.menuClearChecks.Font = new System.Drawing.Font("MS 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.menuClearChecks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuClearTree,
            this.menuClear});
            this.menuClearChecks.Name = "menuClearChecks";
            this.menuClearChecks.Size = new System.Drawing.Size(208, 48);
            this.menuClearTree.Name = StringTable.ana(1299147875);
            this.menuClearTree.Size = new System.Drawing.Size(207, 22);
            this.menuClearTree.Text = StringTable.ana(1299147845);
            this.menuClearTree.Click += new System.EventHandler(this.onClickClearTree);
            this.menuClear.Name = StringTable.ana(1299147836);
            this.menuClear.Size = new System.Drawing.Size(207, 22);
            this.menuClear.Text = StringTable.ana(1299147804);
            this.menuClear.Click += new System.EventHandler(this.onClickClearAll);
            this.menuRemove.Name = "menuRemove";
            this.menuRemove.Size = new System.Drawing.Size(220, 22);
            this.menuRemove.Text = "全部移除";
            this.menuRemove.Click += new System.EventHandler(this.onClickRemove);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.splitVer);
            this.Font = new System.Drawing.Font("MS 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Name = "ClassControl";
            this.Size = new System.Drawing.Size(512, 525);
            this.Load += new System.EventHandler(this.OnLoaded);
            this.menuName.ResumeLayout(false);
            this.menuList.ResumeLayout(false);
            this.splitVer.Panel1.ResumeLayout(false);
            this.splitVer.Panel1.PerformLayout();
            this.splitVer.Panel2.ResumeLayout(false);
            this.splitVer.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.splitCode.Panel1.ResumeLayout(false);
            this.splitCode.Panel2.ResumeLayout(false);
            this.splitCode.ResumeLayout(false);
            this.menuClearChecks.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
