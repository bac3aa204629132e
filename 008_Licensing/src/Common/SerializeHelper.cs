namespace Common
{
    /// <summary>
    /// Xml序列化时的节点与属性名
    /// </summary>
    public class SerializeHelper
    {
        public const string ProjectNode = "ProjectNode";
        public const string JudgementMatrixsNode = "JudgementMatrixsNode";
        public const string JudgementMatrixs_Num_Att = "JudgementMatrixs_Num_Att";
    }
}
