namespace msg
{
/// <summary>
/// Only three codes; ERROR_MAX is 2.
/// </summary>
public enum FriendMessageResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_MAX,
};
} // namespace msg
