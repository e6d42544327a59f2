/*
 * Help-denial outcome codes, with SUCCESS at 0 and errors at 1 to 4.
 */
namespace msg
{
public enum DenyHelpResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_FRIEND,
	ERROR_POST,
	ERROR_POSTTYPE,
};
} // namespace msg
