namespace AhpCtrl
{
    /// <summary>
    /// 结果窗口的说明文字(其语言表不在仓库中：各成员返回自己的名字)
    /// </summary>
    public static class ResultText
    {
        public const string GroupDecision = "GroupDecision";
        public const string AggregateBy = "AggregateBy";
        public const string ResultAggregateGeo = "ResultAggregateGeo";
        public const string ResultAggregateAri = "ResultAggregateAri";
        public const string MatrixAggregateGeo = "MatrixAggregateGeo";
        public const string MatrixAggregateAri = "MatrixAggregateAri";
        public const string OtherAggregate = "OtherAggregate";
        public const string BottomLayResult = "BottomLayResult";
        public const string LayPrefix = "LayPrefix";
        public const string LaySuffix = "LaySuffix";
        public const string NameColumn = "NameColumn";
        public const string WeightColumn = "WeightColumn";
        public const string ConsistencyRatio = "ConsistencyRatio";
        public const string LocalWeight = "LocalWeight";
        public const string ScaleMethod = "ScaleMethod";
        public const string GoalWeight = "GoalWeight";
        public const string WeightSeparator = "WeightSeparator";
        public const string LayerSeparator = "LayerSeparator";
        public const string LayerPrefix = "LayerPrefix";
        public const string WeightPrefix = "WeightPrefix";
        public const string ResultGeoText = "ResultGeoText";
        public const string ResultAriText = "ResultAriText";
        public const string MatrixGeoText = "MatrixGeoText";
        public const string MatrixAriText = "MatrixAriText";
        public const string ExportCaption = "ExportCaption";
        public const string ExpertWeightSuffix = "ExpertWeightSuffix";
        public const string DefaultAggregateText = "DefaultAggregateText";
    }
}
