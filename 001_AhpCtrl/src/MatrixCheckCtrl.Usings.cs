using System.Windows.Forms;
using Netron.GraphLib;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using DevComponents.Editors;
using Common;
using Syncfusion.Windows.Forms.Spreadsheet;
using AhpCtrl.CalRelative;


namespace AhpCtrl
{
    public partial class MatrixCheckCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
    }
}
