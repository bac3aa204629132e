/*
 * Tallies one expert's matrix check results by sorting matrix IDs into five lists: interval number
 * passed or failed, and optimal direction passed with one, passed with several, or failed. Every
 * count property is computed from list sizes on each read, so the counts change with the lists and
 * nothing can drift apart. The lists are public fields; the constructor starts them empty, and if
 * one is set to null, the count properties that read it throw.
 */
using System.Collections.Generic;

namespace AhpCtrl.Document
{
    public class MatrixCheckResultExpertSummary
    {
        public long ExpertId;
        public string ExpertName;
        public List<long> IntervalNumberOkMatrixIds;
        public List<long> IntervalNumberFailedMatrixIds;
        public List<long> OptimalDirectionOkOneMatrixIds;
        public List<long> OptimalDirectionOkMultiMatrixIds;
        public List<long> OptimalDirectionFailedMatrixIds;

        /// <summary>
        /// Sums all five lists, so an ID stored in two lists counts twice. Example: 3 + 1 + 2 + 0 +
        /// 1 gives 7.
        /// </summary>
        public int TotalNumber
        {
            get
            {
                return
                    IntervalNumberOkMatrixIds.Count +
                    IntervalNumberFailedMatrixIds.Count +
                    OptimalDirectionOkOneMatrixIds.Count +
                    OptimalDirectionOkMultiMatrixIds.Count +
                    OptimalDirectionFailedMatrixIds.Count;
            }
        }

        /// <summary>
        /// Counts failed intervals, multiple-direction passes and failed directions as exceptions.
        /// With the example above, 1 + 0 + 1 = 2, and the normal count is 3 + 2 = 5.
        /// </summary>
        public int ExceptNumber
        {
            get
            {
                //正常的矩阵个数: IntervalNumberOkMatrixIds.Count + OptimalDirectionOkOneMatrixIds.Count
                return 
                    IntervalNumberFailedMatrixIds.Count +
                    OptimalDirectionOkMultiMatrixIds.Count+
                    OptimalDirectionFailedMatrixIds.Count;
            }
        }

        public int IntervalNumberOkNumber
        {
            get
            {
                return IntervalNumberOkMatrixIds.Count;
            }
        }

        public int IntervalNumberFailedNumber
        {
            get
            {
                return IntervalNumberFailedMatrixIds.Count;
            }
        }

        public int OptimalDirectionOkOneNumber
        {
            get
            {
                return OptimalDirectionOkOneMatrixIds.Count;
            }
        }

        public int OptimalDirectionOkMultiNumber
        {
            get
            {
                return OptimalDirectionOkMultiMatrixIds.Count;
            }
        }

        public int OptimalDirectionFailedNumber
        {
            get
            {
                return OptimalDirectionFailedMatrixIds.Count;
            }
        }

        /// <summary>
        /// Creating all five lists here lets a new summary report zero counts instead of throwing.
        /// </summary>
        public MatrixCheckResultExpertSummary()
        {
            IntervalNumberOkMatrixIds=new List<long>();
            IntervalNumberFailedMatrixIds=new List<long>();
            OptimalDirectionOkOneMatrixIds=new List<long>();
            OptimalDirectionOkMultiMatrixIds=new List<long>();
            OptimalDirectionFailedMatrixIds=new List<long>();
        }
    }
}
