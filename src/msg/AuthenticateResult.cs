namespace msg
{
/// <summary>
/// SUCCESS_NOT_NICK is 1, the same number LoginResult uses for it.
/// </summary>
public enum AuthenticateResult
{
	SUCCESS,
	SUCCESS_NOT_NICK,
};
} // namespace msg
