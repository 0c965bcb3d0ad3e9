/*
 * Pattern tests and binders for a closure atom in the Kablok runtime: each matcher returns the
 * frame it was given, or an extended one, on success and KStream.theEmptyStream on failure. apply
 * picks a binder and body by closureid, runs the body in env adjoined with the binder's frame, and
 * falls back on exp when binding fails. ExecuteSequence resolves the bound Id through the symbol
 * table and builds one of two collection types, chosen by a feature switch. call resumes
 * continuation methods by numeric label from a packed state array.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class QueryClosure3 : ClosureAtom
	{
		
		/// <summary>
		/// Succeeds only for a form whose functor is AmpDefaultValue and which has no arguments;
		/// the tail test is left to CheckEmptyTail.
		/// </summary>
		public Flowable MatchPatternOne(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null){
				return CheckEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The frame passes through unchanged because a nil tail adds no bindings; any leftover
		/// argument rejects the match.
		/// </summary>
		public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp == Compound.nil){
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// The functor check must accept exp with head AmpDot before the cast, since the arguments
		/// are read from the Compound's cdr.
		/// </summary>
		public Flowable MatchPatternTwo(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null){
				return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Needs exactly two arguments: X is bound to the first, and the second must satisfy
		/// MatchPatternThree. For example, (a (AmpId AddName)) binds X to a and passes (AmpId
		/// AddName) on.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals){
			bool a = exp == Compound.nil;
			if (!a)
			{
				// cframe is reassigned because addBinding returns the extended frame that later
				// steps and the caller must receive.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Rejects both a single argument (rest is nil) and three or more (rest has a cdr), so
			// only a one-element remainder reaches MatchPatternThree.
			a = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!a)
			{
				return MatchPatternThree(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable MatchPatternThree(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null){
				return CheckBindingShape(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Accepts only a one-element argument list whose element equalp AddName. Nil, extra
		/// elements or any other name yield the empty stream, and no binding is added.
		/// </summary>
		public Flowable CheckBindingShape(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(  exp == Compound.nil
				  || exp.cdr != Compound.nil
				  || !exp.car.equalp(VbNameMappings.AddName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Tests the head of the CollectionType variable against the AmpType pattern from an empty
		/// frame and reduces the outcome to Globals.TRUE or Globals.FALSE, dropping the frame.
		/// </summary>
		public Flowable EvaluateFirstMatch(Environment env, Globals globals){
			Sexp exp = env.lookupVariable(SymbolCatalog.CollectionType).getHead();
			Flowable intomatchpfs90 = null;
			Frame iframe = PairFrame.nil;
			
			if (!( (intomatchpfs90 = MatchFirstBinding(exp, iframe, env, globals)) == KStream.theEmptyStream ))
			{
				return Globals.TRUE;
			}
			else
			{
				intomatchpfs90 = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		
		public Flowable MatchFirstBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Once the functor matches, the result cannot be empty, because the segment binder
			// always returns a frame.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null){
				return CollectFirstSegment(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable CollectFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals){
			// The argument list is passed twice: once as the segment start and once as the iseg
			// parameter.
			return BindFirstSegment(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			// SegmentAtom(exp, Compound.nil) spans from the first argument to the end of the list,
			// so X holds every argument after the functor, even none.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.X, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Runs the same test as EvaluateFirstMatch through its own chain of methods, with the same
		/// TRUE or FALSE result.
		/// </summary>
		public Flowable EvaluateSecondMatch(Environment env, Globals globals){
			Sexp exp = env.lookupVariable(SymbolCatalog.CollectionType).getHead();
			Flowable intomatchpfs87 = null;
			Frame iframe = PairFrame.nil;
			
			if (!( (intomatchpfs87 = MatchSecondBinding(exp, iframe, env, globals)) == KStream.theEmptyStream ))
			{
				return Globals.TRUE;
			}
			else
			{
				intomatchpfs87 = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		
		public Flowable MatchSecondBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null){
				return CollectSecondSegment(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable CollectSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindSecondSegment(exp, exp, cframe, env, globals);
		}
		
		
		public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			// Like BindFirstSegment, X covers all arguments, ending at nil.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.X, new SegmentAtom(exp, Compound.nil)));
		}
		
		
		/// <summary>
		/// Binds Id and Params, in that order, from a list of exactly two arguments into a fresh
		/// frame. Any other length gives the empty stream, which makes apply take its fallback
		/// path.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Id, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ApplyWithEnvironment(Environment env, Globals globals){
			return ExecuteSequence(env, globals);
		}
		
		
		public Flowable ExecuteSequence(Environment env, Globals globals){
			// Calls the symbol table's GetCompleteName with the bound Id as the single argument
			// and keeps the head of the result for the type test below.
			Sexp exp = MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(((Compound)env.lookupVariable(SymbolCatalog.Id).crossCons(Compound.nil)), null, globals).getHead();
			Flowable intomatchpfs77 = null;
			Frame iframe = PairFrame.nil;
			
			// Only a name equal to VbCollectionTypeText continues; the matcher adds no bindings,
			// so the adjoin below extends env with an empty frame.
			if (!( (intomatchpfs77 = CheckEqualityToken(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream ))
			{
				env = env.adjoin(intomatchpfs77.getHead());
				
			{
						// When the IsFeatureOnQ query for SwFeaturePlusCollectionToNative returns
						// Globals.FALSE, the constructor gets MicrosoftCollectionTypeText;
						// otherwise it gets OrderedDictionaryTypeText. Either way the constructor
						// is applied to a list headed by the type text and followed by the
						// ArrowRes result for Params.
						return (MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQ, env.lookupVariable(SymbolCatalog.StarSwitchableFeatureManager)).apply(((Compound)env.lookupVariable(SymbolCatalog.SwFeaturePlusCollectionToNative).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) ?
					env.lookupVariable(SymbolCatalog.ColonConstructor).apply(((Compound)((Sexp)VbNameMappings.MicrosoftCollectionTypeText).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(((Compound)env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil))), null, globals) :
					env.lookupVariable(SymbolCatalog.ColonConstructor).apply(((Compound)((Sexp)VbNameMappings.OrderedDictionaryTypeText).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(((Compound)env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil))), null, globals)
				;
			}
			}
			else
			{
				intomatchpfs77 = PairFrame.nil;
				// A name that is not the collection type yields nil rather than the empty stream.
				return Compound.nil;
			}
		}
		
		
		/// <summary>
		/// Compares with equalp, not reference identity, and hands back the caller's frame
		/// unchanged on a match.
		/// </summary>
		public Flowable CheckEqualityToken(Sexp expr, Frame cframe, Environment env, Globals globals){
			if (!expr.equalp(VbNameMappings.VbCollectionTypeText))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		

		#region Support for invocation
		/// <summary>
		/// Chooses which binder and body pair apply runs; getcopy carries it into each copy.
		/// </summary>
		public int closureid = 0;
		
		public QueryClosure3(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Each case binds args into a frame and, when a frame results, evaluates the matching body
		/// in env adjoined with that frame's head.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable cframe = null;
			bool isCond;
			switch (closureid)
			{
				case 0:
					if ((cframe = BindTwoArguments(args, env, globals)) != KStream.theEmptyStream)
						result = ApplyWithEnvironment(env.adjoin(cframe.getHead()), globals);
					break;
				case 1:
					if ((cframe = BindFirstOperand(args, env, globals)) != KStream.theEmptyStream)
						result = InitializeRuleVariables(env.adjoin(cframe.getHead()), globals);
					break;
				case 2:
					if ((cframe = BindTwoValues(args, env, globals)) != KStream.theEmptyStream)
						result = ApplyWithEnvironment2(env.adjoin(cframe.getHead()), globals);
					break;
				case 3:
					if ((cframe = BindTwoArguments2(args, env, globals)) != KStream.theEmptyStream)
						result = Apply(env.adjoin(cframe.getHead()), globals);
					break;
			}
			// After a binding failure, a CallxOperator exp makes the result the empty stream, a
			// non-symbol exp is returned as the result, and any other symbol raises
			// OutOfTheLanguageException.
			isCond = (cframe != KStream.theEmptyStream);
			if (!isCond)
			{
				isCond = (exp != SymbolCatalog.CallxOperator);
				if (!isCond)
					result = KStream.theEmptyStream;
				else
				{
					isCond = (exp is SymbolAtom);
					if (!isCond)
						result = exp;
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			
			
			return result;
			
		}

		/// <summary>
		/// The copy keeps closureid but takes the new env; globals is passed as null, and the
		/// constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure3(closureid, env, null);
		}

		/// <summary>
		/// Resumes a continuation by label, with the frame arriving in arg. Labels 0 and 3 read two
		/// Compounds and then Environment and Globals from state[0..3]; every other label reads one
		/// Compound, Environment and Globals from state[0..2].
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable rv = null;
			switch (label)
			{
				case 10:
					rv = BindWholeSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					rv = SolveConjunction((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					rv = MatchWholeList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					rv = SolveFirstGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					rv = BindWholeList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					rv = ChainOperands((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					rv = RunSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					rv = EvaluateUntilEmpty((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 2:
					rv = ChainBodyStep1((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					rv = RunBodySequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					rv = EvaluateBodyLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return rv;
		}
		#endregion
	}
}
