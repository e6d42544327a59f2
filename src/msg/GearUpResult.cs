/*
 * Gear upgrade codes: SUCCESS_FAILURE is 1, placed before the errors at 2 to 6.
 */
namespace msg
{
public enum GearUpResult
{
	SUCCESS,
	SUCCESS_FAILURE,
	ERROR_USER,
	ERROR_TARGET_ID,
	ERROR_SOURCE_ID,
	ERROR_MAX,
	ERROR_SERVER,
};
} // namespace msg
