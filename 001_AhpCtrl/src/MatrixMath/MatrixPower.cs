using System;

namespace AhpCtrl.MatrixMath
{
    public class MatrixPower
    {
        public static int[][] Power(int[][] matrix, int power)
        {
            // Array Clone copies only the outer array, so rows stay shared with the input, but
            // Multi never writes to its arguments.
            int[][] matrix1 = (int[][])matrix.Clone();
            // Each pass multiplies by the original once, so power 3 gives (M·M)·M, and a power of
            // 1 or less returns the copy unchanged.
            for (int i = 1; i < power; i++)
            {
                matrix1 = Multi(matrix1, matrix);
            }
            return matrix1;
        }

        public static int[][] Multi(int[][] matrix1, int[][] matrix2)
        {
            // Both inputs are treated as square and of the same size, taken from matrix1's row
            // count.
            int length = matrix1.GetLength(0);
            int[][] value = new int[length][];
            for (int i = 0; i < length; i++)
            { value[i] = new int[length]; }
            for (int i = 0; i < length; i++)
            {
                for (int j = 0; j < length; j++)
                {
                    value[i][j] = GetNum(matrix1, matrix2, i, j);
                }
            }
            return value;
        }

        private static int GetNum(Object matrix1, Object matrix2, int m, int n)
        {
            int length = ((Array)matrix1).GetLength(0);
            int value = 0;
            for (int j = 0; j < length; j++)
            {
                // Adds up row m of matrix1 times column n of matrix2.
                value = value + ((int[])((Object[])matrix1)[m])[j] * ((int[])((Object[])matrix2)[j])[n];
            }
            return value;
        }

    }
}
