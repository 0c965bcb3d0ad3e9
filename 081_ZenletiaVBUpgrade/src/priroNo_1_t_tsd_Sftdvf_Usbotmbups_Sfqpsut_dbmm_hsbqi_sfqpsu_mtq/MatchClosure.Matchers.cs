/*
 * Matches s-expressions against patterns for a closure. Each matcher takes an expression and a
 * Frame of bindings. It yields the Frame, possibly extended, when there is one match,
 * KStream.theEmptyStream when there is none, or a stream of frames when there are several. Functor
 * matchers check the head symbol, then hand the argument list to a second method that checks the
 * count and binds values. Guard methods evaluate a test in env joined with a match frame and keep
 * that frame only when the test is not Globals.FALSE. Segment matchers walk a list one position at
 * a time and merge alternative matches through flatmap and interleave with numbered
 * GenericInternalFunction or GenericPromise continuations. m181786 defines two variables, forces
 * them, and then returns a constant picked by trying two patterns in order.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
	public partial class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Matches an expression whose head is SymbolTable2.m181804 and which has exactly one
		/// argument, adding no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181896(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from the functor check means no match, so the method returns the empty
			// stream. Otherwise the expression is cast to Compound and its cdr, the argument list,
			// goes on to z1181895.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m181804);
			if (exp != null)
			{
				return z1181895(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element and returns cframe unchanged. For
		/// example, arguments (x) give cframe, while () or (x y) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181895(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Filters a match result through the test in z1181891 and returns the original frame when
		/// the test passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181894(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A failed match returns at once, so the test is never evaluated without bindings.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable templocalvar0 = null;
			// The match frame is joined to env, so the test's variable lookups can see the frame's
			// bindings, such as m181890 from m181892.
			templocalvar0 = z1181891(env.adjoin((Frame) matchresult), globals);
			if (templocalvar0 == KStream.theEmptyStream)
			{
				templocalvar0 = KStream.theEmptyStream;
			}
			else if (templocalvar0.isSingletonStream())
			{
				// This is a reference comparison with Globals.FALSE. Any other single value counts
				// as success, and the result is matchresult rather than the test's own value.
				if (templocalvar0 != Globals.FALSE)
				{
					templocalvar0 = matchresult;
				}
				else
				{
					templocalvar0 = KStream.theEmptyStream;
				}
			}
			else
			{
				// When the test yields several values, each one goes to internal function 21 of
				// this closure, with matchresult captured so it can be returned.
				templocalvar0 = templocalvar0.flatmap(new GenericInternalFunction(this, 21, new object[]{matchresult}));
			}
			return templocalvar0;
		}
		
		/// <summary>
		/// Builds the two-element list (value of m181890, value of m181860) by crossCons onto nil.
		/// It then applies the value bound to z1181715 to that list, passing null as the second
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181891(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolTable2.z1181715).apply(env.lookupVariable(SymbolTable2.m181890).crossCons(env.lookupVariable(SymbolTable2.m181860).crossCons(Compound.nil)), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181892(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds m181890 to the whole expression in a new frame. This is the symbol that
			// z1181891 reads in its test.
			cframe = cframe.addBinding(new Binding(SymbolTable2.m181890, exp));
			return cframe;
		}
		
		/// <summary>
		/// Has the same guard shape as m181894, but uses the test in m181880 and internal function
		/// 20 for the case of several test values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181883(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable templocalvar1 = null;
			templocalvar1 = m181880(env.adjoin((Frame) matchresult), globals);
			if (templocalvar1 == KStream.theEmptyStream)
			{
				templocalvar1 = KStream.theEmptyStream;
			}
			else if (templocalvar1.isSingletonStream())
			{
				if (templocalvar1 != Globals.FALSE)
				{
					templocalvar1 = matchresult;
				}
				else
				{
					templocalvar1 = KStream.theEmptyStream;
				}
			}
			else
			{
				templocalvar1 = templocalvar1.flatmap(new GenericInternalFunction(this, 20, new object[]{matchresult}));
			}
			return templocalvar1;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181880(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The inner call applies m181788 to (value of z1181669). The outer call applies
			// z1181715 to (value of z1181489, that inner result).
			return env.lookupVariable(SymbolTable2.z1181715).apply(env.lookupVariable(SymbolTable2.z1181489).crossCons(env.lookupVariable(SymbolTable2.m181788).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181881(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds z1181489, the variable that m181880 reads, to the whole expression.
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1181489, exp));
			return cframe;
		}
		
		/// <summary>
		/// Matches with m181868, then passes each resulting frame to internal function 19.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181870(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable templocalvar2 = null;
			templocalvar2 = m181868(exp, cframe, env, globals);
			// The captured value is the full original exp, not its argument list, so the
			// continuation can reach the whole expression again.
			return templocalvar2.flatmap(new GenericInternalFunction(this, 19, new object[]{exp, env, globals}));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181873(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Makes the same binding as z1181881, with z1181489 bound to the whole expression.
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1181489, exp));
			return cframe;
		}
		
		/// <summary>
		/// Matches an expression headed by SymbolTable2.z1181869 with exactly one argument and
		/// binds that argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181868(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1181869);
			if (exp != null)
			{
				return z1181867(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument and binds m181866 to the argument itself, which is
		/// exp.car. For example, arguments (5) bind m181866 to 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181867(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.m181866, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches an expression headed by SymbolTable2.z1181781 with any number of arguments,
		/// including none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181858(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1181781);
			if (exp != null)
			{
				return z1181857(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181857(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m181856(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m181498 to a SegmentAtom that runs from exp to nil, which covers the whole
		/// argument list. For example, (h a b) binds the segment (a b), and (h) binds an empty
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181856(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.m181498, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Defines z1181787 and z1181789 in env and calls forceAllSolutions on each value before
		/// dispatching through z1181791. z1181789 applies m181788 to the result of applying m181716
		/// to (value of z1181669), while z1181787 applies m181788 directly to (value of z1181669).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181786(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTable2.z1181787, env.lookupVariable(SymbolTable2.m181788).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable2.z1181789, env.lookupVariable(SymbolTable2.m181788).apply(env.lookupVariable(SymbolTable2.m181716).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return z1181791(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181791(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Takes the head of the value bound to m181498, which m181856 binds as a SegmentAtom.
			// That head is the subject the cases below test.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp templocalvar3 = env.lookupVariable(SymbolTable2.m181498).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable templocalvar4 = null;
			// Each case starts from the empty PairFrame.nil. The frames that a case produces are
			// not kept, because only success or failure picks the result.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame templocalvar5 = PairFrame.nil;
			// The cases are tried in order and the first success wins. If both z1181817 and
			// m181854 would match, m181818 is returned.
			if ((templocalvar4 = z1181817(templocalvar3, templocalvar5, env, globals)) != KStream.theEmptyStream)
			{
				return ConstantTable.m181818;
			}
			if ((templocalvar4 = m181854(templocalvar3, templocalvar5, env, globals)) != KStream.theEmptyStream)
			{
				return ConstantTable.z1181855;
			}
			templocalvar4 = PairFrame.nil;
			// When neither case matches, the result is Compound.nil.
			return Compound.nil;
		}
		
		/// <summary>
		/// Accepts only SegmentAtom values. Its segmentValue list is then searched by z1181819.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181854(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return z1181853(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181853(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z1181819(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches a list for the first position where m181844 matches. It binds m181708 to the
		/// segment of elements skipped so far, from iseg up to the current position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181819(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame that was passed in, without the m181708 binding, so that the promise
			// can restart the search from a clean frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localnextcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable templocalvar6 = null;
			// The segment starts and ends at exp, so the skipped prefix is empty at first.
			SegmentAtom newiseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m181708, newiseg));
			while (exp != Compound.nil)
			{
				if ((templocalvar6 = m181844(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Returns the matches found at this position at once. Matches at later
					// positions come from promise 18, which captures the current position, the
					// segment start and the unbound frame, and the two sources are interleaved.
					return templocalvar6.interleave(new GenericPromise(this, 18, new object[]{exp, iseg, localnextcframe, env, globals}));
				}
				exp = exp.cdr;
				// Moves the end of the same SegmentAtom that the frame already holds, so the bound
				// prefix grows as the scan advances. For (a b c), the scan tries (a b c) with
				// prefix (), then (b c) with (a), then (c) with (a b).
				newiseg.setEnd(exp);
			}
			// Here exp is nil, so m181844 returns the empty stream. A list with no matching
			// position therefore fails.
			return m181844(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the current element with m181842 and passes the rest of the list to internal
		/// function 17 with each resulting frame. An empty list gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181844(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable templocalvar7 = m181842(exp.car, cframe, env, globals);
				return templocalvar7.flatmap(new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds m181698 to a segment that runs from exp to nil, which is the whole remaining list,
		/// and adds no other check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181820(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z1181843(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181843(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.m181698, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Matches an expression headed by SymbolTable2.m181668 with at least one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181842(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m181668);
			if (exp != null)
			{
				return z1181841(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181841(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument is matched by m181824, and that result is passed through
				// m181826. The remaining arguments go to internal function 16 with each frame that
				// survives.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable templocalvar8 = m181826(m181824(exp.car, cframe, env, globals), env, globals);
				return templocalvar8.flatmap(new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires a one-element list and matches its only element with m181840.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181821(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return m181840(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the same head symbol, m181668, as m181842, but matches the first argument with
		/// z1181833 instead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181840(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m181668);
			if (exp != null)
			{
				return z1181839(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181839(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument is matched by z1181833, and the rest go to internal function
				// 15 with each resulting frame.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable templocalvar9 = z1181833(exp.car, cframe, env, globals);
				return templocalvar9.flatmap(new GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches every element of the list with z1181835 and succeeds only when the whole list is
		/// used up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181827(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m181838(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181838(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable templocalvar10 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame localnextcframe = cframe;
			while (exp != Compound.nil)
			{
				// Each element is matched against the frame produced by the previous element,
				// which is held in localnextcframe.
				if ((templocalvar10 = z1181835(exp.car, localnextcframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (templocalvar10.isSingletonStream())
					{
						// A single result lets the loop go on with that frame directly, without
						// building a stream.
						localnextcframe = (Frame) templocalvar10.getHead();
					}
					else
					{
						// Several results stop the loop. exp has already moved past the current
						// element, so internal function 14 receives only the elements still to be
						// matched.
						return templocalvar10.flatmap(new GenericInternalFunction(this, 14, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// An element that fails ends the match. m181836 returns the empty stream
					// because exp is not nil here.
					return m181836(exp, cframe, env, globals);
				}
			}
			// The list is used up, so m181836 returns cframe, which is the frame passed into
			// m181838.
			return m181836(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts any element and returns the frame unchanged, adding no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1181835(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds with cframe only when no elements are left. For example, a remaining list of ()
		/// gives cframe, and (x) gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m181836(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
