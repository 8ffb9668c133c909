// Stand-in for Master Audio (Dark Tonic): the scripts only import DarkTonic.MasterAudio and call none of its
// members, so the namespace only needs to exist.
namespace DarkTonic.MasterAudio { internal static class NamespacePlaceholder { } }
