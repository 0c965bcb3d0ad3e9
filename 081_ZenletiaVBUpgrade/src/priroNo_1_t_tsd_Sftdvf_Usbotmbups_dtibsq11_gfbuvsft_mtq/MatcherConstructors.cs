using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    // The matchers below are built as new X(env) by their callers; the constructor keeps the
    // environment the way the sibling matchers of this package do.
    public partial class RuleClosure4
    {
        public partial class GuardedMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public GuardedMatcher(Environment e)
            {
                env = e;
            }
        }

        public partial class BindingMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public BindingMatcher(Environment e)
            {
                env = e;
            }
        }
    }

    public partial class StreamClosure
    {
        public partial class EnvironmentMatcher2 : SchMatcherFunc
        {
            private Environment env = null;
            public EnvironmentMatcher2(Environment e)
            {
                env = e;
            }
        }
    }

    public partial class AmbClosure
    {
        public partial class ConjunctionMatcher : SchMatcherFunc
        {
            public ConjunctionMatcher(Environment e)
            {
                env = e;
            }
        }
    }
}
