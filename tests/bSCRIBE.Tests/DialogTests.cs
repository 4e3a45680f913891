/*
 * Drives the categories dialog, the category tree, the confirmation prompts, the about box and the
 * input dialog through reflection, inside the form run by Run. Each test arms Answer before the
 * click that opens a modal dialog; its timer finds the dialog once it is shown, runs the
 * inspecting lambda on it, then sets its result. EditCategories is that lambda for the categories
 * dialog. Handlers and fields are reached by name, so a renamed private member fails at run time,
 * not at compile time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASS_CONTROL;
using Xunit;
using static bSCRIBE.Tests.FormHarness;

namespace bSCRIBE.Tests
{
	public class DialogTests
	{
		/// <summary>
		/// Both the dialog's ClassControl and the form's NodeControl hold a treeRule field, so
		/// either can be the owner; node 0 is the root that categories go under.
		/// </summary>
		static TreeNode TreeRoot(object owner) { return Control<TreeView>(owner, "treeRule").Nodes[0]; }

		/// <summary>Raises a ClassControl button's handler, as a click would, once the button is enabled.</summary>
		static void Press(object classes, string button, string handler)
		{
			// A disabled button fails here, so a handler is never fired that a user could not
			// reach.
			Assert.True(Control<Button>(classes, button).Enabled, button + " is disabled");
			// The button itself is the sender, as its Click event would pass.
			Call(classes, handler, Field(classes, button), EventArgs.Empty);
		}

		/// <summary>In the categories dialog: adds a node under the root, renames it, gives it two extensions, checks it.</summary>
		static ulong EditCategories(Form dialog, string name)
		{
			object classes = Field(dialog, "classControl");
			TreeView tree = Control<TreeView>(classes, "treeRule");
			// Selecting the root first makes onClickAdd put the new node at the top level.
			tree.SelectedNode = tree.Nodes[0];
			Press(classes, "buttonAdd", "onClickAdd");
			// onClickAdd leaves the new node selected, and that node is renamed and filled below.
			TreeNode node = tree.SelectedNode;
			// The label edit that onClickEdit starts opens the only TextBox inside the tree;
			// EndEdit(false) commits the typed name.
			Call(classes, "onClickEdit", null, EventArgs.Empty);
			tree.Controls.OfType<TextBox>().Single().Text = name;
			node.EndEdit(false);
			// Each extension is typed into extensionText and added with buttonPre, so the node
			// ends up with abc, then def.
			foreach (string ext in new[] { "abc", "def" })
			{
				Control<TextBox>(classes, "extensionText").Text = ext;
				Press(classes, "buttonPre", "onClickListAdd");
			}
			// Checking the node is what puts its extensions into the form's filter list.
			node.Checked = true;
			// The code is returned so the caller can match it against RecentKeys.
			return ((ClassControl.ClassData)node.Tag).code;
		}

		[Fact]
		public void TheCategoriesDialogHandsItsEditsBackOnOkOnly()
		{
			Run(NewFolder(), form =>
			{
				object tree = Field(form, "NodeControl");
				// Baseline count; a cancelled dialog must leave it unchanged.
				int nodes = ((List<ClassControl.ClassNode>)Field(form, "PendingNodes")).Count;
				// Cancel must discard every edit: no pending node, no recent key and nothing under
				// the root.
				Answer(DialogResult.Cancel, dialog => EditCategories(dialog, "dropped"));
				Click(form, "ShowClassDialog");
				Assert.Equal(nodes, ((List<ClassControl.ClassNode>)Field(form, "PendingNodes")).Count);
				Assert.Empty((List<ulong>)Field(form, "RecentKeys"));
				Assert.Empty(TreeRoot(tree).Nodes);

				ulong code = 0;
				// The same edits answered with OK must come back as exactly one node named kept.
				Answer(DialogResult.OK, dialog => code = EditCategories(dialog, "kept"));
				Click(form, "ShowClassDialog");
				TreeNode node = TreeRoot(tree).Nodes.Cast<TreeNode>().Single();
				Assert.Equal("kept", node.Text);
				// ShowItemDetails fills extensionList for the given node.
				Call(tree, "ShowItemDetails", node);
				Assert.Equal(new[] { "abc", "def" }, Control<ListView>(tree, "extensionList").Items.Cast<ListViewItem>().Select(item => item.Text));
				Assert.Equal(new[] { code }, (List<ulong>)Field(form, "RecentKeys"));
				// the filter list is built from the checked categories' extensions
				string separator = StringTable.ana(1299172720);
				Assert.Equal(new[] { separator + "abc", separator + "def" }, Control<CheckedListBox>(form, "ProfileList").Items.Cast<string>());
			});
		}

		[Fact]
		public void ANodeDroppedIntoALaterSiblingBecomesItsLastChild()
		{
			Run(NewFolder(), form =>
			{
				object classes = Field(form, "NodeControl");
				TreeView tree = Control<TreeView>(classes, "treeRule");
				// Selects parent through the field the handler reads, adds a child, renames the
				// newly selected node and returns it.
				Func<TreeNode, string, TreeNode> add = (parent, name) =>
				{
					SetField(classes, "SelectedTreeNode", parent);
					Call(classes, "onClickAdd", null, EventArgs.Empty);
					tree.SelectedNode.Text = name;
					return tree.SelectedNode;
				};
				TreeNode moved = add(TreeRoot(classes), "moved"), target = add(TreeRoot(classes), "target");
				add(target, "first");
				add(target, "last");
				// the drag's state when it is dropped into the target: the dragged node is the selected one
				SetField(classes, "SelectedTreeNode", moved);
				SetField(classes, "DropTargetNode", target);
				// With DropPosition 0 the drop puts moved inside target; the expected order shows
				// it goes after target's children first and last.
				SetField(classes, "DropPosition", 0);
				// The drag event args are null, so the drop is carried out from the fields set
				// above.
				Call(classes, "onDragDrop", tree, null);
				Assert.Equal(new[] { "first", "last", "moved" }, target.Nodes.Cast<TreeNode>().Select(node => node.Text));
			});
		}

		[Fact]
		public void ACutCategoryLeavesTheCheckedListUntilItIsPasted()
		{
			// Set inside the dialog lambda on the form's thread and asserted only after Run
			// returns.
			bool[] listed = null;
			Run(NewFolder(), form =>
			{
				Answer(DialogResult.Cancel, dialog =>
				{
					EditCategories(dialog, "moved");
					object classes = Field(dialog, "classControl");
					TreeNode node = TreeRoot(classes).Nodes[0];
					// Looks for a checkedList row whose Tag is the node itself.
					Func<bool> inList = () => Control<ListView>(classes, "checkedList").Items.Cast<ListViewItem>().Any(item => item.Tag == node);
					bool before = inList();
					SetField(classes, "SelectedTreeNode", node);
					Call(classes, "onClickCut", null, EventArgs.Empty);
					bool cut = inList();
					// the cut selected the root, where the paste puts the node back
					Call(classes, "onClickPaste", null, EventArgs.Empty);
					listed = new[] { before, cut, inList() };
				});
				Click(form, "ShowClassDialog");
			});
			Assert.Equal(new[] { true, false, true }, listed);
		}

		[Fact]
		public void AConfirmationAnsweredNoChangesNothing()
		{
			Run(NewFolder(), form =>
			{
				CheckBox check = Control<CheckBox>(form, "ShowHiddenCheck");
				// Flipping ShowHiddenCheck and adding a node below give the three handlers
				// something to undo; answering No must leave both as they are.
				bool changed = check.Checked = !check.Checked;
				object tree = Field(form, "NodeControl");
				TreeRoot(tree).Nodes.Add("kept").Tag = new ClassControl.ClassData(1, 7, false, string.Empty);
				foreach (string handler in new[] { "ConfirmResetDefaults", "ConfirmClearAll", "ConfirmClearList" })
				{
					string text = null;
					Answer(DialogResult.No, dialog => text = dialog.Text);
					Click(form, handler);
					// A non-null title proves a confirmation dialog actually opened.
					Assert.NotNull(text);
				}
				Assert.Equal(changed, check.Checked);
				Assert.Single(TreeRoot(tree).Nodes);
			});
		}

		[Fact]
		public void TheAboutBoxOpensWithItsFourLabelsFilled()
		{
			Run(NewFolder(), form =>
			{
				string[] labels = null;
				Answer(DialogResult.OK, dialog => labels = new[] { "companyLabel", "statusLabel", "buildVersionLabel", "copyrightLabel" }.Select(name => Control<Label>(dialog, name).Text).ToArray());
				Click(form, "ShowAboutDialog");
				Assert.Equal(new[] { "VersionText", "ContactInfo", "LicenseText", "FullTitle" }.Select(name => (string)Field(form, name)), labels);
				Assert.NotEqual(string.Empty, labels[0]);
			});
		}

		[Fact]
		public void TheInputDialogReturnsTheTypedTextOnOk()
		{
			Run(NewFolder(), form =>
			{
				InputDialog input = new InputDialog(true, "title", "prompt", string.Empty, 0, true, true, false, null);
				// The text box is found by its control name anywhere in the dialog's control tree.
				Answer(DialogResult.OK, dialog => dialog.Controls.Find("text", true).OfType<TextBox>().Single().Text = "secret");
				Assert.Equal(DialogResult.OK, input.ShowDialog(form));
				Assert.Equal("secret", input.EnteredText);
			});
		}
	}
}
