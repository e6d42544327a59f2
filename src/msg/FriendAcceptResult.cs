/*
 * Friend-accept outcome codes, with SUCCESS at 0 and errors at 1 to 7.
 */
namespace msg
{
public enum FriendAcceptResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_UID,
	ERROR_NOT_EXIST,
	ERROR_ALREADY,
	ERROR_REQUEST,
	ERROR_MAX,
	ERROR_MAX_FRIEND,
};
} // namespace msg
