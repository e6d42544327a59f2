/*
 * Help-request outcome codes: SUCCESS and OK are both 0, errors 1 to 8.
 */
namespace msg
{
public enum AskHelpResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_FRIEND,
	ERROR_ALREADY,
	ERROR_MAPID,
	ERROR_GAMEINFO,
	ERROR_MISSIONID,
	ERROR_MISSION,
	ERROR_MAX,
	OK = SUCCESS,
};
} // namespace msg
