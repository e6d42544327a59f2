namespace msg
{
/// <summary>
/// Starts at 1, so the default 0 matches no named skill.
/// </summary>
public enum SkillId
{
	SKILL_A = 1,
	SKILL_B,
	SKILL_C,
};
} // namespace msg
