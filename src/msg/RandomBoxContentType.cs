namespace msg
{
/// <summary>
/// BONUS_BUFF is 0, so a default value is not EMPTY.
/// </summary>
public enum RandomBoxContentType
{
	BONUS_BUFF,
	RARE_MISSION,
	EMPTY,
};
} // namespace msg
