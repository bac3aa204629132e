/*
 * Two named choices, numbered by default from zero: GET is 0 and POST is 1.
 */
namespace Common;

public enum HttpRequestType
{
	GET,
	POST
}
