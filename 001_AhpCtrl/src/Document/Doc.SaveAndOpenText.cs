/*
 * Writes and reads Doc diagrams as binary files. SaveFile picks a format from the extension of the
 * stored filePath and passes .ahpml saving to SaveFileV2 along with the graph control. OpenFileTxt
 * first resets the graph control and the document's expert, matrix and encryption state. It then
 * reads, with a BinaryReader, a header string, file flags, the shapes, the connections between
 * them, and finally either judgement matrices or a list of experts, depending on which of two
 * header texts it found. Connections refer to shapes by their position in the control's Shapes
 * collection, so all shapes must be loaded before any connection.
 */
using System;
using System.IO;
using Netron.GraphLib;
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
            if (filePath == null)
            {
                throw new Exception("文件名错误!");
            }

            // The extension runs from the last dot and is lowercased, so "Model.AHPML" gives
            // ".ahpml". A path with no dot makes LastIndexOf return -1, and Substring then throws
            // before any format check.
            tmpExtension = filePath.Substring(filePath.LastIndexOf(".")).ToLower();

            if (tmpExtension == ".ahpml")
            {
                // The chosen format is kept in the saveFormat field, so it persists on the
                // document after this call.
                saveFormat = 2;
            }
            else if (tmpExtension == ".xml" || tmpExtension == ".ahpxml")
            {
                saveFormat = 3;
            }
            else
            {
                throw new Exception("格式选项错误!");
            }

            // Only format 2 leads to writing. Any other value, including 3 for .xml and .ahpxml,
            // reaches the throw below.
            if (saveFormat == 2)
            {
                SaveFileV2(filePath, graph);
            }
            else
            {
                throw new Exception("格式选项错误!");
            }
        }
        #endregion

        #region 打开
        /// <summary>
        /// Loads a diagram file into gc and this document. All prior state is cleared before the
        /// file is even opened, so a failed load leaves the document emptied rather than in its
        /// former state, with filePath already pointing at the new file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenFileTxt(string filePath, GraphControl gc)
        {
            if (filePath == null)
            {
                throw new Exception("文件路径为空!");
            }

            gc.NewDiagram(false);
            dirty = false;
            this.filePath = filePath;
            modelChangedMatrixHasnot = false;
            emeModelChangedMatrixHasnot = false;
            emeMatrixs = null;
            matrixs = null;
            if (expertsArr != null)
            {
                expertsArr.Clear();
            }
            if (emeExperts != null)
            {
                emeExperts.Clear();
            }
            expertIndex = -1;
            encrypted = false;
            encryptedPwd = "";

            FileStream fs = null;
            BinaryReader br = null;

            try
            {
                fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fs);
            }
            catch (Exception e)
            {
                // Open failures are rethrown as a plain Exception whose message is the original
                // text plus an import-failed note; the original exception type is not kept.
                throw new Exception(e.Message + "\r\n" + "导入失败.");
            }

            try
            {
                // BinaryReader has no field markers, so every value below must be read in exactly
                // the order and type it is stored; a single mismatch shifts all later reads.
                string str = br.ReadString();

                // Two header texts are accepted, and the same str is checked again after the
                // connections to choose how the trailing matrix or expert section is read.
                if (str != UserConfig.HeaderText3 && str != UserConfig.HeaderText2)
                {
                    throw new Exception("格式选项错误!");
                }

                encrypted = br.ReadBoolean();
                encryptedPwd = br.ReadString();
                readonlyFlag = br.ReadBoolean();
                // Twelve bytes, a string and a float are read only to advance past them; their
                // values are discarded.
                for (int i = 0; i < 12; i++)
                {
                    br.ReadByte();
                }
                br.ReadString();
                br.ReadSingle();
                isFuzzy = br.ReadBoolean();

                #region shape

                PointF location = new PointF(0f, 0f);
                float tmpLineHeight = 0f;
                float tmpWidth = 0f;
                string tmpText = "";
                string tmpShapeType = "";
                long tmpTag = -1;

                // Each shape record has X, Y, width, height, text, a type string and a 64-bit id.
                // A record whose type matches none of the four tags is still fully consumed but
                // adds no shape.
                int shapeCou = br.ReadInt32();
                for (int i = 0; i < shapeCou; i++)
                {
                    location.X = br.ReadSingle();
                    location.Y = br.ReadSingle();
                    tmpWidth = br.ReadSingle();
                    tmpLineHeight = br.ReadSingle();
                    tmpText = br.ReadString();

                    //判断元素类型
                    tmpShapeType = br.ReadString();
                    tmpTag = br.ReadInt64();

                    //Starter's shape
                    if (tmpShapeType == NodeTag.Top)
                    {
                        // Each of the four kinds gets its own outline and the document's colors
                        // and font. The file's text, size and id then overwrite the defaults
                        // passed to AddBasicShape.
                        var _shape = gc.AddBasicShape(Netron.GraphLib.BasicShapeType.Rectangle, GetTopText(), location);
                        _shape.ShapeColor = topColor;
                        _shape.TextColor = topTextColor;
                        _shape.Font = fontText;
                        _shape.Text = tmpText;
                        _shape.Height = tmpLineHeight;
                        _shape.Width = tmpWidth;
                        _shape.ShapeID = tmpTag;
                        _shape.Tag = NodeTag.Top;
                        continue;
                    }

                    //Finisher's shape
                    if (tmpShapeType == NodeTag.Middle)
                    {
                        var _shape = gc.AddBasicShape(Netron.GraphLib.BasicShapeType.Ellipse, GetMiddleText(), location);
                        _shape.ShapeColor = midColor;
                        _shape.TextColor = midTextColor;
                        _shape.Font = fontText;
                        _shape.Text = tmpText;
                        _shape.Height = tmpLineHeight;
                        _shape.Width = tmpWidth;
                        _shape.ShapeID = tmpTag;
                        _shape.Tag = NodeTag.Middle;
                        continue;
                    }

                    //Module's shape
                    if (tmpShapeType == NodeTag.Bottom)
                    {
                        var _shape = gc.AddBasicShape(Netron.GraphLib.BasicShapeType.Diamond, GetBottomText(), location);
                        _shape.ShapeColor = bottomColor;
                        _shape.TextColor = bottomTextColor;
                        _shape.Font = fontText;
                        _shape.Text = tmpText;
                        _shape.Height = tmpLineHeight;
                        _shape.Width = tmpWidth;
                        _shape.ShapeID = tmpTag;
                        _shape.Tag = NodeTag.Bottom;
                        continue;
                    }

                    //Control's shape
                    if (tmpShapeType == NodeTag.Label)
                    {
                        var _shape = gc.AddBasicShape(Netron.GraphLib.BasicShapeType.Hexagon, GetLabelText(), location);
                        // Unlike the other three kinds, label shapes are given no text color here.
                        _shape.ShapeColor = textColor;
                        _shape.Font = fontText;
                        _shape.Text = tmpText;
                        _shape.Height = tmpLineHeight;
                        _shape.Width = tmpWidth;
                        _shape.ShapeID = tmpTag;
                        _shape.Tag = NodeTag.Label;
                    }
                }

                #endregion

                #region connection
                int fromShapeIndex, toShapeIndex;
                string fromConnector, toConnector;
                // Each connection stores a shape index plus connector name for both ends.
                // gc.Shapes[i] resolves by position, so these records depend on the order in which
                // the shapes above were added.
                int count = br.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    fromShapeIndex = br.ReadInt32();
                    fromConnector = br.ReadString();
                    toShapeIndex = br.ReadInt32();
                    toConnector = br.ReadString();

                    // Every connection ends with the document's connEnd line style, whatever the
                    // file holds.
                    gc.AddConnection(
                        gc.Shapes[fromShapeIndex].Connectors[fromConnector],
                        gc.Shapes[toShapeIndex].Connectors[toConnector],
                        false).LineEnd = connEnd;
                }

                #endregion

                // The diagram is repainted before the trailing section is read, so the shapes
                // appear even if reading matrices or experts later throws.
                gc.Invalidate();
                gc.Update();

                if (str == UserConfig.HeaderText3)
                {
                    // With HeaderText3, a flag says whether matrix data follows, and it is read in
                    // mode 1.
                    if (br.ReadBoolean())
                    {
                        matrixs = new JudgementMatrixs();
                        matrixs.Read(br, 1);
                    }
                    else
                    {
                        matrixs = null;
                    }
                }
                else if (str == UserConfig.HeaderText2)
                {
                    // With HeaderText2, group decisions store experts instead of a single matrix
                    // set, and matrixs is left null. Otherwise a flag and mode 2 matrix data
                    // follow.
                    isGroupDecision = br.ReadBoolean();
                    if (isGroupDecision)
                    {
                        int expertCount = br.ReadInt32();
                        // Example: with maxExpertNumber 5 and a file holding 8 experts, the
                        // message is shown and only the first 5 are read. The rest stay unread,
                        // which is harmless because nothing else is read after them.
                        if (expertCount > maxExpertNumber)
                        {
                            string message = UserConfig.ExpertLimitText + maxExpertNumber.ToString()
                                             + UserConfig.ExpertFileCountText + expertCount.ToString()
                                             + UserConfig.ExpertTruncateText;
                            ShowTrialEndMessageBox(null, -1, -1, -1, message, UserConfig.MessageTitle, true);
                            expertCount = maxExpertNumber;
                        }

                        expertsArr.Clear();
                        Expert tmpExpert = null;
                        for (int m = 0; m < expertCount; m++)
                        {
                            tmpExpert = new Expert();
                            tmpExpert.Read(br);
                            expertsArr.Add(tmpExpert);
                        }

                        matrixs = null;
                    }
                    else if (br.ReadBoolean())
                    {
                        matrixs = new JudgementMatrixs();
                        matrixs.Read(br, 2);
                    }
                    else
                    {
                        matrixs = null;
                    }
                }
            }
            catch (Exception e)
            {
                // Parsing errors close the reader and stream before rethrowing, with the original
                // message plus a parse-error note.
                br.Close();
                fs.Close();
                throw new Exception((e.Message + "\r\n" + "解析Ahpml文件错误."));
            }

            try
            {
                // BinaryReader.Close also closes its underlying stream, so fs.Close here closes an
                // already closed FileStream.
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
