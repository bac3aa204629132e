using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        /// <summary>
        /// 添加内容（作为 pdf）
        /// </summary>
        /// <param name="document"></param>
        /// <param name="imagePath"></param>
        /// <param name="options"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FGMrSUprOC(iTextSharp.text.Document document, string imagePath, int options)
        {
            try
            {
                var baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "SIMHEI.TTF"), "Identity-H", iTextSharp.text.pdf.BaseFont.NOT_EMBEDDED);
                var titleFont = new iTextSharp.text.Font(baseFont, 24, iTextSharp.text.Font.NORMAL);
                var textFont = new iTextSharp.text.Font(baseFont, 12, iTextSharp.text.Font.NORMAL);
                var boldFont = new iTextSharp.text.Font(baseFont, 12, iTextSharp.text.Font.BOLD);
                w1IcLIUU93J9iHTTrqG(document, docTitle);
                L7fG8MUQQ3t4FOcyG5J(document, docAuthor);
                soBcQDUitPGNP5aZ3cP(document, docSubject);

                var dateBuilder = new System.Text.StringBuilder();

                int year = DPJ3a8UrxqpIZKCbtKh(XKJ0TEUmweqNQ37WsRE(DateTime.Now.ToString("yyMMdd"), 0, 2)),
                    month = DPJ3a8UrxqpIZKCbtKh(XKJ0TEUmweqNQ37WsRE(DateTime.Now.ToString("yyMMdd"), 2, 2)),
                    day = DPJ3a8UrxqpIZKCbtKh(XKJ0TEUmweqNQ37WsRE(DateTime.Now.ToString("yyMMdd"), 4, 2));
                oQ97EOUZTMAFiaBEIGU(dateBuilder, "文件生成日期：");
                oQ97EOUZTMAFiaBEIGU(dateBuilder, year.ToString());
                oQ97EOUZTMAFiaBEIGU(dateBuilder, "年");
                oQ97EOUZTMAFiaBEIGU(dateBuilder, month.ToString());
                oQ97EOUZTMAFiaBEIGU(dateBuilder, "月");
                oQ97EOUZTMAFiaBEIGU(dateBuilder, day.ToString());
                UagBMcUCi7DgqDKPfVI(document, string.Concat(dateBuilder.ToString(), "日"));

                if (printHeader)
                {
                    var header = new iTextSharp.text.HeaderFooter(new iTextSharp.text.Phrase(headerText, textFont), false);
                    BpJBFVUzcvI3JHGJLTI(header, 2);
                    switch (headerAlignment)
                    {
                        case 0:
                            j6sY0lQOw1vOrpjyMIm(header, 0);
                            break;
                        case 1:
                            j6sY0lQOw1vOrpjyMIm(header, 1);
                            break;
                        case 2:
                            j6sY0lQOw1vOrpjyMIm(header, 2);
                            break;
                        default:
                            j6sY0lQOw1vOrpjyMIm(header, 1);
                            break;
                    }
                    NOwGSTQJ7jJABV3QHjy(document, header);
                }

                if (printFooter)
                {
                    var footer = new iTextSharp.text.HeaderFooter(new iTextSharp.text.Phrase(""), new iTextSharp.text.Phrase(""));
                    BpJBFVUzcvI3JHGJLTI(footer, 1);
                    switch (footerAlignment)
                    {
                        case 0:
                            j6sY0lQOw1vOrpjyMIm(footer, 0);
                            break;
                        case 1:
                            j6sY0lQOw1vOrpjyMIm(footer, 1);
                            break;
                        case 2:
                            j6sY0lQOw1vOrpjyMIm(footer, 2);
                            break;
                        default:
                            j6sY0lQOw1vOrpjyMIm(footer, 1);
                            break;
                    }
                    E2IRNMQ31VlOOiPZZXA(document, footer);
                }

                udd5UCQyE8d9vWXo1fQ(document);

                var title = new iTextSharp.text.Paragraph(docTitle, titleFont);
                O1yKOAQt7pTe5B1Ep3X(title, 1);
                xIoQ6hQbLS0YrePh63s(document, title);
                var blank = new iTextSharp.text.Paragraph("", titleFont);
                O1yKOAQt7pTe5B1Ep3X(blank, 1);
                xIoQ6hQbLS0YrePh63s(document, blank);

                if (imagePath != null)
                {
                    /**
                     * 图片导出尺寸调整
                     * 
                     * 横向：
                     *  iTextSharp.text.Image.ScaledWidth > (页面宽度 - 页面外边距)
                     * 纵向：
                     *  iTextSharp.text.Image.ScaledHeight > (页面高度 - 页面外边距 - 文件生成日期高度)
                     * 
                     */
                    var image = (iTextSharp.text.Image)qZH3aTQXoUPXx9vCmKW(imagePath);
                    EmlVdJQPA1Wktus3VTN(image, 1);
                    if (options != 2)
                    {
                        if (GrQVyTQ07TdCorLiDNc(image) > iTE4xxQnZX1BOUTBEHA(document) - gW0SHIQ1VRaNdPwdUjX(document) &&
                            SHE7jEQjWlqbPMYqn7a(image) > j8DjwIQx9l8tiK4dp4E(document) - vBO1ZWQ2pQt24L0VV6Z(document) - 96)
                        {
                            /**
                             * 横向纵向都大于的情况
                             * 将横向或者纵向作为参考
                             */
                            float widthRatio = GrQVyTQ07TdCorLiDNc(image) / (iTE4xxQnZX1BOUTBEHA(document) - gW0SHIQ1VRaNdPwdUjX(document)),
                                heightRatio = SHE7jEQjWlqbPMYqn7a(image) / (j8DjwIQx9l8tiK4dp4E(document) - vBO1ZWQ2pQt24L0VV6Z(document) - 96);
                            if (widthRatio > heightRatio /* 比例大的作为依据 */)
                            {
                                fOJKSxQWn18RpvkHnOw(image, iTE4xxQnZX1BOUTBEHA(document) - gW0SHIQ1VRaNdPwdUjX(document), SHE7jEQjWlqbPMYqn7a(image) *
                                    ((iTE4xxQnZX1BOUTBEHA(document) - gW0SHIQ1VRaNdPwdUjX(document)) / GrQVyTQ07TdCorLiDNc(image)));
                            }
                            else
                            {
                                fOJKSxQWn18RpvkHnOw(image, GrQVyTQ07TdCorLiDNc(image) * ((j8DjwIQx9l8tiK4dp4E(document) - vBO1ZWQ2pQt24L0VV6Z(document) - 96) / SHE7jEQjWlqbPMYqn7a(image)),
                                    j8DjwIQx9l8tiK4dp4E(document) - vBO1ZWQ2pQt24L0VV6Z(document) - 96);
                            }
                        }
                        else if (GrQVyTQ07TdCorLiDNc(image) > iTE4xxQnZX1BOUTBEHA(document) - gW0SHIQ1VRaNdPwdUjX(document))
                        {
                            /**
                             * 仅横向超过的时候
                             * 对横向做等比例调整
                             */
                            fOJKSxQWn18RpvkHnOw(image, iTE4xxQnZX1BOUTBEHA(document) - gW0SHIQ1VRaNdPwdUjX(document), SHE7jEQjWlqbPMYqn7a(image) *
                                ((iTE4xxQnZX1BOUTBEHA(document) - gW0SHIQ1VRaNdPwdUjX(document)) / GrQVyTQ07TdCorLiDNc(image)));
                        }
                        else if (SHE7jEQjWlqbPMYqn7a(image) > j8DjwIQx9l8tiK4dp4E(document) - vBO1ZWQ2pQt24L0VV6Z(document) - 96)
                        {
                            /**
                             * 仅纵向超过的时候
                             * 对纵向做等比例调整
                             */
                            fOJKSxQWn18RpvkHnOw(image, GrQVyTQ07TdCorLiDNc(image) * ((j8DjwIQx9l8tiK4dp4E(document) - vBO1ZWQ2pQt24L0VV6Z(document) - 96) / SHE7jEQjWlqbPMYqn7a(image)),
                                j8DjwIQx9l8tiK4dp4E(document) - vBO1ZWQ2pQt24L0VV6Z(document) - 96);
                        }
                        else
                        {
                            /**
                             * 横向纵向都不超过的情况
                             * 原尺寸
                             */
                            fOJKSxQWn18RpvkHnOw(image, GrQVyTQ07TdCorLiDNc(image), SHE7jEQjWlqbPMYqn7a(image));
                        }
                    }
                    xIoQ6hQbLS0YrePh63s(document, image);
                }

                xIoQ6hQbLS0YrePh63s(document, blank);
                var text = new System.Text.StringBuilder();
                oQ97EOUZTMAFiaBEIGU(text, IN5EeRQlLGeyD2RkSto(labelConclusion));
                oQ97EOUZTMAFiaBEIGU(text, IN5EeRQlLGeyD2RkSto(labelScale));
                var caption = new iTextSharp.text.Paragraph(text.ToString(), boldFont);
                O1yKOAQt7pTe5B1Ep3X(caption, 0);
                xIoQ6hQbLS0YrePh63s(document, caption);
                TgbfETUvWI9tKqQx4Yd(text, 0 /* 清空缓冲区 */, xP5ahmU41cvcbXvZAUg(text));
                if (egdNUBQGlSONaffbMBr(labelWeightTitle))
                {
                    oQ97EOUZTMAFiaBEIGU(text, WM5ZXNHIkjl2SCUaxbF(labelWeightTitle));
                }
                var schemeCaption = new iTextSharp.text.Paragraph(text.ToString(), boldFont);
                O1yKOAQt7pTe5B1Ep3X(schemeCaption, 0);
                xIoQ6hQbLS0YrePh63s(document, schemeCaption);

                var rowIndex = 0;
                var itemIndex = 0;
                var subIndex = 0;

                /** 用于导出当前方案的所有组合权重 */
                System.Windows.Forms.ListViewItem item = null;
                iTextSharp.text.Table table = null;
                iTextSharp.text.Cell cell = null;

                /** 将lista内容填入 */
                for (rowIndex = 0; rowIndex < UnOVi5QetmvwPKsJwAS(iV5HDjKKcw6CilPQdQ0(listResult)); rowIndex++)
                {
                    if ((ListRowDataType)zsOWrQQgGhAQl2ZNnbJ(wcZRPfQqPxmmsAsNvte(iV5HDjKKcw6CilPQdQ0(listResult), rowIndex)) == ListRowDataType.BottomItem && !qfsoBYHNVRVwXYD9qqD(checkExportBottom))
                    {
                    }
                    else if ((ListRowDataType)zsOWrQQgGhAQl2ZNnbJ(wcZRPfQqPxmmsAsNvte(iV5HDjKKcw6CilPQdQ0(listResult), rowIndex)) == ListRowDataType.MiddleItem && !qfsoBYHNVRVwXYD9qqD(checkExportMiddle))
                    {
                    }
                    else if ((int)(ListRowDataType)zsOWrQQgGhAQl2ZNnbJ(wcZRPfQqPxmmsAsNvte(iV5HDjKKcw6CilPQdQ0(listResult), rowIndex)) == 0 && !qfsoBYHNVRVwXYD9qqD(checkExportTop))
                    {
                    }
                    else
                    {
                        /** 初始化表格 设置表格的格式 颜色 字体 */
                        table = new iTextSharp.text.Table(VYFU0nQZVbeB64xHoBn(Q95gS9pdQadDogPtHPf(Q7J07UQ7PpBbIBe9DaH(DMnFQ5QfKiCQGjZy1MI(wcZRPfQqPxmmsAsNvte(iV5HDjKKcw6CilPQdQ0(listResult), rowIndex)), 0))));
                        if (fitTablesToPage)
                        {
                            oKQ9HBQhiVSkSWcl7TP(table, true);
                            hC1fCHQaHpFtQrIGMwq(table, true);
                        }
                        else
                        {
                            oKQ9HBQhiVSkSWcl7TP(table, false);
                            hC1fCHQaHpFtQrIGMwq(table, false);
                        }
                        gxfrxDQYoWhPCHLybx9(table, true);
                        NsWiXYQEvEJ9B8r7Mcm(table, 2f); // 内边距
                        xB8r3NQIfSScYqoP53R(table, 0f); // Spacing
                        vrOlM6QLHCDZT21Aavn(table, 100f); // 百分比宽度
                        switch (options)
                        {
                            case 2:
                                W0K20IQs9WOeYZBwHWR(table, 1);
                                xIoQ6hQbLS0YrePh63s(document, blank);
                                break;
                            case 0:
                                W0K20IQs9WOeYZBwHWR(table, 0);
                                xIoQ6hQbLS0YrePh63s(document, blank);
                                break;
                            case 1:
                                W0K20IQs9WOeYZBwHWR(table, 0);
                                break;
                        }

                        TgbfETUvWI9tKqQx4Yd(text, 0 /* 清空缓冲区 */, xP5ahmU41cvcbXvZAUg(text));
                        oQ97EOUZTMAFiaBEIGU(text, ta3V45QR1GcOB2HGW8Z(wcZRPfQqPxmmsAsNvte(iV5HDjKKcw6CilPQdQ0(listResult), rowIndex)));
                        cell = new iTextSharp.text.Cell(new iTextSharp.text.Phrase(text.ToString(), boldFont));
                        XyfuyIQT8H5g7eUh1jW(cell, 0);
                        qRqJgRQSEpA1waoH6Z7(cell, VYFU0nQZVbeB64xHoBn(Q95gS9pdQadDogPtHPf(Q7J07UQ7PpBbIBe9DaH(DMnFQ5QfKiCQGjZy1MI(wcZRPfQqPxmmsAsNvte(iV5HDjKKcw6CilPQdQ0(listResult), rowIndex)), 0)))); // 跨列
                        BpJBFVUzcvI3JHGJLTI(cell, 0);
                        skZVNEQ8VPXDc13gpt9(table, cell);

                        O0vUlqQ9Aj4MhIyV27Q(table, 1);
                        OCN8a5QcTEjFx8rPF5X(table, 1f);
                        HXDtSZQuS9pHJrwK274(table, 1);
                        kei0naQoCUTNZCgfKv3(table, 1);

                        for (itemIndex = 0; itemIndex < vFSgw3QAgI7rYBNFwLf(DMnFQ5QfKiCQGjZy1MI(wcZRPfQqPxmmsAsNvte(iV5HDjKKcw6CilPQdQ0(listResult), rowIndex))); itemIndex++)
                        {
                            item = (System.Windows.Forms.ListViewItem)Q7J07UQ7PpBbIBe9DaH(DMnFQ5QfKiCQGjZy1MI(wcZRPfQqPxmmsAsNvte(iV5HDjKKcw6CilPQdQ0(listResult), rowIndex)), itemIndex);

                            for (subIndex = 0; subIndex < VYFU0nQZVbeB64xHoBn(Q95gS9pdQadDogPtHPf(item)); subIndex++)
                            {
                                TgbfETUvWI9tKqQx4Yd(text, 0 /* 清空缓冲区 */, xP5ahmU41cvcbXvZAUg(text));
                                oQ97EOUZTMAFiaBEIGU(text, YlY4iwQBguqJBOOArOi(Hge9vPQ51IcPfMtsFPS(Q95gS9pdQadDogPtHPf(item), subIndex)));
                                cell = new iTextSharp.text.Cell(new iTextSharp.text.Phrase(text.ToString(), textFont));
                                if (itemIndex == 0 || subIndex == 0)
                                {
                                    noYaTrQd1ScUi2AarLR(cell, new iTextSharp.text.BaseColor(exportHeaderBackColor));
                                }
                                skZVNEQ8VPXDc13gpt9(table, cell);
                            }
                        }
                        xIoQ6hQbLS0YrePh63s(document, table);
                    }
                }
            }
            catch (iTextSharp.text.DocumentException ex)
            {
                tFf7V3QVlVxgrWIXiq3(document);
                throw new Exception(string.Concat("导出时出现异常 ", XRx2pBURlvUfwHSSOED(ex)));
            }
            catch (System.IO.IOException ex)
            {
                tFf7V3QVlVxgrWIXiq3(document);
                throw new Exception(string.Concat("导出时出现 IO 异常 ", XRx2pBURlvUfwHSSOED(ex)));
            }
            tFf7V3QVlVxgrWIXiq3(document);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool PGorVN9OKH(string path)
        {
            Netron.GraphLib.UI.GraphControl graph = null;
            if (qfsoBYHNVRVwXYD9qqD(checkExportChart))
            {
                graph = graphCopy;
            }
            else
            {
                graph = mainGraph;
            }

            if (!qfsoBYHNVRVwXYD9qqD(checkExportModel))
            {
                return false;
            }

            if ((object)graph == null)
            {
                return false;
            }

            try
            {
                var isFirstIndex = KJZY55iGVh == 0;
                YCxqdPQNt3CrwKYqMFK(graph);
                sHLCFKQkaBq5IvwPDSn(graph, path, true, isFirstIndex, 100);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
