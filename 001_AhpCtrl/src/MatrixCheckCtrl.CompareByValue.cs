/*
 * Ranks TextValuePair items by Value from largest to smallest, treating values closer than 1e-08
 * as equal.
 */
#region Using Directives
using System;
using System.Runtime.CompilerServices;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Instrumentation;
#endregion

namespace AhpCtrl
{
    /// <summary>
    /// 矩阵检验视图
    /// </summary>
    public partial class MatrixCheckCtrl:DevComponents.DotNetBar.Controls.SlidePanel
    {

         [MethodImpl(MethodImplOptions.NoInlining)]
         private int CompareByValueDescending(TextValuePair x,TextValuePair y)
         {
          int result = 0;
          // Values such as 0.3 and 0.30000000001 differ only by rounding noise, so they compare as
          // equal (0) rather than being ordered.
          if (Math.Abs(x.Value - y.Value) < 1e-08)
          {
              return result;
          }
          if (x.Value > y.Value)
          {
              // A larger x sorts before y, which makes the order descending.
              result = -1;
          }
          else if (x.Value < y.Value)
          {
              result = 1;
          }
          return result;
          }

    }

}
