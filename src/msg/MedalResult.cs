/*
 * Medal outcome codes, with SUCCESS at 0 and errors at 1 to 3.
 */
namespace msg
{
public enum MedalResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_MEDAL,
	ERROR_ALREADY,
};
} // namespace msg
