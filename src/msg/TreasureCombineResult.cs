namespace msg
{
/// <summary>
/// ERROR_TREASURE: a treasure sent is not held.
/// </summary>
public enum TreasureCombineResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_TREASURE,
	ERROR_SERVER,
};
} // namespace msg
