/*
 * Item purchase outcome codes, with SUCCESS at 0 and errors at 1 to 5.
 */
namespace msg
{
public enum BuyItemResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_ID,
	ERROR_COIN,
	ERROR_MAX,
	ERROR_CASH,
};
} // namespace msg
