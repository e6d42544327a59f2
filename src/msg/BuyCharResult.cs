namespace msg
{
/// <summary>
/// 0 is SUCCESS_CASH (also named SUCCESS), 1 SUCCESS_COIN, errors from 2.
/// </summary>
public enum BuyCharResult
{
	SUCCESS_CASH,
	SUCCESS_COIN,
	ERROR_USER,
	ERROR_CHARID,
	ERROR_HAVE,
	ERROR_CASH,
	ERROR_COIN,
	ERROR_NOTSELL,
	SUCCESS = SUCCESS_CASH,
};
} // namespace msg
