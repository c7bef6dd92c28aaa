/*
 * Tests that build Form1 and check its single TreeView and its "Expand All" and "Collapse All"
 * buttons. The helpers find controls and child nodes by exact text, so each test fails if its
 * target is missing or duplicated. The tests cover the starting tree's shape and expansion, the
 * path tooltips, what the two buttons do, and how the tree is laid out after a resize.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SmoObjectHierarchy.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Only controls placed directly on the form are searched, and Single throws unless there
        /// is exactly one TreeView among them.
        /// </summary>
        private static TreeView Tree(Form form)
        {
            return form.Controls.OfType<TreeView>().Single();
        }

        private static Button ButtonWithText(Form form, string text)
        {
            return form.Controls.OfType<Button>().Single(b => b.Text == text);
        }

        /// <summary>
        /// Looks only at direct children, so each call in a chain confirms one level of the
        /// hierarchy.
        /// </summary>
        private static TreeNode Child(TreeNode parent, string text)
        {
            return parent.Nodes.Cast<TreeNode>().Single(n => n.Text == text);
        }

        private static bool AnyParentNode(TreeNodeCollection nodes)
        {
            // Searches every depth and returns true if any node's text ends in "(Parent)".
            return nodes.Cast<TreeNode>().Any(n => n.Text.EndsWith("(Parent)") || AnyParentNode(n.Nodes));
        }

        [Fact]
        public void StartShowsTheExpandedTreeFromServerDown()
        {
            using (Form1 form = new Form1())
            {
                TreeView tree = Tree(form);
                TreeNode server = tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Server", server.Text);
                TreeNode table = Child(Child(Child(Child(server, "DatabaseCollection(Databases)"), "Database"), "TableCollection(Tables)"), "Table");
                Assert.True(server.IsExpanded);
                // The Table node's parent is the tables collection, four levels below Server, so
                // this checks that expansion reaches deep nodes and not just the root.
                Assert.True(table.Parent.IsExpanded);
                Assert.False(AnyParentNode(tree.Nodes));
            }
        }

        [Fact]
        public void NodeToolTipsShowThePathFromServer()
        {
            using (Form1 form = new Form1())
            {
                TreeView tree = Tree(form);
                Assert.True(tree.ShowNodeToolTips);
                TreeNode database = Child(Child(tree.Nodes[0], "DatabaseCollection(Databases)"), "Database");
                Assert.Equal("Server[Name='']/Database[Name='']", database.ToolTipText);
                TreeNode table = Child(Child(database, "TableCollection(Tables)"), "Table");
                // Each level adds "/Type[...]" with that type's key attributes, and Table lists
                // Schema alongside Name.
                Assert.Equal("Server[Name='']/Database[Name='']/Table[Name='' and Schema='']", table.ToolTipText);
            }
        }

        [Fact]
        public void CollapseAllAndExpandAllButtonsActOnTheTree()
        {
            using (Form1 form = new Form1())
            {
                // Showing the form and pumping messages creates its window handles before the
                // buttons are clicked.
                form.Show();
                Application.DoEvents();
                TreeView tree = Tree(form);
                TreeNode server = tree.Nodes[0];
                Button expand = ButtonWithText(form, "Expand All");
                Button collapse = ButtonWithText(form, "Collapse All");

                collapse.PerformClick();
                Assert.False(server.IsExpanded);

                expand.PerformClick();
                Assert.True(server.IsExpanded);
                Assert.True(Child(server, "DatabaseCollection(Databases)").IsExpanded);
            }
        }

        [Fact]
        public void TreeFollowsTheWindowSize()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                form.Size = new System.Drawing.Size(form.Width + 200, form.Height + 150);
                Application.DoEvents();
                TreeView tree = Tree(form);
                Button expand = ButtonWithText(form, "Expand All");
                // After the window grows by 200 by 150, the tree should span the full client width
                // and fill the space from the top of the form down to the buttons.
                Assert.Equal(form.ClientSize.Width, tree.Width);
                Assert.Equal(0, tree.Top);
                Assert.Equal(expand.Top, tree.Bottom);
            }
        }
    }
}
