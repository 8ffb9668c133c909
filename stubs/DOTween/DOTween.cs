// Stand-in for DOTween (Demigiant): the scripts only import DG.Tweening and DG.Tweening.Plugins.Options and call
// none of their members, so each namespace only needs to exist.
namespace DG.Tweening { internal static class NamespacePlaceholder { } }

namespace DG.Tweening.Plugins.Options { internal static class NamespacePlaceholder { } }
