namespace msg
{
/// <summary>
/// Three positional codes; ERROR_ID is 2.
/// </summary>
public enum WithdrawResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_ID,
};
} // namespace msg
