/*
 * Ladder my-rank query codes, with SUCCESS at 0 and errors at 1 to 3.
 */
namespace msg
{
public enum LadderQueryMyRankResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_NOT_EXIST,
	ERROR_WEEKLY_RANKING,
};
} // namespace msg
