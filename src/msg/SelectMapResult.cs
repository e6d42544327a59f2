/*
 * Map selection outcome codes, with SUCCESS at 0 and errors at 1 to 5.
 */
namespace msg
{
public enum SelectMapResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_CASH,
	ERROR_MAPID,
	ERROR_LEVEL,
	ERROR_ONLYRANDOM,
};
} // namespace msg
