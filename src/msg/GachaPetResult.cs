/*
 * Pet gacha codes: successes are 0 to 2, errors 3 to 9, and NEW equals 0.
 */
namespace msg
{
public enum GachaPetResult
{
	SUCCESS,
	SUCCESS_OVERLAP,
	SUCCESS_PAYBACK,
	ERROR_USER,
	ERROR_TYPE,
	ERROR_CASH,
	ERROR_COIN,
	ERROR_SERVER,
	ERROR_FULL,
	ERROR_GACHA,
	NEW = SUCCESS,
};
} // namespace msg
