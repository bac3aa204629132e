namespace AhpCtrl
{
    public class NodeTag
    {
        /// <summary>
        /// 顶部节点
        /// </summary>
        public const string Top = "top";

        /// <summary>
        /// 中间节点
        /// </summary>
        public const string Middle = "mid";

        /// <summary>
        /// 底部节点
        /// </summary>
        public const string Bottom = "bottom";

        /// <summary>
        /// Label节点
        /// </summary>
        public const string Label = "label";
    }
}
