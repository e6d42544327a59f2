/*
 * Pet inventory outcome codes, with SUCCESS at 0 and errors at 1 to 5.
 */
namespace msg
{
public enum PetInvenResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_ID,
	ERROR_HAVE,
	ERROR_CASH,
	ERROR_MAX,
};
} // namespace msg
