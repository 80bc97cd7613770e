namespace Helmert.Data.Points
{
    /// <summary>
    /// What a point prompt gives: a point, a keyword or a cancel.
    /// </summary>
    public abstract class EnterPointResult
    {
    }

    public class PointResult : EnterPointResult
    {
        public PointResult(EnteredPoint enteredPoint)
        {
            EnteredPoint = enteredPoint;
        }

        public EnteredPoint EnteredPoint { get; }
    }

    public class KeywordResult : EnterPointResult
    {
        public KeywordResult(Keyword keyword)
        {
            Keyword = keyword;
        }

        public Keyword Keyword { get; }

        public bool IsFinish => Keyword is FinishedKeyword;
    }

    public class CancelResult : EnterPointResult
    {
    }
}
