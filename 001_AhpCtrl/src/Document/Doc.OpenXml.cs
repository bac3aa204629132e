/*
 * Loads a saved decision diagram from XML into a GraphControl and into this document's fields.
 * OpenFileXml and OpenStringXml parse the XML and pass it to OpenXmlDocument. That method resets
 * document state, checks a format value, and reads optional flags with fallbacks. It then rebuilds
 * shapes from the node list and links them by shape index. Last, it reads either the
 * single-decision matrices or the expert list. Shapes must be created before connections, because
 * connections find their shapes by position.
 */
using System;
using System.Xml;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AhpCtrl.Document {
    /// <summary>
    /// 决策
    /// </summary>
    public partial class Doc {
        /// <summary>
        /// 将xml文档打开为图
        /// </summary>
        /// <param name="e">分析标题</param>
        /// <param name="l">图</param>
        /// <param name="m">是否为EME导入操作</param>
        /// <param name="n">xml文档</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenXmlDocument(string e, GraphControl l, bool m, XmlDocument n) {
            // Reset comes first so nothing from the previous document survives. If reading fails
            // later, the document keeps this reset state plus whatever was read before the
            // failure.
            NewDiagram(l, false);
            dirty = false;
            filePath = e;
            modelChangedMatrixHasnot = false;
            emeModelChangedMatrixHasnot = false;
            emeMatrixs = null;
            matrixs = null;
            if (expertsArr != null) {
                expertsArr.Clear();
            }
            if (emeExperts != null) {
                emeExperts.Clear();
            }
            expertIndex = -1;
            encrypted = false;
            encryptedPwd = "";
            try {
                string o = (string)TrimText(GetInnerText(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(96390))));
                if (!StringEquals(o, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122382)) && !StringEquals(o, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122394)) && !StringEquals(o, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122406))) {
                    throw new System.Exception((string)(string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122314));
                }
                // Each optional setting has its own try, so any failure while reading it falls
                // back to a default instead of aborting the open. guid and encryptedPwd fall back
                // to null, and the boolean flags fall back to false. encryptedPwd therefore ends
                // as null, not the empty string set above, when its value can't be read.
                try {
                    guid = (string)TrimText(GetInnerText(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122608))));
                } catch (System.Exception) {
                    guid = null;
                }
                try {
                    encrypted = ToBoolean(TrimText(GetInnerText(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122620)))));
                } catch (System.Exception) {
                    encrypted = false;
                }
                try {
                    encryptedPwd = (string)TrimText(GetInnerText(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122642))));
                } catch (System.Exception) {
                    encryptedPwd = null;
                }
                try {
                    readonlyFlag = ToBoolean(TrimText(GetInnerText(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122652)))));
                } catch (System.Exception) {
                    readonlyFlag = false;
                }
                try {
                    isFuzzy = ToBoolean(TrimText(GetInnerText(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122676)))));
                } catch (System.Exception) {
                    isFuzzy = false;
                }
                int r = 0;
                XmlNode u = null;
                // The loop bound comes from an attribute on the node-list element, not from
                // counting its children. Each index r then picks the r-th child of that element.
                int x = ToInt32(TrimText(GetNodeValue(GetAttribute(GetAttributes(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86216))), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86232)))));//分析节点树 
                PointF y = new PointF(0, 0);
                float ad = 0;
                float ae = 0;
                String af = "";
                String ag = "";
                String ah = "";
                long ai = -1;
                // Within a node, position, size, text and comment each fall back to a default: X
                // and Y to 100, width to 133, height to 26, text and comment to empty. The type ah
                // and id ai have no try, so a bad value there aborts the whole open.
                for (r = 0; r < x; r++) {
                    u = (XmlNode)GetNodeAt(GetChildNodes(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86216))), r);
                    try {
                        y.X = ToSingle(TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86256)))));
                    } catch (System.Exception) {
                        y.X = 100;
                    }
                    try {
                        y.Y = ToSingle(TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86278)))));
                    } catch (System.Exception) {
                        y.Y = 100;
                    }
                    try {
                        ad = ToSingle(TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86300)))));
                    } catch (System.Exception) {
                        ad = 133;
                    }
                    try {
                        ae = ToSingle(TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86314)))));
                    } catch (System.Exception) {
                        ae = 26;
                    }
                    try {
                        af = ((string)TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86330)))));
                    } catch {
                        af = "";
                    }
                    try {
                        ag = ((string)TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(37698)))));
                    } catch {
                        ag = "";
                    }
                    ah = ((string)TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86342)))));
                    ai = ToInt64(TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86352)))));
                    // The type string picks the shape kind, colours and initial text: Rectangle
                    // with top colours, Ellipse with mid colours, Diamond with bottom colours, or
                    // Hexagon with textColor. A type matching none of the four adds no shape at
                    // all.
                    if (StringEquals(ah, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86360))) {
                        // The shape is created with the default level text, which SetEntityText
                        // then replaces with the file's text af. Width, height and id come from
                        // the node as read or defaulted.
                        Netron.GraphLib.Shape bh = AddBasicShape(l, BasicShapeType.Rectangle, GetTopText(), y);
                        SetShapeColor(bh, topColor);
                        SetTextColor(bh, topTextColor);
                        SetShapeFont(bh, fontText);
                        SetEntityText(bh, af);
                        SetShapeComment(bh, ag);
                        SetShapeWidth(bh, ad);
                        SetShapeHeight(bh, ae);
                        SetShapeId(bh, ai);
                        // The tag stores the same type string that selected this branch, so the
                        // shape's level stays recorded on the shape.
                        SetEntityTag(bh, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86360));
                    } else if (StringEquals(ah, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86370))) {
                        Netron.GraphLib.Shape bi = AddBasicShape(l, BasicShapeType.Ellipse, GetMiddleText(), y);
                        SetShapeColor(bi, midColor);
                        SetTextColor(bi, midTextColor);
                        SetShapeFont(bi, fontText);
                        SetEntityText(bi, af);
                        SetShapeComment(bi, ag);
                        SetShapeWidth(bi, ad);
                        SetShapeHeight(bi, ae);
                        SetShapeId(bi, ai);
                        SetEntityTag(bi, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86370));
                    } else if (StringEquals(ah, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86380))) {
                        Netron.GraphLib.Shape bj = AddBasicShape(l, BasicShapeType.Diamond, GetBottomText(), y);
                        SetShapeColor(bj, bottomColor);
                        SetTextColor(bj, bottomTextColor);
                        SetShapeFont(bj, fontText);
                        SetEntityText(bj, af);
                        SetShapeComment(bj, ag);
                        SetShapeWidth(bj, ad);
                        SetShapeHeight(bj, ae);
                        SetShapeId(bj, ai);
                        SetEntityTag(bj, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86380));
                    } else if (StringEquals(ah, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86396))) {
                        // The label branch sets only the shape colour, with no separate text
                        // colour call, unlike the three level branches above.
                        Netron.GraphLib.Shape bk = AddBasicShape(l, BasicShapeType.Hexagon, GetLabelText(), y);
                        SetShapeColor(bk, textColor);
                        SetShapeFont(bk, fontText);
                        SetEntityText(bk, af);
                        SetShapeComment(bk, ag);
                        SetShapeWidth(bk, ad);
                        SetShapeHeight(bk, ae);
                        SetShapeId(bk, ai);
                        SetEntityTag(bk, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86396));
                    }
                }
                // The connection section is read after all shapes exist, because each connection
                // refers to its shapes by index.
                int aj = 0;//分析连接 
                int ak = 0;
                string al = "";
                int am = 0;
                string an = "";
                aj = ToInt32(TrimText(GetNodeValue(GetAttribute(GetAttributes(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86410))), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86436)))));
                for (r = 0; r < aj; r++) {
                    u = (XmlNode)GetNodeAt(GetChildNodes(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86410))), r);
                    // ak and am are positions in the control's shape list, and al and an are
                    // connector names on those shapes. For example, ak=0 and am=2 join the first
                    // shape added to the third. These positions line up with the node list only if
                    // every node above produced a shape.
                    ak = ToInt32(TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86472)))));
                    al = ((string)TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86522)))));
                    am = ToInt32(TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86542)))));
                    an = ((string)TrimText(GetNodeValue(GetAttribute(GetAttributes(u), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86588)))));
                    // Each connection is added between the two named connectors, and then its line
                    // end is set to the document's connEnd style.
                    SetLineEnd(AddConnection(l, GetConnectorByName(GetConnectors(GetShapeAt(GetShapes(l), ak)), al)
                        , GetConnectorByName(GetConnectors(GetShapeAt(GetShapes(l), am)), an), false)
                        , connEnd);
                }
                // The control is updated and redrawn once, after all shapes and connections are in
                // place.
                UpdateControl(l);
                InvalidateControl(l);
                // These three values are read only when m is true. They have no fallback, so a
                // missing or unreadable value makes the whole open fail.
                if (m) {
                    sendToEmail = (string)TrimText(GetInnerText(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122694))));
                    bkgndTxt = (string)TrimText(GetInnerText(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122720))));
                    emeGUID = (string)TrimText(GetInnerText(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122740))));
                }
                // The group-decision flag picks which judgement data is read next. It defaults to
                // false when it can't be read.
                try {
                    isGroupDecision = ToBoolean(TrimText(GetInnerText(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122758)))));
                } catch (System.Exception) {
                    IsGroupDecision = false;
                }
                // For a single decision, matrices are loaded only when the flag read into ao is
                // true. ReadMatricesXml fills a new JudgementMatrixs from the whole document n.
                // Otherwise matrixs stays null.
                if (!isGroupDecision) {
                    bool ao = false;
                    try {
                        ao = ToBoolean(TrimText(GetInnerText(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122792)))));
                    } catch (System.Exception) {
                        ao = false;
                    }
                    if (ao) {
                        matrixs = new JudgementMatrixs();
                        ReadMatricesXml(matrixs, n);
                    } else {
                        matrixs = null;
                    }
                } else {
                    // The expert count comes from an attribute on the expert-list element, not
                    // from counting its children.
                    int ap = ToInt32(TrimText(GetNodeValue(GetAttribute(GetAttributes(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(96372))), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122826)))));

                    // The count is capped at maxExpertNumber. For example, if the file declares 12
                    // experts and the limit is 5, a message naming both numbers is shown and only
                    // the first 5 children are read.
                    if (ap > maxExpertNumber) {
                        String ar = (string)ConcatStrings(new string[] {
                            (string)GetMoreExpertInAhpFile1(), maxExpertNumber.ToString(), (string)GetMoreExpertInAhpFile2(), ap.ToString(), (string)GetMoreExpertInAhpFile3() });
                        ShowTrialEndMessageBox(null, -1, -1, -1, ar, GetBuySoftwareUrl(), true);
                        ap = maxExpertNumber;
                    }
                    expertsArr.Clear();
                    Expert aq = null;
                    // Each expert is read from the r-th child of the expert-list element, so
                    // experts keep their file order in expertsArr.
                    for (r = 0; r < ap; r++) {
                        aq = new Expert();
                        ReadExpertXml(aq, GetNodeAt(GetChildNodes(GetElement(GetElement(n, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(86192)), (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(96372))), r));
                        expertsArr.Add(aq);
                    }
                    // In a group decision the judgement data is held per expert, so the shared
                    // matrixs is left null.
                    matrixs = null;
                }
            } catch (System.Exception @as) {
                // The new exception's message is a fixed prefix plus the original message. The
                // original exception is not attached as an inner exception.
                throw new Exception((string)ConcatTwo((string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(122840), GetExceptionMessage(@as)));
            }
        }

        /// <summary>
        /// 打开xml格式的决策文件
        /// </summary>
        /// <param name="filepathname">文件路径名</param>
        /// <param name="graph">图形组件</param>
        /// <param name="isEMEOpen">是否为EME导入操作</param>
        private void OpenFileXml(string filepathname, GraphControl graph, bool isEMEOpen) {
            // Load reads and parses the whole file. A parse error here surfaces directly, because
            // it happens before OpenXmlDocument's wrapping try.
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(filepathname);
            // The file path is passed on as the document's title and path, so filePath points at
            // the file that was opened.
            this.OpenXmlDocument(filepathname, graph, isEMEOpen, xmlDocument);
        }

        /// <summary>
        /// 将标准层次分析法的决策文件数据打开到目前的文档中
        /// </summary>
        /// <param name="xmlString">决策文件Xml字符串</param>
        /// <param name="graph">图形组件</param>
        /// <param name="isEMEOpen">是否为EME导入操作</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenStringXml(string xmlString, GraphControl graph, bool isEMEOpen = false) {
            //将对应的XML文档读入
            XmlDocument xmlDocument = null;
            xmlDocument = new XmlDocument();
            try {
                // LoadXml parses the string in memory. Any parse failure leaves the current
                // document and graph untouched, since OpenXmlDocument has not run yet.
                xmlDocument.LoadXml(xmlString);

            } catch (Exception ewe) {
                throw ewe;
            }
            // A null path is passed, so a document opened from a string has no filePath.
            this.OpenXmlDocument(null, graph, isEMEOpen, xmlDocument);

        }
    }
}
