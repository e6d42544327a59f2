/*
 * Billing outcome codes, with SUCCESS at 0 and errors numbered 1 to 10.
 */
namespace msg
{
public enum BillingNaverResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_PRODUCT,
	ERROR_ALREADY,
	ERROR_RECEIPT,
	ERROR_PURCHASE,
	ERROR_VERIFY,
	ERROR_PAYSEQ,
	ERROR_PRODUCTID,
	ERROR_FRIEND,
	ERROR_PID,
};
} // namespace msg
