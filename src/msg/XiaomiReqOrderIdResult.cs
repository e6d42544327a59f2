/*
 * Order-ID request outcome codes, with SUCCESS at 0 and errors at 1 to 2.
 */
namespace msg
{
public enum XiaomiReqOrderIdResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_PRODUCT,
};
} // namespace msg
