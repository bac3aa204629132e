/*
 * Lists every r-element combination of the integers 1..n in lexicographic order, storing each one
 * as an ArrayList of ints inside a single result ArrayList. The constructor only sizes that list
 * and records n and r. RCombination must then be called to fill it: it starts from {1..r} and
 * advances the working array with NextCombination until it equals the last combination {n-r+1..n}.
 * The result list is never cleared, so a second RCombination call appends another full set.
 */
using System;
using System.Collections;
namespace AhpCtrl
{
    public class Combination
    {

        //存储组合结果的ArrayList
        System.Collections.ArrayList arrlResult;
        //存储每一个组合结果的ArrayList
        System.Collections.ArrayList arrlItem;

        //组合元素的个数
        private int nN = -1;
        //组合的成员的个数
        private int nR = -1;

        public Combination(int n, int r)
        {
            if (r!=-1)
            {
                // Capacity is C(n,r); for n=5, r=2 it is 10.
                arrlResult = new System.Collections.ArrayList(GetCombinationCount(n, r));
            }
            else
            {
                // With r of -1 the capacity is 2^n, e.g. 8 for n=3, but RCombination throws while
                // R stays -1.
                arrlResult = new System.Collections.ArrayList((int)Math.Pow(2, n));
            }
            nN = n;
            nR = r;


        }
        private int GetCombinationCount(int n,int r)
        {
            //组合的可能个数
            ulong a, b;
            int i;
            a = GetFact(r);
            // Multiplies n-r+1 through n; dividing that product by r! gives C(n,r), e.g. (4*5)/2 =
            // 10 for n=5, r=2.
            for (i = n - r + 1, b = 1; i <= n; i++)
                b *= (ulong)i;
            return (int)(b / a);

        }

        public int N
        {
            get { return nN; }
            set { nN = value; }
        }
        public int R
        {
            get { return nR; }
            set { nR = value; }
        }

        public System.Collections.ArrayList ArrayCombinationResult
        {
            get { return arrlResult; }
        }

        private ulong GetFact(int n)
        {
            ulong result;
            int i;
            result = 1;
            for (i = 1; i <= n; i++)
                result *= (ulong)i;
            return result;
        }
        public void RCombination()
        {
            //arrlResult存储所有的组合、arrlItem存储一次组合的结果
            //nN总的个数、nR组合的个数
            if (nR == -1 || nR > nN)
            {
                throw new Exception("组合中的元素不能大于总的元素数量！");
            }
            int[] iComb = new int[nR];
            int[] arrLast = new int[nR];
            int[] arr = new int[nR];

            for (int i = 0; i < nR; i++)
            {
                iComb[i] = i+1;
                // arrLast is the final combination, e.g. {3,4,5} for n=5, r=3, and it ends the
                // loop below.
                arrLast[i] = nN - nR + i + 1;
                arr[i] = iComb[i];
            }

            int j;      //递增记数器
            arrlItem = new System.Collections.ArrayList(iComb.Length);
            //记录第一个组合的结果
            for (j = 0; j < iComb.Length; j++)
            {
                arrlItem.Add(iComb[j]);
            }
            arrlResult.Add(arrlItem);

            //若输出完全组合，程序结束
            while (!ArraysEqual(arr, arrLast))
            {
                NextCombination(arr);
                arrlItem = new System.Collections.ArrayList(arr.Length);
                for (j = 0; j < arr.Length; j++)
                {
                    arrlItem.Add(arr[j]);
                }
                arrlResult.Add(arrlItem);
            }
        }
        /// <summary>
        /// Checks only the first A.Length elements, which is nR for both arrays here.
        /// </summary>
        private bool ArraysEqual(int[] A, int[] B)
        {
            for (int i = 0; i < A.Length; i++)
            {
                if (A[i] != B[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 修改数组的值
        /// </summary>
        /// <param name="intVars"></param>
        private void NextCombination(int[] intVars)
        {
            for (int i = nR - 1; i >= 0; i--)
            {
                // Slot i can hold at most n-(r-1-i), so full slots are skipped and the rightmost
                // slot that can grow is incremented; for n=5, r=3, {1,4,5} becomes {2,3,4}.
                if (intVars[i] >= nN - (nR - i - 1))
                {
                    continue;
                }
                intVars[i] = intVars[i] + 1;
                for (int j = 1; j <= nR - 1 - i; j++)
                {
                    intVars[i + j] = intVars[i + j - 1] + 1;
                }
                break;
            }
        }
    }
}
