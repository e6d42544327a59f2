/*
 * Gear gacha outcome codes, with SUCCESS at 0 and errors at 1 to 3.
 */
namespace msg
{
public enum GachaGearResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_CASH,
	ERROR_SERVER,
};
} // namespace msg
