/*
 * Asset rank query outcome codes, with SUCCESS at 0 and errors at 1 to 2.
 */
namespace msg
{
public enum AssetQueryRankResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_NOT_EXIST,
};
} // namespace msg
