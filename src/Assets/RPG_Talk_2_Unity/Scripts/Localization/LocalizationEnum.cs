namespace RPGTALK.Localization {
    /// <summary>
    /// Enum of all supported languages.
    /// </summary>
    public enum SupportedLanguages {
        /// <summary>
        /// Members are numbered from zero, so append new languages rather than inserting them.
        /// </summary>
        EN_US,
        ES,
        FR,
        PT_BR
    }
}
