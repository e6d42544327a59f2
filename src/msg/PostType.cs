/*
 * Post kinds run from NONE at 0 to REFILL_REWARD at 22; the trailing SIZE is 23, which is their
 * count, so a new kind belongs above SIZE.
 */
namespace msg
{
public enum PostType
{
	NONE,
	SYSTEM,
	ASK_HELP,
	SUCCESS_HELP,
	ASK_HELP_REWARD,
	INVITE_REWARD,
	INVITE_EVENT,
	DAILY_REWARD,
	RIVAL_ASSET,
	SOCIAL_GACHA,
	SEND_TICKET,
	TICKET_REWARD,
	PET_PAYBACK,
	BOAST,
	MAIN_EVENT,
	GM_TOOL,
	RIVAL_SCORE,
	PUSH_EVENT,
	COUPON,
	PRESENT,
	MEDAL_REWARD,
	LADDER_REWARD,
	REFILL_REWARD,
	SIZE,
};
} // namespace msg
