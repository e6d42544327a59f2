namespace msg
{
/// <summary>
/// Four positional codes; ERROR_CODE is 3 and must stay last.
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
