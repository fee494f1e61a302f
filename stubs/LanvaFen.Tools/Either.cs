// Stand-in for the maker's LanvaFen.Tools library: only the members this project calls.
namespace LanvaFen.Tools
{
    /// <summary>Either a Left value (usually an error) or a Right one.</summary>
    public class Either<TLeft, TRight>
    {
        public TLeft Left { get; private set; }
        public TRight Right { get; private set; }
        public bool IsRight { get; private set; }

        public static Either<TLeft, TRight> CreateLeft(TLeft value) { return new Either<TLeft, TRight> { Left = value }; }
        public static Either<TLeft, TRight> CreateRight(TRight value) { return new Either<TLeft, TRight> { Right = value, IsRight = true }; }
    }
}
