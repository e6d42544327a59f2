/*
 * Registration outcome codes, with SUCCESS at 0 and errors at 1 to 4.
 */
namespace msg
{
public enum RegisterResult
{
	SUCCESS,
	ERROR_ALREADY,
	ERROR_ID_LENGTH,
	ERROR_PW_LENGTH,
	ERROR_ID_FILTER,
};
} // namespace msg
