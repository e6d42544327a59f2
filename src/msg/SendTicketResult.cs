/*
 * Send-ticket outcome codes, with SUCCESS at 0 and errors at 1 to 5.
 */
namespace msg
{
public enum SendTicketResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_MAX,
	ERROR_FRIEND,
	ERROR_COOLTIME,
	ERROR_OFF,
};
} // namespace msg
