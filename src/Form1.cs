/*
 * Builds a tree of the SMO object model by reflecting over the Server type rather than connecting
 * to a server. AddChildren walks public properties recursively, adding a node for each property
 * whose type derives from SqlSmoObject, and for collection types a node plus one child for the
 * element type. GetSteps builds tooltip path strings by following Parent property types upward.
 * The tree is sized from paddings measured at construction and reapplied on each resize.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SmoObjectHierarchy
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();

            // Suspends redrawing while the whole hierarchy is added; EndUpdate below must run to
            // make the tree paint again.
            treeView1.BeginUpdate();

            treeView1.BackColor = Color.LightGoldenrodYellow;

            // Calculate the padding on the right side and at the bottom
            rightPad = this.ClientRectangle.Right - (treeView1.Location.X + treeView1.Width);
            // Both paddings come from the layout right after InitializeComponent, so SetTreeSize
            // keeps those gaps on resize.
            bottomPad = this.ClientRectangle.Bottom - (treeView1.Location.Y + treeView1.Height);

            TreeNode parent;
            parent = new TreeNode("Server");
            treeView1.Nodes.Add(parent);
            AddChildren(parent, typeof(Microsoft.SqlServer.Management.Smo.Server));

            treeView1.ExpandAll();
            treeView1.EndUpdate();
        }

        private TreeNode MakeNode(TreeNode parent, Type type)
        {
            TreeNode node = new TreeNode(type.Name);
            parent.Nodes.Add(node);
            return node;
        }

        private void AddChildren(TreeNode parent, Type type)
        {
            foreach (PropertyInfo pi in type.GetProperties())
            {
                // The walk keeps no record of visited types, so following Parent would lead back
                // up toward the owning type.
                if (pi.Name == "Parent")
                    continue;

                Type returnType = pi.PropertyType;
                if (returnType.IsSubclassOf(typeof(Microsoft.SqlServer.Management.Smo.SqlSmoObject)))
                {
                    TreeNode node = new TreeNode(returnType.Name + "(" + pi.Name + ")");
                    parent.Nodes.Add(node);
                    AddChildren(node, returnType);
                }

                if (returnType.IsSubclassOf(typeof(Microsoft.SqlServer.Management.Smo.AbstractCollectionBase)))
                {
                    TreeNode cnode = new TreeNode(returnType.Name + "(" + pi.Name + ")");
                    cnode.ToolTipText = GetSteps(returnType);
                    parent.Nodes.Add(cnode);
                    // Looks for the Int32 indexer; its return type becomes the single element
                    // child, and a collection without one gets only its own node.
                    PropertyInfo property = returnType.GetProperty("Item", new Type[] { typeof(Int32)});
                    if (property != null)
                    {
                        TreeNode node = new TreeNode(property.PropertyType.Name);
                        node.ToolTipText = GetSteps(property.PropertyType);
                        cnode.Nodes.Add(node);
                        AddChildren(node, property.PropertyType);
                    }
                }
            }
        }

        private void SetTreeSize()
        {
            // Calculate the bounds on the parent window
            Rectangle rectangle = this.RectangleToScreen(this.ClientRectangle);

            // Perform the math necessary to determine the new size of the
            // tree view control.
            int newWidth = rectangle.Width - rightPad - treeView1.Location.X;
            // For example, a 300-pixel-wide client area with rightPad 0 and tree X 0 gives a width
            // of 300.
            int newHeight = rectangle.Height - bottomPad - treeView1.Location.Y;

            treeView1.Size = new Size(newWidth, newHeight);
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Call the OnResize() method of the base class to insure
            // normal form resize processing finishes.
            this.OnResize(e);

            // Resize the tree to fill the form.
            SetTreeSize();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            treeView1.BeginUpdate();
            treeView1.ExpandAll();
            treeView1.EndUpdate();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }

        private string GetSteps(Type type)
        {
            string ret = string.Empty;

            // Recursion stops at the first type without a Parent property.
            PropertyInfo pi = type.GetProperty("Parent");
            if (null != pi)
            {
                ret = GetSteps(pi.PropertyType) + "/";
            }
            // If type B has a Parent of type A (which has none) and B has Schema, the result is
            // "A[Name='']/B[Name='' and Schema='']".
            string cur = type.Name + "[Name=''";
            if (null != type.GetProperty("Schema"))
            {
                cur += " and Schema=''";
            }
            cur += "]";

            ret += cur;
            return ret;
        }
    }
}
