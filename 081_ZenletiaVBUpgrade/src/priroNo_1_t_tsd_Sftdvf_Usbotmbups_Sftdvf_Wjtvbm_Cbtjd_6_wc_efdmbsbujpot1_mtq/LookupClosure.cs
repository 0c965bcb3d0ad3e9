/*
 * Builds four grammar-rule constructors for the Kablok evaluator, plus the closures they install
 * as methods. Each TypeConstructor binds itself under its rule symbol when constructed. Its
 * execbody then adds closures to a not-yet-initialized environment: ResToKey in every case, and
 * LprintKey as well for the two option rules. match returns a frame of bindings when a compound
 * fits the rule and KStream.theEmptyStream when it does not. Three rules accept only the empty
 * compound, while PatternMatchConstructor walks a list in stages. The closures run only when
 * applied to an empty argument list, and they look up values in their environment to return or
 * pass on.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_efdmbsbujpot1_mtq {
		[System.SerializableAttribute()]
		public class LookupClosure : ClosureAtom 
		{
			/// <summary>
			/// Selects the case of apply that runs. Only 0 has a case here, so any other id leaves
			/// apply returning null.
			/// </summary>
			public int closureid = 0;
			
			/// <summary>
			/// globals is not stored; only env is passed to the base class.
			/// </summary>
			public LookupClosure(int cid, Environment env, Globals globals):base(env) {
				closureid = cid;
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals) 
			{
				Flowable result = null;
				Flowable evalArgs =  null;
				
				switch (closureid){
				case 0: {
					// Only an empty argument list proceeds. In that case the environment is
					// extended with the head of an empty frame before LookupBoundValue is called.
					if (args == Compound.nil)
					{
						Frame env1 = PairFrame.nil; evalArgs = env1;
						result = LookupBoundValue(env.adjoin((Frame) env1.getHead()) , globals);
					} else {
						// Any argument marks the call as failed, and the block below handles it.
						evalArgs =  KStream.theEmptyStream;
					}
					break; //of closure evaluation
				}
				}
				
				// On failure, the CallXOperatorKey marker yields the empty stream and a symbol exp
				// is returned as it is. Anything else throws OutOfTheLanguageException.
				if (evalArgs == KStream.theEmptyStream) {
					if (exp == SymbolNames.CallXOperatorKey) {
						result = KStream.theEmptyStream;
					} else if ((exp) is SymbolAtom) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
				
				return result;
			}
			/// <summary>
			/// Applies the function bound to PreserveAccessor in env to an empty argument list,
			/// with null for exp.
			/// </summary>
			public Flowable LookupBoundValue (Environment env, Globals globals) { return env.lookupVariable(SymbolNames.PreserveAccessor).apply(Compound.nil , null, globals); }
			
			/// <summary>
			/// A copy keeps the id but binds to the given environment. globals is passed as null,
			/// which the constructor does not use.
			/// </summary>
			public override ClosureAtom getcopy(Environment env) {
				return new LookupClosure(closureid, env, null);
			}
			}
			
		
		[System.SerializableAttribute()]
		public class SymbolTypeConstructor : TypeConstructor {
			/// <summary>
			/// Besides passing its keyword to the base, the constructor binds PreserveRule to
			/// itself in e. Install therefore leaves env with both functor and PreserveRule bound
			/// to the new object.
			/// </summary>
			public SymbolTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base(SymbolNames.PreserveKeyword)
			{
				env = e;
				globals = g;
				type = SymbolNames.PreserveRule;
				e.defineVariable(SymbolNames.PreserveRule, this);
			}
			public static Flowable Install(SymbolAtom functor, Environment env, Globals globals) { 
				return env.defineVariable(functor, new SymbolTypeConstructor(env , globals));
			}
			public override void execbody(Environment env , Globals globals) { 
				// Methods are added only while env does not report being initialized.
				if (!env.IsInitialized()) {
					env.defineMethod(SymbolNames.ResToKey , new LookupClosure(0, env , globals));
				}
			}

			/// <summary>
			/// Only the empty compound matches, yielding an empty frame; anything else yields the
			/// empty stream.
			/// </summary>
			public override Flowable match (Compound exp, Environment env, Globals globals) {
				Frame cframe = PairFrame.nil;
				if (exp == Compound.nil) {
					return cframe;
				} else
					return KStream.theEmptyStream;
			}
			}
		
		[System.SerializableAttribute()]
		public class CrossConsClosure : ClosureAtom 
		{
			/// <summary>
			/// As in LookupClosure, only id 0 has a case, and other ids make apply return null.
			/// </summary>
			public int closureid = 0;
			
			public CrossConsClosure(int cid, Environment env, Globals globals):base(env) {
				closureid = cid;
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals) 
			{
				Flowable result = null;
				Flowable evalArgs =  null;
				
				switch (closureid){
				case 0: {
					if (args == Compound.nil)
					{
						Frame env1 = PairFrame.nil; evalArgs = env1;
						// Runs only for an empty argument list, and failure is handled below just
						// as in LookupClosure.
						result = BuildCrossConsResult(env.adjoin((Frame) env1.getHead()) , globals);
					} else {
						evalArgs =  KStream.theEmptyStream;
					}
					break; //of closure evaluation
				}
				}
				
				if (evalArgs == KStream.theEmptyStream) {
					if (exp == SymbolNames.CallXOperatorKey) {
						result = KStream.theEmptyStream;
					} else if ((exp) is SymbolAtom) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
				
				return result;
			}
			/// <summary>
			/// Collects the values of PresKey, VarRefKey, TypeKey and ModifiersKey in that order.
			/// The first three are joined with crossCons and ModifiersKey with crossAppend onto
			/// nil. The result is passed as the argument list to the function bound to
			/// RedimArrayAccessor. These are the keys PatternMatchConstructor binds during match.
			/// </summary>
			public Flowable BuildCrossConsResult (Environment env, Globals globals) {
				return env.lookupVariable(SymbolNames.RedimArrayAccessor).apply(
					env.lookupVariable(SymbolNames.PresKey).crossCons(
						env.lookupVariable(SymbolNames.VarRefKey).crossCons(
							env.lookupVariable(SymbolNames.TypeKey).crossCons(
								env.lookupVariable(SymbolNames.ModifiersKey).crossAppend(Compound.nil)))),
					null, globals);
			}
			
			/// <summary>
			/// Copies keep the id and rebind to env, with null globals.
			/// </summary>
			public override ClosureAtom getcopy(Environment env) {
				return new CrossConsClosure(closureid, env, null);
			}
			}
			
		
		[System.SerializableAttribute()]
		public class PatternMatchConstructor : TypeConstructor {
			/// <summary>
			/// Binds ModuleDeclarationRule to itself in e, and Install adds the functor binding.
			/// </summary>
			public PatternMatchConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base(SymbolNames.RedimArrayKeyword)
			{
				env = e;
				globals = g;
				type = SymbolNames.ModuleDeclarationRule;
				e.defineVariable(SymbolNames.ModuleDeclarationRule, this);
			}
			public static Flowable Install(SymbolAtom functor, Environment env, Globals globals) { 
				return env.defineVariable(functor, new PatternMatchConstructor(env , globals));
			}
			public override void execbody(Environment env , Globals globals) { 
				if (!env.IsInitialized()) {
					env.defineMethod(SymbolNames.ResToKey , new CrossConsClosure(0, env , globals));
				}
			}

			/// <summary>
			/// Example: take (p v t m), where p has PreserveRule type, v does not and m has
			/// VbModifierKey type. PresKey gets segment (p), VarRefKey gets v, TypeKey gets t and
			/// ModifiersKey gets segment (m). (v t) alone also matches, with both segments empty.
			/// </summary>
			public override Flowable match (Compound exp, Environment env, Globals globals) {
				Frame cframe = PairFrame.nil;
				return MatchSegment(exp, exp, cframe, env, globals);
			}

			public Flowable MatchSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
				Flowable result = null;
				Frame lframe = cframe;
				Compound elts = exp;
				// segl starts at iseg and at first ends at exp. When called from match, iseg
				// equals exp, so the segment starts empty, and setEnd widens it after each
				// accepted element.
				SegmentAtom segl = (SegmentAtom) (new SegmentAtom(iseg,exp));
				// The binding goes into cframe, which the later stages use. lframe, the frame
				// without it, is what the element test receives and hands back.
				cframe = cframe.addBinding(new Binding(SymbolNames.PresKey, segl));
				while (elts != Compound.nil) {
					result = RequireTypeOrEmpty (elts.car , lframe, env, globals);
					// The first element not of PreserveRule type ends the prefix, and the rest
					// goes to MatchPair. The prefix is taken greedily; no shorter one is tried.
					if (result == KStream.theEmptyStream) return MatchPair(elts , cframe, env, globals);
					elts = elts.cdr;
					if (result.isSingletonStream()) {
						lframe = (Frame) result.getHead();
					} else {
						// If the test yields more than one frame, matching resumes for each
						// through call label 1 with the remaining elements. The resumed
						// MatchSegment builds a new segment from iseg to those elements.
						return result.flatmap(new GenericInternalFunction(this, 1, new object[] {elts, iseg, env, globals}));
					}
					segl.setEnd (elts);
				}
				// Every element had PreserveRule type, so MatchPair receives nil and fails.
				return MatchPair(elts , cframe, env, globals); 
				}

			/// <summary>
			/// Passes cframe through unchanged when exp has PreserveRule type, and fails otherwise.
			/// </summary>
			public Flowable RequireTypeOrEmpty (Sexp exp, Frame cframe, Environment env, Globals globals) { 
				if (!AMHelper.isType(SymbolNames.PreserveRule, exp, env , globals)) {
					return KStream.theEmptyStream;
				} else
					return cframe;
				}
			
			/// <summary>
			/// Needs at least two more elements: the first is bound to VarRefKey and the second to
			/// TypeKey. With fewer, the match fails.
			/// </summary>
			public Flowable MatchPair (Compound exp, Frame cframe, Environment env, Globals globals)
				{ if (exp != Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolNames.VarRefKey , exp.car));
					exp = exp.cdr;
				} else 
					return KStream.theEmptyStream;
				
				if (exp != Compound.nil) {
					cframe = cframe.addBinding(new Binding(SymbolNames.TypeKey , exp.car));
					exp = exp.cdr;
				} else 
					return KStream.theEmptyStream;
				
				// The remaining elements, possibly none, become the modifier tail.
				return MatchTail(exp , exp, cframe, env, globals); }
			
			/// <summary>
			/// Walks like MatchSegment, but binds ModifiersKey to a segment of elements of
			/// VbModifierKey type and resumes through call label 0.
			/// </summary>
			public Flowable MatchTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
				Flowable result = null;
				Frame lframe = cframe;
				Compound elts = exp;
				SegmentAtom segl = (SegmentAtom) (new SegmentAtom(iseg,exp));
				cframe = cframe.addBinding(new Binding(SymbolNames.ModifiersKey, segl));
				while (elts != Compound.nil) {
					result = RequireSymbolOrEmpty (elts.car , lframe, env, globals);
					// The first non-modifier stops the walk, and FinishMatch then fails because
					// elements remain.
					if (result == KStream.theEmptyStream) return FinishMatch(elts , cframe, env, globals);
					elts = elts.cdr;
					if (result.isSingletonStream()) {
						lframe = (Frame) result.getHead();
					} else {
						return result.flatmap(new GenericInternalFunction(this, 0, new object[] {elts, iseg, env, globals}));
					}
					segl.setEnd (elts);
				}
				return FinishMatch(elts , cframe, env, globals); 
				}


			
			public Flowable RequireSymbolOrEmpty (Sexp exp, Frame cframe, Environment env, Globals globals) { 
				if (!AMHelper.isType(SymbolNames.VbModifierKey, exp, env , globals)) {
					return KStream.theEmptyStream;
				} else
					return cframe;
				}
			
			/// <summary>
			/// Succeeds only once the whole list is consumed, returning the accumulated frame.
			/// </summary>
			public Flowable FinishMatch (Compound exp, Frame cframe, Environment env, Globals globals)
				{ if (exp == Compound.nil) {
					return cframe;
				} else
					return KStream.theEmptyStream;
				}
			
			
			/// <summary>
			/// Continuation entry used by flatmap. state holds the remaining elements, the segment
			/// start, env and globals, and arg is the frame to resume from. Labels other than 0 and
			/// 1 return null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg) {
				Flowable result = null;
				switch (label) {
				case 1 :
					result = MatchSegment((Compound) state[0] , (Compound) state[1] , (Frame) arg, (Environment) state[2] , (Globals) state[3]);
					break;
				case 0 :
					result = MatchTail((Compound) state[0] , (Compound) state[1] , (Frame) arg, (Environment) state[2] , (Globals) state[3]);
					break;
				}
				return result;
			}

			}
		
		[System.SerializableAttribute()]
		public class ConstantClosure : ClosureAtom 
		{
			/// <summary>
			/// Id 0, installed as LprintKey, returns a fixed text. Id 1, installed as ResToKey,
			/// calls the OptionBase0Accessor function.
			/// </summary>
			public int closureid = 0;
			
			public ConstantClosure(int cid, Environment env, Globals globals):base(env) {
				closureid = cid;
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals) 
			{
				Flowable result = null;
				Flowable evalArgs =  null;
				
				switch (closureid){
				case 1: {
					if (args == Compound.nil)
					{
						Frame env1 = PairFrame.nil; evalArgs = env1;
						result = LookupEmptyValue(env.adjoin((Frame) env1.getHead()) , globals);
					} else {
						evalArgs =  KStream.theEmptyStream;
					}
					break; //of closure evaluation
				}
				case 0: {
					if (args == Compound.nil)
					{
						Frame env1 = PairFrame.nil; evalArgs = env1;
						result = ReturnLiteral(env.adjoin((Frame) env1.getHead()) , globals);
					} else {
						evalArgs =  KStream.theEmptyStream;
					}
					break; //of closure evaluation
				}
				}
				
				if (evalArgs == KStream.theEmptyStream) {
					if (exp == SymbolNames.CallXOperatorKey) {
						result = KStream.theEmptyStream;
					} else if ((exp) is SymbolAtom) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
				
				return result;
			}
			public Flowable LookupEmptyValue (Environment env, Globals globals) { return env.lookupVariable(SymbolNames.OptionBase0Accessor).apply(Compound.nil , null, globals); }
			/// <summary>
			/// Ignores env and globals and always returns the same text object.
			/// </summary>
			public Flowable ReturnLiteral (Environment env, Globals globals) { return OptionTexts.OptionBase0Text; }
			
			public override ClosureAtom getcopy(Environment env) {
				return new ConstantClosure(closureid, env, null);
			}
			}
			
		
		[System.SerializableAttribute()]
		public class ListTypeConstructor : TypeConstructor {
			/// <summary>
			/// Accepts only the empty compound, like SymbolTypeConstructor, and binds OptionRule to
			/// itself in e.
			/// </summary>
			public ListTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base(SymbolNames.OptionBase0Keyword)
			{
				env = e;
				globals = g;
				type = SymbolNames.OptionRule;
				e.defineVariable(SymbolNames.OptionRule, this);
			}
			public static Flowable Install(SymbolAtom functor, Environment env, Globals globals) { 
				return env.defineVariable(functor, new ListTypeConstructor(env , globals));
			}
			public override void execbody(Environment env , Globals globals) { 
				if (!env.IsInitialized()) {
					// LprintKey gets the literal-returning case and ResToKey the accessor case.
					env.defineMethod(SymbolNames.LprintKey , new ConstantClosure(0, env , globals));
					env.defineMethod(SymbolNames.ResToKey , new ConstantClosure(1, env , globals));
				}
			}

			public override Flowable match (Compound exp, Environment env, Globals globals) {
				Frame cframe = PairFrame.nil;
				if (exp == Compound.nil) {
					return cframe;
				} else
					return KStream.theEmptyStream;
			}
			}
		
		[System.SerializableAttribute()]
		public class ReturnClosure : ClosureAtom 
		{
			/// <summary>
			/// Has the same two cases as ConstantClosure, but uses the OptionBase1 accessor and
			/// text.
			/// </summary>
			public int closureid = 0;
			
			public ReturnClosure(int cid, Environment env, Globals globals):base(env) {
				closureid = cid;
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals) 
			{
				Flowable result = null;
				Flowable evalArgs =  null;
				
				switch (closureid){
				case 1: {
					if (args == Compound.nil)
					{
						Frame env1 = PairFrame.nil; evalArgs = env1;
						result = LookupEmptyValue(env.adjoin((Frame) env1.getHead()) , globals);
					} else {
						evalArgs =  KStream.theEmptyStream;
					}
					break; //of closure evaluation
				}
				case 0: {
					if (args == Compound.nil)
					{
						Frame env1 = PairFrame.nil; evalArgs = env1;
						result = ReturnLiteral(env.adjoin((Frame) env1.getHead()) , globals);
					} else {
						evalArgs =  KStream.theEmptyStream;
					}
					break; //of closure evaluation
				}
				}
				
				if (evalArgs == KStream.theEmptyStream) {
					if (exp == SymbolNames.CallXOperatorKey) {
						result = KStream.theEmptyStream;
					} else if ((exp) is SymbolAtom) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
				
				return result;
			}
			public Flowable LookupEmptyValue (Environment env, Globals globals) { return env.lookupVariable(SymbolNames.OptionBase1Accessor).apply(Compound.nil , null, globals); }
			/// <summary>
			/// Ignores env and globals and always returns the same text object.
			/// </summary>
			public Flowable ReturnLiteral (Environment env, Globals globals) { return OptionTexts.OptionBase1Text; }
			
			public override ClosureAtom getcopy(Environment env) {
				return new ReturnClosure(closureid, env, null);
			}
			}
			
		
		[System.SerializableAttribute()]
		public class ItemTypeConstructor : TypeConstructor {
			/// <summary>
			/// Binds OptionRule in e as well, the same name ListTypeConstructor binds.
			/// </summary>
			public ItemTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base(SymbolNames.OptionBase1Keyword)
			{
				env = e;
				globals = g;
				type = SymbolNames.OptionRule;
				e.defineVariable(SymbolNames.OptionRule, this);
			}
			public static Flowable Install(SymbolAtom functor, Environment env, Globals globals) { 
				return env.defineVariable(functor, new ItemTypeConstructor(env , globals));
			}
			public override void execbody(Environment env , Globals globals) { 
				if (!env.IsInitialized()) {
					// The ids map as in ListTypeConstructor: 0 for LprintKey and 1 for ResToKey.
					env.defineMethod(SymbolNames.LprintKey , new ReturnClosure(0, env , globals));
					env.defineMethod(SymbolNames.ResToKey , new ReturnClosure(1, env , globals));
				}
			}

			public override Flowable match (Compound exp, Environment env, Globals globals) {
				Frame cframe = PairFrame.nil;
				if (exp == Compound.nil) {
					return cframe;
				} else
					return KStream.theEmptyStream;
			}
			}
		}
