/*
 * Groups WeightVector entries under a layer number, which starts at -1 until the constructor sets
 * it. Entries are appended from an ID, text and value, removed by position or ID, cleared, or
 * replaced through WeightVectors, whose getter returns a copy.
 */
using System.Collections.Generic;

namespace FuzzyComprehensiveEvaluation.Model
{
    public class MiddleWeight
    {
        private int layNo = -1;
        private List<WeightVector> weight;

        public WeightVector[] WeightVectors
        {
            get { return weight.ToArray(); }
            set { weight = new List<WeightVector>(value); }
        }

        public int LayNo
        {
            get { return layNo; }
            set { layNo = value; }
        }

        public MiddleWeight(int layNo)
        {
            weight = new List<WeightVector>();
            this.LayNo = layNo;
        }

        public void AddWeightVector(long id, string text, double val)
        {
            WeightVector wv = new WeightVector(id, text, val);
            weight.Add(wv);
        }

        public void RemoveWeightVectorByIndex(int index)
        {
            weight.RemoveAt(index);
        }

        /// <summary>
        /// Stops after the first match, so duplicate IDs need repeated calls; a missing ID is
        /// ignored.
        /// </summary>
        public void RemoveWeightVectorByID(long id)
        {
            for (int i = 0; i < weight.Count; i++)
            {
                if (weight[i].ID == id)
                {
                    weight.RemoveAt(i);
                    break;
                }
            }
        }

        public void ClearWeightVector()
        {
            weight.Clear();
        }
    }
}
