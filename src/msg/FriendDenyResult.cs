/*
 * Friend-deny outcome codes, with SUCCESS at 0 and errors at 1 to 3.
 */
namespace msg
{
public enum FriendDenyResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_UID,
	ERROR_REQUEST,
};
} // namespace msg
