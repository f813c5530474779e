namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary>
    /// A text template for journal entries. <see cref="Payload"/> holds the subject before the
    /// first '|'; <see cref="Template"/> holds the text.
    /// </summary>
    public class JournalTemplate
    {
        public string Payload { get; set; }

        public string Template { get; set; }
    }
}
