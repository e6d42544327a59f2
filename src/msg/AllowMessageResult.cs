namespace msg
{
public enum AllowMessageResult
{
	SUCCESS,
	ERROR_USER,
};
} // namespace msg
