// Stand-in for the HOTween tween library: WorldRankWinCode and WeeklyRankPopWinCode import its namespaces but use none of it.
namespace Holoville.HOTween
{
	/// <summary>Placeholder so the using directive compiles.</summary>
	public static class HOTween { }
}

namespace Holoville.HOTween.Core
{
	/// <summary>Placeholder so the using directive compiles.</summary>
	public abstract class ABSTweenComponent { }
}
