using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TranToRevit
{
    /// <summary>
    /// Picks the floors to import and the models on each: a tree of floors and their models with
    /// check boxes. A box is kept in its FloorData as soon as it changes; OK imports.
    /// </summary>
    public class TranInfoForm : Form
    {
        private readonly TreeView _Tree = new TreeView();

        public TranInfoForm()
        {
            Text = "选择导入的楼层和模型";
            ClientSize = new Size(360, 420);
            StartPosition = FormStartPosition.CenterScreen;
            _Tree.CheckBoxes = true;
            _Tree.SetBounds(8, 8, 344, 370);
            _Tree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _Tree.AfterCheck += (sender, e) => Keep(e.Node);
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            ok.SetBounds(196, 386, 75, 26);
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            cancel.SetBounds(277, 386, 75, 26);
            Controls.AddRange(new Control[] { _Tree, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Shows the floors, with their heights, and their models as they are picked.</summary>
        public void InitModelInfo(List<FloorData> floors)
        {
            _Tree.Nodes.Clear();
            foreach (FloorData floor in floors)
            {
                TreeNode floorNode = new TreeNode(floor.FloorName + "  (" + floor.FloorHeight + ")") { Tag = floor, Checked = floor.IsSelect };
                for (int i = 0; i < floor.SubTypeCount; i++)
                    floorNode.Nodes.Add(new TreeNode(floor.GetSubTypeName(i)) { Tag = i, Checked = floor.IsSubTypeSelect(i) });
                _Tree.Nodes.Add(floorNode);
            }
            _Tree.ExpandAll();
        }

        private static void Keep(TreeNode node)
        {
            if (node.Parent == null)
                ((FloorData)node.Tag).IsSelect = node.Checked;
            else
                ((FloorData)node.Parent.Tag).SetSubTypeSelect((int)node.Tag, node.Checked);
        }
    }
}
