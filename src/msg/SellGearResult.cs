/*
 * Gear sale outcome codes, with SUCCESS at 0 and errors at 1 to 3.
 */
namespace msg
{
public enum SellGearResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_ID,
	ERROR_SERVER,
};
} // namespace msg
