using System;
using System.IO;
using UDFComponent;
using Netron.GraphLib;
using FuzzyComprehensiveEvaluation.Lib;
using System.Windows.Forms;
using System.Drawing;
using Netron.GraphLib.UI;

namespace AhpCtrl.Document
{
    public partial class Doc
    {
        #region 保存父子对象

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="graph"> </param>
        /// <param name="expertName">专家留名</param>
        /// <param name="sendToEmail">是否发送到邮箱</param>
        /// <param name="bkgndTxt">背景纹理</param>
        /// <param name="isSaveModelImg">是否在下载模型时保存与模型对应的图片</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SaveFile(
            Netron.GraphLib.UI.GraphControl graph, string expertName = "", string sendToEmail = "",
            string bkgndTxt = "", bool isSaveModelImg = true)
        {
            string tmpExtension;
            if (S97Ryn6CWK == null)
            {
                throw new Exception("文件名错误!");
            }

            tmpExtension = S97Ryn6CWK.Substring(S97Ryn6CWK.LastIndexOf(".")).ToLower();

            if (tmpExtension == ".ahpml")
            {
                zG1RbWsFqx = 2;
            }
            else if (tmpExtension == ".xml" || tmpExtension == ".ahpxml")
            {
                zG1RbWsFqx = 3;
            }
            else
            {
                throw new Exception("格式选项错误!");
            }

            if (zG1RbWsFqx == 2)
            {
                SaveFileV2(S97Ryn6CWK, graph);
            }
            else
            {
                SaveFileXml(S97Ryn6CWK, graph, expertName, sendToEmail, bkgndTxt, isSaveModelImg);
            }
        }
        #endregion

