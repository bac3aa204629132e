/*
 * Splits a cell's text into three semicolon-separated parts and turns each into a numeric level
 * code by comparing it with strings from GetRowByIndex. A text equal to one particular lookup
 * string short-circuits to a -1 result. Text with fewer than two semicolons throws.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;

namespace MatrixInputCtrls
{
    public partial class MatrixInput : UserControl
    {

        /// <summary>
        /// Returns 0 after a successful parse and -1 for the sentinel text. Each of lower, middle
        /// and upper ends as a code from 2 to 9, from -2 to -9, or 1. The same lookup table serves
        /// all three parts, so equal parts always get equal codes.
        /// </summary>
        private int ParseFuzzyLevels(string cellText, out int lower, out int middle, out int upper)
        {
            // This check runs before any splitting, so the sentinel text needs no semicolons. Its
            // output of -1 can't come from the tables below, which never yield -1, so callers can
            // tell the two results apart.
            if (cellText == (string)GetRowByIndex(3428))
            {
                lower = -1;
                middle = -1;
                upper = -1;
                return -1;
            }

            // idx marks where the current part starts. For "A;B;C", sLeft spans from 0 up to the
            // first ';' at 1.
            int idx = 0;
            int pos = cellText.IndexOf(';');
            // A text with no ';' at all can't give three parts, so parsing stops with an
            // exception.
            if (pos == -1)
            {
                throw new Exception("无效规格定义表达式");
            }

            string sLeft = cellText.Substring(idx, pos - idx);
            // The search for the second ';' starts just past the first, so for "A;B;C" it finds
            // index 3 and sMiddle becomes "B".
            idx = pos + 1;
            pos = cellText.IndexOf(';', idx);
            if (pos == -1)
            {
                throw new Exception("无效规格定义表达式");
            }

            string sMiddle = cellText.Substring(idx, pos - idx);
            // sRight takes everything after the second ';', including any further semicolons.
            // Parts can be empty, so ";;" gives three empty strings.
            string sRight = cellText.Substring(pos + 1);

            // Only the first match counts. Index 3422 gives 1; 3844 through 3886 in steps of 6
            // give 2 through 9; 3892 through 3962 in steps of 10 give -2 through -9. For example,
            // a part equal to GetRowByIndex(3850) gives 3. A part that matches none falls back to
            // 1, the same code as index 3422.
            if (sLeft == (string)GetRowByIndex(3422))
                lower = 1;
            else if (sLeft == (string)GetRowByIndex(3844))
                lower = 2;
            else if (sLeft == (string)GetRowByIndex(3850))
                lower = 3;
            else if (sLeft == (string)GetRowByIndex(3856))
                lower = 4;
            else if (sLeft == (string)GetRowByIndex(3862))
                lower = 5;
            else if (sLeft == (string)GetRowByIndex(3868))
                lower = 6;
            else if (sLeft == (string)GetRowByIndex(3874))
                lower = 7;
            else if (sLeft == (string)GetRowByIndex(3880))
                lower = 8;
            else if (sLeft == (string)GetRowByIndex(3886))
                lower = 9;
            else if (sLeft == (string)GetRowByIndex(3892))
                lower = -2;
            else if (sLeft == (string)GetRowByIndex(3902))
                lower = -3;
            else if (sLeft == (string)GetRowByIndex(3912))
                lower = -4;
            else if (sLeft == (string)GetRowByIndex(3922))
                lower = -5;
            else if (sLeft == (string)GetRowByIndex(3932))
                lower = -6;
            else if (sLeft == (string)GetRowByIndex(3942))
                lower = -7;
            else if (sLeft == (string)GetRowByIndex(3952))
                lower = -8;
            else if (sLeft == (string)GetRowByIndex(3962))
                lower = -9;
            else
                lower = 1;

            // The middle part uses the same table and the same fallback to 1 as the left part.
            if (sMiddle == (string)GetRowByIndex(3422))
                middle = 1;
            else if (sMiddle == (string)GetRowByIndex(3844))
                middle = 2;
            else if (sMiddle == (string)GetRowByIndex(3850))
                middle = 3;
            else if (sMiddle == (string)GetRowByIndex(3856))
                middle = 4;
            else if (sMiddle == (string)GetRowByIndex(3862))
                middle = 5;
            else if (sMiddle == (string)GetRowByIndex(3868))
                middle = 6;
            else if (sMiddle == (string)GetRowByIndex(3874))
                middle = 7;
            else if (sMiddle == (string)GetRowByIndex(3880))
                middle = 8;
            else if (sMiddle == (string)GetRowByIndex(3886))
                middle = 9;
            else if (sMiddle == (string)GetRowByIndex(3892))
                middle = -2;
            else if (sMiddle == (string)GetRowByIndex(3902))
                middle = -3;
            else if (sMiddle == (string)GetRowByIndex(3912))
                middle = -4;
            else if (sMiddle == (string)GetRowByIndex(3922))
                middle = -5;
            else if (sMiddle == (string)GetRowByIndex(3932))
                middle = -6;
            else if (sMiddle == (string)GetRowByIndex(3942))
                middle = -7;
            else if (sMiddle == (string)GetRowByIndex(3952))
                middle = -8;
            else if (sMiddle == (string)GetRowByIndex(3962))
                middle = -9;
            else
                middle = 1;

            // The right part uses the same table too, so a table change must be made in all three
            // chains to keep the parts consistent.
            if (sRight == (string)GetRowByIndex(3422))
                upper = 1;
            else if (sRight == (string)GetRowByIndex(3844))
                upper = 2;
            else if (sRight == (string)GetRowByIndex(3850))
                upper = 3;
            else if (sRight == (string)GetRowByIndex(3856))
                upper = 4;
            else if (sRight == (string)GetRowByIndex(3862))
                upper = 5;
            else if (sRight == (string)GetRowByIndex(3868))
                upper = 6;
            else if (sRight == (string)GetRowByIndex(3874))
                upper = 7;
            else if (sRight == (string)GetRowByIndex(3880))
                upper = 8;
            else if (sRight == (string)GetRowByIndex(3886))
                upper = 9;
            else if (sRight == (string)GetRowByIndex(3892))
                upper = -2;
            else if (sRight == (string)GetRowByIndex(3902))
                upper = -3;
            else if (sRight == (string)GetRowByIndex(3912))
                upper = -4;
            else if (sRight == (string)GetRowByIndex(3922))
                upper = -5;
            else if (sRight == (string)GetRowByIndex(3932))
                upper = -6;
            else if (sRight == (string)GetRowByIndex(3942))
                upper = -7;
            else if (sRight == (string)GetRowByIndex(3952))
                upper = -8;
            else if (sRight == (string)GetRowByIndex(3962))
                upper = -9;
            else
                upper = 1;

            // 0 tells the caller the three outputs come from the table, not from the sentinel
            // case.
            return 0;
        }
    }
}
