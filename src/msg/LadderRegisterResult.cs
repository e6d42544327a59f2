/*
 * Ladder register outcome codes, with SUCCESS at 0 and errors at 1 to 8.
 */
namespace msg
{
public enum LadderRegisterResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_WEEKLY_RANKING,
	ERROR_GAMEKEY,
	ERROR_WRONG_MAP,
	ERROR_CASH,
	ERROR_SCORE,
	ERROR_BESTSCORE,
	ERROR_LADDER,
};
} // namespace msg
