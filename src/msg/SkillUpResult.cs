/*
 * Skill upgrade outcome codes, with SUCCESS at 0 and errors at 1 to 4.
 */
namespace msg
{
public enum SkillUpResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_ID,
	ERROR_COIN,
	ERROR_MAX,
};
} // namespace msg
