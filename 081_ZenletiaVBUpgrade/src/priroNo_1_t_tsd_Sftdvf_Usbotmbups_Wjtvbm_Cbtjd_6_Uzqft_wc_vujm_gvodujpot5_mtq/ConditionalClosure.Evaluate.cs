/*
 * Dispatches on the shape of an argument expression, then binds variables and builds a nested call
 * through functions looked up in the environment. RunClauses reads the head of m51252 and tries
 * four matchers in a fixed order, each starting from the empty PairFrame.nil. The first matcher
 * that returns something other than KStream.theEmptyStream has its frame adjoined onto env and
 * picks a continuation; if none match, an OutOfTheLanguageException is thrown. The
 * EvaluateAlternate path runs ResolveFirstClause, ResolveSecondClause and ResolveThirdClause in
 * turn, and the EvaluateFallback path runs ResolveFourthClause, ResolveFifthClause and
 * ResolveSixthClause. Each chain defines z152251 by applying m52068, splits its segment into slot
 * bindings, and applies z152261 to arguments built from those slots; two constant lists are built
 * once and cached in static Keywords fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	
	public partial class ConditionalClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// Succeeds only for a form whose functor is m52076 and that has no arguments. A null
		/// result from wfeFunctorCheckExpression counts as no match, and the remaining cdr must be
		/// Compound.nil. On success the caller's cframe comes back with no bindings added. For
		/// example, the same functor with one argument yields KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m52076)) != null)
			{
				// A match is cast to Compound so that its cdr, the argument list after the
				// functor, can be checked for emptiness.
				return this.EvaluateEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Emptiness is decided by identity against the Compound.nil singleton, so any tail with at
		/// least one element fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds a two-item list to m49676 and m51252, the symbols that RunClauses and the third
		/// and sixth clauses later look up. For example, (p q) gives m49676=p and m51252=q. A list
		/// of any other length yields KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Bindings start from the empty PairFrame.nil rather than a caller frame, so the
			// returned frame holds exactly these two bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _macroTmpVar_49670 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length is checked before any car/cdr walk, so a list of one or three items fails
			// outright and is never partly bound.
			if (exp.Length() == 2)
			{
				_macroTmpVar_49670 = _macroTmpVar_49670.addBinding(new Binding(SymbolCatalog.m49676, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				_macroTmpVar_49670 = _macroTmpVar_49670.addBinding(new Binding(SymbolCatalog.m51252, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return _macroTmpVar_49670;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Takes no expression; every input is read from env, starting with m51252 in RunClauses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.RunClauses(env, globals);
		}
		
		/// <summary>
		/// Tries the clauses in order: MatchOptionalFunctor, MatchAlternativeFunctor,
		/// EvaluateFallback, then EvaluateAlternate. The first non-empty result has its frame head
		/// adjoined onto env, and control continues in the matching setup or resolve method. The
		/// order matters because the last two test the same functor, so reordering them changes
		/// which path wins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head value of the m51252 stream is examined here.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _Generator7_exprs = env.lookupVariable(SymbolCatalog.m51252).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _Generator7_t = null;
			// Each matcher below gets this empty frame as its starting point.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _Generator7_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool _ctx_Generator7_19_11;
			// On a match, the adjoined frame makes the matcher's bindings visible to
			// SetUpAlternativeQuery through env.
			if (!((object)(_Generator7_t = this.MatchOptionalFunctor(_Generator7_exprs, _Generator7_cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_Generator7_t.getHead());
				return this.SetUpAlternativeQuery(env, globals);
			}
			else
			{
				// Reached only when MatchOptionalFunctor returned the empty stream.
				_ctx_Generator7_19_11 = !((object)(_Generator7_t = this.MatchAlternativeFunctor(_Generator7_exprs, _Generator7_cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if (_ctx_Generator7_19_11)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_Generator7_t.getHead());
					return this.SetUpQuery(env, globals);
				}
				else
				{
					// Both EvaluateFallback and EvaluateAlternate test functor m50608. Because
					// this test runs first, EvaluateAlternate handles that functor only when
					// EvaluateAnd returns the empty stream.
					_ctx_Generator7_19_11 = !((object)(_Generator7_t = this.EvaluateFallback(_Generator7_exprs, _Generator7_cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (_ctx_Generator7_19_11)
					{
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_Generator7_t.getHead());
						return this.ResolveFourthClause(env, globals);
					}
					else
					{
						// Last clause. On success, env carries m52286 and the m51810 segment that
						// ResolveFirstClause reads.
						_ctx_Generator7_19_11 = !((object)(_Generator7_t = this.EvaluateAlternate(_Generator7_exprs, _Generator7_cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
						if (_ctx_Generator7_19_11)
						{
							env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_Generator7_t.getHead());
							return this.ResolveFirstClause(env, globals);
						}
						else
						{
							// No clause matched the expression. The dispatch throws instead of
							// returning an empty stream.
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Defines z152251 as m52068 applied to three items: the m51810 segment, z149699 called
		/// with a three-element SuccessFrame list, and z149699 called with no arguments. It then
		/// hands off to ResolveSecondClause, which requires that value to be a three-item segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Alias of the incoming env; defineVariable below writes z152251 into it, and the same
			// env is passed on.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment __ctx_Generator7_24_5_Env = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom _macroVar_4_ = SymbolCatalog.z152251;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable reqIdGenYarn98 = env.lookupVariable(SymbolCatalog.m52068);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idStore20 = env.lookupVariable(SymbolCatalog.m51810);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable reqIdGenYarn925 = env.lookupVariable(SymbolCatalog.z149699);
			Compound _ctx_Generator7_27_70_Generator_25941;
			// Lazy static cache. On first use a list of three Keywords.SuccessFrame entries is
			// built and stored in Keywords.m52252, and later calls reuse that same list.
			if ((object)Keywords.m52252 != null) _ctx_Generator7_27_70_Generator_25941 = Keywords.m52252; else 
			{
				_ctx_Generator7_27_70_Generator_25941 = new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, (Compound)Compound.nil)));
				Keywords.m52252 = _ctx_Generator7_27_70_Generator_25941;
			}
			((Sexp)__ctx_Generator7_24_5_Env.defineVariable(_macroVar_4_, reqIdGenYarn98.apply(idStore20.crossCons(reqIdGenYarn925.apply(_ctx_Generator7_27_70_Generator_25941, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
			return this.ResolveSecondClause(env, globals);
		}
		
		/// <summary>
		/// Pulls z152251 apart into three slots. Because RunClauses has already committed to this
		/// path, a mismatch throws instead of falling back to another clause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _Generator7_tuple = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _Generator7_t = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _Generator7_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchSegment starts from an empty frame. For example, a segment over (a b c) gives
			// m52276=a, z152255=b and z152231=c, and these are adjoined for ResolveThirdClause.
			if (!((object)(_Generator7_t = this.MatchSegment(_Generator7_tuple, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_Generator7_t.getHead());
				return this.ResolveThirdClause(env, globals);
			}
			else
			{
				// The value of z152251 was not a SegmentAtom of exactly three items.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);
			}
		}
		
		/// <summary>
		/// Transforms z152231 in place, then applies z152261 to five arguments built from the slots
		/// bound by ResolveSecondClause and from m49676 and m52286.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z152231 is replaced by m52226 applied to its current value, and the replacement is
			// forced. The final call therefore reads the transformed value, not the raw third
			// slot.
			env.setVariable(SymbolCatalog.z152231, env.lookupVariable(SymbolCatalog.m52226).apply(env.lookupVariable(SymbolCatalog.z152231).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ctx_Generator11_34_4_Flowable = env.lookupVariable(SymbolCatalog.z152261);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ctx_Generator11_35_4_Flowable = env.lookupVariable(SymbolCatalog.z149927);
			// Part of the first argument: m49928 applied to m49676. It is paired below with m49916
			// applied to the cached list (m52296) and passed to z149927.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ctx_Generator11_36_4_Flowable = env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ctx_Generator11_37_46_Flowable = env.lookupVariable(SymbolCatalog.m49916);
			Compound _ctx_Generator11_37_88_Generator_25929;
			// Same lazy-cache pattern as above. The one-element list in Keywords.z152297 is shared
			// with ResolveSixthClause.
			if ((object)Keywords.z152297 != null) _ctx_Generator11_37_88_Generator_25929 = Keywords.z152297; else 
			{
				_ctx_Generator11_37_88_Generator_25929 = new Compound(Keywords.m52296, (Compound)Compound.nil);
				Keywords.z152297 = _ctx_Generator11_37_88_Generator_25929;
			}
			// Arguments to z152261, in order: the z149927 result; m52298 applied to z152299 of
			// (z149937(m49938(), m52286), z152139); z149937(z150237(), m52276); z149937(z150237(),
			// z152255); and the updated z152231. Each list is built by chaining crossCons down to
			// Compound.nil.
			return __ctx_Generator11_34_4_Flowable.apply(__ctx_Generator11_35_4_Flowable.apply(__ctx_Generator11_36_4_Flowable.crossCons(__ctx_Generator11_37_46_Flowable.apply(_ctx_Generator11_37_88_Generator_25929, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(Keywords.z152139.crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152231).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Accepts only a SegmentAtom whose items number exactly three. Any other expression, or a
		/// segment of another length, yields KStream.theEmptyStream. On success it returns cframe
		/// extended with the three slot bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _Generator7__ignore_tmp;
			if ((expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
				if ((object)(_Generator7__ignore_tmp = this.BindThreeSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// The cast is safe to rely on here because every non-empty return of
				// BindThreeSlots is the extended frame.
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)_Generator7__ignore_tmp;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Binds list items, in order, to m52276, z152255 and z152231. The length check runs first,
		/// so a short or long list adds nothing and returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152231, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches functor m50608 with at least one argument. The argument list is split by
		/// BindHeadAndTail into a head value and a tail segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608)) != null)
			{
				return this.BindHeadAndTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Splits the arguments into a head and the rest. For example, (x y z) gives m52286=x with
		/// m51810 as a segment over (y z); (x) gives an empty segment; and () fails with the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)exp.car)); exp = (Compound)exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp now points past the head, and it is passed as both the segment start and iseg.
			return this.BindSegment3(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Always succeeds. It wraps the rest of the list, from exp up to Compound.nil, as a
		/// SegmentAtom bound to m51810. ResolveFirstClause passes that segment as the first item of
		/// its m52068 call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same steps as ResolveFirstClause for the EvaluateFallback path. It differs in two ways:
		/// z149699 receives a two-element SuccessFrame list, and ResolveFifthClause then expects a
		/// two-item segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment __ctx_Generator7_25_5_Env = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom _macroVar_4_ = SymbolCatalog.z152251;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable reqIdGenYarn93 = env.lookupVariable(SymbolCatalog.m52068);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idStore20 = env.lookupVariable(SymbolCatalog.m51810);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable reqIdGenYarn921 = env.lookupVariable(SymbolCatalog.z149699);
			Compound _ctx_Generator7_28_70_Generator_25897;
			// Lazy cache for the two-element list, kept separately in Keywords.m52326 so that it
			// does not clash with the three-element list.
			if ((object)Keywords.m52326 != null) _ctx_Generator7_28_70_Generator_25897 = Keywords.m52326; else 
			{
				_ctx_Generator7_28_70_Generator_25897 = new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, (Compound)Compound.nil));
				Keywords.m52326 = _ctx_Generator7_28_70_Generator_25897;
			}
			((Sexp)__ctx_Generator7_25_5_Env.defineVariable(_macroVar_4_, reqIdGenYarn93.apply(idStore20.crossCons(reqIdGenYarn921.apply(_ctx_Generator7_28_70_Generator_25897, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
			return this.ResolveFifthClause(env, globals);
		}
		
		/// <summary>
		/// Requires z152251 to be a two-item segment. For example, (b c) gives z152255=b and
		/// z152231=c. This path binds no m52276, and ResolveSixthClause builds no argument from it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFifthClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _Generator7_tuple = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _Generator7_t = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _Generator7_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)(_Generator7_t = this.MatchSegmentPair(_Generator7_tuple, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_Generator7_t.getHead());
				return this.ResolveSixthClause(env, globals);
			}
			else
			{
				// The value of z152251 was not a SegmentAtom of exactly two items.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);
			}
		}
		
		/// <summary>
		/// Like ResolveThirdClause, but the final call passes four arguments: the z149927 result,
		/// the m52298 result, z149937(z150237(), z152255), and the updated z152231.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSixthClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z152231 is run through m52226 and forced before the final call reads it.
			env.setVariable(SymbolCatalog.z152231, env.lookupVariable(SymbolCatalog.m52226).apply(env.lookupVariable(SymbolCatalog.z152231).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ctx_Generator11_35_4_Flowable = env.lookupVariable(SymbolCatalog.z152261);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ctx_Generator11_36_4_Flowable = env.lookupVariable(SymbolCatalog.z149927);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ctx_Generator11_37_4_Flowable = env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ctx_Generator11_38_46_Flowable = env.lookupVariable(SymbolCatalog.m49916);
			Compound _ctx_Generator11_38_88_Generator_25885;
			// Reuses the Keywords.z152297 list if ResolveThirdClause already built it, and builds
			// it otherwise.
			if ((object)Keywords.z152297 != null) _ctx_Generator11_38_88_Generator_25885 = Keywords.z152297; else 
			{
				_ctx_Generator11_38_88_Generator_25885 = new Compound(Keywords.m52296, (Compound)Compound.nil);
				Keywords.z152297 = _ctx_Generator11_38_88_Generator_25885;
			}
			return __ctx_Generator11_35_4_Flowable.apply(__ctx_Generator11_36_4_Flowable.apply(__ctx_Generator11_37_4_Flowable.crossCons(__ctx_Generator11_38_46_Flowable.apply(_ctx_Generator11_38_88_Generator_25885, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(Keywords.z152139.crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152231).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
		}
		
		/// <summary>
		/// Same shape test as MatchSegment, but it delegates to BindTwoSlots, so only segments of
		/// exactly two items succeed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _Generator7__ignore_tmp;
			if ((expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
				if ((object)(_Generator7__ignore_tmp = this.BindTwoSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)_Generator7__ignore_tmp;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Binds list items, in order, to z152255 and z152231 after confirming the length is 2.
		/// Other lengths return the empty stream with nothing bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152231, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the same functor test as EvaluateAlternate, but passes the argument list to
		/// EvaluateAnd. That result alone decides whether RunClauses takes the ResolveFourthClause
		/// path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m50608)) != null)
			{
				// The cdr drops the functor, so EvaluateAnd sees only the arguments.
				return this.EvaluateAnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
