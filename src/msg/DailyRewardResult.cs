/*
 * Daily-reward outcome codes, with SUCCESS at 0 and errors at 1 to 3.
 */
namespace msg
{
public enum DailyRewardResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_REWARDED,
	ERROR_SERVER,
};
} // namespace msg
