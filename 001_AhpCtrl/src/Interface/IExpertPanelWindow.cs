namespace AhpCtrl.Interface
{
	// Expert panel window
	public interface IExpertPanelWindow
	{
		void EnableExpert(string expertId, bool enable);
	}
}
