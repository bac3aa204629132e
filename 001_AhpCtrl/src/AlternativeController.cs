/*
 * Holds one alternative's scores against the criteria: each AddCriterion call appends a
 * CriterionScore that pairs a value with an original value, and CriteriaNumber reports how many
 * have been appended.
 */
using System.Collections.Generic;

namespace AhpCtrl
{
    public class AlternativeScore
    {
        public long ID { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Counts criteria actually added, not the capacity passed to the constructor, so it is 0
        /// until AddCriterion runs.
        /// </summary>
        public int CriteriaNumber => CriteriaScore.Count;


        public List<CriterionScore> CriteriaScore { get; set; }

        public AlternativeScore(long id, string text, int criterionNumber)
        {
            CriteriaScore = new List<CriterionScore>(criterionNumber); //先不赋值，等到准则层赋值
            ID = id;
            Text = text;
        }

        public void AddCriterion(long criterionId, double criterionScore, double criterionOriScore = -1)
        {
            CriterionScore item;
            // Any negative original score, including the default -1, makes the score its own
            // original: AddCriterion(5, 0.3) stores Value 0.3 and OriValue 0.3.
            if (criterionOriScore < 0)
                item = new CriterionScore(criterionId, criterionScore, criterionScore);
            else
                item = new CriterionScore(criterionId, criterionScore, criterionOriScore);
            // Criterion ids are not checked for duplicates; each call appends a new entry.
            CriteriaScore.Add(item);
        }
    }

    public class CriterionScore
    {
        public long ID { get; set; }
        public double Value { get; set; }
        public double OriValue { get; set; }

        public CriterionScore(long id, double val, double oriValue)
        {
            ID = id;
            Value = val;
            OriValue = oriValue;
        }
    }
}
