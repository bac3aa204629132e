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
        private void PSvRFwpn6j(string e, GraphControl l, bool m, XmlDocument n) {
            klK7A4JEmcJFTRxFoZsm(l, false);
            VZ7R0CLcg5 = false;
            S97Ryn6CWK = e;
            iOHRku4rvb = false;
            PVqRqYHgXG = false;
            fCqmaF6H4e = null;
            V7Bmw2St8w = null;
            if (gCEmNeMIqx != null) {
                gCEmNeMIqx.Clear();
            }
            if (TKQmZSCcxR != null) {
                TKQmZSCcxR.Clear();
            }
            B7xmUauAuk = -1;
            QbrRuil3KU = false;
            Sy6RlyCvaG = "";
            try {
                string o = (string)J0y2mfJIOvyXU8JieR1Z(MoyTTeJEz2Mws4FMneBs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(96390))));
                if (!hdlaM0JEKrHjiD2cInq4(o, bxQEOyJEFPK23KG9GwOm(122382)) && !hdlaM0JEKrHjiD2cInq4(o, bxQEOyJEFPK23KG9GwOm(122394)) && !hdlaM0JEKrHjiD2cInq4(o, bxQEOyJEFPK23KG9GwOm(122406))) {
                    throw new System.Exception((string)bxQEOyJEFPK23KG9GwOm(122314));
                }
                try {
                    Hikm5ec6Xy = (string)J0y2mfJIOvyXU8JieR1Z(MoyTTeJEz2Mws4FMneBs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(122608))));
                } catch (System.Exception) {
                    Hikm5ec6Xy = null;
                }
                try {
                    QbrRuil3KU = qZGTxOJIbCXLGK2GrWyf(J0y2mfJIOvyXU8JieR1Z(MoyTTeJEz2Mws4FMneBs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(122620)))));
                } catch (System.Exception) {
                    QbrRuil3KU = false;
                }
                try {
                    Sy6RlyCvaG = (string)J0y2mfJIOvyXU8JieR1Z(MoyTTeJEz2Mws4FMneBs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(122642))));
                } catch (System.Exception) {
                    Sy6RlyCvaG = null;
                }
                try {
                    O7VRsvDDq3 = qZGTxOJIbCXLGK2GrWyf(J0y2mfJIOvyXU8JieR1Z(MoyTTeJEz2Mws4FMneBs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(122652)))));
                } catch (System.Exception) {
                    O7VRsvDDq3 = false;
                }
                try {
                    cCFmBKIXHL = qZGTxOJIbCXLGK2GrWyf(J0y2mfJIOvyXU8JieR1Z(MoyTTeJEz2Mws4FMneBs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(122676)))));
                } catch (System.Exception) {
                    cCFmBKIXHL = false;
                }
                int r = 0;
                XmlNode u = null;
                int x = rReBRtJInZyaYgVI5dKe(J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(86216))), bxQEOyJEFPK23KG9GwOm(86232)))));//分析节点树 
                PointF y = new PointF(0, 0);
                float ad = 0;
                float ae = 0;
                String af = "";
                String ag = "";
                String ah = "";
                long ai = -1;
                for (r = 0; r < x; r++) {
                    u = (XmlNode)Q78at7JIjfab5yP0IEQt(Ha85FDJI1dXcHPQH3PxS(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(86216))), r);
                    try {
                        y.X = ckPt5SJIxX0nxGJ0AhaP(J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(86256)))));
                    } catch (System.Exception) {
                        y.X = 100;
                    }
                    try {
                        y.Y = ckPt5SJIxX0nxGJ0AhaP(J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(86278)))));
                    } catch (System.Exception) {
                        y.Y = 100;
                    }
                    try {
                        ad = ckPt5SJIxX0nxGJ0AhaP(J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(86300)))));
                    } catch (System.Exception) {
                        ad = 133;
                    }
                    try {
                        ae = ckPt5SJIxX0nxGJ0AhaP(J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(86314)))));
                    } catch (System.Exception) {
                        ae = 26;
                    }
                    try {
                        af = ((string)J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(86330)))));
                    } catch {
                        af = "";
                    }
                    try {
                        ag = ((string)J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(37698)))));
                    } catch {
                        ag = "";
                    }
                    ah = ((string)J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(86342)))));
                    ai = DQGHhRJI2wr44SZ0yCUk(J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(86352)))));
                    if (nbX2qJJIW1yXSr1e5Y3B(ah, bxQEOyJEFPK23KG9GwOm(86360))) {
                        object bh = sKSAiXJIGR7wPe3JSLQ3(l, BasicShapeType.Rectangle, Wha3NbJIl2Mpt4PBO9KB(), y);
                        mahU58JIqgXooHY3eYXy(bh, uXVmOfYte9);
                        rj1H1rJIgVvyXOQYNEuC(bh, zV1mHSkvCG);
                        RTSwf3JIfoEdYmtPoefV(bh, Cd8mcqPvjX);
                        L2TMwQJI7HwflWtoddvH(bh, af);
                        RpLp39JIZ5PSQ9urwj6y(bh, ag);
                        YGyrOTJIhlwCOreofREK(bh, ad);
                        rXLbRHJIaL58X4nxW6wY(bh, ae);
                        cQEluJJIYF2P2Y4yVrqI(bh, ai);
                        fR0N1RJIEooEToGQkLbw(bh, bxQEOyJEFPK23KG9GwOm(86360));
                    } else if (nbX2qJJIW1yXSr1e5Y3B(ah, bxQEOyJEFPK23KG9GwOm(86370))) {
                        object bi = sKSAiXJIGR7wPe3JSLQ3(l, BasicShapeType.Ellipse, PeNYYVJIIMgF7O0YYygg(), y);
                        mahU58JIqgXooHY3eYXy(bi, RnumIhF23N);
                        rj1H1rJIgVvyXOQYNEuC(bi, HpVm6bvRCf);
                        RTSwf3JIfoEdYmtPoefV(bi, Cd8mcqPvjX);
                        L2TMwQJI7HwflWtoddvH(bi, af);
                        RpLp39JIZ5PSQ9urwj6y(bi, ag);
                        YGyrOTJIhlwCOreofREK(bi, ad);
                        rXLbRHJIaL58X4nxW6wY(bi, ae);
                        cQEluJJIYF2P2Y4yVrqI(bi, ai);
                        fR0N1RJIEooEToGQkLbw(bi, bxQEOyJEFPK23KG9GwOm(86370));
                    } else if (nbX2qJJIW1yXSr1e5Y3B(ah, bxQEOyJEFPK23KG9GwOm(86380))) {
                        object bj = sKSAiXJIGR7wPe3JSLQ3(l, BasicShapeType.Diamond, JUdQLBJILQ7G70jBbvBH(), y);
                        mahU58JIqgXooHY3eYXy(bj, hr4mdC6XR6);
                        rj1H1rJIgVvyXOQYNEuC(bj, GZsmGtKpk6);
                        RTSwf3JIfoEdYmtPoefV(bj, Cd8mcqPvjX);
                        L2TMwQJI7HwflWtoddvH(bj, af);
                        RpLp39JIZ5PSQ9urwj6y(bj, ag);
                        YGyrOTJIhlwCOreofREK(bj, ad);
                        rXLbRHJIaL58X4nxW6wY(bj, ae);
                        cQEluJJIYF2P2Y4yVrqI(bj, ai);
                        fR0N1RJIEooEToGQkLbw(bj, bxQEOyJEFPK23KG9GwOm(86380));
                    } else if (nbX2qJJIW1yXSr1e5Y3B(ah, bxQEOyJEFPK23KG9GwOm(86396))) {
                        object bk = sKSAiXJIGR7wPe3JSLQ3(l, BasicShapeType.Hexagon, GkSTxUJIs2GMMotLFbvN(), y);
                        mahU58JIqgXooHY3eYXy(bk, IxRm1P6ZXT);
                        RTSwf3JIfoEdYmtPoefV(bk, Cd8mcqPvjX);
                        L2TMwQJI7HwflWtoddvH(bk, af);
                        RpLp39JIZ5PSQ9urwj6y(bk, ag);
                        YGyrOTJIhlwCOreofREK(bk, ad);
                        rXLbRHJIaL58X4nxW6wY(bk, ae);
                        cQEluJJIYF2P2Y4yVrqI(bk, ai);
                        fR0N1RJIEooEToGQkLbw(bk, bxQEOyJEFPK23KG9GwOm(86396));
                    }
                }
                int aj = 0;//分析连接 
                int ak = 0;
                string al = "";
                int am = 0;
                string an = "";
                aj = rReBRtJInZyaYgVI5dKe(J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(86410))), bxQEOyJEFPK23KG9GwOm(86436)))));
                for (r = 0; r < aj; r++) {
                    u = (XmlNode)Q78at7JIjfab5yP0IEQt(Ha85FDJI1dXcHPQH3PxS(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(86410))), r);
                    ak = rReBRtJInZyaYgVI5dKe(J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(86472)))));
                    al = ((string)J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(86522)))));
                    am = rReBRtJInZyaYgVI5dKe(J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(86542)))));
                    an = ((string)J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(u), bxQEOyJEFPK23KG9GwOm(86588)))));
                    oWNOHyJIcQ72K9lNE9r4(oJsckPJI9mEeX3TApPHC(l, BsqdKJJI8oPYh7AQt4F1(bdXMWiJISjwkrspMS8iI(wGnSa1JITM0NGkxB5XSv(cZ0KwrJIR9o3LUf0MeOR(l), ak)), al)
                        , BsqdKJJI8oPYh7AQt4F1(bdXMWiJISjwkrspMS8iI(wGnSa1JITM0NGkxB5XSv(cZ0KwrJIR9o3LUf0MeOR(l), am)), an), false)
                        , SFYm7qoynB);
                }
                XPnyGvJIusx9qHUvmU5V(l);
                JDVhRLJIoqwOMRhWjGSc(l);
                if (m) {
                    V8jmf54CXj = (string)J0y2mfJIOvyXU8JieR1Z(MoyTTeJEz2Mws4FMneBs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(122694))));
                    WTbmnAJcQc = (string)J0y2mfJIOvyXU8JieR1Z(MoyTTeJEz2Mws4FMneBs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(122720))));
                    HSvmDhvicf = (string)J0y2mfJIOvyXU8JieR1Z(MoyTTeJEz2Mws4FMneBs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(122740))));
                }
                try {
                    D7tmhbxdpA = qZGTxOJIbCXLGK2GrWyf(J0y2mfJIOvyXU8JieR1Z(MoyTTeJEz2Mws4FMneBs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(122758)))));
                } catch (System.Exception) {
                    IsGroupDecision = false;
                }
                if (!D7tmhbxdpA) {
                    bool ao = false;
                    try {
                        ao = qZGTxOJIbCXLGK2GrWyf(J0y2mfJIOvyXU8JieR1Z(MoyTTeJEz2Mws4FMneBs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(122792)))));
                    } catch (System.Exception) {
                        ao = false;
                    }
                    if (ao) {
                        V7Bmw2St8w = new JudgementMatrixs();
                        BGDp11JI5bCfMK5Kp4mW(V7Bmw2St8w, n);
                    } else {
                        V7Bmw2St8w = null;
                    }
                } else {
                    int ap = rReBRtJInZyaYgVI5dKe(J0y2mfJIOvyXU8JieR1Z(UlE8VVJI05X4hOKvT7sq(I1fFaDJIPbdqaSGc9aZj(DGCDNCJIXW7m3QOWhojs(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(96372))), bxQEOyJEFPK23KG9GwOm(122826)))));

                    if (ap > MhWmQBXCHE) {
                        String ar = (string)xxQ7L1JIeKQGQmBN4tdp(new string[] {
                            (string)MjaYyTJIBAwbjotr7eru(), MhWmQBXCHE.ToString(), (string)O6v8Z8JIdlUZAAF2H7Hn(), ap.ToString(), (string)EuNOUKJIAapuPwWn6YFe() });
                        shRkXtJINE7j3XUvvqHa(null, -1, -1, -1, ar, bLEgWUJIVWqPQHKBk6nL(), true);
                        ap = MhWmQBXCHE;
                    }
                    gCEmNeMIqx.Clear();
                    Expert aq = null;
                    for (r = 0; r < ap; r++) {
                        aq = new Expert();
                        pC0Kt7JIk2KCWG6hMMgU(aq, Q78at7JIjfab5yP0IEQt(Ha85FDJI1dXcHPQH3PxS(DqwGTtJEC87XeaTTCQfG(DqwGTtJEC87XeaTTCQfG(n, bxQEOyJEFPK23KG9GwOm(86192)), bxQEOyJEFPK23KG9GwOm(96372))), r));
                        gCEmNeMIqx.Add(aq);
                    }
                    V7Bmw2St8w = null;
                }
            } catch (System.Exception @as) {
                throw new Exception((string)vMIEQ7JIvuAjAqx3Y094(bxQEOyJEFPK23KG9GwOm(122840), J0lbufJI4lQVGfe73cuN(@as)));
            }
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
            XmlDocument e = null;
            e = new XmlDocument();
            try {
                e.LoadXml(xmlString);

            } catch (Exception ewe) {
                throw ewe;
            }
            this.PSvRFwpn6j(null, graph, isEMEOpen, e);

        }
    }
}
