/*
 * Order id result codes; SUCCESS is zero, errors follow in order.
 */
namespace msg
{
public enum BillingXiaomiReqOrderIdResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_PRODUCT,
};
} // namespace msg
