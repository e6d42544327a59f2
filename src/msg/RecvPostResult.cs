/*
 * Receive-post outcome codes, with SUCCESS at 0 and errors at 1 to 5.
 */
namespace msg
{
public enum RecvPostResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_POST,
	ERROR_TYPE,
	ERROR_ATTACH,
	ERROR_SERVER,
};
} // namespace msg
