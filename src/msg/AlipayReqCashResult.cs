/*
 * Cash request result codes, numbered from zero with SUCCESS first.
 */
namespace msg
{
public enum AlipayReqCashResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_ORDERID,
	ERROR_ALREADY,
	ERROR_FAILED,
	ERROR_AMOUNT,
};
} // namespace msg
