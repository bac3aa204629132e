using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Netron.GraphLib;
using Netron.GraphLib.UI;

namespace AhpCtrl
{
    /// <summary>
    /// 模型图中的层次结构：形状的 Tag 为 "top"/"mid"/"bottom"，
    /// 连线连接上下两层的元素(层次高者为上层，同层时位置靠上者为上层)
    /// </summary>
    public class ModelDiagram
    {
        private GraphControl graph;

        public ModelDiagram(GraphControl graph)
        {
            this.graph = graph;
        }

        /// <summary>元素的文字</summary>
        public string GetShapeText(long shapeID)
        {
            Shape s = this.GetShape(shapeID);
            return s == null ? "" : s.Text;
        }

        internal Shape FirstTopShape
        {
            get
            {
                foreach (Shape s in this.graph.Shapes)
                {
                    if (NodeTag.Top.Equals(s.Tag))
                        return s;
                }
                return null;
            }
        }

        internal Shape GetShape(long shapeID)
        {
            foreach (Shape s in this.graph.Shapes)
            {
                if (s.ShapeID == shapeID)
                    return s;
            }
            return null;
        }

        /// <summary>某层的元素(LayItem)</summary>
        internal ArrayList LayItems(string nodeTag)
        {
            ArrayList items = new ArrayList();
            foreach (Shape s in this.graph.Shapes)
            {
                if (nodeTag.Equals(s.Tag))
                    items.Add(new LayItem { ShapeID = s.ShapeID });
            }
            return items;
        }

        private static int Lay(Shape s)
        {
            if (NodeTag.Top.Equals(s.Tag))
                return 0;
            if (NodeTag.Bottom.Equals(s.Tag))
                return 2;
            return 1;
        }

        /// <summary>元素的下一层元素(按模型图中的位置从左到右)</summary>
        internal List<Shape> GetLowerShapes(long shapeID)
        {
            List<Shape> lowers = new List<Shape>();
            Shape upper = this.GetShape(shapeID);
            if (upper == null)
                return lowers;
            foreach (Connection c in this.graph.Connections)
            {
                if (c.From == null || c.To == null)
                    continue;
                Shape a = c.From.BelongsTo;
                Shape b = c.To.BelongsTo;
                Shape other = a == upper ? b : (b == upper ? a : null);
                if (other == null || lowers.Contains(other))
                    continue;
                if (Lay(other) > Lay(upper) || (Lay(other) == Lay(upper) && other.Y > upper.Y))
                    lowers.Add(other);
            }
            lowers.Sort((x, y) => x.X.CompareTo(y.X));
            return lowers;
        }

        /// <summary>以某元素为根的树节点(Tag 为元素ID)</summary>
        internal TreeNode CreateTreeNode(long shapeID, List<long> seen)
        {
            TreeNode tn = new TreeNode(this.GetShapeText(shapeID));
            tn.Tag = shapeID;
            Shape s = this.GetShape(shapeID);
            if (s != null && Lay(s) == 2)
            {
                tn.BackColor = TreeNodeColor.BottomNodeColor;
            }
            else if (seen.Contains(shapeID))
            {
                tn.BackColor = TreeNodeColor.RepeatedNodeColor;
            }
            else
            {
                tn.BackColor = TreeNodeColor.NormalNodeColor;
                seen.Add(shapeID);
                foreach (Shape lower in this.GetLowerShapes(shapeID))
                {
                    tn.Nodes.Add(this.CreateTreeNode(lower.ShapeID, seen));
                }
            }
            return tn;
        }

        /// <summary>子树中有判断矩阵的元素与方案层元素</summary>
        internal void CollectSubTree(TreeNode tn, List<long> uppers, List<long> bottoms)
        {
            long id = (long)tn.Tag;
            if (tn.Nodes.Count > 0 && !uppers.Contains(id))
                uppers.Add(id);
            if (tn.Nodes.Count == 0 && !bottoms.Contains(id))
                bottoms.Add(id);
            foreach (TreeNode child in tn.Nodes)
                this.CollectSubTree(child, uppers, bottoms);
        }

        /// <summary>子树中的各中间层(按到顶点的层次)</summary>
        internal List<List<long>> MiddleLays(long topID)
        {
            List<List<long>> lays = new List<List<long>>();
            List<long> seen = new List<long> { topID };
            List<long> current = new List<long> { topID };
            while (current.Count > 0)
            {
                List<long> next = new List<long>();
                foreach (long id in current)
                {
                    foreach (Shape lower in this.GetLowerShapes(id))
                    {
                        if (Lay(lower) == 1 && !seen.Contains(lower.ShapeID))
                        {
                            seen.Add(lower.ShapeID);
                            next.Add(lower.ShapeID);
                        }
                    }
                }
                if (next.Count > 0)
                    lays.Add(next);
                current = next;
            }
            return lays;
        }
    }
}
