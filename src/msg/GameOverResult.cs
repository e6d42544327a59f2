/*
 * Game-over codes: SUCCESS is 0, SUCCESS_BESTSCORE is 1, and errors are 2 to 7.
 */
namespace msg
{
public enum GameOverResult
{
	SUCCESS,
	SUCCESS_BESTSCORE,
	ERROR_USER,
	ERROR_KEY,
	ERROR_DUPLICATED,
	ERROR_GAMEINFO,
	ERROR_SERVER,
	ERROR_ABUSING,
};
} // namespace msg
