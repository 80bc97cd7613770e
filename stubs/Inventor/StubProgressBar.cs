// Stands in for Inventor.ProgressBar: counts its steps and keeps its message.
namespace Inventor.Stub
{
    public class StubProgressBar : ProgressBar
    {
        public StubProgressBar(string title, int numberOfSteps)
        {
            Title = title;
            NumberOfSteps = numberOfSteps;
        }

        public string Title { get; }

        public int NumberOfSteps { get; }

        public int Step { get; private set; }

        public bool IsClosed { get; private set; }

        public string Message { get; set; }

        /// <summary>
        /// Inventor moves the bar it shows on by one step; this stub only counts and shows nothing.
        /// </summary>
        public void UpdateProgress() => Step++;

        public void Close() => IsClosed = true;
    }
}
