using System.Collections.Generic;
using System.Linq;
using Privevex.Noah.JournalModule.Infrastructure;

namespace Privevex.Noah.JournalModule.Modules.ViewModel
{
    internal partial class RichTextEditorViewModel
    {
        #region Fields

        /// <summary> The module configuration that the host set. </summary>
        private object moduleConfig;

        #endregion

        #region Methods

        /// <summary> The templates for the template list: those with a text, by subject. </summary>
        private List<JournalTemplate> FilterJournalTemplate()
        {
            return Templates.Where(t => t != null && !string.IsNullOrEmpty(t.Template))
                            .OrderBy(t => t.Payload)
                            .ToList();
        }

        #endregion
    }
}
