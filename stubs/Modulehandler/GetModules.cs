// Stand-in for the host's module list: the host adds its modules at start-up.
using System.Collections.Generic;

namespace Shared.Modulehandler
{
    public static class GetModules
    {
        public static List<ModuleInfo> Modules { get; } = new List<ModuleInfo>();
    }

    /// <summary> A module of the host. </summary>
    public class ModuleInfo
    {
        public short ModulId { get; set; }

        public string ModulAlias { get; set; }
    }
}
