using System.ComponentModel;
using System.Reflection;

namespace Privevex.Noah.JournalModule.Business
{
    /// <summary> State of a journal action; each description is its message text and translation key. </summary>
    public enum ActionEnum
    {
        [Description("Created")]
        Created,

        [Description("Edited")]
        Edited,

        [Description("Hard receipt")]
        HardReceipt,

        [Description("Cancelled")]
        Cancelled,

        [Description("Approved")]
        Approved,

        [Description("Closed")]
        Closed,

        [Description("Attached file")]
        AttachFile
    }

    public static class ActionEnumExtensions
    {
        /// <summary> The message text of the state: its description, else its name. </summary>
        public static string EnumMessageString(this ActionEnum value)
        {
            DescriptionAttribute attribute = typeof(ActionEnum).GetField(value.ToString()).GetCustomAttribute<DescriptionAttribute>();
            return attribute != null ? attribute.Description : value.ToString();
        }
    }
}
