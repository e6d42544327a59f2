/*
 * Billing outcome codes, with SUCCESS at 0 and errors numbered 1 to 7.
 */
namespace msg
{
public enum BillingAppleResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_PRODUCT,
	ERROR_ALREADY,
	ERROR_VERIFY,
	ERROR_FRIEND,
	ERROR_PID,
	ERROR_IOS_VERSION,
};
} // namespace msg
