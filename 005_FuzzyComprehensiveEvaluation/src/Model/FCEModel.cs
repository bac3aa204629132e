/*
 * Holds one fuzzy evaluation model and scores testees with it. The model keeps top-level weight
 * vectors, per-layer middle weights, AHP matrix results, grade level values and testees, each in a
 * private list reached through copying array properties. Examiner scores are stored per testee,
 * with one Score per top-level weight vector. CalcFCE turns each testee's examiner grade marks
 * into an evaluation matrix and combines it with the weights and grade values into one score. The
 * whole object round-trips through Json.NET text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FuzzyComprehensiveEvaluation.Model
{
    /// <summary>
    /// Each list is exposed as a fresh array and replaced wholesale by the setters, so Json.NET
    /// writes and reads the model through those array properties.
    /// </summary>
    public class FCEModel
    {
        private string uuid;
        private string modelxml;
        private string xlstitle;
        private long goalID;
        private List<WeightVector> vectors;
        private List<MiddleWeight> middles;
        private List<AhpMatrixResult> matrices;
        private List<LevelValue> lvs;
        private List<Testee> testees;
        
        /// <summary>
        /// The numbers are only starting list capacities; every list begins empty.
        /// </summary>
        public FCEModel(int wvNum = 3, int middleLayNum = 3, int lvNum = 3, int testeeNum = 3)
        {
            this.vectors = new List<WeightVector>(wvNum);
            this.middles = new List<MiddleWeight>(middleLayNum);
            this.matrices = new List<AhpMatrixResult>();
            this.lvs = new List<LevelValue>(lvNum);
            this.testees = new List<Testee>(testeeNum);
        }

        public string UUID { get { return uuid; } set { uuid = value; } }
        public string XlsTitle { get { return xlstitle; } set { xlstitle = value; } }
        public string ModelXml { get { return modelxml; } set { modelxml = value; } }
        public long GoalId { get { return goalID; } set { goalID = value; } }
        /// <summary>
        /// The getter returns a new array from ToArray, so adding to or removing from it leaves the
        /// model unchanged; the setter copies the given collection into a new list. The four array
        /// properties below follow the same pattern.
        /// </summary>
        public WeightVector[] WeightVectors { get { return this.vectors.ToArray(); } set { this.vectors = new List<WeightVector>(value); } }
        public AhpMatrixResult[] Matrices { get { return this.matrices.ToArray(); } set { this.matrices = new List<AhpMatrixResult>(value); } }
        public MiddleWeight[] MiddleWeights { get { return this.middles.ToArray(); } set { this.middles = new List<MiddleWeight>(value); } }
        public LevelValue[] LevelValues { get { return this.lvs.ToArray(); } set { this.lvs = new List<LevelValue>(value); } }
        public Testee[] Testees { get { return this.testees.ToArray(); } set { this.testees = new List<Testee>(value); } }

        /*AHP*/
        #region 层次分析法权向量矩阵
        public void AddWeightVector(long id, string text, double val)
        {
            WeightVector wv = new WeightVector(id, text, val);
            this.vectors.Add(wv);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when the index is outside the list.
        /// </summary>
        public void RemoveWeightVectorByIndex(int index)
        {
            this.vectors.RemoveAt(index);
        }

        /// <summary>
        /// Removes only the first vector with this ID and does nothing when none matches.
        /// </summary>
        public void RemoveWeightVectorByID(long id)
        {
            for (int i = 0; i < this.vectors.Count; i++)
            {
                if (this.vectors[i].ID == id)
                {
                    this.vectors.RemoveAt(i);
                    break;
                }
            }
        }

        public void ClearWeightVector()
        {
            this.vectors.Clear();
        }
        #endregion

        #region 层间权重
        /// <summary>
        /// Layer numbers are not checked for duplicates; the lookups below use Find, which returns
        /// the first layer with a matching number.
        /// </summary>
        public void AddMiddleLay(int layNo)
        {
            MiddleWeight middle = new MiddleWeight(layNo);
            this.middles.Add(middle);
        }

        public void RemoveMiddleLayByIndex(int index)
        {
            this.middles.RemoveAt(index);
        }

        public void ClearMiddleLay()
        {
            this.middles.Clear();
        }

        /// <summary>
        /// The layer must already exist: when no layer has this number, Find returns null and the
        /// call throws NullReferenceException. The same holds for the three methods below.
        /// </summary>
        public void AddWeightVectorToMiddleLay(int layNo, long id, string text, double val)
        {
            this.middles.Find(m => m.LayNo == layNo).AddWeightVector(id, text, val);
        }

        public void RemoveWeightVectorByIndexToMiddleLay(int layNo, int index)
        {
            this.middles.Find(m => m.LayNo == layNo).RemoveWeightVectorByIndex(index);
        }

        public void RemoveWeightVectorByIDToMiddleLay(int layNo, long id)
        {
            this.middles.Find(m => m.LayNo == layNo).RemoveWeightVectorByID(id);
        }

        public void ClearWeightVectorToMiddleLay(int layNo)
        {
            this.middles.Find(m => m.LayNo == layNo).ClearWeightVector();
        }
        #endregion

        #region 一致性矩阵评分
        public void AddMatrix(AhpMatrixResult matrix)
        {
            this.matrices.Add(matrix);
        }

        public void RemoveMatrixByIndex(int index)
        {
            this.matrices.RemoveAt(index);
        }

        public void ClearMatrix()
        {
            this.matrices.Clear();
        }
        #endregion

        /*FCE*/
        #region 评价等级值
        public void AddLevelValue(int id, string text, double val)
        {
            LevelValue lv = new LevelValue(id, text, val);
            this.lvs.Add(lv);
        }

        public void RemoveLevelValueByIndex(int index)
        {
            lvs.RemoveAt(index);
        }

        /// <summary>
        /// The ID is a long here although AddLevelValue takes an int; only the first match is
        /// removed.
        /// </summary>
        public void RemoveLevelValueByID(long id)
        {
            for (int i = 0; i < lvs.Count; i++)
            {
                if (lvs[i].ID == id)
                {
                    lvs.RemoveAt(i);
                    break;
                }
            }
        }
        #endregion

        #region 待评估对象
        public void AddTestee(Testee testee)
        {
            this.testees.Add(testee);
        }

        public void RemoveTesteeByIndex(int index)
        {
            this.testees.RemoveAt(index);
        }

        public void RemoveTesteeByID(long id)
        {
            for (int i = 0; i < testees.Count; i++)
            {
                if (testees[i].ID == id)
                {
                    testees.RemoveAt(i);
                    break;
                }
            }
        }
        #endregion

        #region 测评员
        /// <summary>
        /// A testeeID of -1 adds a separate ExaminerScore to every testee; any other value adds it
        /// only to the first testee with that ID and returns. Each new ExaminerScore gets one Score
        /// per top-level weight vector, in the same order as the vectors, added with -1. Examiners
        /// added before later weight vectors get no Score for those vectors.
        /// </summary>
        public void AddExaminerScore(long id, string name, long testeeID)
        {
            foreach (Testee testee in this.testees)
            {
                //添加到所有待评估者
                if (testeeID == -1)
                {
                    ExaminerScore examinerScore = new ExaminerScore(id, name, this.lvs.Count, 6);
                    foreach (WeightVector t in this.vectors)
                    {
                        examinerScore.AddScore(t.ID, -1);
                    }

                    testee.AddExaminerScore(examinerScore);
                }
                else if (testeeID == testee.ID)
                {
                    ExaminerScore examinerScore = new ExaminerScore(id, name, this.lvs.Count, 6);
                    foreach (WeightVector t in this.vectors)
                    {
                        examinerScore.AddScore(t.ID, -1);
                    }

                    testee.AddExaminerScore(examinerScore);
                    return;
                }
            }
        }

        /// <summary>
        /// Unlike AddExaminerScore, a specific testeeID does not stop the loop, so every testee
        /// with that ID is affected.
        /// </summary>
        public void RemoveExaminerScore(long id, long testeeID)
        {
            foreach (Testee testee in this.testees)
            {
                if (testeeID == -1)
                {
                    testee.RemoveExaminerScoreByID(id);
                }
                else if (testeeID == testee.ID)
                {
                    testee.RemoveExaminerScoreByID(id);
                }
            }
        }

        /// <summary>
        /// Renames the examiner with this ID under every testee, since one examiner is added to
        /// each testee separately.
        /// </summary>
        public void ModifyExaminerName(long id, string name)
        {
            foreach (Testee testee in this.testees)
            {
                ExaminerScore[] examinerScores = testee.ExaminerScores;
                for (int i = 0; i < examinerScores.Length;i++)
                {
                    ExaminerScore examinerScore = examinerScores[i];
                    if(examinerScore.ID == id)
                    {
                        examinerScore.Name = name;
                    }
                }
            }
        }
        #endregion

        #region 计算评估结果
        //获取待评估对象
        public Testee GetTesteeById(long id)
        {
            // The constructor and the setters always assign a list, so this check only matters if
            // the field is left null by some other path.
            if(this.testees == null)
            {
                return null;
            }

            foreach(Testee t in this.testees)
            {
                if(t.ID == id)
                {
                    return t;
                }
            }

            return null;
        }

        //计算测评结果
        public List<FCEResult> CalcFCE()
        {
            // Returns null, not an empty list, when there are no testees.
            if (this.testees.Count <= 0)
            {
                return null;
            }

            List<FCEResult> fceRList = new List<FCEResult>(this.testees.Count);
            FCEResult fceR = null;

            //测试者
            for (int k = 0; k < this.testees.Count; k++)
            {
                double[] scores;

                //计算评估结果
                double ret = CalcFCEForTestee(this.testees[k], out scores);

                // A testee that fails the checks in CalcFCEForTestee still gets a result, with
                // value -1 and null scores.
                fceR = new FCEResult(this.testees[k].ID, this.testees[k].Name, ret, scores);
                fceRList.Add(fceR);
            }

            return fceRList;
        }

        //计算某个对象的评估结果
        private double CalcFCEForTestee(Testee testee, out double[] scores)
        {
            // Returns -1 and sets scores to null when the testee has no examiners or no scores. It
            // also does so when the score count differs from the number of top-level weight
            // vectors, or when examiners disagree on that count. Otherwise it returns the value
            // from CalcComprehensiveEva, and scores receives a copy of the comprehensive
            // evaluation vector.
            int alterneum = 0;  //备选方案数量

            double[] weight;                //各评估指标权重
            ExaminerScore[] expertScoreList;//专家评价列表

            //如果没有专家评估
            if (testee.ExaminerScores == null || testee.ExaminerScores.Length == 0)
            {
                scores = null;
                return -1;
            }

            //如果该评估对象没有评估
            if (testee.ExaminerScores[0].Scores == null || testee.ExaminerScores[0].Scores.Length == 0)
            {
                scores = null;
                return -1;
            }

            //备选方案数量
            alterneum = testee.ExaminerScores[0].Scores.Length;

            if (alterneum != this.vectors.Count)
            {
                scores = null;
                return -1;
            }

            foreach (ExaminerScore examinerScore in testee.ExaminerScores)
            {
                if (examinerScore.Scores.Length != alterneum)
                {
                    scores = null;
                    return -1;
                }
            }

            EvaMatrix eve = new EvaMatrix();//评价矩阵
            Evaluation e = null;//评价对象
            double[][] evaM; //综合评价矩阵

            // scorerCounts[j] counts the examiners who marked at least one grade for indicator j.
            // Example: three examiners, two mark a grade for indicator 0 and one leaves it blank,
            // so scorerCounts[0] is 2.
            int[] scorerCounts = new int[testee.ExaminerScores[0].Scores.Length];

            //初始化scorerCounts数组
            for (int i = 0; i < scorerCounts.Length; i++)
            {
                scorerCounts[i] = 0;
            }

            /***计算出综合评价矩阵***/

            //部分专家/全部专家
            expertScoreList = testee.ExaminerScores;

            //计算综合评价矩阵
            for (int k = 0; k < expertScoreList.Length; k++)
            {
                e = new Evaluation(this.lvs.Count);

                for (int j = 0; j < expertScoreList[k].Scores.Length; j++)
                {
                    Score s = expertScoreList[k].Scores[j];

                    //当前备选方案已评估,计数
                    if (!IsNothing(s))
                    {
                        scorerCounts[j]++;
                    }
                    // Blank terms are still added so that term j of every Evaluation stays aligned
                    // with indicator j.
                    e.AddTerm(s.Term);
                }
                //成员添加到评价矩阵
                eve.AddEva(e);
            }

            // The per-indicator examiner counts are handed to CalcEvaMatrix together with the
            // collected evaluations.
            evaM = eve.CalcEvaMatrix(scorerCounts);

            //权重
            weight = new double[this.vectors.Count];
            // Weights are taken in list order, so they line up with the Score order set up in
            // AddExaminerScore.
            for (int i = 0; i < this.vectors.Count; i++)
            {
                weight[i] = this.vectors[i].Value;
            }

            double[] E;//评价等级
            double[] evaFvar;//综合评估向量

            //计算综合评估向量
            evaFvar = eve.CalcComprehensiveEvaVector(evaM, weight);

            // Grade values are taken in level list order, so the level order must match the order
            // of each Score's Term flags.
            E = new double[this.lvs.Count];
            for (int i = 0; i < this.lvs.Count; i++)
            {
                E[i] = this.lvs[i].Value;
            }

            //根据评价等级计算得分
            double ret = eve.CalcComprehensiveEva(E, evaFvar);

            scores = new double[evaFvar.Length];
            for (int i = 0; i < evaFvar.Length; i++)
            {
                scores[i] = evaFvar[i];
            }

            return ret;
        }

        /// <summary>
        /// Score是否发有内容
        /// </summary>
        /// <param name="score"></param>
        /// <returns></returns>
        private bool IsNothing(Score score)
        {
            // True only when every flag in Term is false, including an empty Term array. Callers
            // use it to count examiners who actually rated an indicator.
            bool[] b = score.Term;
            for (int i = 0; i < score.Term.Length; i++)
            {
                if (b[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 层次分析法计算测评结果
        /// </summary>
        /// <param name="testee"></param>
        /// <returns></returns>
        public List<FCEResult> CalcAlternativeScoreForTestee(Testee testee)
        {
            // Builds the same evaluation matrix as CalcFCEForTestee, but multiplies it by the
            // grade level values instead of using the weight vectors. It returns one FCEResult per
            // row, labelled with the top-level weight vector at the same index and carrying null
            // scores. Returns null under the same input checks.
            int alterneum = 0;  //备选方案数量

            double[] weight;                //各评估指标权重
            ExaminerScore[] expertScoreList;//专家评价列表

            if (testee.ExaminerScores == null || testee.ExaminerScores.Length == 0)
            {
                return null;
            }

            if (testee.ExaminerScores[0].Scores == null || testee.ExaminerScores[0].Scores.Length == 0)
            {
                return null;
            }

            alterneum = testee.ExaminerScores[0].Scores.Length;

            if(alterneum != this.vectors.Count)
            {
                return null;
            }

            // testee.ExaminerScores was already checked for null above, so this check always
            // passes here.
            if (testee.ExaminerScores != null)
            {
                foreach(ExaminerScore examinerScore in testee.ExaminerScores)
                {
                    if(examinerScore.Scores.Length != alterneum)
                    {
                        return null;
                    }
                }
            }

            EvaMatrix eve = new EvaMatrix();//评价矩阵
            Evaluation e = null;//评价对象
            double[][] evaM; //综合评价矩阵

            /***计算出综合评价矩阵***/

            int[] scorerCounts = new int[testee.ExaminerScores[0].Scores.Length];

            //初始化scorerCounts数组
            for (int i = 0; i < scorerCounts.Length; i++)
            {
                scorerCounts[i] = 0;
            }

            //部分专家/全部专家
            expertScoreList = testee.ExaminerScores;

            //计算综合评价矩阵
            foreach (ExaminerScore expertScore in expertScoreList)
            {
                e = new Evaluation(this.lvs.Count);

                // index follows the position of each Score so that scorerCounts matches the
                // indicator order.
                int index = 0;
                foreach (Score score in expertScore.Scores)
                {
                    //当前备选方案已评估,计数
                    if (!IsNothing(score))
                    {
                        scorerCounts[index]++;
                    }
                    e.AddTerm(score.Term);
                    index++;
                }
                //成员添加到评价矩阵
                eve.AddEva(e);
            }

            evaM = eve.CalcEvaMatrix(scorerCounts);

            //评价等级值
            weight = new double[this.lvs.Count];
            for (int i = 0; i < this.lvs.Count; i++)
            {
                weight[i] = this.lvs[i].Value;
            }

            //计算综合评估向量
            double[] fce = CalcFCEEva(evaM, weight);

            if (fce == null)
            {
                return null;
            }

            List<FCEResult> results = new List<FCEResult>(fce.Length);

            for(int i = 0; i < fce.Length; i++)
            {
                // Result i is paired with this.vectors[i], so the matrix rows are taken to follow
                // the top-level vector order.
                FCEResult rs = new FCEResult(this.vectors[i].ID, this.vectors[i].Text, fce[i], null);
                results.Add(rs);
            }

            return results;
        }

        /// <summary>
        /// 层次分析法计算评估向量
        /// </summary>
        /// <param name="Fvar"></param>
        /// <param name="E"></param>
        /// <returns></returns>
        private double[] CalcFCEEva(double[][] Fvar, double[] E)
        {
            //如果无向量情况
            if (Fvar == null || E == null)
            {
                return null;
            }

            int fmLen = 0;

            if (Fvar.Length > 0)
            {
                fmLen = Fvar[0].Length;
            }
            else
            {
                return null;
            }

            if (fmLen != E.Length)
            {
                //维度不匹配
                return null;
            }

            // Each entry is the dot product of one matrix row with E. Example: row [0.5, 0.3, 0.2]
            // with E [90, 70, 50] gives 45 + 21 + 10 = 76.
            int evaFvarLen = Fvar.Length;

            double[] evaFvar = new double[evaFvarLen];

            for (int i = 0; i < evaFvarLen; i++)
            {
                double val = 0.0d;
                for (int j = 0; j < fmLen; j++)
                {
                    val += Fvar[i][j] * E[j];
                }

                evaFvar[i] = val;
            }

            return evaFvar;
        }
        #endregion

        /*查询函数*/
        #region 一致性矩阵查询
        public long[] GetLowerShapesByID(long shapeID)
        {
            // Uses the first matrix result whose UpperId matches and returns a copy of its lower
            // IDs; returns null when none matches.
            long[] longs = null;
            foreach (AhpMatrixResult o in this.matrices)
            {
                if (shapeID == o.UpperId)
                {
                    longs = new long[o.LowerIds.Length];
                    for (int i = 0; i < o.LowerIds.Length; i++)
                    {
                        longs[i] = o.LowerIds[i];
                    }

                    return longs;
                }
            }

            return null;
        }
        #endregion

        #region 权向量查询
        /// <summary>
        /// 获取权重
        /// </summary>
        /// <param name="shapeID"></param>
        /// <returns></returns>
        public double GetItemWeightByID(long shapeID)
        {
            // The top-level vectors are searched before the middle layers, so an ID present in
            // both yields the top-level value. -1.0 means the ID was not found.
            foreach (WeightVector o in this.vectors)
            {
                if (o.ID == shapeID)
                {
                    return o.Value;
                }
            }

            foreach (MiddleWeight m in this.middles)
            {
                WeightVector[] vectors = m.WeightVectors;
                foreach (WeightVector o in vectors)
                {
                    if (o.ID == shapeID)
                    {
                        return o.Value;
                    }
                }
            }

            return -1.0;
        }

        /// <summary>
        /// 获取权重text
        /// </summary>
        /// <param name="shapeID"></param>
        /// <returns></returns>
        public string GetItemTextByID(long shapeID)
        {
            // Same search order as GetItemWeightByID; null means the ID was not found.
            foreach (WeightVector o in this.vectors)
            {
                if (o.ID == shapeID)
                {
                    return o.Text;
                }
            }

            foreach (MiddleWeight m in this.middles)
            {
                WeightVector[] vectors = m.WeightVectors;
                foreach (WeightVector o in vectors)
                {
                    if (o.ID == shapeID)
                    {
                        return o.Text;
                    }
                }
            }

            return null;
        }
        #endregion

        #region IO操作
        public string GetJsonString()
        {
            // Produces the same JSON text that Write saves to disk.
            return JsonConvert.SerializeObject(this);
        }

        public void Write(string filepathname)
        {
            string json = JsonConvert.SerializeObject(this);
            // File.CreateText creates the file or overwrites an existing one and writes UTF-8
            // text.
            using (TextWriter tw = File.CreateText(filepathname))
            {
                tw.Write(json);
                tw.Close();
            }
        }

        /// <summary>
        /// Reads a file written by Write. The lists are rebuilt through the array property setters,
        /// while the constructor only supplies empty starting lists.
        /// </summary>
        public static FCEModel Read(string filepathname)
        {
            string json;
            using (TextReader r = new StreamReader(filepathname))
            {
                json = r.ReadToEnd();
                r.Close();
            }
            return JsonConvert.DeserializeObject(json, typeof(FuzzyComprehensiveEvaluation.Model.FCEModel)) as FCEModel;
        }
        #endregion
    }
}
