using Newtonsoft.Json;
using System.Xml.Serialization;

namespace FuzzyComprehensiveEvaluation.Model
{
    public class Score
    {
        /// <summary>
        /// Get or set the ID  of the instance.
        /// </summary>
        public long ID { get; set; }

        private int m_val = -1;

        /// <summary>
        /// Get or set the grade level number.
        /// </summary>
        public int LevelNumber
        {
            get { return m_LvNumber; }
            set
            {
                m_LvNumber = value;
                m_Terms = new bool[m_LvNumber];
                Value = m_val;
            }
        }
        /// <summary>
        /// Get or set the score.
        /// </summary>
        public int Value
        {
            get { return m_val; }
            set
            {
                m_val = value;
                for (int i = 0; i < m_LvNumber; i++)
                {
                    if (i == (m_val - 1))
                    {
                        m_Terms[i] = true;
                    }
                    else
                    {
                        m_Terms[i] = false;
                    }
                }
            }
        }

        private int m_LvNumber = -1;

        private bool[] m_Terms;
        /// <summary>
        /// Get the belonging terms of the score when the score is fuzzified.
        /// </summary>
        [JsonIgnore]
        public bool[] Term
        {
            get { return m_Terms; }
        }

        public Score(long id, int val, int lvNumber)
        {
            this.ID = id;
            m_LvNumber = lvNumber;
            m_Terms = new bool[lvNumber];
            this.Value = val;
        }
    }
}
