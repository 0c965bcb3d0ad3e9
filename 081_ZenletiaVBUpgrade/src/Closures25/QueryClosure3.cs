/*
 * Builds a declaration result from variables in the closure's environment. It derives a qualified
 * name and adjusts the modifier segment, and it may push renames for the last parameter. It then
 * applies a custom mapping looked up by that name, rewrites the last parameter through pattern
 * matching, and assembles Result from these pieces. apply starts Evaluate, which calls the helpers
 * in a fixed order and forces each step, and all of them read and write the shared Environment.
 * The matchers return a frame on success or KStream.theEmptyStream on failure, and their deferred
 * work comes back through call by label number.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures25
{
	[Serializable()]
	public class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// The globals argument is not stored; only env (through the base) and the closure id are
		/// kept.
		/// </summary>
		public QueryClosure3(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Continuation dispatcher: each label matches the number given to a
		/// GenericInternalFunction or GenericPromise below, and state holds that object's captured
		/// values in the order passed. arg is the value flowing in, a frame for the matchers and a
		/// result value for labels 0 and 1. For labels 4 to 6, state[0] is the suffix where a split
		/// matched, so taking its cdr resumes the split search one item further on. An unlisted
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable v = null;
			switch (label)
			{
				case 7 :
					v = BindExpression((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				case 6 :
					v = ProcessSegmentOperands(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
					break;
				case 5 :
					v = ExpandSegmentItems(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
					break;
				case 4 :
					v = ExpandTailSegment(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
					break;
				case 3 :
					v = ExpandRestOfItems((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				case 2 :
					v = TestSegmentTail((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2],(Globals) state[3]);
					break;
				case 1 :
					v = ReduceCondition((Sexp) arg,(Environment) state[0],(Globals) state[1]);
					break;
				case 0 :
					v = ReduceConstant((Sexp) arg,(Environment) state[0],(Globals) state[1]);
					break;
			}
			return v;
		}
		/// <summary>
		/// Selects which body apply runs; only id 0 has one here.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// With id 0 and no arguments, Evaluate runs. Any arguments give the empty-stream path
		/// below: the CallXOperator expression yields an empty stream, any other symbol is returned
		/// unchanged, and anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable v = null;
			Flowable globalScopeFrame = null;
			switch (closureid)
			{
				case 0 :
					if (args == Compound.nil)
					{
						globalScopeFrame = PairFrame.nil;
						// Evaluate runs in the captured environment extended with an empty frame,
						// so the variables it defines have a fresh frame to go into.
						v = Evaluate(env.adjoin((Frame) globalScopeFrame.getHead()),globals);
					}
					else
					{
						globalScopeFrame = KStream.theEmptyStream;
					}
					break;
			}
			if (globalScopeFrame == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperator)
				{
					v = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					v = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return v;
		}
		
		/// <summary>
		/// The copy keeps the closure id but is bound to the given environment; passing null for
		/// globals is harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure3(closureid, env, null);
		}
		
		/// <summary>
		/// Each step ends in forceAllSolutions so its side effects on the environment happen before
		/// the next step reads them. CompleteName is CurrentModuleName, DotSeparator and NameSymbol
		/// joined by StringAppend; it is computed before any custom mapping can rename NameSymbol,
		/// so the mapping is looked up under the original name. ToAProp is IsEmptySegment(Params)
		/// combined through ReduceCondition.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolRegistry.CompleteName, env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp) InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolRegistry.ToAProp, env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 1, env, globals)))).forceAllSolutions();
			// The public modifier is added only when generating C# and TestFirstCondition finds no
			// VB access modifier among the Modifiers items.
			if (env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead() != Globals.FALSE && TestFirstCondition(env,globals).getHead() != Globals.FALSE)
			{
				env.setVariable(SymbolRegistry.Modifiers,env.lookupVariable(SymbolRegistry.AddPublicModifierIfNotPresent).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			}
			// TranslatingProp stays TRUE for every later step and is cleared again just before
			// Result is returned.
			env.setVariable(SymbolRegistry.TranslatingProp,Globals.TRUE).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolRegistry.LastParamRenamed, Globals.FALSE)).forceAllSolutions();
			// When ArgName of LastParam differs from the case-sensitive value string,
			// RunDeferredQuery pushes renames and sets LastParamRenamed so they are popped at the
			// end.
			if (env.lookupVariable(SymbolRegistry.StringEquals).apply(MUtils.the_sexecuting(SymbolRegistry.ArgName,env.lookupVariable(SymbolRegistry.LastParam)).crossCons(env.lookupVariable(SymbolRegistry.GenerateCasesensitiveValueString).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
			{
				RunDeferredQuery(env,globals).forceAllSolutions();
			}
			// SegmentMinus removes the static marker segment from Modifiers. If that leaves
			// nothing while generating C#, the next step puts a lone public marker in its place.
			env.setVariable(SymbolRegistry.Modifiers,env.lookupVariable(SymbolRegistry.SegmentMinus).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.StaticMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			if (env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead() != Globals.FALSE && env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				env.setVariable(SymbolRegistry.Modifiers,env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.PublicMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			}
			((Sexp) env.defineVariable(SymbolRegistry.CustomMapInfo, Compound.nil)).forceAllSolutions();
			// The custom mapping lookup runs only when CachedEwiResult is null.
			if (env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CachedEwiResult).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				// This must run before Result is built, because the mapping can replace TypeName,
				// Modifiers and NameSymbol, all of which are read into Result.
				ProcessCondition(env,globals).forceAllSolutions();
			}
			// If Params and LastParam match the expected shapes, LastParam is rewritten; otherwise
			// it is left as it was and the call returns nil.
			MatchFirstClause(env,globals).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolRegistry.Result, env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.SubDeclMarker).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossAppend(env.lookupVariable(SymbolRegistry.Modifiers).crossAppend(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgListMarker).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(env.lookupVariable(SymbolRegistry.LastParam).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IsBody).crossAppend(Compound.nil)))))), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The renames pushed by RunDeferredQuery stay in the table while Result is built and
			// are removed only afterwards.
			if (env.lookupVariable(SymbolRegistry.LastParamRenamed).getHead() != Globals.FALSE)
			{
				ResetState(env,globals).forceAllSolutions();
			}
			env.setVariable(SymbolRegistry.TranslatingProp,Globals.FALSE).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.Result);
		}
		
		/// <summary>
		/// Two removals mirror the two AddRename calls in RunDeferredQuery; the first is forced
		/// here and the second is returned for the caller to force.
		/// </summary>
		public Flowable ResetState(Environment env, Globals globals)
		{
			MUtils.the_sexecuting(SymbolRegistry.RemoveLastRename,env.lookupVariable(SymbolRegistry.RenamingTable)).apply(Compound.nil, null, globals).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolRegistry.RemoveLastRename,env.lookupVariable(SymbolRegistry.RenamingTable)).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Params must be a segment whose last item has the form (ArgMarker s1... (OptionalMarker)
		/// s2...). Only the first solution frame is used, and its bindings FirstParams, ArgS1 and
		/// ArgS2 are adjoined to env. Example: Params segment (p1 (ArgMarker a (OptionalMarker) b))
		/// gives FirstParams (p1), ArgS1 (a) and ArgS2 (b).
		/// </summary>
		public Flowable MatchFirstClause(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.Params).getHead();
			Flowable globalScopeFrame = null;
			Frame cframe = PairFrame.nil;
			globalScopeFrame = ExpandSegment(exp,cframe,env,globals);
			if (globalScopeFrame != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) globalScopeFrame.getHead());
				return MatchRemainingClauses(env,globals);
			}
			globalScopeFrame = PairFrame.nil;
			return Compound.nil;
		}
		
		/// <summary>
		/// LastParam must have the form (ArgMarker m... T n), with any number of leading items and
		/// exactly two after them; on success, AdvanceClauses runs with LpModifers, LpType, LpName
		/// and LastArgument bound.
		/// </summary>
		public Flowable MatchRemainingClauses(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.LastParam).getHead();
			Flowable globalScopeFrame = null;
			Frame cframe = PairFrame.nil;
			globalScopeFrame = ExpandExpression(exp,cframe,env,globals);
			if (globalScopeFrame != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) globalScopeFrame.getHead());
				return AdvanceClauses(env,globals);
			}
			globalScopeFrame = PairFrame.nil;
			return Compound.nil;
		}
		
		/// <summary>
		/// Rebuilds LastParam by applying ArgMarker to OptionalMarker() followed by the LpModifers
		/// items, LpType and LpName. SetInfo then copies info from LastArgument, the original
		/// LastParam, onto the new value. MakeByval is applied last, and its result becomes the
		/// final LastParam.
		/// </summary>
		public Flowable AdvanceClauses(Environment env, Globals globals)
		{
			env.setVariable(SymbolRegistry.LastParam,env.lookupVariable(SymbolRegistry.ArgMarker).apply(env.lookupVariable(SymbolRegistry.OptionalMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.LpModifers).crossAppend(env.lookupVariable(SymbolRegistry.LpType).crossCons(env.lookupVariable(SymbolRegistry.LpName).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
			MUtils.the_sexecuting(SymbolRegistry.SetInfo,env.lookupVariable(SymbolRegistry.LastParam)).apply(env.lookupVariable(SymbolRegistry.LastArgument).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(SymbolRegistry.LastParam,MUtils.the_sexecuting(SymbolRegistry.MakeByval,env.lookupVariable(SymbolRegistry.LastParam)).apply(Compound.nil, null, globals));
		}
		
		/// <summary>
		/// Every frame the functor match produces is passed to label 7, which also binds the whole
		/// original expression as LastArgument.
		/// </summary>
		public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable globalScopeFrame = null;
			globalScopeFrame = CheckExpressionFunctor(exp,cframe,env,globals);
			return globalScopeFrame.flatmap(new GenericInternalFunction(this, 7, exp, env, globals));
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.LastArgument, exp));
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp is headed by ArgMarker; otherwise its
		/// cdr holds the operands.
		/// </summary>
		public Flowable CheckExpressionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgMarker);
			if (exp != null)
			{
				return ProcessOperands(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessSegmentOperands(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tries each split of the operands into a prefix (LpModifers) and a suffix of exactly two
		/// items. Example: operands (m1 m2 T n) fail at lengths 4 and 3 and succeed at 2, giving
		/// LpModifers (m1 m2), LpType T and LpName n.
		/// </summary>
		public Flowable ProcessSegmentOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame globalFrame = cframe;
			Flowable cframes = null;
			// The same SegmentAtom is bound and then widened by setEnd, so the bound prefix always
			// ends where the loop currently stands.
			SegmentAtom iargs = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.LpModifers, iargs));
			while (exp != Compound.nil)
			{
				if ((cframes = BindPairOperands(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					// The promise resumes from globalFrame, the frame before LpModifers was bound,
					// so later splits can be produced lazily after this one.
					return cframes.interleave(new GenericPromise(this, 6, exp, iseg, globalFrame, env, globals));
				}
				exp = (Compound) exp.cdr;
				iargs.setEnd(exp);
			}
			// Here exp is nil, whose length is not 2, so this yields the empty stream.
			return BindPairOperands(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Succeeds only for exactly two items, binding the first to LpType and the second to
		/// LpName.
		/// </summary>
		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			switch (exp.Length())
			{
				case 2 :
					cframe = cframe.addBinding(new Binding(SymbolRegistry.LpType, exp.car));
					exp = (Compound) exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolRegistry.LpName, (Sexp) exp.car));
					exp = (Compound) exp.cdr;
					return cframe;
				default:
					return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			switch (exp is SegmentAtom)
			{
				case true :
					return ExpandSegmentValue((Compound) ((SegmentAtom) exp).segmentValue(),cframe,env,globals);
				default:
					return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentItems(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Same split search as ProcessSegmentOperands, binding the prefix to FirstParams.
		/// ExpandLastItem accepts only a one-item suffix, so FirstParams ends up as every item but
		/// the last.
		/// </summary>
		public Flowable ExpandSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame globalFrame = cframe;
			Flowable cframes = null;
			SegmentAtom iargs = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FirstParams, iargs));
			while (exp != Compound.nil)
			{
				if ((cframes = ExpandLastItem(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return cframes.interleave(new GenericPromise(this, 5, exp, iseg, globalFrame, env, globals));
				}
				exp = (Compound) exp.cdr;
				iargs.setEnd(exp);
			}
			return ExpandLastItem(exp,cframe,env,globals);
		}
		
		public Flowable ExpandLastItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only for a list of exactly one item.
			switch (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				case false:
					return KStream.theEmptyStream;
				default:
					return ExpandItem(exp.car,cframe,env,globals);
			}
		}
		
		public Flowable ExpandItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgMarker);
			if (exp != null)
			{
				return ExpandItemTail(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandItemTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandTailSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Splits the ArgMarker operands around the first item that ExpandTailItems accepts; the
		/// prefix is bound to ArgS1.
		/// </summary>
		public Flowable ExpandTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame globalFrame = cframe;
			Flowable cframes = null;
			SegmentAtom iargs = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgS1, iargs));
			while (exp != Compound.nil)
			{
				if ((cframes = ExpandTailItems(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return cframes.interleave(new GenericPromise(this, 4, exp, iseg, globalFrame, env, globals));
				}
				exp = (Compound) exp.cdr;
				iargs.setEnd(exp);
			}
			return ExpandTailItems(exp,cframe,env,globals);
		}
		
		public Flowable ExpandTailItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			switch (exp != Compound.nil)
			{
				case true:
					// The suffix head must be a bare (OptionalMarker) form; label 3 then binds
					// everything after it as ArgS2.
					return ExpandHeadItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
				default:
					return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandRestOfItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The bound segment runs from exp to the end of the list, so ArgS2 is the whole
			// remainder, possibly empty.
			SegmentAtom args = new SegmentAtom(exp,Compound.nil);
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgS2,args));
		}
		
		public Flowable ExpandHeadItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.OptionalMarker);
			if (exp != null)
			{
				return CheckEndOfList(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts the OptionalMarker form only when it has no operands.
		/// </summary>
		public Flowable CheckEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			switch (exp == Compound.nil)
			{
				case true :
					return cframe;
				default:
					return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Three outcomes: a null mapping returns TRUE and changes nothing else; a non-segment
		/// mapping is applied field by field through ProcessBranch; a segment mapping is stored in
		/// CachedEwiResult.
		/// </summary>
		public Flowable ProcessCondition(Environment env, Globals globals)
		{
			env.setVariable(SymbolRegistry.CustomMapInfo,env.lookupVariable(SymbolRegistry.ApplyCustomMappingToProperty).apply(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			if (env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				return Globals.TRUE;
			}
			if (env.lookupVariable(SymbolRegistry.IsSegment).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				return ProcessBranch(env,globals);
			}
			return env.setVariable(SymbolRegistry.CachedEwiResult,env.lookupVariable(SymbolRegistry.CustomMapInfo));
		}
		
		/// <summary>
		/// TypeName is replaced only when NewTargetType is non-empty, and Modifiers only when
		/// NewVisibility is neither null nor empty. NameSymbol is always replaced by NewMethodName.
		/// </summary>
		public Flowable ProcessBranch(Environment env, Globals globals)
		{
			if (env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.NewTargetType,env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				env.setVariable(SymbolRegistry.TypeName,MUtils.the_sexecuting(SymbolRegistry.NewTargetType,env.lookupVariable(SymbolRegistry.CustomMapInfo))).forceAllSolutions();
			}
			if (env.lookupVariable(SymbolRegistry.IsNull).apply(MUtils.the_sexecuting(SymbolRegistry.NewVisibility,env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
				&& env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.NewVisibility,env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				env.setVariable(SymbolRegistry.Modifiers,MUtils.the_sexecuting(SymbolRegistry.NewVisibility,env.lookupVariable(SymbolRegistry.CustomMapInfo))).forceAllSolutions();
			}
			return env.setVariable(SymbolRegistry.NameSymbol,MUtils.the_sexecuting(SymbolRegistry.NewMethodName,env.lookupVariable(SymbolRegistry.CustomMapInfo)));
		}
		
		/// <summary>
		/// The flag is set first so Evaluate knows to call ResetState later. Two renames are added:
		/// one given only the value string, then one mapping ArgName of LastParam to it.
		/// </summary>
		public Flowable RunDeferredQuery(Environment env, Globals globals)
		{
			env.setVariable(SymbolRegistry.LastParamRenamed,Globals.TRUE).forceAllSolutions();
			MUtils.the_sexecuting(SymbolRegistry.AddRename,env.lookupVariable(SymbolRegistry.RenamingTable)).apply(env.lookupVariable(SymbolRegistry.GenerateCasesensitiveValueString).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolRegistry.AddRename,env.lookupVariable(SymbolRegistry.RenamingTable)).apply(MUtils.the_sexecuting(SymbolRegistry.ArgName,env.lookupVariable(SymbolRegistry.LastParam)).crossCons(env.lookupVariable(SymbolRegistry.GenerateCasesensitiveValueString).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// TRUE when Modifiers is a segment none of whose items is a VbAccessModifier, which
		/// includes an empty segment. Example: a segment holding one access modifier gives FALSE,
		/// and a non-segment value also gives FALSE.
		/// </summary>
		public Flowable TestFirstCondition(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolRegistry.Modifiers).getHead();
			Flowable globalScopeFrame = null;
			Frame cframe = PairFrame.nil;
			globalScopeFrame = TestExpression(exp,cframe,env,globals);
			if (globalScopeFrame != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			globalScopeFrame = PairFrame.nil;
			return Globals.FALSE;
		}
		
		public Flowable TestExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			switch (exp is SegmentAtom)
			{
				case true :
					return TestSegmentItems((Compound) ((SegmentAtom) exp).segmentValue(),cframe,env,globals);
				default:
					return KStream.theEmptyStream;
			}
		}
		
		public Flowable TestSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return TestSegmentTail(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Walks the items while each passes TestItem. The first failure returns CheckListEnd on a
		/// non-nil list, which is the empty stream. A multi-solution result continues each solution
		/// through label 2, and reaching the end returns the original frame.
		/// </summary>
		public Flowable TestSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable cframes = null;
			Frame loopFrame = cframe;
			while (exp != Compound.nil)
			{
				if ((cframes = TestItem(exp.car,loopFrame,env,globals)) == KStream.theEmptyStream)
				{
					return CheckListEnd(exp,cframe,env,globals);
				}
				exp = (Compound) exp.cdr;
				if (!cframes.isSingletonStream())
				{
					return cframes.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
				}
				loopFrame = (Frame) cframes.getHead();
			}
			return CheckListEnd(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Inverts CheckTypeMatch: an access-modifier item fails and any other item passes with the
		/// frame unchanged.
		/// </summary>
		public Flowable TestItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			switch (CheckTypeMatch(exp,cframe,env,globals) != KStream.theEmptyStream)
			{
				case true :
					return KStream.theEmptyStream;
				default:
					return cframe;
			}
		}
		
		public Flowable CheckListEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			switch (exp == Compound.nil)
			{
				case false:
					return KStream.theEmptyStream;
				default:
					return cframe;
			}
		}
		
		public Flowable CheckTypeMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			switch (AMHelper.isType(SymbolRegistry.VbAccessModifier, exp, env, globals))
			{
				case false:
					return KStream.theEmptyStream;
				default:
					return cframe;
			}
		}
		
		/// <summary>
		/// A symbolic value throws. Any value other than FALSE passes through unchanged, so ToAProp
		/// is non-FALSE whenever Params is an empty segment. Otherwise the fallback is TRUE only
		/// when not generating C# and CheckCondition fails, and it is then passed through
		/// ReduceConstant by label 0.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			switch (arg.symbolicP())
			{
				case false:
					break;
				default:
					throw new UnknownErrorException("Condition not reducible to constant");
			}
			switch (arg != Globals.FALSE)
			{
				case false:
					Flowable condition;
					if (env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead() == Globals.FALSE && CheckCondition(env,globals).getHead() == Globals.FALSE)
					{
						condition = Globals.TRUE;
					}
					else
					{
						condition = Globals.FALSE;
					}
					return condition.flatmap(new GenericInternalFunction(this, 0, env, globals));
				default:
					return arg;
			}
		}
		
		/// <summary>
		/// Looks up the type recorded in SymbolTableEntries under IdMarker of NameSymbol joined
		/// with TildeLetPrefix. It gives TRUE only when that type is a bare (VariantMarker) form
		/// with no operands.
		/// </summary>
		public Flowable CheckCondition(Environment env, Globals globals)
		{
			Sexp exp = MUtils.the_sexecuting(SymbolRegistry.GetType,env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.IdMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp) InteropAtoms.TildeLetPrefix).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable globalScopeFrame = null;
			Frame cframe = PairFrame.nil;
			globalScopeFrame = MatchOperator(exp,cframe,env,globals);
			if (globalScopeFrame != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			globalScopeFrame = PairFrame.nil;
			return Globals.FALSE;
		}
		
		public Flowable MatchOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariantMarker);
			if (exp != null)
			{
				return CheckOperatorEnd(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckOperatorEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			switch (exp == Compound.nil)
			{
				case true :
					return cframe;
				default:
					return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The same symbolic check as ReduceCondition, with no fallback: FALSE stays FALSE and any
		/// other non-symbolic value is returned as is.
		/// </summary>
		public Flowable ReduceConstant(Sexp arg, Environment env, Globals globals)
		{
			switch (arg.symbolicP())
			{
				case false:
					break;
				default:
					throw new UnknownErrorException("Condition not reducible to constant");
			}
			switch (arg != Globals.FALSE)
			{
				case false:
					return Globals.FALSE;
				default:
					return arg;
			}
		}
	}
}
