/*
 * Invite outcome codes, with SUCCESS at 0 and errors at 1 to 4.
 */
namespace msg
{
public enum InviteResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_FRIEND,
	ERROR_INVITED,
	ERROR_MAX,
};
} // namespace msg
