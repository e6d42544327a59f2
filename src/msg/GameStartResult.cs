/*
 * Game-start outcome codes: SUCCESS is 0, followed by fifteen error codes numbered 1 to 15.
 */
namespace msg
{
public enum GameStartResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_CHAR,
	ERROR_PET,
	ERROR_TICKET,
	ERROR_CASH,
	ERROR_MAP,
	ERROR_MAPID,
	ERROR_MISSION,
	ERROR_POST,
	ERROR_POST_TYPE,
	ERROR_MISSIONID,
	ERROR_MISSIONTYPE,
	ERROR_WEEKLY_RANKING,
	ERROR_WRONG_MAP,
	ERROR_NICK,
};
} // namespace msg
