namespace msg
{
/// <summary>
/// NORMAL is 0, so an unset field reads as NORMAL.
/// </summary>
public enum GachaPetType
{
	NORMAL,
	GOOD,
	BEST,
};
} // namespace msg