        #region 打开
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenFile(string filePath, GraphControl gc)
        {
            if (filePath == null)
            {
                throw new Exception("文件路径为空!");
            }

            gc.NewDiagram(false);
            VZ7R0CLcg5 = false;
            S97Ryn6CWK = filePath;
            iOHRku4rvb = false;
            PVqRqYHgXG = false;
            fCqmaF6H4e = null;
            V7Bmw2St8w = null;
            if (gCEmNeMIqx != null)
            {
                gCEmNeMIqx.Clear();
            }
            if (TKQmZSCcxR != null)
            {
                TKQmZSCcxR.Clear();
            }
            B7xmUauAuk = -1;
            QbrRuil3KU = false;
            Sy6RlyCvaG = "";

            FileStream fs = null;
            BinaryReader br = null;

            try
            {
                fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fs);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message + "\r\n" + "导入失败.");
            }

            try
            {
                string str = br.ReadString();

                if (str != UserConfig.HeaderText3 && str != UserConfig.HeaderText2)
                {
                    throw new Exception("格式选项错误!");
                }

                QbrRuil3KU = br.ReadBoolean();
                Sy6RlyCvaG = br.ReadString();
                O7VRsvDDq3 = br.ReadBoolean();
                for (int i = 0; i < 12; i++)
                {
                    br.ReadDouble();
                }
                br.ReadString();
                br.ReadSingle();
                cCFmBKIXHL = br.ReadBoolean();

                #region shape

                PointF location = new PointF(0f, 0f);
                float tmpLineHeight = 0f;
                float tmpWidth = 0f;
                string tmpText = "";
                string tmpShapeType = "";
                long tmpTag = -1;

                int shapeCou = br.ReadInt32();
                for (int i = 0; i < shapeCou; i++)
                {
                    location.X = br.ReadSingle();
                    location.Y = br.ReadSingle();
                    tmpLineHeight = br.ReadSingle();
                    tmpWidth = br.ReadSingle();
                    tmpText = br.ReadString();

                    //判断元素类型
                    tmpShapeType = br.ReadString();
                    tmpTag = br.ReadInt64();

                    //Starter's shape
                    if (tmpShapeType == "start")
                    {
                        var _shape = gc.AddNode(Netron.GraphLib.BasicShapeType.Ellipse, "File.Shape", location);
                        _shape.FillColor = uXVmOfYte9;
                        _shape.BorderColor = zV1mHSkvCG;
                        _shape.Font = Cd8mcqPvjX;
                        _shape.Text = tmpText;
                        _shape.Height = tmpLineHeight;
                        _shape.Width = tmpWidth;
                        _shape.Tag = tmpTag;
                        _shape.Type = "start";
                        continue;
                    }

                    //Finisher's shape
                    if (tmpShapeType == "end")
                    {
                        var _shape = gc.AddNode(Netron.GraphLib.BasicShapeType.Circle, "File.Shape1", location);
                        _shape.FillColor = RnumIhF23N;
                        _shape.BorderColor = HpVm6bvRCf;
                        _shape.Font = Cd8mcqPvjX;
                        _shape.Text = tmpText;
                        _shape.Height = tmpLineHeight;
                        _shape.Width = tmpWidth;
                        _shape.Tag = tmpTag;
                        _shape.Type = "end";
                        continue;
                    }

                    //Module's shape
                    if (tmpShapeType == "module")
                    {
                        var _shape = gc.AddNode(Netron.GraphLib.BasicShapeType.RoundRectangle, "ModuleContainer.Shape", location);
                        _shape.FillColor = hr4mdC6XR6;
                        _shape.BorderColor = GZsmGtKpk6;
                        _shape.Font = Cd8mcqPvjX;
                        _shape.Text = tmpText;
                        _shape.Height = tmpLineHeight;
                        _shape.Width = tmpWidth;
                        _shape.Tag = tmpTag;
                        _shape.Type = "module";
                        continue;
                    }

                    //Control's shape
                    if (tmpShapeType == "Rectangle")
                    {
                        var _shape = gc.AddNode(Netron.GraphLib.BasicShapeType.Rectangle, "Control.Shape", location);
                        _shape.FillColor = IxRm1P6ZXT;
                        _shape.Font = Cd8mcqPvjX;
                        _shape.Text = tmpText;
                        _shape.Height = tmpLineHeight;
                        _shape.Width = tmpWidth;
                        _shape.Tag = tmpTag;
                        _shape.Type = "Rectangle";
                    }
                }

                #endregion

                #region connection
                int fromShapeIndex, toShapeIndex;
                string fromConnector, toConnector;
                int count = br.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    fromShapeIndex = br.ReadInt32();
                    fromConnector = br.ReadString();
                    toShapeIndex = br.ReadInt32();
                    toConnector = br.ReadString();

                    gc.AddConnection(
                        gc.Shapes[fromShapeIndex].Connectors[fromConnector],
                        gc.Shapes[toShapeIndex].Connectors[toConnector],
                        false).LineEnd = SFYm7qoynB;
                }

                #endregion

                gc.Invalidate();
                gc.Update();

                if (str == UserConfig.HeaderText3)
                {
                    if (br.ReadBoolean())
                    {
                        V7Bmw2St8w = new JudgementMatrixs();
                        V7Bmw2St8w.Load(br, 1);
                    }
                    else
                    {
                        V7Bmw2St8w = null;
                    }
                }
                else if (str == UserConfig.HeaderText2)
                {
                    D7tmhbxdpA = br.ReadBoolean();
                    if (D7tmhbxdpA)
                    {
                        int expertCount = br.ReadInt32();
                        if (expertCount > MhWmQBXCHE)
                        {
                            string message = UserConfig.ExpertLimitText + MhWmQBXCHE.ToString()
                                             + UserConfig.ExpertFileCountText + expertCount.ToString()
                                             + UserConfig.ExpertTruncateText;
                            MatrixTableCell.gcInsertLink(null, -1, -1, -1, message, UserConfig.MessageTitle, true);
                            expertCount = MhWmQBXCHE;
                        }

                        gCEmNeMIqx.Clear();
                        Expert tmpExpert = null;
                        for (int m = 0; m < expertCount; m++)
                        {
                            tmpExpert = new Expert();
                            tmpExpert.Load(br);
                            gCEmNeMIqx.Add(tmpExpert);
                        }

                        V7Bmw2St8w = null;
                    }
                    else if (br.ReadBoolean())
                    {
                        V7Bmw2St8w = new JudgementMatrixs();
                        V7Bmw2St8w.Load(br, 2);
                    }
                    else
                    {
                        V7Bmw2St8w = null;
                    }
                }
            }
            catch (Exception e)
            {
                br.Close();
                fs.Close();
                throw new Exception((e.Message + "\r\n" + "解析Ahpml文件错误."));
            }

            try
            {
                br.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                throw new Exception((e.Message + "\r\n" + "导入失败."));
            }
        }
        #endregion
    }
}
