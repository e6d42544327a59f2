/*
 * Ladder reward outcome codes, with SUCCESS at 0 and errors at 1 to 6.
 */
namespace msg
{
public enum LadderRewardResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_WEEKLY_RANKING,
	ERROR_WRONG_MAP,
	ERROR_NOT_EXIST,
	ERROR_REWARDED,
	ERROR_NO_REWARD,
};
} // namespace msg
