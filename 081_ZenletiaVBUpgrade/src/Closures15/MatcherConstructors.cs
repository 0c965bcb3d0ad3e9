using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures15
{
    // Built as new X(env) by their callers; the constructor keeps the environment the way the
    // sibling matchers of ClosureMatchers do.
    public partial class ClosureMatchers
    {
        public partial class AlternativeMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public AlternativeMatcher(Environment e)
            {
                env = e;
            }
        }

        public partial class ArgumentListMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public ArgumentListMatcher(Environment e)
            {
                env = e;
            }
        }
    }
}
