/*
 * Login codes: SUCCESS is 0, SUCCESS_NOT_NICK is 1, and errors are 2 to 5.
 */
namespace msg
{
public enum LoginResult
{
	SUCCESS,
	SUCCESS_NOT_NICK,
	ERROR_ID,
	ERROR_PW,
	ERROR_ID_LENGTH,
	ERROR_PW_LENGTH,
};
} // namespace msg
