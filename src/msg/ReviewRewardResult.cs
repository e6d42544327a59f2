namespace msg
{
/// <summary>
/// Three codes; ERROR_ALREADY is 2.
/// </summary>
public enum ReviewRewardResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_ALREADY,
};
} // namespace msg
