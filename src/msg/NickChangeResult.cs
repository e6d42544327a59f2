/*
 * Nickname change outcome codes, with SUCCESS at 0 and errors at 1 to 6.
 */
namespace msg
{
public enum NickChangeResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_BASE_NICK,
	ERROR_CASH,
	ERROR_TOO_LONG,
	ERROR_TOO_SHORT,
	ERROR_ALREADY,
};
} // namespace msg
