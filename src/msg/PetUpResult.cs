/*
 * Pet upgrade outcome codes, with SUCCESS at 0 and errors at 1 to 5.
 */
namespace msg
{
public enum PetUpResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_ID,
	ERROR_HAVE,
	ERROR_COIN,
	ERROR_MAX,
};
} // namespace msg
