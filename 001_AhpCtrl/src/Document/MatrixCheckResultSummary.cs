/*
 * Keeps a list of per-expert summaries, with at most one entry per ExpertId when entries come in
 * through AddExpertSummary. Every total below is recomputed on each read by walking the list and
 * adding up counters from each expert. Nothing is cached, so a total always reflects the list's
 * current contents. With no experts, every total is zero.
 */
using System;
using System.Collections.Generic;

namespace AhpCtrl.Document
{
    public class MatrixCheckResultSummary
    {
        public MatrixCheckResultSummary()
        {
            this.Experts = new List<MatrixCheckResultExpertSummary>();
        }

        /// <summary>
        /// This is a public field, so code that adds to the list directly skips the duplicate-id
        /// check in AddExpertSummary.
        /// </summary>
        public List<MatrixCheckResultExpertSummary> Experts;

        public void AddExpertSummary(MatrixCheckResultExpertSummary expertSummary)
        {
            // A null summary is ignored silently, and the list is left unchanged.
            if (expertSummary == null)
                return;

            // A second summary with an ExpertId already in the list throws instead of replacing
            // the first one.
            if (this.IsExpertExistd(expertSummary.ExpertId))
                throw new Exception("指定专家已存在");

            this.Experts.Add(expertSummary);
        }

        /// <summary>
        /// Runs a linear scan and stops at the first entry with a matching id.
        /// </summary>
        public bool IsExpertExistd(long _expertId)
        {
            bool result = false;
            foreach (MatrixCheckResultExpertSummary expertSummary in this.Experts)
            {
                if (expertSummary.ExpertId == _expertId)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first entry with a matching id, or null when none matches, so callers must
        /// check for null.
        /// </summary>
        public MatrixCheckResultExpertSummary GetExpertSummaryByExpertId(long _expertId)
        {
            MatrixCheckResultExpertSummary result = null;
            foreach (MatrixCheckResultExpertSummary expertSummary in this.Experts)
            {
                if (expertSummary.ExpertId == _expertId)
                {
                    result = expertSummary;
                    break;
                }
            }
            return result;
        }

        public int TotalExpertNumber
        {
            get
            {
                return this.Experts.Count;
            }
        }

        /// <summary>
        /// Counts experts, not matrices. An expert with a positive value in any of the three
        /// counters adds exactly 1. For example, an expert with IntervalNumberFailedNumber 2 and
        /// OptimalDirectionFailedNumber 1 still adds only 1.
        /// </summary>
        public int ExceptExpertNumber
        {
            get
            {
                int result = 0;

                foreach (MatrixCheckResultExpertSummary expertSummary in this.Experts)
                {
                    if (expertSummary.IntervalNumberFailedNumber > 0 || expertSummary.OptimalDirectionFailedNumber > 0 || expertSummary.OptimalDirectionOkMultiNumber > 0)
                        result++;
                }

                return result;
            }
        }

        /// <summary>
        /// Adds all five per-expert counters. For example, an expert with counts 3, 1, 2, 0 and 1
        /// contributes 7.
        /// </summary>
        public int TotalMatrixNumber
        {
            get
            {
                int result = 0;

                foreach (MatrixCheckResultExpertSummary expertSummary in this.Experts)
                {
                    result += expertSummary.IntervalNumberOkNumber + expertSummary.IntervalNumberFailedNumber
                        + expertSummary.OptimalDirectionOkOneNumber + expertSummary.OptimalDirectionOkMultiNumber + expertSummary.OptimalDirectionFailedNumber;
                }

                return result;
            }
        }

        /// <summary>
        /// Adds the same three counters that ExceptExpertNumber tests. For example, counts of 1, 0
        /// and 2 for one expert contribute 3 here but only 1 to ExceptExpertNumber.
        /// </summary>
        public int ExceptMatrixNumber
        {
            get
            {
                int result = 0;

                foreach (MatrixCheckResultExpertSummary expertSummary in this.Experts)
                {
                    result += expertSummary.IntervalNumberFailedNumber + expertSummary.OptimalDirectionOkMultiNumber + expertSummary.OptimalDirectionFailedNumber;
                }

                return result;
            }
        }

        /// <summary>
        /// This property and the four after it each add a single per-expert counter of the same
        /// name across the list. TotalMatrixNumber equals the sum of these five totals.
        /// </summary>
        public int IntervalNumberOkMatrixNumber
        {
            get
            {
                int result = 0;

                foreach (MatrixCheckResultExpertSummary expertSummary in this.Experts)
                {
                    result += expertSummary.IntervalNumberOkNumber;
                }

                return result;
            }
        }

        public int IntervalNumberFailedNumber
        {
            get
            {
                int result = 0;

                foreach (MatrixCheckResultExpertSummary expertSummary in this.Experts)
                {
                    result += expertSummary.IntervalNumberFailedNumber;
                }

                return result;
            }
        }

        public int OptimalDirectionOkOneNumber
        {
            get
            {
                int result = 0;

                foreach (MatrixCheckResultExpertSummary expertSummary in this.Experts)
                {
                    result += expertSummary.OptimalDirectionOkOneNumber;
                }

                return result;
            }
        }

        public int OptimalDirectionOkMultiNumber
        {
            get
            {
                int result = 0;

                foreach (MatrixCheckResultExpertSummary expertSummary in this.Experts)
                {
                    result += expertSummary.OptimalDirectionOkMultiNumber;
                }

                return result;
            }
        }

        /// <summary>
        /// For example, two experts with OptimalDirectionFailedNumber 2 and 0 give 2.
        /// </summary>
        public int OptimalDirectionFailedNumber
        {
            get
            {
                int result = 0;

                foreach (MatrixCheckResultExpertSummary expertSummary in this.Experts)
                {
                    result += expertSummary.OptimalDirectionFailedNumber;
                }

                return result;
            }

        }
    }
}
