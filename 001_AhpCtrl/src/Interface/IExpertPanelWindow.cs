namespace AhpCtrl.Interface
{
	// Expert panel window
	public interface IExpertPanelWindow
	{
		void EnableExpert(string expertId, bool enable);

		// Update the weights shown for an expert
		void UpdateExpertWeight(string expertId, bool enable);
	}
}
