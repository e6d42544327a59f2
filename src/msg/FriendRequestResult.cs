/*
 * Friend-request outcome codes, with SUCCESS at 0 and errors numbered 1 to 9.
 */
namespace msg
{
public enum FriendRequestResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_UID,
	ERROR_NOT_EXIST,
	ERROR_ALREADY,
	ERROR_MAX,
	ERROR_SND_ALREADY,
	ERROR_RCV_ALREADY,
	ERROR_RCV_MAX_FRIEND,
	ERROR_RCV_MAX_REQ,
};
} // namespace msg
