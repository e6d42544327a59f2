/*
 * Friend-delete outcome codes, with SUCCESS at 0 and errors at 1 to 4.
 */
namespace msg
{
public enum FriendDeleteResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_UID,
	ERROR_NOT_EXIST,
	ERROR_NOT_FRIEND,
};
} // namespace msg
