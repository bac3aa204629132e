/*
 * Holds one examiner's ID, name and an ordered list of Score entries. AddScore builds each entry
 * with the level count fixed at construction. Entries can be removed by position or by ID,
 * cleared, or swapped wholesale through Scores.
 */
using System.Collections.Generic;

namespace FuzzyComprehensiveEvaluation.Model
{
    public class ExaminerScore
    {
        private long id;

        public long ID
        {
            get { return id; }
            set { id = value; }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private List<Score> score;

        private int levelNumber;

        public int LevelNumber
        {
            get { return levelNumber; }
        }

        /// <summary>
        /// Reading returns a fresh array copy, so edits to it do not reach the list. Assigning
        /// copies the array into a new list, so entries set this way need not share LevelNumber.
        /// </summary>
        public Score[] Scores
        {
            get { return score.ToArray(); }
            set { score = new List<Score>(value); }
        }

        /// <summary>
        /// scoreNum only presets the list capacity; the list starts empty.
        /// </summary>
        public ExaminerScore(long id, string name, int lvNumber, int scoreNum = 6)
        {
            this.ID = id;
            this.Name = name;
            score = new List<Score>(scoreNum);
            levelNumber = lvNumber;
        }

        public void AddScore(long id, int val)
        {
            Score s = new Score(id, val, levelNumber);
            score.Add(s);
        }

        public void RemoveScoreByIndex(int index)
        {
            score.RemoveAt(index);
        }

        /// <summary>
        /// Removes only the first match; an unknown ID leaves the list unchanged.
        /// </summary>
        public void RemoveScoreByID(long id)
        {
            for (int i = 0; i < score.Count; i++)
            {
                if (score[i].ID == id)
                {
                    score.RemoveAt(i);
                    break;
                }
            }
        }

        public void RemoveAllScore()
        {
            score.Clear();
        }
    }
}
