namespace ExamPool.Common
{
    /// <summary>
    /// Compared, as its integer value written as text, with the config key "mode".
    /// </summary>
    public enum Mode
    {
        Single = 0
    }
}
