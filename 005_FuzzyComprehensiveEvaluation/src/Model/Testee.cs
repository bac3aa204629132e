using System;
using System.Collections.Generic;
using System.Linq;

namespace FuzzyComprehensiveEvaluation.Model
{
    public class Testee
    {
        private List<ExaminerScore> m_ExamScores;

        /// <summary>
        /// Get or set the ID  of the instance.
        /// </summary>
        public long ID { get; set; }
        /// <summary>
        /// Get or set the name of the instance.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Get or set the ExaminerScore[] of the instance.
        /// </summary>
        public ExaminerScore[] ExaminerScores
        {
            get { return m_ExamScores.ToArray(); }
            set
            {
                m_ExamScores = new List<ExaminerScore>(value);
            }
        }

        /// <summary>
        /// Initialize a new instance of Testee class.
        /// </summary>
        /// <param name="id">The ID of the new instance.</param>
        /// <param name="name">The name of the new instance.</param>
        /// <param name="examinerNum">The examiner number of the new instance.</param>
        public Testee(long id, string name, int examinerNum = 3)
        {
            this.ID = id;
            this.Name = name;
            m_ExamScores = new List<ExaminerScore>(examinerNum);
        }
        /// <summary>
        /// Add an ExaminerScore.
        /// </summary>
        /// <param name="es"></param>
        public void AddExaminerScore(ExaminerScore es)
        {
            m_ExamScores.Add(es);
        }
        /// <summary>
        /// Remove an ExaminerScore by the specified index.
        /// </summary>
        /// <param name="index">Index of the ExaminerScore will be removed.</param>
        public void RemoveExaminerScoreByIndex(int index)
        {
            m_ExamScores.RemoveAt(index);
        }
        /// <summary>
        /// Remove an ExaminerScore by the specified ID.
        /// </summary>
        /// <param name="id">ID of the ExaminerScore will be removed.</param>
        public void RemoveExaminerScoreByID(long id)
        {
            for (int i = 0; i < m_ExamScores.Count; i++)
            {
                if (m_ExamScores[i].ID == id)
                {
                    m_ExamScores.RemoveAt(i);
                    break;
                }
            }
        }
    }
}
