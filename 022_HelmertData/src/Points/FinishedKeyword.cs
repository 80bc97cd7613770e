namespace Helmert.Data.Points
{
    /// <summary>
    /// Keyword that ends the entry of point pairs.
    /// </summary>
    public class FinishedKeyword : Keyword
    {
        public override string KeywordString => Properties.Resources.KeywordFinished;
    }
}
