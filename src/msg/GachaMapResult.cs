namespace msg
{
/// <summary>
/// Three codes only; ERROR_COIN is 2.
/// </summary>
public enum GachaMapResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_COIN,
};
} // namespace msg
