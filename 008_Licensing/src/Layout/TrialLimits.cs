/*
 * Two choices visible only within this assembly: Trial_Days is 0 and Runtime_Minutes is 1.
 */
namespace Layout;

internal enum TrialLimits
{
	Trial_Days,
	Runtime_Minutes
}
