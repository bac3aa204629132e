using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;

namespace MatrixInputCtrls
{
    public partial class MatrixInput : UserControl
    {

        private int ParseRecord(string matrixDim, out int rows, out int cols, out int depth)
        {
            if (matrixDim == (string)GetRowByIndex(3428))
            {
                rows = -1;
                cols = -1;
                depth = -1;
                return -1;
            }

            int idx = 0;
            int pos = matrixDim.IndexOf(';');
            if (pos == -1)
            {
                throw new Exception("无效规格定义表达式");
            }

            string sLeft = matrixDim.Substring(idx, pos - idx);
            idx = pos + 1;
            pos = matrixDim.IndexOf(';', idx);
            if (pos == -1)
            {
                throw new Exception("无效规格定义表达式");
            }

            string sMiddle = matrixDim.Substring(idx, pos - idx);
            string sRight = matrixDim.Substring(pos + 1);

            if (sLeft == (string)GetRowByIndex(3422))
                rows = 1;
            else if (sLeft == (string)GetRowByIndex(3844))
                rows = 2;
            else if (sLeft == (string)GetRowByIndex(3850))
                rows = 3;
            else if (sLeft == (string)GetRowByIndex(3856))
                rows = 4;
            else if (sLeft == (string)GetRowByIndex(3862))
                rows = 5;
            else if (sLeft == (string)GetRowByIndex(3868))
                rows = 6;
            else if (sLeft == (string)GetRowByIndex(3874))
                rows = 7;
            else if (sLeft == (string)GetRowByIndex(3880))
                rows = 8;
            else if (sLeft == (string)GetRowByIndex(3886))
                rows = 9;
            else if (sLeft == (string)GetRowByIndex(3892))
                rows = -2;
            else if (sLeft == (string)GetRowByIndex(3902))
                rows = -3;
            else if (sLeft == (string)GetRowByIndex(3912))
                rows = -4;
            else if (sLeft == (string)GetRowByIndex(3922))
                rows = -5;
            else if (sLeft == (string)GetRowByIndex(3932))
                rows = -6;
            else if (sLeft == (string)GetRowByIndex(3942))
                rows = -7;
            else if (sLeft == (string)GetRowByIndex(3952))
                rows = -8;
            else if (sLeft == (string)GetRowByIndex(3962))
                rows = -9;
            else
                rows = 1;

            if (sMiddle == (string)GetRowByIndex(3422))
                cols = 1;
            else if (sMiddle == (string)GetRowByIndex(3844))
                cols = 2;
            else if (sMiddle == (string)GetRowByIndex(3850))
                cols = 3;
            else if (sMiddle == (string)GetRowByIndex(3856))
                cols = 4;
            else if (sMiddle == (string)GetRowByIndex(3862))
                cols = 5;
            else if (sMiddle == (string)GetRowByIndex(3868))
                cols = 6;
            else if (sMiddle == (string)GetRowByIndex(3874))
                cols = 7;
            else if (sMiddle == (string)GetRowByIndex(3880))
                cols = 8;
            else if (sMiddle == (string)GetRowByIndex(3886))
                cols = 9;
            else if (sMiddle == (string)GetRowByIndex(3892))
                cols = -2;
            else if (sMiddle == (string)GetRowByIndex(3902))
                cols = -3;
            else if (sMiddle == (string)GetRowByIndex(3912))
                cols = -4;
            else if (sMiddle == (string)GetRowByIndex(3922))
                cols = -5;
            else if (sMiddle == (string)GetRowByIndex(3932))
                cols = -6;
            else if (sMiddle == (string)GetRowByIndex(3942))
                cols = -7;
            else if (sMiddle == (string)GetRowByIndex(3952))
                cols = -8;
            else if (sMiddle == (string)GetRowByIndex(3962))
                cols = -9;
            else
                cols = 1;

            if (sRight == (string)GetRowByIndex(3422))
                depth = 1;
            else if (sRight == (string)GetRowByIndex(3844))
                depth = 2;
            else if (sRight == (string)GetRowByIndex(3850))
                depth = 3;
            else if (sRight == (string)GetRowByIndex(3856))
                depth = 4;
            else if (sRight == (string)GetRowByIndex(3862))
                depth = 5;
            else if (sRight == (string)GetRowByIndex(3868))
                depth = 6;
            else if (sRight == (string)GetRowByIndex(3874))
                depth = 7;
            else if (sRight == (string)GetRowByIndex(3880))
                depth = 8;
            else if (sRight == (string)GetRowByIndex(3886))
                depth = 9;
            else if (sRight == (string)GetRowByIndex(3892))
                depth = -2;
            else if (sRight == (string)GetRowByIndex(3902))
                depth = -3;
            else if (sRight == (string)GetRowByIndex(3912))
                depth = -4;
            else if (sRight == (string)GetRowByIndex(3922))
                depth = -5;
            else if (sRight == (string)GetRowByIndex(3932))
                depth = -6;
            else if (sRight == (string)GetRowByIndex(3942))
                depth = -7;
            else if (sRight == (string)GetRowByIndex(3952))
                depth = -8;
            else if (sRight == (string)GetRowByIndex(3962))
                depth = -9;
            else
                depth = 1;

            return 0;
        }
    }
}
