namespace msg
{
/// <summary>
/// NONE is 0, so a default-initialised medal reads as NONE.
/// </summary>
public enum MedalType
{
	NONE,
	GOLD,
	SILVER,
	BRONZE,
};
} // namespace msg
