/*
 * Cash request outcome codes, with SUCCESS at 0 and errors at 1 to 5.
 */
namespace msg
{
public enum XiaomiReqCashResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_ORDERID,
	ERROR_ALREADY,
	ERROR_FAILED,
	ERROR_AMOUNT,
};
} // namespace msg
