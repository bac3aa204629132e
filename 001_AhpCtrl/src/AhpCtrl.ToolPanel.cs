using System;
using System.Collections.Generic;
using System.Drawing;
using Netron.GraphLib;

namespace AhpCtrl
{
    /// <summary>
    /// 主控件接收工具面板(FormToolsPanel/FormToolsPanel2)经 EventAgency 发来的消息，
    /// 作用于模型图中选中的元素；最后选中的元素为参照
    /// </summary>
    public partial class AhpCtrl
    {
        private void ReceiveToolPanelMessages()
        {
            EventAgency.sendEvent += this.OnToolPanelMessage;
            this.Disposed += (sender, e) => EventAgency.sendEvent -= this.OnToolPanelMessage;
        }

        private void OnToolPanelMessage(ToolPanelMessage msgType)
        {
            List<Shape> selected = new List<Shape>(this.modelGraphic.SelectedShapes);
            if (selected.Count == 0)
                return;
            Shape anchor = selected[selected.Count - 1];
            selected.Remove(anchor);
            switch (msgType)
            {
                case ToolPanelMessage.ConnectionAllSelectedItemToAItems:
                    foreach (Shape s in selected)
                    {
                        Shape upper = s.Y < anchor.Y ? s : anchor;
                        Shape lower = upper == s ? anchor : s;
                        this.modelGraphic.AddConnection(upper.Connectors["Bottom"], lower.Connectors["Top"], true);
                    }
                    break;
                case ToolPanelMessage.DeleteAllSelectedItems:
                case ToolPanelMessage.CutSelectedItems:
                    selected.Add(anchor);
                    foreach (Shape s in selected)
                        this.RemoveShape(s);
                    this.modelGraphic.Deselect();
                    break;
                case ToolPanelMessage.CopySelectedItems:
                    selected.Add(anchor);
                    foreach (Shape s in selected)
                    {
                        Shape copy = this.modelGraphic.AddBasicShape(s.ShapeType, "", new PointF(s.X + 20, s.Y + 20));
                        copy.Text = s.Text;
                        copy.Tag = s.Tag;
                        copy.Width = s.Width;
                        copy.Height = s.Height;
                        copy.ShapeID = Common.UniqueID.GetLongUniqueID();
                    }
                    break;
                case ToolPanelMessage.SameWidth:
                    foreach (Shape s in selected)
                        s.Width = anchor.Width;
                    break;
                case ToolPanelMessage.SameHeight:
                    foreach (Shape s in selected)
                        s.Height = anchor.Height;
                    break;
                case ToolPanelMessage.AlignTop:
                    foreach (Shape s in selected)
                        s.Y = anchor.Y;
                    break;
                case ToolPanelMessage.AlignBottom:
                    foreach (Shape s in selected)
                        s.Y = anchor.Y + anchor.Height - s.Height;
                    break;
                case ToolPanelMessage.AlighLeft:
                    foreach (Shape s in selected)
                        s.X = anchor.X;
                    break;
                case ToolPanelMessage.AlighRight:
                    foreach (Shape s in selected)
                        s.X = anchor.X + anchor.Width - s.Width;
                    break;
            }
            this.modelGraphic.Invalidate();
        }

        //删除元素及其连线
        private void RemoveShape(Shape shape)
        {
            foreach (Connector connector in shape.Connectors)
            {
                foreach (Connection c in new List<Connection>(connector.Connections))
                {
                    this.modelGraphic.Connections.Remove(c);
                    c.From.Connections.Remove(c);
                    c.To.Connections.Remove(c);
                }
            }
            this.modelGraphic.Shapes.Remove(shape);
        }
    }
}
