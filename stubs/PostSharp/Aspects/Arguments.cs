// Stand-in for PostSharp.Aspects.Arguments: the argument list handed to an advice (empty for plain properties).
namespace PostSharp.Aspects
{
    public class Arguments
    {
        public static readonly Arguments Empty = new Arguments();
    }
}
