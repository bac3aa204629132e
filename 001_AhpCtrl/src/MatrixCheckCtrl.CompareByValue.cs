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
         private int CompareByValueDescending(TextValuePair e,TextValuePair l)
         {
          int m = 0;
          if (Math.Abs(e.Value - l.Value) < 1e-08)
          {
              return m;
          }
          if (e.Value > l.Value)
          {
              m = -1;
          }
          else if (e.Value < l.Value)
          {
              m = 1;
          }
          return m;
          }

    }

}
