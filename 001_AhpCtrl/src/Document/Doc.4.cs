using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Zalverex.FunctionTools;

namespace AhpCtrl.Document
{
    public partial class Doc
    {
        public void SaveFileV2(string filepathname,Netron.GraphLib.UI.GraphControl graph)
        {
            if (filepathname == null)
            {
                throw new Exception("文件路径为空");
            }
            this.S97Ryn6CWK = filepathname;
            this.zG1RbWsFqx = 2;
            FileStream fileStream = null;
            BinaryWriter binaryWriter = null;
            try
            {
                fileStream = new FileStream(filepathname, FileMode.Create, FileAccess.Write);
                binaryWriter = new BinaryWriter(fileStream);                
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + ",打开文件路径失败");
            }
            try
            {
                string version = "Version " + "1.0";
                binaryWriter.Write(version);
                binaryWriter.Write(this.QbrRuil3KU);
                binaryWriter.Write(this.Sy6RlyCvaG);
                binaryWriter.Write(this.O7VRsvDDq3);
                binaryWriter.Write(uXVmOfYte9.R);
                binaryWriter.Write(uXVmOfYte9.G);
                binaryWriter.Write(uXVmOfYte9.B);
                binaryWriter.Write(RnumIhF23N.R);
                binaryWriter.Write(RnumIhF23N.G);
                binaryWriter.Write(RnumIhF23N.B);
                binaryWriter.Write(hr4mdC6XR6.R);
                binaryWriter.Write(hr4mdC6XR6.G);
                binaryWriter.Write(hr4mdC6XR6.B);
                binaryWriter.Write(IxRm1P6ZXT.R);
                binaryWriter.Write(IxRm1P6ZXT.G);
                binaryWriter.Write(IxRm1P6ZXT.B);
                binaryWriter.Write(this.Cd8mcqPvjX.Name);
                binaryWriter.Write(this.Cd8mcqPvjX.Size);
                binaryWriter.Write(this.cCFmBKIXHL);
                binaryWriter.Write(graph.Shapes.Count);
                for (int i = 0; i < graph.Shapes.Count; i++)
                {
                    binaryWriter.Write(graph.Shapes[i].Location.X);
                    binaryWriter.Write(graph.Shapes[i].Location.Y);
                    binaryWriter.Write(graph.Shapes[i].Width);
                    binaryWriter.Write(graph.Shapes[i].Height);
                    binaryWriter.Write(graph.Shapes[i].UID.ToString());
                    binaryWriter.Write(graph.Shapes[i].Text);
                    binaryWriter.Write(graph.Shapes[i].ZOrder);
                }
                binaryWriter.Write(graph.Connections.Count);
                for (int j = 0; j < graph.Connections.Count; j++)
                {
                    int hashCode = graph.Connections[j].From.BelongsTo.GetHashCode();
                    int k = 0;
                    while (k < graph.Shapes.Count && hashCode != graph.Shapes[k].GetHashCode())
                    {
                        k++;
                    }
                    if (k >= graph.Shapes.Count)
                    {
                        binaryWriter.Close();
                        fileStream.Close();
                        throw new Exception("评价对象架构与因素集有不符之处,导致读取保存出错");
                    }
                    binaryWriter.Write(k);
                    binaryWriter.Write(graph.Connections[j].From.Name);

                    hashCode = graph.Connections[j].To.BelongsTo.GetHashCode();
                    int m = 0;
                    while (m < graph.Shapes.Count && hashCode != graph.Shapes[m].GetHashCode())
                    {
                        m++;
                    }
                    if (m >= graph.Shapes.Count)
                    {
                        binaryWriter.Close();
                        fileStream.Close();
                        throw new Exception("评价对象架构与因素集有不符之处,导致读取保存出错");
                    }
                    binaryWriter.Write(m);
                    binaryWriter.Write(graph.Connections[j].To.Name);
                }
                binaryWriter.Write(this.D7tmhbxdpA);
                if (this.D7tmhbxdpA == true)
                {
                    binaryWriter.Write(this.ExpertNumber);
                    for (int n = 0; n < this.gCEmNeMIqx.Count; n++)
                    {
                        if (this.gCEmNeMIqx[n] == null)
                        {
                            throw new Exception("评价专家数据为空");
                        }
                        ((Expert)this.gCEmNeMIqx[n]).Write(binaryWriter);
                    }
                }
                else if (this.V7Bmw2St8w != null)
                {
                    binaryWriter.Write(true);
                    this.V7Bmw2St8w.Write(binaryWriter);
                }
                else
                {
                    binaryWriter.Write(false);
                }
            }
            catch (Exception ex)
            {
                binaryWriter.Close();
                fileStream.Close();
                throw new Exception(ex.Message + ",写入文件数据出错");
            }
            try
            {
                binaryWriter.Close();
                fileStream.Close();
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message + ",关闭流失败");
            }
        }
    }
}
