/*
 * Holds the event data and delegate signatures the form uses to report two changes: turning the
 * magnetic snap-line feature on or off, and selecting another row in the expert judgment matrix
 * grid. Each args class takes its values once in its constructor and exposes them only through
 * getters, so handlers cannot alter them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Tree;

namespace AhpCtrl
{
    /// <summary>
    /// 组合赋权层次分析
    /// </summary>
    public partial class FormGroupMatrixCompare : MetroForm
    {
        /// <summary>
        /// 磁性吸附线状态变化事件的委托
        /// </summary>
        public delegate void MagneticStateChanged(object sender, MagneticStateChangedEventArgs e);

        /// <summary>
        /// 专家评判矩阵网格选中行变化事件的委托
        /// </summary>
        public delegate void ExpertGridRowSelectChanged(object sender, ExpertGridRowSelectChangedEventArgs e);

        /// <summary>
        /// 磁性吸附线状态变化事件
        /// </summary>
        public class MagneticStateChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Written only by the constructor and there is no setter, so the flag stays fixed for
            /// the life of the args object.
            /// </summary>
            private bool _EnableMagnetic;

            /// <summary>
            /// 启用磁性吸附线功能
            /// </summary>
            public bool EnableMagnetic
            {
                get
                {
                    return _EnableMagnetic;
                }
            }

            /// <summary>
            /// 构造方法
            /// </summary>
            /// <param name="enableMagnetic"></param>
            public MagneticStateChangedEventArgs( bool enableMagnetic )
            {
                _EnableMagnetic = enableMagnetic;
            }
        }

        /// <summary>
        /// Carries the UpperID and ExpertID of the selected row; neither value is checked, so a
        /// null or empty ExpertID passes through unchanged.
        /// </summary>
        public class ExpertGridRowSelectChangedEventArgs : EventArgs
        {
            private long _UpperID;
            
            public long UpperID
            {
                get { return _UpperID; }
            }

            private string _ExpertID;

            public string ExpertID
            {
                get { return _ExpertID; }
            }
            
            public ExpertGridRowSelectChangedEventArgs( long upperID , string expertID )
            {
                _UpperID = upperID;
                _ExpertID = expertID;
            }
        }
    }
}
