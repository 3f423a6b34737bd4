namespace Lorrolor.Report.Core
{
    /// <summary>
    /// A query or report parameter: its key, value and display text.
    /// </summary>
    public class Param
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Text { get; set; }
    }
}
