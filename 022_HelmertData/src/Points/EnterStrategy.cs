namespace Helmert.Data.Points
{
    /// <summary>
    /// Order in which the points of the pairs are entered.
    /// </summary>
    public enum EnterStrategy
    {
        /// <summary>Source, target, source, target...</summary>
        Alternating,
        /// <summary>All sources first, then their targets.</summary>
        FstSrcThenTgt
    }

    /// <summary>
    /// Keyword that switches to the other entry strategy.
    /// </summary>
    public class StrategyKeyword : Keyword
    {
        public StrategyKeyword(EnterStrategy strategy)
        {
            Strategy = strategy;
        }

        public EnterStrategy Strategy { get; }

        public override string KeywordString => Strategy == EnterStrategy.Alternating ? Properties.Resources.KeywordAlternating : Properties.Resources.KeywordFstSrcThenTgt;
    }

    public static class EnterStrategyExtensions
    {
        /// <summary>
        /// The keyword of the other strategy, offered while entering with this one.
        /// </summary>
        public static StrategyKeyword GetInverseKeyword(this EnterStrategy strategy)
            => new StrategyKeyword(strategy == EnterStrategy.Alternating ? EnterStrategy.FstSrcThenTgt : EnterStrategy.Alternating);
    }
}
