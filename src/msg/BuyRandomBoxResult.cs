/*
 * Random-box purchase codes: SUCCESS is 0, SUCCESS_SALE is 1, and errors are 2 to 4.
 */
namespace msg
{
public enum BuyRandomBoxResult
{
	SUCCESS,
	SUCCESS_SALE,
	ERROR_USER,
	ERROR_COIN,
	ERROR_SERVER,
};
} // namespace msg
