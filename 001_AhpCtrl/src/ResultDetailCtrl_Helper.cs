using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using ZedGraph;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;
using Common;

namespace AhpCtrl {
    public partial class ResultDetailCtrl {
        /// <summary>
        /// 按数值降序比较。
        /// </summary>
        private int CompareTextValuePair(TextValuePair x, TextValuePair y) {
            int result = 0;
            if (XAI7lcHlTMFPN8eeFav(gmUXyupjwOqrqCpN67C(x) - gmUXyupjwOqrqCpN67C(y)) < 1e-08) {
                result = 0;
            }
            else if (gmUXyupjwOqrqCpN67C(x) > gmUXyupjwOqrqCpN67C(y))
            {
                result = -1;
            }
            else if (gmUXyupjwOqrqCpN67C(x) < gmUXyupjwOqrqCpN67C(y))
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// 按数值降序比较。
        /// </summary>
        private int CompareTextValueCiRi(TextValueCiRi x, TextValueCiRi y) {
            int result = 0;
            if (XAI7lcHlTMFPN8eeFav(oFrurkp2mOWgvpEeX2F(x) - oFrurkp2mOWgvpEeX2F(y)) < 1e-08)
            {
                result = 0;
            }
            else if (oFrurkp2mOWgvpEeX2F(x) > oFrurkp2mOWgvpEeX2F(y)) {
                result = -1;
            }
            else if (oFrurkp2mOWgvpEeX2F(x) < oFrurkp2mOWgvpEeX2F(y)) {
                result = 1;
            }

            return result;
        }

        private void ShowTargetWeightiness(ArrayList rowInfo, ListViewGroup group) {
            zrwIfZHCXkshhGqAQTr(rowInfo);
            KIxerDHiMLp1F7DDtgh(rowInfo, PtS69BpyoLaHJvHgsiw());
            KIxerDHiMLp1F7DDtgh(rowInfo, rNseeRptllM5S08fXJu());
            this.InsertListRow(rowInfo, group, true, ListRowDataType.BottomItem);

            TextValuePair pair = null;
            List<TextValuePair> subTargetWeightiness = new List<TextValuePair>(k8vHf2HWsSA1qdlqagC(QJJaVupbjnhmF9HCXO2(this.resultMatrixs)));
            for (int i = 0; i < k8vHf2HWsSA1qdlqagC(QJJaVupbjnhmF9HCXO2(this.resultMatrixs)); i++) {
                pair = new TextValuePair(EwC01WpX5pr7QBbZbMT((OblaNex.ResultItem)OfNd8lHJI0Wy1pIswoJ(QJJaVupbjnhmF9HCXO2(this.resultMatrixs), i)),
                    (string)jouSYhpPe9sTdNmKEH6((OblaNex.ResultItem)OfNd8lHJI0Wy1pIswoJ(QJJaVupbjnhmF9HCXO2(this.resultMatrixs), i)),
                    gYSS31p0rHCJpqtQK0t((OblaNex.ResultItem)OfNd8lHJI0Wy1pIswoJ(QJJaVupbjnhmF9HCXO2(this.resultMatrixs), i)));
                subTargetWeightiness.Add(pair);
            }

            Comparison<TextValuePair> sortCompare = this.CompareTextValuePair;
            if (ETdl0dpngyXbxx1aLY2(this.switchSort)) {
                subTargetWeightiness.Sort(sortCompare);
            }

            for (int i = 0; i < qOyKpipxoVDRP4feDcF(subTargetWeightiness); i++) {
                zrwIfZHCXkshhGqAQTr(rowInfo);
                KIxerDHiMLp1F7DDtgh(rowInfo, Scv6uhp1UF1S8DJ0QPd(subTargetWeightiness[i]));

                if (XAI7lcHlTMFPN8eeFav(gmUXyupjwOqrqCpN67C(subTargetWeightiness[i]) + 1.0) < 1e-05)
                {
                    KIxerDHiMLp1F7DDtgh(rowInfo, cTmTUEKfrsjAPRFAmKd(51938));
                }
                else {
                    KIxerDHiMLp1F7DDtgh(rowInfo, gmUXyupjwOqrqCpN67C(subTargetWeightiness[i]).ToString(this.numberFormat));
                }

                this.InsertListRow(rowInfo, group, false, ListRowDataType.BottomItem);
            }
        }

        private void ShowNonZeroTargetWeightiness(ArrayList rowInfo, ListViewGroup group) {
            zrwIfZHCXkshhGqAQTr(rowInfo);
            KIxerDHiMLp1F7DDtgh(rowInfo, PtS69BpyoLaHJvHgsiw());
            KIxerDHiMLp1F7DDtgh(rowInfo, rNseeRptllM5S08fXJu());
            this.InsertListRow(rowInfo, group, true, ListRowDataType.BottomItem);

            TextValuePair pair = null;
            List<TextValuePair> subTargetWeightiness = new List<TextValuePair>(k8vHf2HWsSA1qdlqagC(QJJaVupbjnhmF9HCXO2(this.resultMatrixs)));
            for (int i = 0; i < k8vHf2HWsSA1qdlqagC(QJJaVupbjnhmF9HCXO2(this.resultMatrixs)); i++) {
                if (EwC01WpX5pr7QBbZbMT((OblaNex.ResultItem)OfNd8lHJI0Wy1pIswoJ(QJJaVupbjnhmF9HCXO2(this.resultMatrixs), i)) == 0) {
                    continue;
                }

                pair = new TextValuePair(EwC01WpX5pr7QBbZbMT((OblaNex.ResultItem)OfNd8lHJI0Wy1pIswoJ(QJJaVupbjnhmF9HCXO2(this.resultMatrixs), i)),
                    (string)jouSYhpPe9sTdNmKEH6((OblaNex.ResultItem)OfNd8lHJI0Wy1pIswoJ(QJJaVupbjnhmF9HCXO2(this.resultMatrixs), i)),
                    gYSS31p0rHCJpqtQK0t((OblaNex.ResultItem)OfNd8lHJI0Wy1pIswoJ(QJJaVupbjnhmF9HCXO2(this.resultMatrixs), i)));
                subTargetWeightiness.Add(pair);
            }

            Comparison<TextValuePair> sortCompare = this.CompareTextValuePair;
            if (ETdl0dpngyXbxx1aLY2(this.switchSort)) {
                subTargetWeightiness.Sort(sortCompare);
            }

            for (int i = 0; i < qOyKpipxoVDRP4feDcF(subTargetWeightiness); i++) {
                zrwIfZHCXkshhGqAQTr(rowInfo);
                KIxerDHiMLp1F7DDtgh(rowInfo, Scv6uhp1UF1S8DJ0QPd(subTargetWeightiness[i]));

                if (XAI7lcHlTMFPN8eeFav(gmUXyupjwOqrqCpN67C(subTargetWeightiness[i]) + 1.0) < 1e-05)
                {
                    KIxerDHiMLp1F7DDtgh(rowInfo, cTmTUEKfrsjAPRFAmKd(51938));
                }
                else {
                    KIxerDHiMLp1F7DDtgh(rowInfo, gmUXyupjwOqrqCpN67C(subTargetWeightiness[i]).ToString(this.numberFormat));
                }

                this.InsertListRow(rowInfo, group, false, ListRowDataType.BottomItem);
            }
        }

        private void ShowJudgeMatrix(int indexOfMatrix) {
            ArrayList alInfo = new ArrayList(16);
            CalRelative.JudgeMatrix _matrix = (JudgeMatrix)WooZ2CKpJ5tXDKM0FxM(this.resultMatrixs, indexOfMatrix);

            string _w_info;
            if (this.usePso) {
                _w_info = "";
            }
            else {
                _w_info = (string)GS9kQHH6Vc6Z6HEd4wR(cTmTUEKfrsjAPRFAmKd(110870),
                    Q2A36bHvP4F3RwslJgU(),
                    LAEPNTHFG7Yg1AI24x8(_matrix).ToString(this.numberFormat));
            }

            object title = CTQDyZKLupNl0ibmXXe(cTmTUEKfrsjAPRFAmKd(110878), indexOfMatrix.ToString());
            ListViewGroup _group = SbsrQOHxwY((string)title, (string)mlsxJ4Hf9mGCLUwXMBq(new string[]{
                (indexOfMatrix + 1).ToString(), // 判断矩阵序列，从1开始
                (string)cTmTUEKfrsjAPRFAmKd(88338),
                (string)MA9xJYKI0BcZiKYcj7I(YOtVvvHH3x2yt0ewCTR(this.ahpDoc, TjltBrHbdhpkNk5OXs8(_matrix))),
                (string)cTmTUEKfrsjAPRFAmKd(110892),
                (string)Lyl1vjHpGvSpo18FljR(),
                _matrix.CalWeightiness(this.usePso, this.psoPreciseLevel, this.weightCalcMethod, this.eigenPrecision).ToString(this.numberFormat),
                (string)cTmTUEKfrsjAPRFAmKd(110870),
                (string)FKOX03HUNIMScdBTL7o(),
                this.goalText,
                (string)NCdLe8HQOURmdY7IUDj(),
                b7DvGLHnQMv3VNk1v62(_matrix).ToString(this.numberFormat),
                _w_info
            }), ListRowDataType.Matrix);

            // 表头：矩阵名称及各子项名称
            KIxerDHiMLp1F7DDtgh(alInfo, MA9xJYKI0BcZiKYcj7I(YOtVvvHH3x2yt0ewCTR(this.ahpDoc, TjltBrHbdhpkNk5OXs8(_matrix))));
            for (int i = 0; i < D4h3CYHrq2jer49vpvB(_matrix); ++i) {
                KIxerDHiMLp1F7DDtgh(alInfo, MA9xJYKI0BcZiKYcj7I(YOtVvvHH3x2yt0ewCTR(this.ahpDoc, G9NGI8HmSYJNx6vqR3C(_matrix, i))));
            }

            KIxerDHiMLp1F7DDtgh(alInfo, cTmTUEKfrsjAPRFAmKd(51930));
            this.InsertListRow(alInfo, _group, true, ListRowDataType.Matrix);

            for (int i = 0; i < D4h3CYHrq2jer49vpvB(_matrix); ++i) {
                zrwIfZHCXkshhGqAQTr(alInfo);
                KIxerDHiMLp1F7DDtgh(alInfo, MA9xJYKI0BcZiKYcj7I(YOtVvvHH3x2yt0ewCTR(this.ahpDoc, G9NGI8HmSYJNx6vqR3C(_matrix, i))));

                for (int j = 0; j < D4h3CYHrq2jer49vpvB(_matrix); ++j) {
                    if (XAI7lcHlTMFPN8eeFav(ysbSuIHzePhI8Dumxxk(_matrix, i, j) + 1.0) < 1e-05) {
                        KIxerDHiMLp1F7DDtgh(alInfo, cTmTUEKfrsjAPRFAmKd(51938));
                    }
                    else if (this.showDecimals) {
                        double z_Val = ysbSuIHzePhI8Dumxxk(_matrix, i, j);
                        KIxerDHiMLp1F7DDtgh(alInfo, z_Val.ToString(this.numberFormat));
                    }
                    else {
                        Fraction ConsisRatio = new Fraction(ysbSuIHzePhI8Dumxxk(_matrix, i, j), this.numberFormat, true);
                        KIxerDHiMLp1F7DDtgh(alInfo, ConsisRatio.ToString());
                    }
                }

                // 在最后插入该行的权重
                double w_i = GFJZu2pOi1sbvPoPHTj(_matrix, i);
                KIxerDHiMLp1F7DDtgh(alInfo, w_i.ToString(this.numberFormat));
                this.InsertListRow(alInfo, _group, false, ListRowDataType.Matrix);
            }
        }
    }
}
