/*
 * Order id request result codes: SUCCESS is zero, then errors.
 */
namespace msg
{
public enum BillingAlipayReqOrderIdResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_PRODUCT,
};
} // namespace msg
