/*
 * Friend-recommend codes: SUCCESS_BUT_EMPTY is 2, after ERROR_USER, not next to SUCCESS.
 */
namespace msg
{
public enum FriendRecommendResult
{
	SUCCESS,
	ERROR_USER,
	SUCCESS_BUT_EMPTY,
};
} // namespace msg
