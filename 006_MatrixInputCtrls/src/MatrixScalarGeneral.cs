using System.Windows.Forms;

namespace MatrixInputCtrls
{
}
