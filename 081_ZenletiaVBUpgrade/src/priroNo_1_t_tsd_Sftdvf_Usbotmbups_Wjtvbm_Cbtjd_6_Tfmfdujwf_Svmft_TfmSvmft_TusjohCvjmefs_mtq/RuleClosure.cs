/*
 * Rewrites rule bodies held as s-expressions, using pattern matchers that each return a stream of
 * binding frames, or KStream.theEmptyStream when nothing matches. RuleClosure.apply uses closureid
 * to pick one of four argument binders. For id 3 the body must match CompoundPatternMatcher, and
 * four negative guard matchers must all fail; BuildRuleTable then rebuilds the body through
 * functions looked up in the environment, and ResolveRuleFrame and ExpandRuleTemplate rewrite the
 * declaration that NestedSegmentMatcher finds. For id 1, SingleElementMatcher matches a DotTag
 * node and BuildSingleArgRule rebuilds it, while ids 0 and 2 return their second argument. A
 * multi-step match is split into continuations: flatmap and interleave receive
 * GenericInternalFunction or GenericPromise objects carrying a label and a state array, and each
 * class's call method switches on that label to resume the match.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using System.Linq.Expressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TusjohCvjmefs_mtq {
	/// <summary>
	/// The environment this closure reads in apply and call is the env field from the ClosureAtom
	/// base, set by the constructor; closureid alone selects what a call does.
	/// </summary>
	[Serializable]
	public class RuleClosure
		: ClosureAtom
	{
		/// <summary>
		/// Used when closureid is 3. It binds VarNameSymbol to the first argument and needs exactly
		/// one more argument, the body, which MatchRuleBody must match. Any other shape gives
		/// KStream.theEmptyStream, which apply treats as no match. For the arguments (v body), the
		/// frame starts as {VarName=v} before the body is matched.
		/// </summary>
		public Flowable ApplyRuleHead(Compound exp, Environment env, Globals globals) 
		{
			// Starts from the empty PairFrame.nil; each addBinding result is assigned back, so the
			// frame built here holds only this call's bindings.
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.VarNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				// An empty argument list fails before any binding is made.
				return KStream.theEmptyStream;
			}
			// Exactly one element must remain after the first, so three or more arguments fail
			// here just as one does.
			if(exp != Compound.nil  &&  exp.cdr == Compound.nil)
			{
				return this.MatchRuleBody(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First matches the body with CompoundPatternMatcher through MatchSchArgs, handing
		/// RuleSymbols.SchIteratorSymbol to SchMatcherInternalFunction; BuildRuleTable looks that
		/// symbol up later. Each frame then goes to continuation label 4, which in call runs the
		/// fourth, third, second and first guards in that order, each feeding its survivors to the
		/// next. Only frames that no guard rejects come back to apply.
		/// </summary>
		public Flowable MatchRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			Flowable seqCFrames = null;
			seqCFrames = new MatchSchArgs().apply( new SchMatcherFuncList(new CompoundPatternMatcher(env), null), exp, cframe, env, globals).flatmap( new SchMatcherInternalFunction(RuleSymbols.SchIteratorSymbol, new SchMatcherFuncList(new CompoundPatternMatcher(env), null), exp, env));
			// The state array {exp, env, globals} is read back by call's labels 4 to 1 as
			// state[0], state[1] and state[2].
			return seqCFrames.flatmap( new GenericInternalFunction(this, 4, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Negative guard: tries ExpressionSegmentMatcher on the whole body and, if that gives any
		/// frame, rejects cframe by returning the empty stream; otherwise cframe passes on
		/// unchanged. Frames made by the inner match are thrown away, since only whether its stream
		/// is empty matters.
		/// </summary>
		public Flowable MatchFirstGuard(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// The test compares by reference with the shared KStream.theEmptyStream object, so a
			// matcher signals failure by returning that exact instance.
			if(new MatchSchArgs().apply( new SchMatcherFuncList(new ExpressionSegmentMatcher(env), null), exp, cframe, env, globals).flatmap( new SchMatcherInternalFunction(RuleSymbols.SchSendAsParameterSymbol, new SchMatcherFuncList(new ExpressionSegmentMatcher(env), null), exp, env)) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same negative check as MatchFirstGuard, using BindingPatternMatcher and
		/// RuleSymbols.SchLineInputSymbol: a body that contains that pattern is rejected.
		/// </summary>
		public Flowable MatchSecondGuard(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if(new MatchSchArgs().apply( new SchMatcherFuncList(new BindingPatternMatcher(env), null), exp, cframe, env, globals).flatmap( new SchMatcherInternalFunction(RuleSymbols.SchLineInputSymbol, new SchMatcherFuncList(new BindingPatternMatcher(env), null), exp, env)) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same negative check, using ListPatternMatcher and RuleSymbols.SchMidAssignSymbol.
		/// </summary>
		public Flowable MatchThirdGuard(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if(new MatchSchArgs().apply( new SchMatcherFuncList(new ListPatternMatcher(env), null), exp, cframe, env, globals).flatmap( new SchMatcherInternalFunction(RuleSymbols.SchMidAssignSymbol, new SchMatcherFuncList(new ListPatternMatcher(env), null), exp, env)) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same negative check, using TailSegmentMatcher and RuleSymbols.SchArgumentSymbol; this
		/// guard runs first, because label 4 is where the guard chain starts.
		/// </summary>
		public Flowable MatchFourthGuard(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if(new MatchSchArgs().apply( new SchMatcherFuncList(new TailSegmentMatcher(env), null), exp, cframe, env, globals).flatmap( new SchMatcherInternalFunction(RuleSymbols.SchArgumentSymbol, new SchMatcherFuncList(new TailSegmentMatcher(env), null), exp, env)) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Builds the result in three forced definitions in env, each read by the next:
		/// ResultWithMarkedAppend, then ResultWithDeclarationChanges, then FinalResult, which is
		/// returned. env must already include a frame from a successful MatchRuleBody, because
		/// VarName, Functor, S1, S2, Value and the Sch symbols are looked up in it, and the
		/// StringBuilder and tag functions must also resolve in env.
		/// </summary>
		public Flowable BuildRuleTable(Environment env, Globals globals) 
		{
			// Rebuilds the body. The value of EvalKeywordSymbol, given Functor and env.optimize(),
			// is applied to S1, then a CaretTag node pairing SchConcatSymbol with
			// SpecialMarkTag(AppendName, VarName, ConcatWithoutLeftmost(Value)), then S2. The
			// rebuilt body is wrapped in CaretTag with SchIteratorSymbol and passed with VarName
			// to StringBuilderMarkAppends. If S1=(a) and S2=(b), the list given to the rebuilt
			// head is (a, marked node, b), so the matched element is replaced in place.
			env.defineVariable(RuleSymbols.ResultWithMarkedAppendSymbol, env.lookupVariable(RuleSymbols.StringBuilderMarkAppendsSymbol).apply( env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons( env.lookupVariable(RuleSymbols.CaretTagSymbol).apply( env.lookupVariable(RuleSymbols.SchIteratorSymbol).crossCons( env.lookupVariable(RuleSymbols.EvalKeywordSymbol).apply( env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons( env.optimize().crossCons( Compound.nil)), null, globals).apply( env.lookupVariable(RuleSymbols.S1Symbol).crossAppend( env.lookupVariable(RuleSymbols.CaretTagSymbol).apply( env.lookupVariable(RuleSymbols.SchConcatSymbol).crossCons( env.lookupVariable(RuleSymbols.SpecialMarkTagSymbol).apply( LiteralConstants.AppendName.crossCons( env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons( env.lookupVariable(RuleSymbols.ConcatWithoutLeftmostSymbol).apply( env.lookupVariable(RuleSymbols.ValueKeywordSymbol).crossCons( Compound.nil), null, globals).crossCons( Compound.nil))), null, globals).crossCons( Compound.nil)), null, globals).crossCons( env.lookupVariable(RuleSymbols.S2Symbol).crossAppend( Compound.nil))), null, globals).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals)).forceAllSolutions();
			// ResolveRuleFrame reads the head of ResultWithMarkedAppend, so the definition above
			// must be forced first, as it is.
			env.defineVariable(RuleSymbols.ResultWithDeclarationChangesSymbol, this.ResolveRuleFrame(env, globals)).forceAllSolutions();
			// Applies, innermost first, StringBuilderFixAssignments, StringBuilderChangeDots and
			// StringBuilderChangeInvocations, each taking VarName and the previous result, and
			// finally StringBuilderUnmark; the first of them starts from
			// ResultWithDeclarationChanges.
			env.defineVariable(RuleSymbols.FinalResultSymbol, env.lookupVariable(RuleSymbols.StringBuilderUnmarkSymbol).apply( env.lookupVariable(RuleSymbols.StringBuilderChangeInvocationsSymbol).apply( env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons( env.lookupVariable(RuleSymbols.StringBuilderChangeDotsSymbol).apply( env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons( env.lookupVariable(RuleSymbols.StringBuilderFixAssignmentsSymbol).apply( env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons( env.lookupVariable(RuleSymbols.ResultWithDeclarationChangesSymbol).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.FinalResultSymbol);
		}
		
		/// <summary>
		/// Looks for the rule variable's declaration inside the marked result. If
		/// NestedSegmentMatcher matches, with SchDeclarationSymbol handed on for ExpandRuleTemplate
		/// to look up, the first frame is adjoined and ExpandRuleTemplate rewrites the declaration.
		/// Otherwise the expression is bound as XKeywordSymbol and returned unchanged. Only the
		/// head of each stream is used, so any later alternative matches are ignored.
		/// </summary>
		public Flowable ResolveRuleFrame(Environment env, Globals globals) 
		{
			// getHead takes the first solution of the value forced in BuildRuleTable.
			Sexp ifExpr = env.lookupVariable(RuleSymbols.ResultWithMarkedAppendSymbol).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			// matchresult is assigned inside the condition so the branch below can take its head.
			if((matchresult = new MatchSchArgs().apply( new SchMatcherFuncList(new NestedSegmentMatcher(env), null), ifExpr, cframe, env, globals).flatmap( new SchMatcherInternalFunction(RuleSymbols.SchDeclarationSymbol, new SchMatcherFuncList(new NestedSegmentMatcher(env), null), ifExpr, env))) != KStream.theEmptyStream)
			{
				// Adjoining only the first frame means the first declaration position that
				// qualifies wins; that frame binds S1 and S2 again for ExpandRuleTemplate.
				env = env.adjoin((Frame) matchresult.getHead());
				return this.ExpandRuleTemplate(env, globals);
			}
			else if((matchresult = AddRuleBinding(ifExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// AddRuleBinding gives a frame binding XKeywordSymbol to ifExpr, so this branch
				// returns ifExpr itself.
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(RuleSymbols.XKeywordSymbol);
			}
			else
			{
				// Raised with LiteralConstants.MatchCaseText when neither branch produced a frame.
				throw( new OutOfTheLanguageException(LiteralConstants.MatchCaseText));
			}
		}
		
		/// <summary>
		/// Adds a binding of XKeywordSymbol to expr onto cframe and returns the new frame; it does
		/// no test of its own.
		/// </summary>
		public Flowable AddRuleBinding(Sexp expr, Frame cframe, Environment env, Globals globals) 
		{
			cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.XKeywordSymbol, (Flowable) expr));
			return cframe;
		}
		
		/// <summary>
		/// Replaces the matched declaration. The other declarations, S1 and S2 from
		/// NestedSegmentMatcher, stay in a DefList with the same Mods. A new DefList declares
		/// TheVarName with a type that ConstructorTag builds from
		/// LiteralConstants.StringBuilderTypeName, initialised by NewTag of that type with an empty
		/// ParamTag argument list. If the old initial value passes three checks, an append of its
		/// first element is added. The result is wrapped in CaretTag with SchDeclarationSymbol.
		/// </summary>
		public Flowable ExpandRuleTemplate(Environment env, Globals globals) 
		{
			// declEnv is the same object as env, so the definition made through declEnv is seen by
			// the later lookups of ResultantDeclSymbol through env.
			Environment declEnv = env;
			SymbolAtom declKey = RuleSymbols.ResultantDeclSymbol;
			Flowable seqFunction = env.lookupVariable(RuleSymbols.SeqSymbol);
			// modifiers stays nil when S1 and S2 together are empty, so the sequence then holds
			// only the new DefList.
			Flowable modifiers = Compound.nil;
			// IsEmptySegment yields Globals.FALSE for a non-empty segment, and only then are the
			// other declarations kept. For DefList(m, [a, s, b]) with s matched, S1=[a] and
			// S2=[b], so DefList(m, Segment(a b)) comes before the new declaration.
			if(env.lookupVariable(RuleSymbols.IsEmptySegmentSymbol).apply( env.lookupVariable(RuleSymbols.SegmentKeywordSymbol).apply( env.lookupVariable(RuleSymbols.S1Symbol).crossAppend( env.lookupVariable(RuleSymbols.S2Symbol).crossAppend( Compound.nil)), null, globals).crossCons( Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				modifiers = env.lookupVariable(RuleSymbols.DefListSymbol).apply( env.lookupVariable(RuleSymbols.ModsSymbol).crossCons( env.lookupVariable(RuleSymbols.SegmentKeywordSymbol).apply( env.lookupVariable(RuleSymbols.S1Symbol).crossAppend( env.lookupVariable(RuleSymbols.S2Symbol).crossAppend( Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals);
			}
			Flowable defListFunction = env.lookupVariable(RuleSymbols.DefListSymbol);
			Flowable modsValue = env.lookupVariable(RuleSymbols.ModsSymbol);
			Flowable segmentFunction = env.lookupVariable(RuleSymbols.SegmentKeywordSymbol);
			Flowable defFunction = env.lookupVariable(RuleSymbols.DefSymbol);
			Flowable varName = env.lookupVariable(RuleSymbols.TheVarNameSymbol);
			Flowable typeConstructor = env.lookupVariable(RuleSymbols.ConstructorTagSymbol);
			// PlaceholderCompound4 is built once and cached in LiteralConstants; newTypeArgs below
			// reads the same cache, so both type arguments share one Compound instance.
			Compound typeNameArgs = LiteralConstants.PlaceholderCompound4 ?? (LiteralConstants.PlaceholderCompound4 = new Compound(LiteralConstants.StringBuilderTypeName, Compound.nil));
			Flowable typeName = typeConstructor.apply( typeNameArgs, null, globals);
			Flowable newFunction = env.lookupVariable(RuleSymbols.NewTagSymbol);
			Flowable newConstructor = env.lookupVariable(RuleSymbols.ConstructorTagSymbol);
			Compound newTypeArgs = LiteralConstants.PlaceholderCompound4 ?? (LiteralConstants.PlaceholderCompound4 = new Compound(LiteralConstants.StringBuilderTypeName, Compound.nil));
			// Defines ResultantDecl as Seq over modifiers followed by DefList(Mods,
			// Segment(Def(TheVarName, typeName, New(Constructor(type), ParamTag())))). It is
			// forced now so that the setVariable below finds it bound.
			declEnv.defineVariable(declKey, seqFunction.apply( modifiers.crossAppend( defListFunction.apply( modsValue.crossCons( segmentFunction.apply( defFunction.apply( varName.crossCons( typeName.crossCons( newFunction.apply( newConstructor.apply( newTypeArgs, null, globals).crossCons( env.lookupVariable(RuleSymbols.ParamTagSymbol).apply( Compound.nil, null, globals).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil))), null, globals).crossCons( Compound.nil), null, globals).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals)).forceAllSolutions();
			// Becomes true only when all three nested checks pass: InitVal is not empty, is not
			// equal to Segment(EmptyText), and is not equal to Segment(IdTag(EmptyStringName)).
			bool appendInitValue = false;
			if(env.lookupVariable(RuleSymbols.IsEmptySegmentSymbol).apply( env.lookupVariable(RuleSymbols.InitValSymbol).crossCons( Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				Flowable isEqualFunction = env.lookupVariable(RuleSymbols.IsEqualSymbol);
				Flowable initValue = env.lookupVariable(RuleSymbols.InitValSymbol);
				Flowable initSegment = env.lookupVariable(RuleSymbols.SegmentKeywordSymbol);
				// Built once and cached in LiteralConstants.PlaceholderCompound2, like the type
				// arguments above.
				Compound emptyTextArgs = LiteralConstants.PlaceholderCompound2 ?? (LiteralConstants.PlaceholderCompound2 = new Compound(LiteralConstants.EmptyText, Compound.nil));
				// A value equal to the segment of EmptyText stops here and nothing is appended.
				if(isEqualFunction.apply( initValue.crossCons( initSegment.apply( emptyTextArgs, null, globals).crossCons( Compound.nil)), null, globals).getHead() == Globals.FALSE)
				{
					Flowable isEqualAgain = env.lookupVariable(RuleSymbols.IsEqualSymbol);
					Flowable initValueAgain = env.lookupVariable(RuleSymbols.InitValSymbol);
					Flowable initSegmentAgain = env.lookupVariable(RuleSymbols.SegmentKeywordSymbol);
					Flowable idTag = env.lookupVariable(RuleSymbols.IdTagSymbol);
					// Cached in LiteralConstants.PlaceholderCompound3 on first use.
					Compound emptyStringArgs = LiteralConstants.PlaceholderCompound3 ?? (LiteralConstants.PlaceholderCompound3 = new Compound(LiteralConstants.EmptyStringName, Compound.nil));
					// The second comparison wraps EmptyStringName in IdTag before making the
					// segment, so it catches the identifier form, not the text form.
					if(isEqualAgain.apply( initValueAgain.crossCons( initSegmentAgain.apply( idTag.apply( emptyStringArgs, null, globals).crossCons( Compound.nil), null, globals).crossCons( Compound.nil)), null, globals).getHead() == Globals.FALSE)
					{
						appendInitValue = true;
					}
				}
			}
			if(appendInitValue)
			{
				// setVariable, not defineVariable, replaces the ResultantDecl made above with
				// Seq(old, SpecialMarkTag(AppendName, TheVarName, SegmentFirst(InitVal))); only
				// the first element of InitVal is carried over.
				env.setVariable(RuleSymbols.ResultantDeclSymbol, env.lookupVariable(RuleSymbols.SeqSymbol).apply( env.lookupVariable(RuleSymbols.ResultantDeclSymbol).crossCons( env.lookupVariable(RuleSymbols.SpecialMarkTagSymbol).apply( LiteralConstants.AppendName.crossCons( env.lookupVariable(RuleSymbols.TheVarNameSymbol).crossCons( env.lookupVariable(RuleSymbols.SegmentFirstSymbol).apply( env.lookupVariable(RuleSymbols.InitValSymbol).crossCons( Compound.nil), null, globals).crossCons( Compound.nil))), null, globals).crossCons( Compound.nil)), null, globals)).forceAllSolutions();
			}
			// SchDeclarationSymbol is looked up in the environment that ResolveRuleFrame adjoined;
			// the caller stores this value as ResultWithDeclarationChanges.
			return env.lookupVariable(RuleSymbols.CaretTagSymbol).apply( env.lookupVariable(RuleSymbols.SchDeclarationSymbol).crossCons( env.lookupVariable(RuleSymbols.ResultantDeclSymbol).crossCons( Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Used when closureid is 2. It succeeds only for exactly two arguments, binding VarName to
		/// the first and CodeKeyword to the second: (v c) gives {VarName=v, Code=c}, while one or
		/// three arguments give the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.VarNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.CodeKeywordSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Gives back the second argument that BindTwoArguments bound as CodeKeyword.
		/// </summary>
		public Flowable ReturnSecondArgument(Environment env, Globals globals) 
		{
			return env.lookupVariable(RuleSymbols.CodeKeywordSymbol);
		}
		
		/// <summary>
		/// Used when closureid is 1. It binds VarName to the first argument and needs exactly one
		/// more, which SingleElementMatcher must match; RuleSymbols.SchSymbol is handed to
		/// SchMatcherInternalFunction for BuildSingleArgRule to look up. Unlike ApplyRuleHead, no
		/// guard matchers run on this path.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.VarNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				// An empty argument list fails before anything is bound.
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil  &&  exp.cdr == Compound.nil)
			{
				// The VarName binding must already be in cframe, because SingleElementMatcher
				// compares the IdTag argument against it.
				return new MatchSchArgs().apply( new SchMatcherFuncList(new SingleElementMatcher(env), null), exp.car, cframe, env, globals).flatmap( new SchMatcherInternalFunction(RuleSymbols.SchSymbol, new SchMatcherFuncList(new SingleElementMatcher(env), null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds DotTag(X, SpecialMarkTag(DotName, VarName)) from the X that SingleElementMatcher
		/// bound, wraps it in CaretTag with SchSymbol, and returns what StringBuilderChangeDots
		/// gives for VarName and that node.
		/// </summary>
		public Flowable BuildSingleArgRule(Environment env, Globals globals) 
		{
			return env.lookupVariable(RuleSymbols.StringBuilderChangeDotsSymbol).apply( env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons( env.lookupVariable(RuleSymbols.CaretTagSymbol).apply( env.lookupVariable(RuleSymbols.SchSymbol).crossCons( env.lookupVariable(RuleSymbols.DotTagSymbol).apply( env.lookupVariable(RuleSymbols.XKeywordSymbol).crossCons( env.lookupVariable(RuleSymbols.SpecialMarkTagSymbol).apply( LiteralConstants.DotName.crossCons( env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals).crossCons( Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Used when closureid is 0, with the same two-argument rule as BindTwoArguments: exactly
		/// two arguments, bound as VarName and CodeKeyword.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.VarNameSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.CodeKeywordSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Gives back the CodeKeyword binding made by BindPairArguments.
		/// </summary>
		public Flowable ReturnSecondVariable(Environment env, Globals globals) 
		{
			return env.lookupVariable(RuleSymbols.CodeKeywordSymbol);
		}
		
		/// <summary>
		/// Resumes the continuations this class creates. Labels 4 to 2 each run a guard and hand
		/// survivors to the next lower label, and label 1 runs the last guard. Labels 5 and 0
		/// adjoin the head of arg and run BuildRuleTable or BuildSingleArgRule, with globals taken
		/// from state[0].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{Flowable returnval=null;
			switch (label) {
			case 5:
				// InternalFunction.addjoinresult is a static field of InternalFunction; it is
				// written and then passed straight to the builder.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				return this.BuildRuleTable(InternalFunction.addjoinresult, (Globals) state[ 0]);
			case 4:
				// state[1] is the environment that MatchRuleBody stored, but the state built for
				// the next label puts this closure's env field in that slot.
				return this.MatchFourthGuard((Sexp) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]).flatmap( new GenericInternalFunction(this, 3, new object[]{state[ 0], env, state[ 2]}));
			case 3:
				return this.MatchThirdGuard((Sexp) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]).flatmap( new GenericInternalFunction(this, 2, new object[]{state[ 0], env, state[ 2]}));
			case 2:
				return this.MatchSecondGuard((Sexp) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]).flatmap( new GenericInternalFunction(this, 1, new object[]{state[ 0], env, state[ 2]}));
			case 1:
				// Label 1 ends the chain; frames that survive it go back to apply's flatmap.
				return this.MatchFirstGuard((Sexp) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
			case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				return this.BuildSingleArgRule(InternalFunction.addjoinresult, (Globals) state[ 0]);}
			// Labels with no case return null.
			return returnval;
		}
		
		/// <summary>
		/// Chooses what apply does: 3, 2, 1 or 0. The constructor sets it and getcopy copies it.
		/// </summary>
		public int closureid = 0;
		
		
		/// <summary>
		/// globals is accepted but not kept; env goes to the ClosureAtom base.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals)
			:base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the binder for closureid on args. On success, if exp is not CallXOperatorSymbol,
		/// only the first frame is used and the builder runs once. If exp is CallXOperatorSymbol,
		/// every frame is mapped through label 5 or 0, giving a stream of results. On failure, the
		/// fallback at the end of the method decides what to return.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable matchresult = null;
			Flowable seqCFrames = null;
			switch(closureid)
			{
				case 3:
					seqCFrames = this.ApplyRuleHead(args, env, globals);
					// For id 3, a non-empty stream here means the body matched and no guard
					// rejected it.
					if(seqCFrames != KStream.theEmptyStream)
					{
						if(exp != RuleSymbols.CallXOperatorSymbol)
						{
							matchresult = this.BuildRuleTable(env.adjoin((Frame) seqCFrames.getHead()), globals);
						}
						else
						{
							// Label 5 runs BuildRuleTable once for each surviving frame instead of
							// only for the head.
							matchresult = seqCFrames.flatmap( new GenericInternalFunction(this, 5, new object[]{ globals}));
						}
					}
					break;
				case 2:
					seqCFrames = this.BindTwoArguments(args, env, globals);
					if(seqCFrames != KStream.theEmptyStream)
					{
						// Ids 2 and 0 ignore exp and always use the single frame produced by their
						// binder.
						matchresult = this.ReturnSecondArgument(env.adjoin((Frame) seqCFrames.getHead()), globals);
					}
					break;
				case 1:
					seqCFrames = this.BindFirstArgument(args, env, globals);
					if(seqCFrames != KStream.theEmptyStream)
					{
						if(exp != RuleSymbols.CallXOperatorSymbol)
						{
							matchresult = this.BuildSingleArgRule(env.adjoin((Frame) seqCFrames.getHead()), globals);
						}
						else
						{
							// Label 0 runs BuildSingleArgRule for each frame from
							// SingleElementMatcher.
							matchresult = seqCFrames.flatmap( new GenericInternalFunction(this, 0, new object[]{ globals}));
						}
					}
					break;
				case 0:
					seqCFrames = this.BindPairArguments(args, env, globals);
					if(seqCFrames != KStream.theEmptyStream)
					{
						matchresult = this.ReturnSecondVariable(env.adjoin((Frame) seqCFrames.getHead()), globals);
					}
					break;
			}
			// Failure fallback: with CallXOperatorSymbol the empty stream is returned, any other
			// symbol is returned as it is, and anything else throws OutOfTheLanguageException. A
			// closureid outside 0 to 3 leaves seqCFrames null, so this block is skipped and null
			// is returned.
			if(seqCFrames == KStream.theEmptyStream)
			{
				if(exp == RuleSymbols.CallXOperatorSymbol)
				{
					matchresult = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					matchresult = exp;
				}
				else
				{
					throw( new OutOfTheLanguageException(exp));
				}
			}
			return matchresult;
		}
		
		/// <summary>
		/// Copies only the closure id and binds the copy to the given env; globals is passed as
		/// null because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			ClosureAtom copy= new RuleClosure(this.closureid, env, null);
			return copy;
		}
		
		/// <summary>
		/// Pattern for MatchFirstGuard. The list's first element must be CallTagSymbol or
		/// FuncallTagSymbol, given bare or as a typed expression's expression; its second element
		/// is skipped. A later element must be IdTag(v) or ParenTag(IdTag(v)), where v is the rule
		/// variable, and the elements before and after it are bound as Params1 and Params2. Each
		/// position where v occurs is produced lazily through label 3.
		/// </summary>
		[Serializable]
		public class ExpressionSegmentMatcher
			: SchMatcherFunc
		{
			private Environment env = null;
			
			
			
			public ExpressionSegmentMatcher(Environment e)
			{
				this.env = e;
			}
			/// <summary>
			/// A null from WfeHelper.wfeCheckExpression means exp is not accepted as a list, and
			/// the match fails.
			/// </summary>
			public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return this.MatchExpressionList((Compound) exp, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The list must be non-empty; its head goes to MatchSegmentStart and, on success,
			/// label 4 continues with the tail.
			/// </summary>
			public Flowable MatchExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					return this.MatchSegmentStart(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Drops one element without checking it, so the element right after the marker can be
			/// anything; a list made of the marker alone fails here. The scan for the variable then
			/// starts one element further on.
			/// </summary>
			public Flowable SkipHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Scans for the first split point where MatchRemainingElements succeeds. cur is a
			/// single SegmentAtom bound as Params1 from iseg up to exp, and setEnd widens it as exp
			/// advances. After a success, label 3 restarts the scan one element later from fcFrames
			/// with a new segment. With iseg=(a b c) and b matching, the first result has
			/// Params1=(a) and Params2=(c), and the resumed scan starts at (c) with Params1
			/// covering (a b).
			/// </summary>
			public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
			{
				// fcFrames keeps the frame from before Params1 is bound, so a resumed scan adds
				// its own Params1 instead of stacking on this one.
				Frame fcFrames = cframe;
				Flowable seqCFrames = null;
				SegmentAtom cur = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.Params1Symbol, (Flowable) cur));
				while(exp != Compound.nil)
				{
					if((seqCFrames = this.MatchRemainingElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return seqCFrames.interleave( new GenericPromise(this, 3, new object[]{exp, iseg, fcFrames, env, globals}));
					}
					exp = exp.cdr;
					cur.setEnd(exp);
				}
				// After the loop exp is nil, and MatchRemainingElements fails on nil, so a scan
				// that finds nothing ends with the empty stream.
				return this.MatchRemainingElements(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Matches the element at the split point; on success label 2 binds everything after it
			/// as Params2.
			/// </summary>
			public Flowable MatchRemainingElements(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					return this.MatchSegmentElement(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				return this.BindSegmentTail(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Params2 runs from exp to the end of the list, so it is empty when the matched
			/// element was last.
			/// </summary>
			public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
			{
				return cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.Params2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			}
			
			/// <summary>
			/// Tries IdTag(v) first and interleaves ParenTag(IdTag(v)) through label 1; both
			/// attempts start from the same frame, fcFrames.
			/// </summary>
			public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				Frame fcFrames = cframe;
				Flowable seqCFrames = null;
				seqCFrames = this.MatchSegmentFunctor(exp, cframe, env, globals);
				return seqCFrames.interleave( new GenericPromise(this, 1, new object[]{exp, fcFrames, env, globals}));
			}
			
			public Flowable MatchSegmentEntry(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				return this.MatchFunctorSegment(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// The ParenTag node must have exactly one argument, checked next, and that argument
			/// must itself be IdTag(v).
			/// </summary>
			public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParenTagSymbol)) != null)
				{
					return this.MatchSegmentArguments(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil  &&  exp.cdr == Compound.nil)
				{
					return this.MatchSegmentFunctorArgs(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchSegmentFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdTagSymbol)) != null)
				{
					return this.MatchSingleSegmentValue(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Needs exactly one argument that is equalp to the first value bound to VarNameSymbol
			/// in cframe; on success the frame comes back unchanged, with nothing added.
			/// </summary>
			public Flowable MatchSingleSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil  &&  exp.cdr == Compound.nil  &&  cframe.getBinding(RuleSymbols.VarNameSymbol).firstValue().equalp( exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdTagSymbol)) != null)
				{
					return this.MatchSegmentSingleValue(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Same single-argument equality test as MatchSingleSegmentValue, used for the bare
			/// IdTag(v) form.
			/// </summary>
			public Flowable MatchSegmentSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil  &&  exp.cdr == Compound.nil  &&  cframe.getBinding(RuleSymbols.VarNameSymbol).firstValue().equalp( exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// CallTagSymbol is tried first, and FuncallTagSymbol is interleaved through label 0
			/// from the saved frame.
			/// </summary>
			public Flowable MatchSegmentStart(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				Frame fcFrames = cframe;
				Flowable seqCFrames = null;
				seqCFrames = this.MatchUnderscoreMarker(exp, cframe, env, globals);
				return seqCFrames.interleave( new GenericPromise(this, 0, new object[]{exp, fcFrames, env, globals}));
			}
			
			/// <summary>
			/// Accepts exp when it equals FuncallTagSymbol or is a typed expression whose
			/// getExpression equals it; in both cases cframe comes back unchanged.
			/// </summary>
			public Flowable MatchEllipsisMarker(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp.equalp( RuleSymbols.FuncallTagSymbol) == false  &&  (exp.typedExpressionp() == false  ||  exp.getExpression().equalp( RuleSymbols.FuncallTagSymbol) == false))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			/// <summary>
			/// Same test as MatchEllipsisMarker, with CallTagSymbol.
			/// </summary>
			public Flowable MatchUnderscoreMarker(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp.equalp( RuleSymbols.CallTagSymbol) == false  &&  (exp.typedExpressionp() == false  ||  exp.getExpression().equalp( RuleSymbols.CallTagSymbol) == false))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			
			/// <summary>
			/// Labels: 4 skips the element after the marker, 3 resumes the segment scan one element
			/// later, 2 binds Params2, 1 tries the ParenTag form and 0 tries FuncallTagSymbol.
			/// Labels 3, 1 and 0 take their frame from state because they are promises, not flatmap
			/// steps.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{Flowable returnval=null;
				switch (label) {
				case 4:
					return this.SkipHeadSegment((Compound) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
				case 3:
					return this.MatchSegmentLoop(((Compound)state[ 0]).cdr, (Compound) state[ 1], (Frame) state[ 2], (Environment) state[ 3], (Globals) state[ 4]);
				case 2:
					return this.MatchSegmentTail((Compound) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
				case 1:
					return this.MatchSegmentEntry((Sexp) state[ 0], (Frame) state[ 1], (Environment) state[ 2], (Globals) state[ 3]);
				case 0:
					return this.MatchEllipsisMarker((Sexp) state[ 0], (Frame) state[ 1], (Environment) state[ 2], (Globals) state[ 3]);}
				return returnval;
			}
			
			/// <summary>
			/// Entry point required by SchMatcherFunc; it starts with the list check.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchExpression(exp, cframe, env, globals);
			}
		}
		
		
		/// <summary>
		/// Pattern for MatchSecondGuard: VbLineInputSymbol with exactly two arguments. The first is
		/// bound as FileKeyword, and the second must be IdTag(v) for the rule variable v.
		/// </summary>
		[Serializable]
		public class BindingPatternMatcher
			: SchMatcherFunc
		{
			private Environment env = null;
			
			
			
			public BindingPatternMatcher(Environment e)
			{
				this.env = e;
			}
			public Flowable MatchBindingPattern(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbLineInputSymbol)) != null)
				{
					return this.MatchBindingArguments(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// For the arguments (f, IdTag(v)), File is bound to f before the second argument is
			/// checked; any other argument count fails.
			/// </summary>
			public Flowable MatchBindingArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.FileKeywordSymbol, (Flowable) exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if(exp != Compound.nil  &&  exp.cdr == Compound.nil)
				{
					return this.MatchBindingValue(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchBindingValue(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdTagSymbol)) != null)
				{
					return this.CheckBindingValue(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Needs exactly one argument equalp to the VarName binding's first value.
			/// </summary>
			public Flowable CheckBindingValue(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil  &&  exp.cdr == Compound.nil  &&  cframe.getBinding(RuleSymbols.VarNameSymbol).firstValue().equalp( exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchBindingPattern(exp, cframe, env, globals);
			}
		}
		
		
		/// <summary>
		/// Pattern for MatchThirdGuard: VbMidAssignSymbol whose first argument is IdTag(v). Any
		/// remaining arguments, possibly none, are bound as RestMidAssign.
		/// </summary>
		[Serializable]
		public class ListPatternMatcher
			: SchMatcherFunc
		{
			private Environment env = null;
			
			
			
			public ListPatternMatcher(Environment e)
			{
				this.env = e;
			}
			public Flowable MatchListPattern(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbMidAssignSymbol)) != null)
				{
					return this.MatchListElements(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// At least one argument is needed; label 0 then binds the rest.
			/// </summary>
			public Flowable MatchListElements(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					return this.MatchListElement(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchListSegment(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				return this.BindListSegment(exp, exp, cframe, env, globals);
			}
			
			public Flowable BindListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
			{
				// The segment runs from exp to the end of the list, so it is empty when IdTag(v)
				// was the only argument.
				return cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.RestMidAssignSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			}
			
			public Flowable MatchListElement(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdTagSymbol)) != null)
				{
					return this.CheckListElement(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Needs exactly one argument equalp to the VarName binding's first value.
			/// </summary>
			public Flowable CheckListElement(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil  &&  exp.cdr == Compound.nil  &&  cframe.getBinding(RuleSymbols.VarNameSymbol).firstValue().equalp( exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			
			/// <summary>
			/// Only label 0 is created in this class; it binds RestMidAssign for each frame from
			/// MatchListElement.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{Flowable returnval=null;
				switch (label) {
				case 0:
					return this.MatchListSegment((Compound) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);}
				return returnval;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchListPattern(exp, cframe, env, globals);
			}
		}
		
		
		/// <summary>
		/// Pattern for MatchFourthGuard: a list headed by VbArgSymbol or VbArgOptionalSymbol in
		/// which the bare rule variable v appears after the head. v is compared directly, not
		/// inside IdTag, and the elements around it are bound as Arg1 and Arg2.
		/// </summary>
		[Serializable]
		public class TailSegmentMatcher
			: SchMatcherFunc
		{
			private Environment env = null;
			
			
			
			public TailSegmentMatcher(Environment e)
			{
				this.env = e;
			}
			public Flowable MatchTailPattern(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return this.MatchTailElements((Compound) exp, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The head is checked first; label 2 then scans the tail for v.
			/// </summary>
			public Flowable MatchTailElements(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					return this.MatchTailElementRule(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				return this.MatchTailLoop(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Same split scan as MatchSegmentLoop, binding Arg1 and resuming one element later
			/// through label 1 from the frame saved before Arg1.
			/// </summary>
			public Flowable MatchTailLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
			{
				Frame fcFrames = cframe;
				Flowable seqCFrames = null;
				SegmentAtom cur = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.Arg1Symbol, (Flowable) cur));
				
				while(exp != Compound.nil)
				{
					if((seqCFrames = this.MatchTailHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return seqCFrames.interleave( new GenericPromise(this, 1, new object[]{exp, iseg, fcFrames, env, globals}));
					}
					exp = exp.cdr;
					cur.setEnd(exp);
				}
				return this.MatchTailHead(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Fails on nil or when the element is not equalp to v; otherwise steps past it so Arg2
			/// starts at the following element.
			/// </summary>
			public Flowable MatchTailHead(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if( !(exp == Compound.nil  ||  cframe.getBinding(RuleSymbols.VarNameSymbol).firstValue().equalp( exp.car) == false))
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return this.BindTailSegment(exp, exp, cframe, env, globals);
			}
			
			public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
			{
				return cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.Arg2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			}
			
			/// <summary>
			/// VbArgSymbol is tried first, and VbArgOptionalSymbol is interleaved through label 0.
			/// </summary>
			public Flowable MatchTailElementRule(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				Frame fcFrames = cframe;
				Flowable seqCFrames = null;
				seqCFrames = this.MatchTailWildcard(exp, cframe, env, globals);
				return seqCFrames.interleave( new GenericPromise(this, 0, new object[]{exp, fcFrames, env, globals}));
			}
			
			/// <summary>
			/// Accepts VbArgOptionalSymbol given bare or as a typed expression's expression.
			/// </summary>
			public Flowable MatchTailEllipsis(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp.equalp( RuleSymbols.VbArgOptionalSymbol) == false  &&  (exp.typedExpressionp() == false  ||  exp.getExpression().equalp( RuleSymbols.VbArgOptionalSymbol) == false))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable MatchTailWildcard(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp.equalp( RuleSymbols.VbArgSymbol) == false  &&  (exp.typedExpressionp() == false  ||  exp.getExpression().equalp( RuleSymbols.VbArgSymbol) == false))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			
			/// <summary>
			/// Labels: 2 starts the tail scan, 1 resumes it, and 0 tries VbArgOptionalSymbol.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{Flowable returnval=null;
				switch (label) {
				case 2:
					return this.MatchTailSegment((Compound) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
				case 1:
					return this.MatchTailLoop(((Compound)state[ 0]).cdr, (Compound) state[ 1], (Frame) state[ 2], (Environment) state[ 3], (Globals) state[ 4]);
				case 0:
					return this.MatchTailEllipsis((Sexp) state[ 0], (Frame) state[ 1], (Environment) state[ 2], (Globals) state[ 3]);}
				return returnval;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchTailPattern(exp, cframe, env, globals);
			}
		}
		
		
		/// <summary>
		/// Matches the assignment element inside the rule body: AssignTagSymbol with IdTag(v) first
		/// and exactly one more argument, bound as Value. The match is kept only when the function
		/// bound to IsConcatToAppendPatternSymbol, given VarName and Value, does not answer
		/// Globals.FALSE.
		/// </summary>
		[Serializable]
		public class AlternativePatternMatcher
			: SchMatcherFunc
		{
			private Environment env = null;
			
			
			
			public AlternativePatternMatcher(Environment e)
			{
				this.env = e;
			}
			public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignTagSymbol)) != null)
				{
					return this.MatchAlternativeList(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// At least one argument is needed; label 1 checks the rest for the single value
			/// argument.
			/// </summary>
			public Flowable MatchAlternativeList(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					return this.MatchAlternativeElement(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Exactly one argument must remain; two or more fail before the predicate runs.
			/// </summary>
			public Flowable MatchAlternativeHead(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil  &&  exp.cdr == Compound.nil)
				{
					return this.SelectAlternativeResult(this.AddAlternativeBinding(exp.car, cframe, env, globals), env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Turns the predicate's answer into a frame stream. An empty answer, or a singleton
			/// equal to Globals.FALSE, drops the frame; any other singleton keeps it. A longer
			/// answer is mapped through label 0, which keeps the frame once for each answer that is
			/// not FALSE.
			/// </summary>
			public Flowable SelectAlternativeResult(Flowable matchresult, Environment env, Globals globals) 
			{
				if(matchresult != KStream.theEmptyStream)
				{
					Flowable result = null;
					// The frame is adjoined onto env only to evaluate the predicate; the frame
					// itself is what gets returned.
					if((result = this.LookupAlternativeRule(env.adjoin((Frame) matchresult), globals)) == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
					}
					else if(result.isSingletonStream())
					{
						if(result != Globals.FALSE)
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						result = result.flatmap( new GenericInternalFunction(this, 0, new object[]{matchresult}));
					}
					return result;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Calls IsConcatToAppendPattern with VarName and Value in that order.
			/// </summary>
			public Flowable LookupAlternativeRule(Environment env, Globals globals) 
			{
				return env.lookupVariable(RuleSymbols.IsConcatToAppendPatternSymbol).apply( env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons( env.lookupVariable(RuleSymbols.ValueKeywordSymbol).crossCons( Compound.nil)), null, globals);
			}
			
			public Flowable AddAlternativeBinding(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.ValueKeywordSymbol, (Flowable) exp));
				return cframe;
			}
			
			public Flowable MatchAlternativeElement(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdTagSymbol)) != null)
				{
					return this.CheckAlternativeElement(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable CheckAlternativeElement(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil  &&  exp.cdr == Compound.nil  &&  cframe.getBinding(RuleSymbols.VarNameSymbol).firstValue().equalp( exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			
			/// <summary>
			/// Label 1 continues after IdTag(v); label 0 filters a multi-valued predicate answer,
			/// giving back the saved frame in state[0].
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{Flowable returnval=null;
				switch (label) {
				case 1:
					return this.MatchAlternativeHead((Compound) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
				case 0:
					if(arg != Globals.FALSE)
					{
						return (Flowable) state[ 0];
					}
					else
					{
						return KStream.theEmptyStream;
					}}
				return returnval;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchAlternative(exp, cframe, env, globals);
			}
		}
		
		
		/// <summary>
		/// Matches the rule body: a list whose head is ForSymbol, WhileSymbol, DoSymbol or
		/// ForEachSymbol, tried in that order through interleaving and then bound as Functor. One
		/// of the following elements must satisfy AlternativePatternMatcher, and the elements
		/// before and after it are bound as S1 and S2. BuildRuleTable later uses Functor, S1, S2
		/// and Value from these frames.
		/// </summary>
		[Serializable]
		public class CompoundPatternMatcher
			: SchMatcherFunc
		{
			private Environment env = null;
			
			
			
			public CompoundPatternMatcher(Environment e)
			{
				this.env = e;
			}
			public Flowable MatchCompoundPattern(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return this.MatchCompoundElements((Compound) exp, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The head is matched first; label 6 then scans the tail. Unlike
			/// ExpressionSegmentMatcher, no element is skipped.
			/// </summary>
			public Flowable MatchCompoundElements(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					return this.MatchCompoundElement(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchCompoundSegment(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				return this.MatchCompoundLoop(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Same split scan as the other loops, binding S1 and resuming one element later
			/// through label 5 from the frame saved before S1.
			/// </summary>
			public Flowable MatchCompoundLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
			{
				Frame fcFrames = cframe;
				Flowable seqCFrames = null;
				SegmentAtom cur = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.S1Symbol, (Flowable) cur));
				
				while(exp != Compound.nil)
				{
					if((seqCFrames = this.MatchCompoundRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return seqCFrames.interleave( new GenericPromise(this, 5, new object[]{exp, iseg, fcFrames, env, globals}));
					}
					exp = exp.cdr;
					cur.setEnd(exp);
				}
				return this.MatchCompoundRest(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Runs AlternativePatternMatcher on the element through MatchSchArgs, with
			/// SchConcatSymbol, which BuildRuleTable later looks up; label 4 then binds the rest as
			/// S2.
			/// </summary>
			public Flowable MatchCompoundRest(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					return new MatchSchArgs().apply( new SchMatcherFuncList(new AlternativePatternMatcher(env), null), exp.car, cframe, env, globals).flatmap( new SchMatcherInternalFunction(RuleSymbols.SchConcatSymbol, new SchMatcherFuncList(new AlternativePatternMatcher(env), null), exp.car, env)).flatmap( new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				return this.BindCompoundSegment(exp, exp, cframe, env, globals);
			}
			
			public Flowable BindCompoundSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
			{
				return cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.S2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			}
			
			/// <summary>
			/// The head must match one of the markers; label 3 then binds the head itself as
			/// Functor.
			/// </summary>
			public Flowable MatchCompoundElement(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				Flowable seqCFrames = null;
				seqCFrames = this.MatchCompoundHead(exp, cframe, env, globals);
				return seqCFrames.flatmap( new GenericInternalFunction(this, 3, new object[]{exp, env, globals}));
			}
			
			public Flowable BindCompoundValue(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				// Binds the matched head element, not the marker symbol, so a typed head keeps its
				// full form.
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.FunctorSymbol, (Flowable) exp));
				return cframe;
			}
			
			/// <summary>
			/// Starts the marker chain: ForSymbol first, then label 2 tries WhileSymbol, which
			/// interleaves label 1 for DoSymbol, which interleaves label 0 for ForEachSymbol.
			/// </summary>
			public Flowable MatchCompoundHead(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				Frame fcFrames = cframe;
				Flowable seqCFrames = null;
				seqCFrames = this.MatchCompoundMarkerB(exp, cframe, env, globals);
				return seqCFrames.interleave( new GenericPromise(this, 2, new object[]{exp, fcFrames, env, globals}));
			}
			
			public Flowable MatchCompoundEllipsis(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp.equalp( RuleSymbols.ForEachSymbol) == false  &&  (exp.typedExpressionp() == false  ||  exp.getExpression().equalp( RuleSymbols.ForEachSymbol) == false))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable MatchCompoundUnderscore(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp.equalp( RuleSymbols.DoSymbol) == false  &&  (exp.typedExpressionp() == false  ||  exp.getExpression().equalp( RuleSymbols.DoSymbol) == false))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable MatchCompoundMarkerA(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp.equalp( RuleSymbols.WhileSymbol) == false  &&  (exp.typedExpressionp() == false  ||  exp.getExpression().equalp( RuleSymbols.WhileSymbol) == false))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable MatchCompoundMarkerB(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp.equalp( RuleSymbols.ForSymbol) == false  &&  (exp.typedExpressionp() == false  ||  exp.getExpression().equalp( RuleSymbols.ForSymbol) == false))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			
			/// <summary>
			/// Labels: 6 starts the scan, 5 resumes it, 4 binds S2, 3 binds Functor, and 2 to 0 try
			/// the remaining head markers.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{Flowable returnval=null;
				switch (label) {
				case 6:
					return this.MatchCompoundSegment((Compound) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
				case 5:
					return this.MatchCompoundLoop(((Compound)state[ 0]).cdr, (Compound) state[ 1], (Frame) state[ 2], (Environment) state[ 3], (Globals) state[ 4]);
				case 4:
					return this.MatchCompoundTail((Compound) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
				case 3:
					return this.BindCompoundValue((Sexp) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
				case 2:
					return this.MatchCompoundMarkerA((Sexp) state[ 0], (Frame) state[ 1], (Environment) state[ 2], (Globals) state[ 3]).interleave( new GenericPromise(this, 1, new object[]{state[ 0], state[ 1], state[ 2], state[ 3]}));
				case 1:
					return this.MatchCompoundUnderscore((Sexp) state[ 0], (Frame) state[ 1], (Environment) state[ 2], (Globals) state[ 3]).interleave( new GenericPromise(this, 0, new object[]{state[ 0], state[ 1], state[ 2], state[ 3]}));
				case 0:
					return this.MatchCompoundEllipsis((Sexp) state[ 0], (Frame) state[ 1], (Environment) state[ 2], (Globals) state[ 3]);}
				return returnval;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchCompoundPattern(exp, cframe, env, globals);
			}
		}
		
		
		/// <summary>
		/// Finds the rule variable's declaration in a DefListSymbol node. The first argument is
		/// bound as Mods, and the second must be a SegmentAtom whose contents are scanned for a
		/// DefSymbol element declaring v; the elements before and after that element are bound as
		/// S1 and S2.
		/// </summary>
		[Serializable]
		public class NestedSegmentMatcher
			: SchMatcherFunc
		{
			private Environment env = null;
			
			
			
			public NestedSegmentMatcher(Environment e)
			{
				this.env = e;
			}
			public Flowable MatchNestedPattern(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefListSymbol)) != null)
				{
					return this.MatchNestedArguments(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Exactly two arguments: Mods, then the segment.
			/// </summary>
			public Flowable MatchNestedArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.ModsSymbol, (Flowable) exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if(exp != Compound.nil  &&  exp.cdr == Compound.nil)
				{
					return this.MatchNestedSegment(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Anything but a SegmentAtom fails; its segmentValue is the list that gets scanned.
			/// </summary>
			public Flowable MatchNestedSegment(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp is SegmentAtom)
				{
					return this.MatchNestedSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchNestedSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				return this.MatchNestedLoop(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Same split scan as the other loops, binding S1 and resuming through label 4.
			/// </summary>
			public Flowable MatchNestedLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
			{
				Frame fcFrames = cframe;
				Flowable seqCFrames = null;
				SegmentAtom cur = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.S1Symbol, (Flowable) cur));
				
				while(exp != Compound.nil)
				{
					if((seqCFrames = this.MatchNestedRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return seqCFrames.interleave( new GenericPromise(this, 4, new object[]{exp, iseg, fcFrames, env, globals}));
					}
					exp = exp.cdr;
					cur.setEnd(exp);
				}
				return this.MatchNestedRest(exp, cframe, env, globals);
			}
			
			public Flowable MatchNestedRest(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					return this.MatchNestedElement(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchNestedTail(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				return this.BindNestedSegment(exp, exp, cframe, env, globals);
			}
			
			public Flowable BindNestedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
			{
				return cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.S2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			}
			
			/// <summary>
			/// Must be DefSymbol with at least one argument; its first argument is then checked
			/// against the rule variable.
			/// </summary>
			public Flowable MatchNestedElement(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefSymbol)) != null)
				{
					return this.MatchNestedElements(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchNestedElements(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					// Binds the Def's first argument as TheVarName, keeps the frame only if
					// IsEqual with VarName is not FALSE, and then label 2 checks the remaining
					// arguments.
					return this.SelectNestedResult(this.AddNestedBinding(exp.car, cframe, env, globals), env, globals).flatmap( new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The second Def argument must be StringTagSymbol with no arguments; label 1 then
			/// binds everything after it as InitVal, which may be empty. For Def(s, StringTag(), x)
			/// this gives TheVarName=s and InitVal=(x).
			/// </summary>
			public Flowable MatchNestedItems(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					return this.MatchNestedFunctor(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchNestedBody(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				return this.BindNestedBody(exp, exp, cframe, env, globals);
			}
			
			public Flowable BindNestedBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
			{
				return cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.InitValSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			}
			
			public Flowable MatchNestedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.StringTagSymbol)) != null)
				{
					return this.CheckNestedEnd(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Succeeds only when the StringTag node has no arguments.
			/// </summary>
			public Flowable CheckNestedEnd(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp == Compound.nil)
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Same filtering as SelectAlternativeResult: an empty or FALSE answer drops the frame,
			/// any other singleton keeps it, and a longer answer goes through label 0.
			/// </summary>
			public Flowable SelectNestedResult(Flowable matchresult, Environment env, Globals globals) 
			{
				if(matchresult != KStream.theEmptyStream)
				{
					Flowable result = null;
					if((result = this.LookupNestedRule(env.adjoin((Frame) matchresult), globals)) == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
					}
					else if(result.isSingletonStream())
					{
						if(result != Globals.FALSE)
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						result = result.flatmap( new GenericInternalFunction(this, 0, new object[]{matchresult}));
					}
					return result;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable LookupNestedRule(Environment env, Globals globals) 
			{
				// Asks IsEqual whether the declared name TheVarName matches the rule variable
				// VarName.
				return env.lookupVariable(RuleSymbols.IsEqualSymbol).apply( env.lookupVariable(RuleSymbols.TheVarNameSymbol).crossCons( env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons( Compound.nil)), null, globals);
			}
			
			public Flowable AddNestedBinding(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.TheVarNameSymbol, (Flowable) exp));
				return cframe;
			}
			
			
			/// <summary>
			/// Labels: 4 resumes the scan, 3 binds S2, 2 checks for the StringTag type, 1 binds
			/// InitVal, and 0 filters a multi-valued IsEqual answer.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{Flowable returnval=null;
				switch (label) {
				case 4:
					return this.MatchNestedLoop(((Compound)state[ 0]).cdr, (Compound) state[ 1], (Frame) state[ 2], (Environment) state[ 3], (Globals) state[ 4]);
				case 3:
					return this.MatchNestedTail((Compound) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
				case 2:
					return this.MatchNestedItems((Compound) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
				case 1:
					return this.MatchNestedBody((Compound) state[ 0], (Frame) arg, (Environment) state[ 1], (Globals) state[ 2]);
				case 0:
					if(arg != Globals.FALSE)
					{
						return (Flowable) state[ 0];
					}
					else
					{
						return KStream.theEmptyStream;
					}}
				return returnval;
			}
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchNestedPattern(exp, cframe, env, globals);
			}
		}
		
		
		/// <summary>
		/// Argument pattern for closureid 1: DotTagSymbol with exactly two arguments. The first is
		/// bound as X, and the second must be IdTag(v) for the rule variable v. This class has no
		/// call method because it creates no continuations.
		/// </summary>
		[Serializable]
		public class SingleElementMatcher
			: SchMatcherFunc
		{
			private Environment env = null;
			
			
			
			public SingleElementMatcher(Environment e)
			{
				this.env = e;
			}
			public Flowable MatchSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotTagSymbol)) != null)
				{
					return this.MatchSingleElements(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// For the arguments (x, IdTag(v)), X is bound to x before the second argument is
			/// checked; any other count fails.
			/// </summary>
			public Flowable MatchSingleElements(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil)
				{
					cframe = cframe.addBinding((Binding) new Binding(RuleSymbols.XKeywordSymbol, (Flowable) exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				if(exp != Compound.nil  &&  exp.cdr == Compound.nil)
				{
					return this.MatchSingleValue(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdTagSymbol)) != null)
				{
					return this.CheckSingleValue(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Needs exactly one argument equalp to the VarName binding's first value, which
			/// BindFirstArgument put in cframe.
			/// </summary>
			public Flowable CheckSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) 
			{
				if(exp != Compound.nil  &&  exp.cdr == Compound.nil  &&  cframe.getBinding(RuleSymbols.VarNameSymbol).firstValue().equalp( exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return this.MatchSingleElement(exp, cframe, env, globals);
			}
		}
		
	}
	
}
