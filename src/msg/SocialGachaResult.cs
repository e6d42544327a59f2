/*
 * Social gacha codes: SUCCESS is 0, SUCCESS_OPEN is 1, and errors are 2 to 4.
 */
namespace msg
{
public enum SocialGachaResult
{
	SUCCESS,
	SUCCESS_OPEN,
	ERROR_USER,
	ERROR_POINT,
	ERROR_SERVER,
};
} // namespace msg
