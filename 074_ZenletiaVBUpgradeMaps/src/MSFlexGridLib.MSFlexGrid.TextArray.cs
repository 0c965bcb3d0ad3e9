/*
 * Builds a callable closure that computes its result from one argument expression, choosing by
 * which of two shapes that expression has. apply binds the incoming arguments to the variable
 * xxxx.z1983, and z11887 takes the head of that list and tries two chains of structural matchers
 * in order. Each chain passes a Frame of bindings through nested list walks, joined by flatmap
 * callbacks that come back in through call with a numeric label. The first frame of the first
 * chain that matches is adjoined to the environment, and m1898 or m1914 evaluates a nested
 * expression over the bound variables. If neither shape matches, the result is Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps
{
	
	[System.Serializable]
	 public class MSFlexGridLib_MSFlexGrid_TextArray:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public MSFlexGridLib_MSFlexGrid_TextArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// The exp parameter is not read here. All the input comes through args, which MUtils.mmpat
		/// matches against the pattern named by xxxx.z1983 in an environment built from this
		/// closure's captured env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(xxxx.z1983, args, this.env);
			return z11887(env, globals);
		}
		 
		/// <summary>
		/// Shape one is z11189(z1989(z1713, m986), m1184(m1892), m1186...) and goes to m1898. Shape
		/// two wraps that in m998(..., z1995) and goes to m1914. Shape one is tried first, so an
		/// expression of shape one is never handled by the second branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11887(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the bound argument list is examined. Any further arguments
			// are ignored by both matchers.
			Sexp arg0 = env.lookupVariable(xxxx.z1983).getHead(); 
			Flowable choice = null;
			Frame ncf = PairFrame.nil;
			// Both matchers start from the empty frame PairFrame.nil, so the only bindings they
			// see are the ones they add themselves. Failure is detected by reference comparison
			// with KStream.theEmptyStream.
			if((choice = z11897(arg0, ncf, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the result stream is used, so if several frames could match,
				// only the first one's bindings drive the evaluation.
				env = env.adjoin((Frame)choice.getHead());
				return m1898(env, globals);
			}
			else {
			// Reached only when shape one fails, for example when the head's outer functor is m998
			// rather than z11189.
			if((choice = z11913(arg0, ncf, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)choice.getHead());
				return m1914(env, globals);
			}
			else {
				// Neither shape matched. The closure returns Compound.nil instead of an empty
				// stream, so callers receive an empty list rather than a failure.
				choice = PairFrame.nil;
				return Compound.nil;
			}}
		}
		 
		/// <summary>
		/// Handles shape two. First it defines m1000 as m770 applied to z1713 and z11899 as m770
		/// applied to m1892, forcing each value at once. It does this before building the
		/// expression, because the expression looks both variables up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1914(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(xxxx.m1000, env.lookupVariable(xxxx.m770).apply(env.lookupVariable(xxxx.z1713).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(xxxx.z11899, env.lookupVariable(xxxx.m770).apply(env.lookupVariable(xxxx.m1892).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			// The nesting reads m772(m768(m1190(m1000, m1900(z11899, C), z11901(z11899, C)),
			// z1773(z11881)), m770(z1995)), where C is m768(m1000, z1773(z1797)). The one-element
			// argument lists for z1773 are built on first use, cached in xxxxx.m798 and
			// xxxxx.m1882, and reused afterwards.
			return env.lookupVariable(xxxx.m772).apply(env.lookupVariable(xxxx.m768).apply(env.lookupVariable(xxxx.m1190).apply(env.lookupVariable(xxxx.m1000).crossCons(env.lookupVariable(xxxx.m1900).apply(env.lookupVariable(xxxx.z11899).crossCons(env.lookupVariable(xxxx.m768).apply(env.lookupVariable(xxxx.m1000).crossCons(env.lookupVariable(xxxx.z1773).apply(xxxxx.m798 ?? (xxxxx.m798 = new Compound(xxxxx.z1797, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z11901).apply(env.lookupVariable(xxxx.z11899).crossCons(env.lookupVariable(xxxx.m768).apply(env.lookupVariable(xxxx.m1000).crossCons(env.lookupVariable(xxxx.z1773).apply(xxxxx.m798 ?? (xxxxx.m798 = new Compound(xxxxx.z1797, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(xxxx.z1773).apply(xxxxx.m1882 ?? (xxxxx.m1882 = new Compound(xxxxx.z11881, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m770).apply(env.lookupVariable(xxxx.z1995).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		 
		/// <summary>
		/// Matches the outer m998 layer of shape two, then passes its argument list to m1912.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11913(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m998)) != null)
			{
				return m1912(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// The first argument must match the inner z11189 structure (z11911). Label 4 then resumes
		/// in m1902 with the remaining arguments and each resulting frame. An empty argument list
		/// fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1912(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return z11911(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,4,new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Called back through label 4 with the frame from the inner structure. It binds z1995 to
		/// the last argument of m998.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1902(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This succeeds only for exactly one remaining element: the list is not nil and its
			// cdr is nil. So m998(X, y) binds z1995 to y, while m998(X) and m998(X, y, z) both
			// fail.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(xxxx.z1995, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// This is the same check on functor z11189 that z11897 makes, here applied to the first
		/// argument of m998.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11911(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11189)) != null)
			{
				return m1910(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Matches the first argument against z1989(...) through z11905. Label 3 then continues in
		/// z11903 with the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1910(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return z11905(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,3,new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Called back through label 3. The next argument must be an m1184 form (m1908), after
		/// which label 2 captures whatever follows.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11903(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m1908(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Called back through label 2. It always succeeds, even on an empty remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1906(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z11909(exp, exp, cframe, env, globals);
		}
		 
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11909(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds m1186 to a SegmentAtom over all remaining arguments. For z11189(z1989(a, b),
			// m1184(c), d, e), the segment holds (d e), and with no trailing arguments it holds an
			// empty list.
			return cframe = cframe.addBinding(new Binding(xxxx.m1186, new SegmentAtom(exp, Compound.nil)));
		}
		 
		/// <summary>
		/// The argument must have functor m1184. Its contents are checked by z11907.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1908(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1184)) != null)
			{
				return z11907(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11907(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This requires exactly one argument, which is bound to m1892. So m1184(c) binds c,
			// and m1184() or m1184(c, d) fails the chain.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(xxxx.m1892, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// The argument must have functor z1989. Its arity is checked by m1904.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11905(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1989)) != null)
			{
				return m1904(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1904(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required. They are bound in order: the first to z1713, the
			// second to m986. A z1989 form with one or three arguments returns the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z1713, exp.car));
				exp = exp.cdr;
				// exp was advanced one cell on the line above, so exp.car is now the second
				// argument.
				cframe = cframe.addBinding(new Binding(xxxx.m986, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Handles shape one. It defines m1000 and z11899 in the same way as m1914, and they must
		/// be defined before the expression below reads them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1898(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(xxxx.m1000, env.lookupVariable(xxxx.m770).apply(env.lookupVariable(xxxx.z1713).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(xxxx.z11899, env.lookupVariable(xxxx.m770).apply(env.lookupVariable(xxxx.m1892).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			// The core call m1190(m1000, m1900(z11899, C), z11901(z11899, C)), with C =
			// m768(m1000, z1773(z1797)), is wrapped by m768 with z1773(z11881) and then again with
			// z1773(m1874). The whole thing is passed as the single argument of m1058. This branch
			// has no z1995 value to combine with.
			return env.lookupVariable(xxxx.m1058).apply(env.lookupVariable(xxxx.m768).apply(env.lookupVariable(xxxx.m768).apply(env.lookupVariable(xxxx.m1190).apply(env.lookupVariable(xxxx.m1000).crossCons(env.lookupVariable(xxxx.m1900).apply(env.lookupVariable(xxxx.z11899).crossCons(env.lookupVariable(xxxx.m768).apply(env.lookupVariable(xxxx.m1000).crossCons(env.lookupVariable(xxxx.z1773).apply(xxxxx.m798 ?? (xxxxx.m798 = new Compound(xxxxx.z1797, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z11901).apply(env.lookupVariable(xxxx.z11899).crossCons(env.lookupVariable(xxxx.m768).apply(env.lookupVariable(xxxx.m1000).crossCons(env.lookupVariable(xxxx.z1773).apply(xxxxx.m798 ?? (xxxxx.m798 = new Compound(xxxxx.z1797, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(xxxx.z1773).apply(xxxxx.m1882 ?? (xxxxx.m1882 = new Compound(xxxxx.z11881, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1773).apply(xxxxx.z11875 ?? (xxxxx.z11875 = new Compound(xxxxx.m1874, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		 
		/// <summary>
		/// Entry to shape one. The head expression itself must carry functor z11189, with no m998
		/// wrapper.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11897(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z11189)) != null)
			{
				return m1896(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// The first argument goes through m1890 (z1989 with two arguments). Label 1 then continues
		/// in m1888 with the rest of the list. An empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1896(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m1890(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,1,new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Called back through label 1. The next argument must match m1894, and label 0 then
		/// captures the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1888(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return m1894(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// Called back through label 0. It always succeeds and binds m1186 to the remaining
		/// arguments, as z11909 does in the other chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11891(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z11895(exp, exp, cframe, env, globals);
		}
		 
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11895(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(xxxx.m1186, new SegmentAtom(exp, Compound.nil)));
		}
		 
		/// <summary>
		/// The second argument of shape one must have functor m1184.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1894(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m1184)) != null)
			{
				return z11893(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11893(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one element is accepted, and it is bound to m1892, so m1184(c) gives m1892 =
			// c.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(xxxx.m1892, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		/// <summary>
		/// The first argument of shape one must have functor z1989. Its two arguments are bound by
		/// z11889.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1890(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1989)) != null)
			{
				return z11889(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11889(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The same two-argument rule as m1904: z1713 gets the first argument and m986 the
			// second, and any other count fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z1713, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m986, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This is the continuation that the flatmap callbacks use. state[0] is the unmatched rest
		/// of the list, state[1] the environment and state[2] the globals, and arg is the frame
		/// produced by the previous matcher.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ff = null;
			// Each label maps to one GenericInternalFunction created above. Labels 4, 3 and 2
			// serve the shape-two chain, and labels 1 and 0 serve the shape-one chain, so
			// renumbering one side requires changing the other.
			switch(label)
			{
				case 4:
				ff = m1902((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 3:
				ff = z11903((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 2:
				ff = m1906((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 1:
				ff = m1888((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 0:
				ff = z11891((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			// An unknown label leaves ff null, and that null is what gets returned.
			return ff;
			
		}
	}
	
}
