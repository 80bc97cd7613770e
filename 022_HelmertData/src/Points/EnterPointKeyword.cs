namespace Helmert.Data.Points
{
    /// <summary>
    /// Keyword that switches to another way of entering points.
    /// </summary>
    public class EnterPointKeyword : Keyword
    {
        public EnterPointKeyword(string keywordString)
        {
            KeywordString = keywordString;
        }

        public override string KeywordString { get; }
    }
}
