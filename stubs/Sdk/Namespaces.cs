// Stand-in for the Kakao API (Assets.Script.KakaoApi) and the Common library: the files import these namespaces
// but call nothing of theirs, so each holds only an empty placeholder type.
namespace Assets.Script.KakaoApi
{
	internal static class Placeholder { }
}

namespace Common
{
	internal static class Placeholder { }
}
