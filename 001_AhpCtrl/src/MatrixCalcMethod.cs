/*
 * Integer codes selecting a matrix calculation method, assigned in the static constructor.
 */
using System.Windows.Forms;

namespace AhpCtrl
{
    public class MatrixCalcMethod
    {
        public static int PSO;
        public static int EM;

        static MatrixCalcMethod()
        {
            PSO = 1; //粒子群优化算法
            EM = 0; //特征向量法
        }
    }
}
