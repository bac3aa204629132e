namespace AhpCtrl
{
    /// <summary>
    /// 结果窗口所用的显示状态
    /// </summary>
    public partial class AhpCtrl
    {
        /// <summary>当前页(0: 模型图)；导出图片时 0 表示按图形裁剪</summary>
        public int SelectedIndex { get; set; }

        /// <summary>显示方式(0: 使用会话背景色)</summary>
        public int ViewMode { get; set; }
    }
}
