/*
 * Holds a list of AhpMatrixResult objects and converts the whole list to and from JSON with
 * Newtonsoft.Json, either as a string or through a file. Editing goes through AddMatrix,
 * RemoveMatrixByIndex and ClearMatrix on the private list. The public Matrices property is what
 * gets serialized.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace FuzzyComprehensiveEvaluation.Model
{
    public class AhpMatricesResult
    {
        private List<AhpMatrixResult> mMatrices;
        public AhpMatrixResult[] Matrices
        {
            // Each get returns a new array, so replacing entries in it leaves the list unchanged,
            // though the element objects are shared.
            get { return mMatrices.ToArray(); }
            // The setter copies the array into a new list; a null value throws.
            set { mMatrices = new List<AhpMatrixResult>(value); }
        }
        public AhpMatricesResult(int matrixNum)
        {
            // matrixNum only sets the initial capacity; the list starts empty.
            mMatrices = new List<AhpMatrixResult>(matrixNum);
        }

        /// <summary>
        /// 增加一个矩阵评价结构
        /// </summary>
        public void AddMatrix(AhpMatrixResult matrix)
        {
            mMatrices.Add(matrix);
        }

        /// <summary>
        /// 指定下标以移除矩阵，下标从0开始计数
        /// </summary>
        public void RemoveMatrixByIndex(int index)
        {
            // An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
            mMatrices.RemoveAt(index);
        }

        /// <summary>
        /// 清空矩阵
        /// </summary>
        public void ClearMatrix()
        {
            mMatrices.Clear();
        }

        /// <summary>
        /// 序列化为json字符串
        /// </summary>
        public string GetJsonString()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// 序列化后存入文件
        /// </summary>
        public void Write(string filepathname)
        {
            string jsonString = JsonConvert.SerializeObject(this);
            // File.CreateText overwrites an existing file.
            TextWriter txt = File.CreateText(filepathname);
            txt.Write(jsonString);
            txt.Close();
        }
        /// <summary>
        /// 从文件中反序列化得到AhpMatricesResult对象
        /// </summary>
        public static AhpMatricesResult Read(string filepathname)
        {
            StreamReader sr = new StreamReader(filepathname);
            string jsonString = sr.ReadToEnd();
            sr.Close();
            // The as cast yields null instead of throwing when the JSON is the literal null.
            return JsonConvert.DeserializeObject(jsonString, typeof(AhpMatricesResult)) as AhpMatricesResult;
        }

        /// <summary>
        /// 从字符串中反序列化得到AhpMatricesResult对象
        /// </summary>
        public static AhpMatricesResult ReadFromString(string content)
        {
            return JsonConvert.DeserializeObject(content, typeof(AhpMatricesResult)) as AhpMatricesResult;
        }

    }
}
