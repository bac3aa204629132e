/*
 * Holds one AHP pairwise judgement matrix for the lower shapes under a single upper shape. It
 * builds the matrix from a parsed JudgementMatrix and derives the weight vector, the largest
 * eigenvalue, CI, RI and CR. Two copies are kept: the working matrix, which filling and adjusting
 * rewrite in place, and the matrix as first built, which is used to restore the working matrix
 * after a failed adjustment. Every weight calculation copies the matrix through CopyWithLackValues
 * and runs one of three methods (square root, sum–product, power iteration). Each method writes
 * the shared weight vector, then SetConsistence stores λmax, CI, RI and CR and returns CR. Missing
 * judgements are held as -1; swarm searches fill them, and AdjustMatrix improves consistency by
 * PSO or by the optimal-direction loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AhpCtrl;
using AhpCtrl.Document;
using Common;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using AhpCtrl.Pso;

namespace AhpCtrl.CalRelative
{
    /// <summary>
    /// 用以保存方案层各种判断矩阵。
    /// </summary>
    public partial class JudgeMatrix
    {
        private long _upperShapeID;//保存上层ID
        private double[][] _curMatrix = null;//矩阵内部计算使用值(alij或者bij)
        private double[][] _oriMatrix = null;//原始矩阵(为方案矩阵考虑)，当前矩阵

        /// <summary>
        /// Overwritten by every weight calculation, including the trial calculations in
        /// CalcInfluenceMatrix and calculations on the original matrix; Weights returns this same
        /// array.
        /// </summary>
        private double[] _weightinessVector;//权重表达向量，每计算或调整一次将遍历一遍，后续同
        private long[] _lowerShapes;//保存所有下层ID
        private int _lowerSapeSize;//下层图形数，即矩阵列数
        private double _lambdaMax;//矩阵最大特征值
        private double _weitToGoal;//同target的权重(仅仅对予CR101而言)
        /// <summary>
        /// CI, RI and CR start at -1 in the constructor and are rewritten by SetConsistence after
        /// each weight calculation; CI and RI can also be set from outside.
        /// </summary>
        private double _consistenceToLambdaMax;
        private double _consistenceRatio;
        private double _randomConsistenceIndex;
        private ScaleType _matrixScaleType;//判断矩阵标度类别
        /// <summary>
        /// Stored from the constructor flags usingPSOInAdjustCI and usingPSOInFillCI.
        /// </summary>
        bool _startPSOInCI = false;
        bool _startPSOInAW = false;
        private Ri _RI;//随机一致性RI表
        /// <summary>
        /// Records which adjustment AdjustMatrix last chose; keeps its default value until
        /// AdjustMatrix picks one.
        /// </summary>
        private MatrixAdjustAlgorithm _matrixAdjustAlgorithm;

        /// <summary>
        /// 一致性比率
        /// </summary>
        public double CR
        {
            // Holds the ratio from the most recent weight calculation: -1 before any calculation,
            // 0 when RI is 0, and -1 when RI is -1.
            get { return _consistenceRatio; }
        }

        /// <summary>
        /// 用一个msChart9.1格式的判断矩阵数据构建一个judgemat
        /// </summary>
        /// <param name="upperShapeID">上层Shape ID</param>
        /// <param name="jm">解析过的判断矩阵数据</param>
        /// <param name="scaleType">使用的标度</param>
        /// <param name="riList">随机一致性RI表</param>
        /// <param name="usingPSOInAdjustCI">调整CI是否使用PSO算法</param>
        /// <param name="usingPSOInFillCI">生成判断矩阵是否使用PSO算法</param>
        public JudgeMatrix(long upperShapeID, JudgementMatrix jm,ScaleType scaleType = ScaleType.Normal19, Ri riList = null,
            bool usingPSOInAdjustCI = false, bool usingPSOInFillCI = false)
        {
            // -1 marks these results as not yet computed.
            _lambdaMax = -1;
            _consistenceToLambdaMax = -1;
            _randomConsistenceIndex = -1;
            _consistenceRatio = -1;
            _weitToGoal = -1;
            _matrixScaleType = ScaleType.Normal19;
            this._upperShapeID = upperShapeID;
            _lowerSapeSize=jm.LowerShapesCount;
            // Must be set before the fill loop below, because GetScaleValue reads it.
            this._matrixScaleType = scaleType;
            this._startPSOInCI = usingPSOInAdjustCI;
            this._startPSOInAW = usingPSOInFillCI;
            // Falls back to ShippedRi when no table is passed; this table is what the PSO fill and
            // adjust calls receive.
            this._RI = riList ?? ShippedRi;
            _weightinessVector = new double[jm.LowerShapesCount];
            _lowerShapes = new long[jm.LowerShapesCount];

            // Lower shape IDs keep jm's index order, so row and column i of both matrices, the
            // weight at index i and _lowerShapes[i] all refer to the same shape.
            for (int i = 0; i < jm.LowerShapesCount; i++)
                _lowerShapes[i] = jm.GetLowerShapeIdByIndex(i);
            this._oriMatrix = new double[jm.LowerShapesCount][];
            this._curMatrix = new double[jm.LowerShapesCount][];

            for (int i = 0; i < jm.LowerShapesCount; i++)
            {
                this._curMatrix[i] = new double[jm.LowerShapesCount];
                this._oriMatrix[i] = new double[jm.LowerShapesCount];
            }

            // Rows are filled in order, so when i > j the entry [j][i] was already set while row j
            // was built, and the lower triangle is always the reciprocal of the upper one. An
            // upper entry is a direct numeric string when jm flags it; otherwise it is an integer
            // judgement mapped through the current scale. An invalid judgement gives -1, and since
            // 1/(-1) = -1 the missing marker appears in both triangles.
            for(int i=0;i<jm.LowerShapesCount;i++)
            {
                for(int j=0;j<jm.LowerShapesCount;j++)
                {
                    if(i == j)
                        _curMatrix[i][j] = 1;
                    else if (i > j)
                        _curMatrix[i][j] = 1.0 / _curMatrix[j][i];
                    else if(jm.GetIsDirectValue(jm.GetLowerShapeIdByIndex(i),jm.GetLowerShapeIdByIndex(j)))
                        _curMatrix[i][j] = Common.CommonStaticCalc.Str2Double(jm.GetRelativeValueDirect(jm.GetLowerShapeIdByIndex(i),jm.GetLowerShapeIdByIndex(j)));
                    else
                        _curMatrix[i][j] = GetScaleValue(jm.GetRelative(jm.GetLowerShapeIdByIndex(i), jm.GetLowerShapeIdByIndex(j)));
                }
            }

           // A separate element-by-element copy, so later in-place changes to _curMatrix leave
           // _oriMatrix as built; RestoreCurMatrix depends on this.
           for(int i=0;i<jm.LowerShapesCount;i++)
            {
                for(int j=0;j<jm.LowerShapesCount;j++)
                    _oriMatrix[i][j] = _curMatrix[i][j];
            }
          }

        /// <summary>
        /// 内部判断矩阵
        /// </summary>
        public double[][] InnerMatrix
        {
            // Returns the live working array, not a copy; writes through it change the matrix used
            // by every calculation.
            get { return _curMatrix; }
        }

        /// <summary>
        /// 原始矩阵
        /// </summary>
        public double[][] OriMatrix
        {
            get { return _oriMatrix;  }
        }

        /// <summary>
        /// 矩阵标度类型
        /// </summary>
        public ScaleType MatrixScaleType
        {
            get { return _matrixScaleType; }
            // Changing the scale after construction does not rebuild the matrix; it only affects
            // later clamping, PSO ranges and GetScaleValue calls.
            set { _matrixScaleType = value; }
        }

        /// <summary>
        /// 特征值lambmax
        /// </summary>
        public double LambdaMax
        {
            get
            {
                return _lambdaMax;     
            }
        }

        /// <summary>
        /// shape相对于goal的权重
        /// </summary>
        public double WeightinessToGoal
        {
            get
            {
                // Only stored and returned here; -1 until a caller sets it.
                return _weitToGoal;
            }
            set { _weitToGoal = value; }
        }

        /// <summary>
        /// 矩阵一致性指标
        /// </summary>
        public double CI
        {
            get
            {
                return _consistenceToLambdaMax;
            }
            set { _consistenceToLambdaMax = value; }
        }

        /// <summary>
        /// 矩阵随机一致性指标
        /// </summary>
        public double RI
        {
            get
            {
                return _randomConsistenceIndex;
            }
            set { _randomConsistenceIndex = value; }
        }

        /// <summary>
        /// 获取特定矩阵(每次计算完调整完成后)内特定位置的值
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <returns>矩阵特定位置的值</returns>
        public double GetMatrixValueByIndex(int row, int col)
        {
            // Returns -1 when the matrix is absent, which is the same value used inside the matrix
            // for a missing judgement.
            if (_curMatrix == null)
                return -1;
            return _curMatrix[row][col];
        }

        /// <summary>
        /// 获取初次生成的判断矩阵特定位置的值
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <returns>初次生成的判断矩阵特定位置的值</returns>
        public double GetNoAdjustedMatrixValueByIndex(int row, int col)
        {
            if (_oriMatrix == null)
                return -1;
            return _oriMatrix[row][col];
        }

        /// <summary>
        /// 下层图形数
        /// </summary>
        public int LowerShapeCount
        {
            get
            {
                // Fixed at construction from jm.LowerShapesCount.
                return _lowerSapeSize;
            }
        }

        /// <summary>
        /// 计算下层图形相对于上层图形的权重表达向量
        /// </summary>
        /// <returns>下层图形相对于上层图形的权重表达向量</returns>
        public double CalWeightiness(bool usingPSO = false, int precise = 2,int emType = 2,double emPrecise = 1e-5)
        {
            // Only emType and emPrecise reach the calculation. The return value is CR, while the
            // weights land in _weightinessVector. With the default emType 2 this is power
            // iteration on the working matrix.
            return CalWeightinessEM(emType,emPrecise);
        }

        public double CalWeightinessOri(bool usingPSO = false, int precise = 2,int emType = 2,double emPrecise = 1e-5)
        {
            // Computes on the matrix as first built, but writes into the same weight vector and
            // λmax/CI/RI/CR fields as the working-matrix calculation, so whichever ran last
            // defines Weights and CR.
            return CalWeightinessEMOri(emType,emPrecise);
        }

        /// <summary>
        /// EM类型或者默认的：计算下层图形相对于上层图形的权重表达向量。
        /// </summary>
        /// <param name="emType">当前选择土方法方法类型</param>
        /// <param name="emPrecise">迭代法求EM时的精度</param>
        /// <returns>计算下层图形相对于上层图形的权重表达向量</returns>
        public double CalWeightinessEM(int emType = 2,double emPrecise = 1e-5)
        {
            // 0 selects square root, 1 selects sum–product, and 2 or any other value selects power
            // iteration.
            switch(emType)
            {
                case 0: return CalWeightinessRoot(_curMatrix);
                case 1: return CalWeightinessSumProduct(_curMatrix);
                case 2: return CalWeightinessIteration(_curMatrix, emPrecise);
                default: return CalWeightinessIteration(_curMatrix, emPrecise);
            }
        }

        /// <summary>
        /// 依据原始矩阵计算下层图形相对于上层图形的权重表达向量。
        /// </summary>
        /// <param name="emType">当前选择土方法方法类型</param>
        /// <param name="emPrecise">迭代法求EM时的精度</param>
        /// <returns>计算下层图形相对于上层图形的权重表达向量</returns>
        public double CalWeightinessEMOri(int emType = 0, double emPrecise = 1e-5)
        {
            // Same mapping as CalWeightinessEM, except that an unknown emType falls back to
            // sum–product here.
            switch (emType)
            {
                case 0: return CalWeightinessRoot(_oriMatrix);
                case 1: return CalWeightinessSumProduct(_oriMatrix);
                case 2: return CalWeightinessIteration(_oriMatrix, emPrecise);
                default: return CalWeightinessSumProduct(_oriMatrix);
            }
        }

        /// <summary>
        /// 复制判断矩阵供计算使用：缺失的判断(-1)置为0，主对角线置为该行缺失数加1
        /// </summary>
        /// <param name="source">源矩阵</param>
        /// <param name="target">计算用矩阵</param>
        /// <param name="fillPrecise">判断缺失值时的精度</param>
        /// <returns>缺失判断的总数</returns>
        private int CopyWithLackValues(double[][] source, out double[][] target, double fillPrecise)
        {
            // For a jagged array GetLength(0) is the row count, which is taken as the order n.
            int n = source.GetLength(0);
            int lackCount = 0;
            target = new double[n][];
            for (int i = 0; i < n; i++)
                target[i] = new double[n];

            // Example: source row [1, -1, 3] has one missing entry, so the target row becomes [2,
            // 0, 3]. The raised diagonal lets the weight methods run on a matrix with gaps, and
            // lackCount later reduces the CI denominator.
            for (int i = 0; i < n; i++)
            {
                int rowLack = 0;
                for (int j = 0; j < n; j++)
                {
                    // Counting uses a fixed 1e-5 tolerance; the zeroing below uses fillPrecise.
                    if (Math.Abs(source[i][j] + 1d) < 1e-5)
                        rowLack++;
                }
                lackCount += rowLack;
                for (int j = 0; j < n; j++)
                {
                    if (i == j)
                        target[i][j] = rowLack + 1;
                    else if (Math.Abs(source[i][j] + 1d) < fillPrecise)
                        target[i][j] = 0d;
                    else
                        target[i][j] = source[i][j];
                }
            }
            return lackCount;
        }

        /// <summary>
        /// 依据最大特征值计算CI、RI与CR
        /// </summary>
        /// <param name="lambdaMax">最大特征值</param>
        /// <param name="lackCount">缺失判断的总数</param>
        /// <param name="n">矩阵阶数</param>
        /// <returns>一致性比率；RI为0时返回0，RI无效时返回-1</returns>
        private double SetConsistence(double lambdaMax, int lackCount, int n)
        {
            // Example: n = 3, λmax = 3.05 and no missing judgements give CI = 0.05 / 2 = 0.025;
            // with an RI of 0.58, CR ≈ 0.043. With two missing judgements lackRate = 2/3, and the
            // denominator becomes 2 - 0.667 = 1.333.
            _lambdaMax = lambdaMax;
            double lackRate = (double)lackCount / (double)n;
            double ci = (lambdaMax - n) / (n - 1 - lackRate);
            double ri = GetRandomConsistenceIndexByOrder(n);

            this._consistenceToLambdaMax = ci;
            this._randomConsistenceIndex = ri;
            // An RI of 0 gives CR 0 instead of dividing by zero, and an RI of -1 is passed on as
            // CR -1. RI comes from GetRandomConsistenceIndexByOrder, keyed by n.
            if (Math.Abs(ri - 0d) < 1e-5)
            {
                this._consistenceRatio = 0;
                return 0.0;
            }
            if (Math.Abs(ri + 1d) < 1e-5)
            {
                this._consistenceRatio = -1;
                return -1;
            }
            this._consistenceRatio = _consistenceToLambdaMax / _randomConsistenceIndex;
            return ci / ri;
        }

        /// <summary>
        /// 和积法
        /// </summary>
        /// <param name="matrix">参与计算的判断矩阵</param>
        /// <returns>一致性比率</returns>
        private double CalWeightinessSumProduct(double[][] matrix)
        {
            double[][] bij;
            int n = matrix.GetLength(0);
            // Missing entries become 0 and the diagonal is raised, so the column sums count only
            // the given judgements.
            int lackCount = CopyWithLackValues(matrix, out bij, 1e-5);
            double[] colAddFromRow = new double[n];//每列的列合计
            double[] weightnessRow = new double[n];//每行的权重
            double sum = 0;
            double lamta = 0.0;

            // Example for [[1, 2], [0.5, 1]]: column sums are 1.5 and 3; normalised row sums are
            // 1/1.5 + 2/3 = 1.333 and 0.5/1.5 + 1/3 = 0.667; dividing by their total 2 gives
            // weights 0.667 and 0.333.
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    colAddFromRow[j] += bij[i][j];

            //列规范化后按行求和
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    weightnessRow[i] += bij[i][j] / colAddFromRow[j];

            for (int i = 0; i < n; i++)
                sum += weightnessRow[i];

            for (int i = 0; i < n; i++)
            {
                weightnessRow[i] = weightnessRow[i] / sum;
                _weightinessVector[i] = weightnessRow[i];
            }

            // λmax is estimated as the mean of (A·w)_i / w_i. In the example each ratio is 2, so
            // λmax = 2 = n and CI = 0. A zero weight would make this ratio infinite or NaN.
            for (int i = 0; i < n; i++)
            {
                double tem = 0.0;
                for (int j = 0; j < n; j++)
                    tem += bij[i][j] * weightnessRow[j];
                lamta += tem / weightnessRow[i];
            }

            return SetConsistence(lamta / n, lackCount, n);
        }

        /// <summary>
        /// 方根法
        /// </summary>
        /// <param name="matrix">参与计算的判断矩阵</param>
        /// <returns>一致性比率</returns>
        private double CalWeightinessRoot(double[][] matrix)
        {
            double[][] bij;
            int n = matrix.GetLength(0);
            // Uses a tighter 1e-6 tolerance for zeroing missing entries than the other two
            // methods.
            int lackCount = CopyWithLackValues(matrix, out bij, 1e-6);
            double[] W = new double[n];
            double tb = 0;
            double lamta = 0.0;

            // Takes each row's geometric mean: for [[1, 2], [0.5, 1]] that is √2 = 1.414 and √0.5
            // = 0.707, total 2.121, normalised to 0.667 and 0.333.
            for (int i = 0; i < n; i++)
            {
                W[i] = GetRowRootOfProduct(bij, i);
                tb += W[i];
            }

            for (int i = 0; i < n; i++)
            {
                W[i] = W[i] / tb;
                _weightinessVector[i] = W[i];
            }

            // Same λmax estimate as the sum–product method, computed on the raised-diagonal copy.
            for (int i = 0; i < n; i++)
            {
                double tem = 0.0;
                for (int j = 0; j < n; j++)
                    tem = tem + bij[i][j] * W[j];
                lamta += tem / W[i];
            }

            return SetConsistence(lamta / n, lackCount, n);
        }

        /// <summary>
        /// 迭代法(幂法)
        /// </summary>
        /// <param name="matrix">参与计算的判断矩阵</param>
        /// <param name="precise">迭代精度</param>
        /// <returns>一致性比率</returns>
        private double CalWeightinessIteration(double[][] matrix, double precise)
        {
            double[][] bij;
            int n1 = matrix.GetLength(0);
            int lackCount = CopyWithLackValues(matrix, out bij, 1e-5);
            double[] wa = new double[n1];
            double[] w = new double[n1];
            double wmax = 1, wlast;
            double sum = 0;

            // Starts from all ones. Each pass multiplies by the matrix and scales by the largest
            // component, so wmax converges to λmax and w to the principal eigenvector.
            for (int k = 0; k < n1; k++)
            {
                wa[k] = 1;
                w[k] = 1;
            }

            // Example for [[1, 2], [0.5, 1]]: the first pass gives wa = [3, 1.5], wmax = 3, w =
            // [1, 0.5]; the second gives wa = [2, 1], wmax = 2; the third repeats 2, and the loop
            // ends once wmax moves by less than precise. There is no cap on the number of passes.
            do
            {
                wlast = wmax;
                for (int i = 0; i < n1; i++)
                {
                    double tem = 0;
                    for (int j = 0; j < n1; j++)
                        tem += bij[i][j] * w[j];
                    wa[i] = tem;
                }
                //获得最大分量
                wmax = wa[0];
                for (int i = 0; i < n1; i++)
                {
                    if (wmax < wa[i])
                        wmax = wa[i];
                }
                for (int i = 0; i < n1; i++)
                    w[i] = wa[i] / wmax;
            } while (Math.Abs(wmax - wlast) >= precise);

            //规一化
            for (int i = 0; i < n1; i++)
                sum += w[i];
            for (int i = 0; i < n1; i++)
                _weightinessVector[i] = w[i] / sum;

            // The last wmax is passed on as λmax.
            return SetConsistence(wmax, lackCount, n1);
        }

        /// <summary>
        /// 求某行非零元素之积的n次方根
        /// </summary>
        /// <param name="matrix">矩阵</param>
        /// <param name="row">行</param>
        /// <returns>该行的方根</returns>
        private double GetRowRootOfProduct(double[][] matrix, int row)
        {
            // Entries below 1e-6, including the zeros placed for missing judgements, contribute a
            // factor of 1, while the root is still taken to the full order n.
            double product = 1d;
            for (int j = 0; j < matrix.GetLength(0); j++)
            {
                if (matrix[row][j] - 0d < 1e-6)
                    product *= 1d;
                else
                    product *= matrix[row][j];
            }
            return GetRoot(product, matrix.GetLength(0));
        }

        private double GetRoot(double value, int n)
        {
            return Math.Pow(value, 1d / n);
        }

        /// <summary>
        /// 将整数形式的判断值转换为当前标度下的值
        /// </summary>
        /// <param name="relative">判断值(-9～9)</param>
        /// <returns>标度值，无效时返回-1</returns>
        private double GetScaleValue(int relative)
        {
            // Judgement 1 gives 1 in both scales; 0, -1 and anything outside ±9 give -1, the
            // missing marker. Negative codes select the ScaleN constants of the chosen scale. Any
            // scale other than Normal19 uses the E0585 constants.
            bool normal19 = _matrixScaleType == ScaleType.Normal19;
            switch (relative)
            {
                case -9: return normal19 ? MatrixScale19.ScaleN9 : MatrixScaleE0585.ScaleN9;
                case -8: return normal19 ? MatrixScale19.ScaleN8 : MatrixScaleE0585.ScaleN8;
                case -7: return normal19 ? MatrixScale19.ScaleN7 : MatrixScaleE0585.ScaleN7;
                case -6: return normal19 ? MatrixScale19.ScaleN6 : MatrixScaleE0585.ScaleN6;
                case -5: return normal19 ? MatrixScale19.ScaleN5 : MatrixScaleE0585.ScaleN5;
                case -4: return normal19 ? MatrixScale19.ScaleN4 : MatrixScaleE0585.ScaleN4;
                case -3: return normal19 ? MatrixScale19.ScaleN3 : MatrixScaleE0585.ScaleN3;
                case -2: return normal19 ? MatrixScale19.ScaleN2 : MatrixScaleE0585.ScaleN2;
                case 1: return 1d;
                case 2: return normal19 ? MatrixScale19.Scale2 : MatrixScaleE0585.Scale2;
                case 3: return normal19 ? MatrixScale19.Scale3 : MatrixScaleE0585.Scale3;
                case 4: return normal19 ? MatrixScale19.Scale4 : MatrixScaleE0585.Scale4;
                case 5: return normal19 ? MatrixScale19.Scale5 : MatrixScaleE0585.Scale5;
                case 6: return normal19 ? MatrixScale19.Scale6 : MatrixScaleE0585.Scale6;
                case 7: return normal19 ? MatrixScale19.Scale7 : MatrixScaleE0585.Scale7;
                case 8: return normal19 ? MatrixScale19.Scale8 : MatrixScaleE0585.Scale8;
                case 9: return normal19 ? MatrixScale19.Scale9 : MatrixScaleE0585.Scale9;
                default: return -1d;
            }
        }

        /// <summary>
        /// 将字符串形式的判断值转换为数值
        /// </summary>
        /// <param name="value">判断值</param>
        /// <returns>数值</returns>
        private double ParseRelativeValue(string value)
        {
            // Any exception from Str2Double is reported in a message box and replaced by a new
            // Exception, so a bad value never reaches the caller as a number.
            double result = 0d;
            try
            {
                result = CommonStaticCalc.Str2Double(value);
            }
            catch (Exception)
            {
                MessageBoxEx.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                throw new Exception("");
            }
            return result;
        }

        /// <summary>
        /// 返回初始化为此对象后的上层ID
        /// </summary>
        public long UpperShapeID
        {
            get { return _upperShapeID; }
        }

        /// <summary>
        /// 获得第几个下层图形的权重
        /// </summary>
        /// <param name="index">下层图形的序号(零起始)</param>
        /// <returns>该下层图形的权重</returns>
        public double GetWeightinessScaleByIndex(int index)
        {
            // No bounds check is made; index must be below LowerShapeCount.
            return _weightinessVector[index];
        }

        /// <summary>
        /// 返回权重表达向量
        /// </summary>
        public double[] Weights
        {
            // Returns the shared array itself, which each weight calculation refreshes in place.
            get { return _weightinessVector; }
        }

        /// <summary>
        /// 下层图形的ID列表
        /// </summary>
        public long[] LowerShapeIds
        {
            get
            {
                return this._lowerShapes;
            }

        }

        /// <summary>
        /// 获得shapeID下对应的权重向量
        /// </summary>
        /// <param name="shapeID">Shape ID</param>
        /// <returns>shapeID下对应的权重向量</returns>
        public double GetWeightinessScaleByShapeID(long shapeID)
        {
            // Linear search that returns the first match, or -1 when the ID is not one of the
            // lower shapes.
            for (int i = 0;i<_lowerSapeSize;i++)
            {
                if (_lowerShapes[i] == shapeID)
                    return _weightinessVector[i];
            }
            return -1;
        }

        /// <summary>
        /// 依据ShapeID设置权重向量
        /// </summary>
        /// <param name="shapeID">shapeID值</param>
        /// <param name="weight">权重值</param>
        public void SetWeightinessScaleByShapeID(long shapeID, double weight)
        {
            // Only the first matching entry is written; an unknown ID changes nothing.
            for (int i = 0; i < _lowerSapeSize; i++)
                if (_lowerShapes[i] == shapeID)
                {
                    _weightinessVector[i] = weight;
                    return;
                }
        }

        /// <summary>
        /// 依据位置设置权重向量
        /// </summary>
        /// <param name="index">目标序号</param>
        /// <param name="weight">权重值</param>
        public void SetWeightinessScaleByIndex(int index, double weight)
        {
            _weightinessVector[index] = weight;
        }

        /// <summary>
        /// 依据序号获得ShapeID
        /// </summary>
        /// <param name="index">下层图形的序号</param>
        /// <returns>shapeID</returns>
        public long GetLowerShapeIDByIndex(int index)
        {
            return _lowerShapes[index];
        }

        /// <summary>
        /// 使用PSO算法补足判断矩阵中缺失的判断值
        /// </summary>
        /// <returns>true if success,otherwise false</returns>
        public bool GenLackValues(PSOParams paras)
        {
            // The ±1 range stays in effect for any scale type other than Normal19, NoType and
            // E0585.
            double val_max = 1;
            double val_min = -1;
            int precision = 3;
            int lackCount = 0;

            // NoType is treated like Normal19, with bounds 1/9 to 9. E0585 uses e^-1.6 to e^1.6,
            // about 0.20 to 4.95.
            if (_matrixScaleType == ScaleType.Normal19 || _matrixScaleType == ScaleType.NoType)
            {
                val_max = 9;//评分1～9.0
                val_min = 1.0 / 9.0;//评分1/9～1
            }
            else if (_matrixScaleType == ScaleType.E0585)
            {
                val_max = Math.Exp(1.6);
                val_min = 1.0 / Math.Exp(1.6);
            }

            int dimense = _curMatrix.GetLength(0);
            double[] res = new double[dimense];
            double[] backup = new double[dimense * dimense];

            // Any negative entry counts as missing and is written into the flattened copy as
            // 99999; other entries are copied unchanged. Cells are laid out at index i*dimense +
            // j.
            for (int i = 0; i < dimense; i++)
                for (int j = 0; j < dimense; j++)
                {
                    if (_curMatrix[i][j] < 0)
                    {
                        lackCount++;
                        backup[i * dimense + j] = 99999;
                    }
                    else
                        backup[i * dimense + j] = _curMatrix[i][j];
                }

            // A matrix with nothing missing is left untouched, and the PSO fill is not called.
            if (lackCount <= 0)
                return true;

            double[][] matrix = new double[dimense][];
            for (int i = 0; i < dimense; i++)
                matrix[i] = new double[dimense];
            for (int i = 0; i < dimense; i++)
                for (int j = 0; j < dimense; j++)
                    matrix[i][j] = backup[i * dimense + j];

            // The jagged copy is handed to the fill routine and then copied back whole, so
            // _curMatrix receives whatever values the call leaves in it. The method returns true
            // once this completes.
            PsoAhp.MatrixPsoFill(dimense, matrix, val_max, val_min, res, precision,
                                 paras.C1, paras.C2, paras.MaxConsistenceScale, this._RI);

            for (int i = 0; i < dimense; i++)
                for (int j = 0; j < dimense; j++)
                    _curMatrix[i][j] = matrix[i][j];

            return true;
        }

        /// <summary>
        /// 将不确定性(未给出确定的判断)转换为不带小数的标度
        /// </summary>
        /// <param name="paras">由xml中取得的超参数</param>
        /// <returns>转换是否成功，注意：转换不成功也有可能是由调用PSO算法不能收敛所致</returns>
        public bool GenLackValuesNormal(PSOParams paras)
        {
            double[] upper = null;
            double[] lower = null;
            FillLackSwarm star = null;
            int lackCount = 0;

            // Counts -1 entries in the strict upper triangle only, by exact comparison; each one
            // becomes one dimension of the swarm search.
            for (int i = 0; i < _curMatrix.GetLength(0) - 1; i++)
            {
                for (int j = i + 1; j < _curMatrix.GetLength(0); j++)
                {
                    if (-1d == _curMatrix[i][j])
                        lackCount++;
                }
            }

            upper = new double[lackCount];
            lower = new double[lackCount];
            // Every missing judgement gets the same bounds, ScaleN9 to Scale9 of the current
            // scale.
            if (_matrixScaleType == ScaleType.E0585)
            {
                for (int i = 0; i < lackCount; i++)
                {
                    upper[i] = MatrixScaleE0585.Scale9;
                    lower[i] = MatrixScaleE0585.ScaleN9;
                }
            }
            else
            {
                for (int i = 0; i < lackCount; i++)
                {
                    upper[i] = MatrixScale19.Scale9;
                    lower[i] = MatrixScale19.ScaleN9;
                }
            }

            // The swarm receives the working matrix and the per-dimension bounds. Start runs the
            // search before Consistence and ResultMatrix are read.
            star = new FillLackSwarm(_curMatrix, paras.PopulationSize, paras.MaxGenerations, paras.MaxGensNoImprove, paras.C1, paras.C2,
                    paras.MaxSpeed, upper, lower, paras.PrecisionForCalculate);
            star.Start();

            // A result consistency that is not below 0.1, NaN included, shows an error and leaves
            // _curMatrix unchanged.
            if (!(star.Consistence < 0.1))
            {
                MessageBoxEx.Show(AdjustOrFillFailedMessage.FillFailed, MessageBoxCaption.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // ResultMatrix is an object[] of double[] rows, copied value by value into the
            // existing row arrays.
            object[] resultMatrix = (object[])star.ResultMatrix;
            for (int a = 0; a < _curMatrix.GetLength(0); a++)
                for (int b = 0; b < _curMatrix.GetLength(0); b++)
                    _curMatrix[a][b] = ((double[])resultMatrix[a])[b];
            return true;
        }

        /// <summary>
        /// 判断矩阵调整算法
        /// </summary>
        public MatrixAdjustAlgorithm AdjustAlgorithm
        {
            get
            {
                return this._matrixAdjustAlgorithm;
            }
        }

        /// <summary>
        /// 调整判断矩阵使之满足一致性要求
        /// </summary>
        /// <param name="algorithm">调整算法</param>
        /// <param name="boundValue">一致性界限值</param>
        /// <param name="paras">超参数</param>
        /// <param name="usingPSO">是否使用PSO</param>
        /// <param name="precise">精度</param>
        /// <param name="matrixCalcMethod">权重计算方法</param>
        /// <param name="emPrecise">迭代法求EM时的精度</param>
        /// <returns>调整是否成功</returns>
        public bool AdjustMatrix(int algorithm, double boundValue, PSOParams paras,
                                bool usingPSO, int precise, int matrixCalcMethod,double emPrecise)
        {
            double ci = 0;//一致性指标
            bool ret = true;
            bool hasLack = false;//矩阵中是否存在缺失的判断

            // A missing judgement anywhere stops the adjustment, and the method reports true
            // without changing the matrix.
            for (int i = 0; i < _curMatrix.GetLength(0); i++)
            {
                for (int j = 0; j < _curMatrix.GetLength(0); j++)
                {
                    if (Math.Abs(_curMatrix[i][j] + 1d) < 1e-5)
                    {
                        hasLack = true;
                        break;
                    }
                }
            }
            if (hasLack)
                return ret;

            // CalWeightiness returns CR; a matrix already below 0.1 is returned unchanged.
            ci = CalWeightiness(usingPSO, precise, matrixCalcMethod, emPrecise);
            if (ci < 0.1)
                return true;

            // 0 chooses by boundValue, 1 uses only the optimal-direction loop, and 2 uses only
            // PSO; any other value leaves the matrix as it is and returns true.
            switch (algorithm)
            {
                case 0:
                    // With a positive bound, CR above it goes to the optimal-direction loop, which
                    // restores the original matrix on failure, and CR between 0.1 and the bound
                    // goes to PSO. Example: with bound 0.2, CR 0.3 takes the first path and CR
                    // 0.15 the second.
                    if (boundValue > 0)
                    {
                        if (ci > boundValue)
                        {
                            this._matrixAdjustAlgorithm = MatrixAdjustAlgorithm.OptimalDirection;
                            if (!AdjustByOptimalDirection(usingPSO, precise, matrixCalcMethod, emPrecise))
                            {
                                this._matrixAdjustAlgorithm = MatrixAdjustAlgorithm.OptimalDirection;
                                RestoreCurMatrix();
                            }
                        }
                        else
                        {
                            this._matrixAdjustAlgorithm = MatrixAdjustAlgorithm.IntervalNumber;
                            ret = AdjustByPso(paras);
                        }
                    }
                    else
                    {
                        // Without a bound, PSO runs first. If the recomputed CR still exceeds 0.1
                        // by more than 1e-5, the PSO result is discarded and the optimal-direction
                        // loop starts from the original matrix.
                        this._matrixAdjustAlgorithm = MatrixAdjustAlgorithm.IntervalNumber;
                        ret = AdjustByPso(paras);
                        ci = CalWeightiness(usingPSO, precise, matrixCalcMethod, emPrecise);
                        if (ci - 0.1 > 1e-5)
                        {
                            RestoreCurMatrix();
                            this._matrixAdjustAlgorithm = MatrixAdjustAlgorithm.OptimalDirection;
                            if (!AdjustByOptimalDirection(usingPSO, precise, matrixCalcMethod, emPrecise))
                                RestoreCurMatrix();
                        }
                    }
                    break;
                case 1:
                    // On failure the original matrix is restored, and the return value stays true.
                    this._matrixAdjustAlgorithm = MatrixAdjustAlgorithm.OptimalDirection;
                    if (!AdjustByOptimalDirection(usingPSO, precise, matrixCalcMethod, emPrecise))
                        RestoreCurMatrix();
                    break;
                case 2:
                    this._matrixAdjustAlgorithm = MatrixAdjustAlgorithm.IntervalNumber;
                    ret = AdjustByPso(paras);
                    break;
            }
            // Only the PSO paths can set ret; an optimal-direction failure shows only as the
            // restored matrix.
            return ret;
        }

        /// <summary>
        /// 用原始矩阵恢复当前矩阵
        /// </summary>
        private void RestoreCurMatrix()
        {
            // Copies values into the existing row arrays, so references obtained from InnerMatrix
            // stay valid. Weights and CR are not recomputed here.
            for (int i = 0; i < _oriMatrix.Length; i++)
            {
                for (int j = 0; j < _oriMatrix.Length; j++)
                {
                    _curMatrix[i][j] = _oriMatrix[i][j];
                }
            }
        }

        /// <summary>
        /// 使用PSO算法调整矩阵一致性
        /// </summary>
        /// <param name="para">超参数</param>
        /// <returns>Success or not</returns>
        private bool AdjustByPso(PSOParams para)
        {
            double val_max = 1d;
            double val_min = -1d;
            int precision = para.AdjustPrecise;
            int dimense = _curMatrix.GetLength(0);
            double[][] res;

            // The range is ±0.5 for E0585 and ±1 otherwise; what the range means is up to
            // MatrixPsoAdjust.
            if (_matrixScaleType == ScaleType.E0585)
            {
                val_max = 0.5;
                val_min = -0.5;
            }

            // AdjustMatrix only calls this when no entry is missing, so the copy holds the same
            // values as _curMatrix, with the diagonal at 1.
            CopyWithLackValues(_curMatrix, out res, 1e-5);
            double[] result = new double[dimense];

            // If the PSO call throws, a message is shown and res is still written back with
            // whatever values it holds.
            try
            {
                PsoAhp.MatrixPsoAdjust(dimense, res, val_max, val_min, result, precision, PsoScaleType.Reciprocal,
                                       para.C1, para.C2, para.MaxConsistenceScale, this._RI);
            }
            catch (Exception)
            {
                CommonUtils.ShowTrailEndMessageBox(null, -1, -1, -1, "", URLS.VCRuntimeInfo, true);
            }

            for (int i = 0; i < dimense; i++)
            {
                for (int j = 0; j < dimense; j++)
                {
                    _curMatrix[i][j] = res[i][j];
                }
            }
            // Returns true whenever the method completes.
            return true;
        }

        /// <summary>
        /// 区间矩阵算法
        /// </summary>
        /// <param name="para">超参数</param>
        /// <returns>算法是否成功找到符合的矩阵</returns>
        private bool AdjustByIntervalNumber(PSOParams para)
        {
            double b = 0;
            AdjustSwarm star = null;
            int dimense = _curMatrix.GetLength(0);

            // Each round widens the allowed deviation: b = AdjustRange + AdjustStepLength·t, for
            // example 0.5, 0.6, 0.7 for range 0.5 and step 0.1. The rounds continue until a swarm
            // reaches consistency below MaxConsistenceScale or MaxAdjustTimes rounds have passed.
            for (int t = 0; t < para.MaxAdjustTimes; t++)
            {
                b = para.AdjustRange + para.AdjustStepLength * t;

                star = new AdjustSwarm(_curMatrix, para.PopulationSize, para.MaxGenerations, para.MaxGensNoImprove, para.C1, para.C2,
                    para.MaxSpeed, b, para.PrecisionForCalculate, para.WeightForConsistence, para.MaxConsistenceScale);
                star.Start();

                // The first acceptable result is copied into _curMatrix, and wider bounds are not
                // tried.
                if (star.Consistence < para.MaxConsistenceScale)
                {
                    object[] newResult = (object[])star.ResultMatrix;//修改当前矩阵。
                    for (int x = 0; x < dimense; x++)
                    {
                        for (int y = 0; y < dimense; y++)
                        {
                            _curMatrix[x][y] = ((double[])newResult[x])[y];
                        }
                    }
                    return true;
                }
            }

            // Reached only after every round fails; the matrix is left as it was.
            MessageBoxEx.Show(AdjustOrFillFailedMessage.AdjFailedUsingChangeMinAlgorithm, MessageBoxCaption.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// 最优方向算法：逐次调整对一致性影响最大的判断值
        /// </summary>
        /// <param name="usingPSO">是否使用PSO</param>
        /// <param name="precise">精度</param>
        /// <param name="matrixCalcMethod">权重计算方法</param>
        /// <param name="emPrecise">迭代法求EM时的精度</param>
        /// <returns>是否调整至满足一致性要求</returns>
        private bool AdjustByOptimalDirection(bool usingPSO, int precise, int matrixCalcMethod, double emPrecise)
        {
            int row = 0, col = 0;
            double optimal = 0d;

            if (_curMatrix == null)
                return false;

            // Runs at most 101 rounds. Each round changes one upper-triangle judgement and its
            // reciprocal, then recomputes CR.
            for (int t = 0; t <= 100; t++)
            {
                GetOptimalPosition(out row, out col, out optimal, usingPSO, precise, matrixCalcMethod, emPrecise);

                // Both values are mapped by EvenAnd129Converter. The cell moves straight to the
                // optimal value when the two mapped values are less than 2 apart; otherwise it
                // moves one step of 2 toward it. Example: a mapped current 3 and optimal 7.5 give
                // a new mapped value of 5, which is converted back.
                double optimalEven = EvenAnd129Converter.GetEvenFrom129(optimal);
                double currentEven = EvenAnd129Converter.GetEvenFrom129(_curMatrix[row][col]);

                if (Math.Abs(optimalEven - currentEven) < 2d)
                {
                    _curMatrix[row][col] = optimal;
                    _curMatrix[col][row] = 1d / optimal;
                }
                else
                {
                    if (optimalEven > currentEven)
                        currentEven += 2d;
                    else
                        currentEven -= 2d;
                    double adjusted = EvenAnd129Converter.Get129FromEven(currentEven);
                    _curMatrix[row][col] = adjusted;
                    _curMatrix[col][row] = 1d / adjusted;
                }

                // Success means CR below 0.1 on the changed matrix. After 101 rounds the partly
                // changed matrix is left in place with false, and AdjustMatrix then restores it.
                if (CalWeightiness(usingPSO, precise, matrixCalcMethod, emPrecise) < 0.1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 获取对当前权重影响最大的影响度行列
        /// </summary>
        /// <param name="row1"></param>
        /// <param name="col1"></param>
        /// <param name="row2"></param>
        /// <param name="col2"></param>
        /// <param name="row3"></param>
        /// <param name="col3"></param>
        public void GetMaxInfluenceItemPostion(out int row1, out int col1,
                                               out int row2, out int col2,
                                               out int row3, out int col3,
                                                bool usingPSO = false, int precise = 2, int matrixCalcMethod = 2,
                                                double emPrecise = 1e-5)
        {
           int n;//原权重矩阵阶数
           double[][] maxMatrix;//最大矩阵

           //求出最大矩阵
           n = _curMatrix.GetLength(0);
           maxMatrix = new double[n][];
           // The weights and CR of the current matrix serve as the baseline for the influence
           // scores.
           double ci = CalWeightiness(usingPSO, precise, matrixCalcMethod, emPrecise);
           for (int i = 0; i < n; i++)
           {
               maxMatrix[i] = new double[n];
           }
           for (int i = 0; i < n; i++)
               for (int j = 0; j < n; j++)
               {
                   maxMatrix[i][j] = 0;
               }

           // Only upper-triangle cells receive scores; the other cells stay 0.
           CalcInfluenceMatrix(maxMatrix, ci, usingPSO, precise, matrixCalcMethod, emPrecise);

           //取三个最大值。选出三个最大的数据,及其相对位置。
           int key = n * (n - 1) / 2;
           List<PosAndValue> list1 = new List<PosAndValue>(key);
           for (int i = 0; i < n; i++)
           {
               for (int j = i + 1; j < n; j++)
               {
                   PosAndValue obj = new PosAndValue(maxMatrix[i][j], i, j);
                   list1.Add(obj);
               }
           }
           // Sorted by PosAndValue's own ordering; the last three entries are taken as the first,
           // second and third choices.
           list1.Sort();

           row1 = list1[key - 1].Row;
           col1 = list1[key - 1].Column;

           // For n = 2 there is one pair, so the second and third positions are -1; n = 3 gives
           // three pairs, and all three positions are filled.
           if (list1.Count < 2)
           {
               row2 = -1;
               col2 = -1;
           }
           else
           {
               row2 = list1[key - 2].Row;
               col2 = list1[key - 2].Column;
           }

           if (list1.Count < 3)
           {
               row3 = -1;
               col3 = -1;
               return;
           }

           row3 = list1[key - 3].Row;
           col3 = list1[key - 3].Column;
        }

        /// <summary>
        /// 矩阵阶数
        /// </summary>
        public int DimenseOfMatrix
        {
            get { return _curMatrix.GetLength(0); }
        }

        /// <summary>
        /// 获取影响度最大的位置及该位置的最优值
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="optimal">该位置的最优值</param>
        private void GetOptimalPosition(out int row, out int col, out double optimal,
                                        bool usingPSO, int precise, int matrixCalcMethod, double emPrecise)
        {
            int n = _curMatrix.GetLength(0);
            double[][] influence = new double[n][];
            int maxRow = 0, maxCol = 0;
            double maxValue = 0d;
            // Recomputes CR for the working matrix as the baseline.
            double ci = CalWeightiness(usingPSO, precise, matrixCalcMethod, emPrecise);

            for (int i = 0; i < n; i++)
                influence[i] = new double[n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    influence[i][j] = 0d;

            CalcInfluenceMatrix(influence, ci, usingPSO, precise, matrixCalcMethod, emPrecise);

            // The strict > with a start of 0 means ties keep the earliest cell in row-major order,
            // and if no cell lowers CR the position stays at (0, 0).
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    if (influence[i][j] > maxValue)
                    {
                        maxValue = influence[i][j];
                        maxRow = i;
                        maxCol = j;
                    }
                }
            }

            row = maxRow;
            col = maxCol;
            // The optimal value is recomputed for the chosen cell on the restored matrix.
            optimal = CalcOptimalValue(maxRow, maxCol, n);
        }

        /// <summary>
        /// 计算上三角各位置取最优值后一致性指标的下降量
        /// </summary>
        /// <param name="influence">输出的影响度矩阵</param>
        /// <param name="ci">当前的一致性指标</param>
        private void CalcInfluenceMatrix(double[][] influence, double ci, bool usingPSO, int precise, int matrixCalcMethod, double emPrecise)
        {
            int n = influence.GetLength(0);

            for (int x = 0; x < n; x++)
            {
                for (int y = 0; y < n; y++)
                {
                    // Only cells above the diagonal are tried; the lower triangle follows as the
                    // reciprocal.
                    if (x >= y)
                        continue;

                    // Both triangle values are saved so that the trial can be undone exactly.
                    double upper = _curMatrix[x][y];
                    double lower = _curMatrix[y][x];

                    _curMatrix[x][y] = CalcOptimalValue(x, y, n);
                    _curMatrix[y][x] = 1d / _curMatrix[x][y];
                    double newCi = CalWeightiness(usingPSO, precise, matrixCalcMethod, emPrecise);
                    // Changes that raise CR score 0, so scores are never negative.
                    if (ci < newCi)
                        influence[x][y] = 0d;
                    else
                        influence[x][y] = ci - newCi;

                    _curMatrix[x][y] = upper;
                    _curMatrix[y][x] = lower;
                }
            }

            // Each trial overwrote the shared weights and λmax/CI/RI/CR, and this final call
            // restores them for the unmodified matrix. In total there is one call per upper pair
            // plus this one: n(n-1)/2 + 1 weight calculations.
            CalWeightiness(usingPSO, precise, matrixCalcMethod, emPrecise);
        }

        /// <summary>
        /// 依据其余判断值计算某位置的最优判断值，并限制在标度范围内
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="order">矩阵阶数</param>
        /// <returns>最优判断值</returns>
        private double CalcOptimalValue(int row, int col, int order)
        {
            double numerator = 0d;
            double denominator = 0d;
            double value;

            // All three sums use upper-triangle entries only. By reciprocity, each numerator term
            // equals a[row][k] / a[col][k] for some k other than row and col, and each denominator
            // term is its inverse; the result is the square root of their ratio. This expects row
            // < col.
            for (int k = col + 1; k < order; k++)
                numerator += _curMatrix[row][k] / _curMatrix[col][k];
            for (int k = 0; k < row; k++)
                numerator += _curMatrix[k][col] / _curMatrix[k][row];
            for (int k = row + 1; k < col; k++)
                numerator += _curMatrix[row][k] * _curMatrix[k][col];

            for (int k = col + 1; k < order; k++)
                denominator += _curMatrix[col][k] / _curMatrix[row][k];
            for (int k = 0; k < row; k++)
                denominator += _curMatrix[k][row] / _curMatrix[k][col];
            for (int k = row + 1; k < col; k++)
                denominator += 1d / (_curMatrix[row][k] * _curMatrix[k][col]);

            // Example for n = 3, row 0, col 2: only k = 1 contributes, with numerator a01·a12 and
            // denominator 1/(a01·a12), so value = a01·a12. With a01 = 2 and a12 = 3 that is 6, the
            // fully consistent value. For order 2 both sums are 0 and the result is NaN, which
            // neither clamp changes.
            value = Math.Sqrt(numerator / denominator);

            // Clamped to the ScaleN9..Scale9 range of E0585, or of the 1–9 scale for every other
            // type.
            if (_matrixScaleType == ScaleType.E0585)
            {
                if (value > MatrixScaleE0585.Scale9)
                    value = MatrixScaleE0585.Scale9;
                else if (value < MatrixScaleE0585.ScaleN9)
                    value = MatrixScaleE0585.ScaleN9;
            }
            else
            {
                if (value > MatrixScale19.Scale9)
                    value = MatrixScale19.Scale9;
                else if (value < MatrixScale19.ScaleN9)
                    value = MatrixScale19.ScaleN9;
            }
            return value;
        }
    }
}
