namespace msg
{
/// <summary>
/// Four positional codes, 0 to 3; SUCESS is another name for SUCCESS (0).
/// </summary>
public enum CouponResult
{
	SUCCESS,
	ERROR_USER,
	ERROR_ALREADY,
	ERROR_CODE,
	SUCESS = SUCCESS,
};
} // namespace msg
