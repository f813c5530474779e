using System.Collections.Generic;

namespace JournalModule.Infrastructure
{
    /// <summary> Configuration that the host and its modules exchange, entry by entry. </summary>
    public class ModuleConfiguration
    {
        public Dictionary<string, object> Data { get; } = new Dictionary<string, object>();

        /// <summary> Set by a module once it has filled its entries. </summary>
        public bool Filled { get; set; }
    }
}
