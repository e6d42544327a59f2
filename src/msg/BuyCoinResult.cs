/*
 * Coin purchase outcome codes, with SUCCESS at 0 and errors at 1 to 3.
 */
namespace msg
{
public enum BuyCoinResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_ID,
	ERROR_CASH,
};
} // namespace msg
