/*
 * Dispatches an alternative query by pattern-matching the head of m51252's value. z153277 first
 * sets m49948 from z152475, replacing it with z152221's result unless z152223 returns FALSE, and
 * then calls z153279. z153279 tries a fixed sequence of matchers. The matchers defined here check
 * for functor m50608, then either bind one to four argument elements by position into a fresh
 * frame, or bind the whole argument list as a segment under m51810. The first match extends the
 * environment with its frame and calls that alternative's handler; if nothing matches, an
 * OutOfTheLanguageException is thrown.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public partial class AlternativeQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Forces three calls in order for their effects: m52480 on a list holding m52954, then
		/// m51448 on the value of z152483, then m52480 on a list holding SuccessFrame. Only after
		/// these does it build the result, which applies z152261 to the z149927 result followed by
		/// the elements of m49928 applied to m51810. The body is the same as z153295.
		/// </summary>
		public Flowable z153299(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Flowable) (env).lookupVariable(SymbolCatalog.m52480)).apply(((Compound) (Keywords.z152955 != null ? Keywords.z152955 : Keywords.z152955 = new Compound(((Sexp) (Keywords.m52954)), ((Compound) (Compound.nil))))), null, globals).forceAllSolutions();
			((Flowable) (env).lookupVariable(SymbolCatalog.m51448)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.z152483)).crossCons(((Flowable) (Compound.nil))), null, globals).forceAllSolutions();
			((Flowable) (env).lookupVariable(SymbolCatalog.m52480)).apply(((Compound) (Keywords.z151491 != null ? Keywords.z151491 : Keywords.z151491 = new Compound(((Sexp) (Keywords.SuccessFrame)), ((Compound) (Compound.nil))))), null, globals).forceAllSolutions();
			// The one-element Keywords lists are built on first use and kept in static fields, so
			// later calls reuse the same Compound.
			return ((Flowable) (env).lookupVariable(SymbolCatalog.z152261)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.z149927)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m49928)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m49676)).crossCons(((Flowable) (Compound.nil))), null, globals).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m49916)).apply(((Compound) (Keywords.z152263 != null ? Keywords.z152263 : Keywords.z152263 = new Compound(((Sexp) (Keywords.m52262)), ((Compound) (Compound.nil))))), null, globals).crossCons(((Flowable) (Compound.nil)))), null, globals).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m49928)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m51810)).crossCons(((Flowable) (Compound.nil))), null, globals).crossAppend(((Flowable) (Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Matcher that succeeds only when the checked expression carries functor m50608, and then
		/// hands its cdr (the arguments) on. Any other shape yields theEmptyStream, which callers
		/// compare by reference to detect failure.
		/// </summary>
		public Flowable m53298(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp) = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolCatalog.m50608)))) != null)
			{
				return z153297(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the argument list as both exp and iseg; the binding in m53296 reads only exp.
		/// </summary>
		public Flowable z153297(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Flowable) m53296(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m51810 to a SegmentAtom from exp to nil, so any argument count matches, including
		/// zero. For arguments (a b c) the frame gains m51810 bound to the segment over (a b c).
		/// The extended frame itself is returned as the match result.
		/// </summary>
		public Flowable m53296(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Flowable) (cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.m51810, ((Flowable) (new SegmentAtom(exp, ((Compound) (Compound.nil))))))))));
		}
		
		/// <summary>
		/// Defines m49948 from z152475 before dispatch so the handlers can read it. If z152223
		/// applied to z152475 has FALSE as its head, m49948 keeps that value; the TRUE branch only
		/// supplies something to force. Otherwise m49948 is set to z152221 applied to z152475. The
		/// define must come first so setVariable has a binding to update.
		/// </summary>
		public Flowable z153277(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) (env).defineVariable(SymbolCatalog.m49948, ((Flowable) (env).lookupVariable(SymbolCatalog.z152475)))).forceAllSolutions();
			((object) ((Flowable) (env).lookupVariable(SymbolCatalog.z152223)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.z152475)).crossCons(((Flowable) (Compound.nil))), null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ((Flowable) (env).setVariable(SymbolCatalog.m49948, ((Flowable) (env).lookupVariable(SymbolCatalog.z152221)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.z152475)).crossCons(((Flowable) (Compound.nil))), null, globals)))).forceAllSolutions();
			// Dispatch runs only after m49948 is settled, so every handler sees the final value.
			return z153279((env), globals);
		}
		
		/// <summary>
		/// Tries the alternatives in a fixed order and returns the first handler's result; later
		/// alternatives are not tried once one matches. The order matters: m53294 accepts any
		/// argument count under m50608, so moving it earlier would hide the one-to-four-element
		/// cases. Example: for head (F x y) with F being m50608 and the first two matchers failing,
		/// z153285 and z153287 fail on length, and z153289 binds m52286 = x and z152811 = y.
		/// </summary>
		public Flowable z153279(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp head = env.lookupVariable(SymbolCatalog.m51252).getHead();
			// Every attempt starts from this same empty frame, so bindings from a failed attempt
			// never reach the next one. Matchers reassign only their own parameter.
			Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Flowable match = default(Flowable);
			// Failure is the shared theEmptyStream instance, tested by reference; any other result
			// holds the bound frame, read back through getHead.
			if (((object) (((match) = (Flowable) z153281(head, emptyFrame, env, globals))) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Adjoining the match frame makes the pattern variables visible to the handler.
				// The argument lookups that follow run in this extended environment.
				env = (env).adjoin(((Frame) (object) ((Flowable) (match)).getHead()));
				// The handler receives the values of m49676, m51252 and m49948 as a three-element
				// argument list; the later branches pass the same list.
				return ((Flowable) (((Flowable) (env).lookupVariable(SymbolCatalog.z153031)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m49676)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m51252)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m49948)).crossCons(((Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)));
			}
			if (((object) (((match) = (Flowable) z153283(head, emptyFrame, env, globals))) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = (env).adjoin(((Frame) (object) ((Flowable) (match)).getHead()));
				// The second alternative's frame comes from m53282 and is used by handler z153061.
				return ((Flowable) (((Flowable) (env).lookupVariable(SymbolCatalog.z153061)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m49676)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m51252)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m49948)).crossCons(((Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)));
			}
			if (((object) (((match) = (Flowable) z153285(head, emptyFrame, env, globals))) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = (env).adjoin(((Frame) (object) ((Flowable) (match)).getHead()));
				// Four-argument case: handler m53102 sees m52286, z152811, m52276 and z152255
				// bound.
				return ((Flowable) (((Flowable) (env).lookupVariable(SymbolCatalog.m53102)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m49676)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m51252)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m49948)).crossCons(((Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)));
			}
			if (((object) (((match) = (Flowable) z153287(head, emptyFrame, env, globals))) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = (env).adjoin(((Frame) (object) ((Flowable) (match)).getHead()));
				// Three-argument case: handler m53178 sees m52286, z152811 and m52276 bound.
				return ((Flowable) (((Flowable) (env).lookupVariable(SymbolCatalog.m53178)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m49676)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m51252)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m49948)).crossCons(((Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)));
			}
			if (((object) (((match) = (Flowable) z153289(head, emptyFrame, env, globals))) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = (env).adjoin(((Frame) (object) ((Flowable) (match)).getHead()));
				// Two-argument case: handler z153213 sees m52286 and z152811 bound.
				return ((Flowable) (((Flowable) (env).lookupVariable(SymbolCatalog.z153213)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m49676)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m51252)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m49948)).crossCons(((Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)));
			}
			if (((object) (((match) = (Flowable) z153291(head, emptyFrame, env, globals))) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = (env).adjoin(((Frame) (object) ((Flowable) (match)).getHead()));
				// One-argument case: handler m53248 sees m52286 bound.
				return ((Flowable) (((Flowable) (env).lookupVariable(SymbolCatalog.m53248)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m49676)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m51252)).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m49948)).crossCons(((Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)));
			}
			if (((object) (((match) = (Flowable) m53294(head, emptyFrame, env, globals))) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = (env).adjoin(((Frame) (object) ((Flowable) (match)).getHead()));
				// Segment case: z153295 reads m51810 from the adjoined frame, so the adjoin must
				// come before this call.
				return z153295(env, globals);
			}
			// Reached when every alternative fails, for example when the head lacks functor m50608
			// and the first matcher also fails. The exception carries m49734.
			throw new OutOfTheLanguageException(((Flowable) (Keywords.m49734)));
		}
		
		/// <summary>
		/// Runs after the segment alternative matched. It forces the same three calls as z153299,
		/// and its m51810 lookup resolves to the segment bound by m53292.
		/// </summary>
		public Flowable z153295(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Flowable) (env).lookupVariable(SymbolCatalog.m52480)).apply(((Compound) (Keywords.z152955 != null ? Keywords.z152955 : Keywords.z152955 = new Compound(((Sexp) (Keywords.m52954)), ((Compound) (Compound.nil))))), null, globals).forceAllSolutions();
			((Flowable) (env).lookupVariable(SymbolCatalog.m51448)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.z152483)).crossCons(((Flowable) (Compound.nil))), null, globals).forceAllSolutions();
			((Flowable) (env).lookupVariable(SymbolCatalog.m52480)).apply(((Compound) (Keywords.z151491 != null ? Keywords.z151491 : Keywords.z151491 = new Compound(((Sexp) (Keywords.SuccessFrame)), ((Compound) (Compound.nil))))), null, globals).forceAllSolutions();
			// crossAppend with nil splices the m49928 result in as z152261's trailing arguments
			// rather than as one nested argument. For a two-element result r1 r2, the call gets
			// (z149927-result r1 r2).
			return ((Flowable) (env).lookupVariable(SymbolCatalog.z152261)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.z149927)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m49928)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m49676)).crossCons(((Flowable) (Compound.nil))), null, globals).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m49916)).apply(((Compound) (Keywords.z152263 != null ? Keywords.z152263 : Keywords.z152263 = new Compound(((Sexp) (Keywords.m52262)), ((Compound) (Compound.nil))))), null, globals).crossCons(((Flowable) (Compound.nil)))), null, globals).crossCons(((Flowable) (env).lookupVariable(SymbolCatalog.m49928)).apply(((Flowable) (env).lookupVariable(SymbolCatalog.m51810)).crossCons(((Flowable) (Compound.nil))), null, globals).crossAppend(((Flowable) (Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Same test as m53298: the m50608 functor is required, and the cdr goes to the segment
		/// binder; anything else yields theEmptyStream.
		/// </summary>
		public Flowable m53294(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp) = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolCatalog.m50608)))) != null)
			{
				return z153293(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Gives the argument list as both exp and iseg; m53292 binds from exp alone.
		/// </summary>
		public Flowable z153293(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Flowable) m53292(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m51810 to a SegmentAtom over the whole argument list. An empty list also matches,
		/// so this alternative accepts any count once the functor check passes.
		/// </summary>
		public Flowable m53292(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Flowable) (cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.m51810, ((Flowable) (new SegmentAtom(exp, ((Compound) (Compound.nil))))))))));
		}
		
		/// <summary>
		/// Matcher for the one-argument form under functor m50608; the arity test is done by
		/// m53290.
		/// </summary>
		public Flowable z153291(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp) = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolCatalog.m50608)))) != null)
			{
				return m53290(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tests for exactly one element without walking the list: non-nil with a nil cdr. For (a)
		/// it binds m52286 = a; for () or (a b) it returns theEmptyStream.
		/// </summary>
		public Flowable m53290(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) ((exp).cdr) == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.m52286, ((Flowable) (((exp).car)))))));
				return (Flowable) (cframe);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable z153289(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp) = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolCatalog.m50608)))) != null)
			{
				return m53288(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Length is checked first so the car/cdr walk never runs past the end. For (x y) the
		/// result is m52286 = x and z152811 = y; any other length fails.
		/// </summary>
		public Flowable m53288(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp).Length()) == 2)
			{
				cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.m52286, ((Flowable) (((exp).car)))))));
				exp = ((exp).cdr);
				cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.z152811, ((Flowable) (((exp).car)))))));
				exp = ((exp).cdr);
				return (Flowable) (cframe);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable z153287(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp) = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolCatalog.m50608)))) != null)
			{
				return m53286(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly three elements, bound by position. For (x y z) the result is m52286 = x, z152811
		/// = y and m52276 = z.
		/// </summary>
		public Flowable m53286(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp).Length()) == 3)
			{
				cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.m52286, ((Flowable) (((exp).car)))))));
				exp = ((exp).cdr);
				cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.z152811, ((Flowable) (((exp).car)))))));
				exp = ((exp).cdr);
				cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.m52276, ((Flowable) (((exp).car)))))));
				exp = ((exp).cdr);
				return (Flowable) (cframe);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable z153285(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp) = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolCatalog.m50608)))) != null)
			{
				return m53284(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly four elements, bound by position. For (p q r s) the result is m52286 = p,
		/// z152811 = q, m52276 = r and z152255 = s; three or five elements fail.
		/// </summary>
		public Flowable m53284(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp).Length()) == 4)
			{
				cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.m52286, ((Flowable) (((exp).car)))))));
				exp = ((exp).cdr);
				cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.z152811, ((Flowable) (((exp).car)))))));
				exp = ((exp).cdr);
				cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.m52276, ((Flowable) (((exp).car)))))));
				exp = ((exp).cdr);
				cframe = (cframe).addBinding(((Binding) (new Binding(SymbolCatalog.z152255, ((Flowable) (((exp).car)))))));
				exp = ((exp).cdr);
				return (Flowable) (cframe);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks functor m50608 and hands the argument list to m53282, whose result decides
		/// z153279's second alternative.
		/// </summary>
		public Flowable z153283(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp) = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolCatalog.m50608)))) != null)
			{
				return m53282(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
