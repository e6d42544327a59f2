using System;
using UnityEngine;

/// <summary>
/// Ability ids of balloons, characters, gear and random-box buffs (the tables' abilityId). 0 is no
/// ability; ids from 100 are the characters' active skills, which get the skill button.
/// </summary>
public enum ABILLTY
{
	_ReBirth = 1,
	_CharReBirth,
	_rocketreBirth,
	_TimeMaxAdd,
	_TimeSlow,
	_timeHealAdd,
	_BirthTimeAdd,
	_DamageMinus,
	_TrapIgnore,
	_Sos,
	_HeartMake,
	_PowMaxAdd,
	_PowAdd,
	_StealUp,
	_StealLong,
	_StealSpeedUp,
	_StealPowEasy,
	_StealScoreAdd,
	_GoldStealMake,
	_ExpAdd,
	_GoldAdd,
	_BounsScoreAdd,
	_DollarScoreAdd,
	_DiamondScoreAdd,
	_BounsLoadAdd,
	_BounsGageAdd,
	_BounsSpeedUp,
	_BounsDirMake,
	_StartDashTimeAdd,
	_MagnetTimeAdd,
	_Magnet,
	_NotFallAdd,
	_FlyTimeAdd,
	_LuckyTimeAdd,
	_InvenAdd,
	_SpeedUp,
	_DoubleJump,
	_RopeSpeedUp,
	_RopeTimeUp,
	_RopePowUp,
	_RopeScoreUp,
	_RopeGoldUp,
	_StarMake,
	_GiftBox,
	_MoneyBagMake,
	_CloudMake,
	_CoinAMake,
	_CoinBMake,
	_UFOeff,
	_BullsMake,
	_FoxBarrier,
	_Tteokguk,
	_Chocolate,
	_CherryBlossom,
	_Emerald,
	_AcPoco = 100,
	_AcHell,
	_AcEli,
	_AcCatch,
	_AcKura,
	_AcRama,
	_AcMiho,
	_AcRope,
}

/// <summary>
/// Reward kinds: the numbers of msg.RewardType (post AttachType, table rewardType), under the
/// several names the files give them.
/// </summary>
public enum rewardType
{
	REWARD_TICKET = 1,
	REWARD_COIN,
	REWARD_CASH,
	REWARD_PET,
	REWARD_CHAR,
	REWARD_SOCIAL,
	REWARD_ITEM,
	REWARD_GOLDENTICKET,
	REWARD_TREASURE,
	REWARD_PET_SPECIFIC,
	REWARD_PET_S,
	REWARD_EQUIP,
	_exp,
	CouponCode,

	REWARD_CHARACTER = REWARD_CHAR,
	REWARD_BALLON = REWARD_PET_SPECIFIC,
	REWARD_GRADE_UP = REWARD_PET_S,
	LIFE_UP = REWARD_TICKET,
	COIN = REWARD_COIN,
	GOLD = REWARD_COIN,
	CASH = REWARD_CASH,
	GALNOZA = REWARD_SOCIAL,
	_tiket = REWARD_TICKET,
	_gold = REWARD_COIN,
	_gem = REWARD_CASH,
	Egg = REWARD_PET,
	Char = REWARD_CHAR,
	Ball = REWARD_PET_SPECIFIC,
	Skill = REWARD_PET_S,
	Equipment = REWARD_EQUIP,
	Ladder = REWARD_TREASURE,	// a mission reward: a treasure, its rank in RewardParam2
}

/// <summary>
/// What a pick-up turns into (ChangeCoin).
/// </summary>
public enum ChangeCoinType
{
	_NONE,
	_Star,
	_Star1,
	_BIGCOIN,
	_ShowTime,
	_GiftBox,
	_MoneyBag,
	_Cloud,
	_CoinA,
	_CoinB,
	_Bulls,
	_FoxBarrier,
	_Tteokguk,
	_Emerald,
	_POW,
	_POWTHROW,
	_Time,
	_Heart,
	_Chill,
}

/// <summary>
/// Post kinds the mailbox shows: the numbers of msg.PostType.
/// </summary>
public enum postType
{
	postType_RequestHelp = 2,
	postType_helpSuccess = 3,
	postType_helpFail = 4,
	postType_getsocial = 9,
	postType_getTicket = 10,
	postType_cheerup = 13,
}

/// <summary>
/// Messages sent to a friend, logged by KakaoSendLog.
/// </summary>
public enum KakaoSendType
{
	_BOAST,
	_ASKHELP,
}

/// <summary>
/// A script's settings on a map piece, stored with the map (MapObj.mMyComponentList).
/// </summary>
[Serializable]
public class MyComponent
{
	public string name;
	public float[] data;
}

/// <summary>
/// A placed map piece, ordered by x (LandMake.SortPosX).
/// </summary>
public class ObjInfo
{
	public Vector3 position;
}
