namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// Which settings file GlobalCacheService.SaveConfig writes.
    /// </summary>
    public enum SaveConfigEnum
    {
        All = 0,
        /// <summary>The program's own settings, ProgramConfig.</summary>
        Loc = 1,
        SeparatePrintConfig = 2,
        SeparateConfig = SeparatePrintConfig,
        分单配置 = SeparatePrintConfig
    }
}
