/*
 * Holds one evaluated item's ID, name, scalar result and evaluation vector, all set once by the
 * constructor and exposed through getters only.
 */
namespace FuzzyComprehensiveEvaluation.Model
{
    public class FCEResult
    {
        private long id;

        public long ID
        {
            get { return id; }
        }

        private string name;

        public string Name
        {
            get { return name; }
        }

        private double result;

        public double Result
        {
            get { return result; }
        }

        private double[] evaVector;

        /// <summary>
        /// Returns the stored array itself, so callers can change its elements.
        /// </summary>
        public double[] EvaVector
        {
            get { return evaVector; }
        }

        public FCEResult(long id, string name, double rst, double[] evaVector)
        {
            this.id = id;
            this.name = name;
            this.result = rst;
            // Copies element by element so later changes to the caller's array do not alter this
            // result; a null vector stays null.
            if (evaVector != null)
            {
                this.evaVector = new double[evaVector.Length];
                for (int i = 0; i < evaVector.Length; i++)
                {
                    this.evaVector[i] = evaVector[i];
                }
            }
            else
            {
                this.evaVector = null;
            }
        }
    }
}
