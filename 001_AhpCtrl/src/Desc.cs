namespace AhpCtrl
{
	/// <summary>
	/// Level exceptation
	/// </summary>
	public enum ExceptLevel
	{
		Green,
		YellowGreen,
		Orange,
		Red,
	}
	/// <summary>
	/// Questionnaire type
	/// </summary>
	public enum ExportQuesType
	{
		PDF = 0,
		RTF = 1,
		XLS = 2
	}
	/// <summary>
	/// Empty extra text color
	/// </summary>
	public enum ExtraTextColor
	{
		Black,
		Gray,
		Blue,
		Red
	}
	/// <summary>
	/// Integer check result
	/// </summary>
	public enum MatrixIntegerCheckResult
	{
		Sucess,
		Failed,
		SetToAdjust,
		Acceptable,
	}
	public enum NodeType
	{
		Top,
		Middle,
		Bottom,
		Label,
		None
	}
	/// <summary>
	/// The type to distinct the matrix's scale
	/// </summary>
	public enum ScaleType
	{
		/// <summary>
		/// E0.5-0.5
		/// </summary>
		E0585,
		/// <summary>
		/// Normal 1-9
		/// </summary>
		Normal19,
		/// <summary>
		/// Please customize the matrix scale
		/// </summary>
		NoType
	}
}
