/*
 * Distinct integer codes for matrix scale types, assigned by the static constructor; the fields
 * stay writable.
 */
namespace AhpCtrl
{
    public class ScaleTypeOfMatrix
    {
        public static int Complementation; //互补排序
        public static int Reciprocal; //互反排序
        public static int EqualsNotOne;

        static ScaleTypeOfMatrix()
        {
            Complementation = 1;
            Reciprocal = 2;
            EqualsNotOne = 3;
        }
    }
}
