using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Kablok.Runtime
{
    /// <summary>Casts the generated code writes as calls.</summary>
    public static class RuntimeHelpers
    {
        /// <summary>The value as a T (a plain cast: a value of another type throws InvalidCastException).</summary>
        public static T CastAs<T>(object value)
        {
            return (T)value;
        }
    }
}

namespace Zenletia.Kablok.Runtime.utils
{
    /// <summary>Identity tests of the generated matchers (the same object, or not).</summary>
    public static class STools
    {
        public static bool STEQ(object x, object y)
        {
            return x == y;
        }

        public static bool STNEQ(object x, object y)
        {
            return x != y;
        }
    }

    /// <summary>Stream tests of the generated matchers.</summary>
    public static class EnumeratorFormatter
    {
        /// <summary>True when the stream is the empty stream (no solution, a failed match).</summary>
        public static bool isEmptyStream(Flowable stream)
        {
            return (object)stream == (object)KStream.theEmptyStream;
        }
    }
}
