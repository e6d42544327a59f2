/*
 * Reward kinds run from NOTHING at 0 to GEAR at 12, and the trailing SIZE is 13.
 */
namespace msg
{
public enum RewardType
{
	NOTHING,
	TICKET,
	COIN,
	CASH,
	PET,
	CHAR,
	SOCIAL,
	ITEM,
	SPECIALTICKET,
	TREASURE,
	PET_SPECIFIC,
	PET_S,
	GEAR,
	SIZE,
};
} // namespace msg
