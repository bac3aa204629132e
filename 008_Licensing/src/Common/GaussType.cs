/*
 * Two named choices, numbered by default from zero: BoxMuller is 0 and StatSample is 1.
 */
namespace Common;

public enum GaussType
{
	BoxMuller,
	StatSample
}
