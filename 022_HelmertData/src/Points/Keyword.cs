using System;

namespace Helmert.Data.Points
{
    /// <summary>
    /// Base class for keyword-objects
    /// </summary>
    public abstract class Keyword : IEquatable<Keyword>
    {
        /// <summary>
        /// Gets the keyword string to be displayed and compared.
        /// </summary>
        /// <value>
        /// The keyword string.
        /// </value>
        public abstract string KeywordString { get; }

        /// <summary>
        /// Comparism based on the KeywordString only.
        /// </summary>
        /// <param name="other">The <see cref="Keyword"/> to be compared with</param>
        /// <returns></returns>
        public bool Equals(Keyword other) => KeywordString.Equals(other?.KeywordString);

        /// <summary>
        /// Comparism based on the KeywordString only.
        /// </summary>
        /// <param name="obj">The <see cref="Keyword"/> to be compared with</param>
        /// <returns></returns>
        public override bool Equals(object obj) => Equals(obj as Keyword);

        /// <summary>
        /// Gets a hash code based on the KeywordString only.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() => KeywordString.GetHashCode();
    }
}
