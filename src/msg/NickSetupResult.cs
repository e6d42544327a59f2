/*
 * Nickname setup outcome codes, with SUCCESS at 0 and errors at 1 to 5.
 */
namespace msg
{
public enum NickSetupResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_TOO_LONG,
	ERROR_TOO_SHORT,
	ERROR_SETUP,
	ERROR_ALREADY,
};
} // namespace msg
