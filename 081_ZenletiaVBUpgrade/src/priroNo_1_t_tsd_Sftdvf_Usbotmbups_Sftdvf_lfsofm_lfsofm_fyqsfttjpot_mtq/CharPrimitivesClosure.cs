/*
 * Defines three pattern-matched type constructors for the Kablok evaluator, each paired with a
 * closure class that implements its methods. Each constructor binds itself under its type symbol
 * when built. Its match method checks an argument list and returns either a Frame of bindings or
 * the empty stream, and execbody installs closures into an environment that is not yet
 * initialized. A closure's apply picks its body by closureid, matches the call arguments again,
 * and evaluates the body in its captured environment extended with the new frame. A failed match
 * falls back to the empty stream, returns the calling symbol, or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq {
	using System;
	using KRuntime = Zenletia.Kablok.Runtime;
	
	
	
	/// <summary>
	/// Holds the two methods that CharPrimitives.execbody installs: id 0 answers ExpressionType and
	/// id 1 answers ResTo. Both bodies read Module and Name, the same symbols that
	/// CharPrimitives.match binds.
	/// </summary>
	[Serializable()]
	public class CharPrimitivesClosure: KRuntime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Builds the list (Module Name) from the current values and applies whatever
		/// GlobalArrowKeyword names to it, passing a null expression. Name is consed onto nil first
		/// and Module onto that, so Module comes first.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable ResToBody(KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			return (KRuntime.evaluator.streams.Flowable)env.lookupVariable(ExpressionSymbols.GlobalArrowKeyword).apply((KRuntime.parser.sexpressions.compounds.Compound)env.lookupVariable(ExpressionSymbols.Module).crossCons((KRuntime.evaluator.streams.Flowable)env.lookupVariable(ExpressionSymbols.Name).crossCons((KRuntime.evaluator.streams.Flowable)KRuntime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument: nil (no arguments) fails, and so does a non-nil cdr (two
		/// or more). For example, (a) gives the frame {GlobalP: a}, while () or (a b) gives the
		/// empty stream, which apply treats as no match.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable MatchExpressionTypeArgs(KRuntime.parser.sexpressions.compounds.Compound exp, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			KRuntime.evaluator.environments.Frame cframe = KRuntime.evaluator.environments.PairFrame.nil;
			if (!(exp == KRuntime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != KRuntime.parser.sexpressions.compounds.Compound.nil))) {
				cframe = (KRuntime.evaluator.environments.Frame)cframe.addBinding(new KRuntime.evaluator.environments.Binding(ExpressionSymbols.GlobalP, (KRuntime.evaluator.streams.Flowable)exp.car));
				return (KRuntime.evaluator.streams.Flowable)cframe;
			}
			else {
				return KRuntime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Gets the callee from MUtils.the_sexecuting, using the ExpressionType symbol and the
		/// current Name value, then applies it to the one-element list (Module).
		/// </summary>
		public KRuntime.evaluator.streams.Flowable ExpressionTypeBody(KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			return (KRuntime.evaluator.streams.Flowable)KRuntime.matcher.MUtils.the_sexecuting(ExpressionSymbols.ExpressionType, env.lookupVariable(ExpressionSymbols.Name)).apply((KRuntime.parser.sexpressions.compounds.Compound)env.lookupVariable(ExpressionSymbols.Module).crossCons((KRuntime.evaluator.streams.Flowable)KRuntime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Selects the body that apply runs, and getcopy carries it over to the copy; apply handles
		/// ids 0 and 1.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Hands env to ClosureAtom, and apply later extends that environment with each match
		/// frame.
		/// </summary>
		public CharPrimitivesClosure(int cid, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) : 
				base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// act holds the match result, which is a Frame on success or theEmptyStream on failure;
		/// val holds the body's result.
		/// </summary>
		public override KRuntime.evaluator.streams.Flowable apply(KRuntime.parser.sexpressions.compounds.Compound args, KRuntime.evaluator.streams.Flowable exp, KRuntime.evaluator.Globals globals) {
			KRuntime.evaluator.streams.Flowable val = null;
			KRuntime.evaluator.streams.Flowable act = null;
			switch (closureid) {
				case 1:
					if ((args == KRuntime.parser.sexpressions.compounds.Compound.nil)) {
						// ResTo takes no arguments, so an empty argument list matches with the
						// empty frame, and act is cast through getHead() to the Frame that adjoin
						// takes.
						act = KRuntime.evaluator.environments.PairFrame.nil;
						val = (KRuntime.evaluator.streams.Flowable)this.ResToBody(env.adjoin((KRuntime.evaluator.environments.Frame)act.getHead()), globals);
					}
					else {
						act = KRuntime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					act = this.MatchExpressionTypeArgs(args, env, globals);
					// A failed match leaves val null here and is handled by the fallback after the
					// switch.
					if ((act == KRuntime.evaluator.streams.KStream.theEmptyStream)) {
					}
					else {
						val = (KRuntime.evaluator.streams.Flowable)this.ExpressionTypeBody(env.adjoin((KRuntime.evaluator.environments.Frame)act.getHead()), globals);
					}
					break;
			}
			// Fallback when no case matched. If the calling expression is CallXOperator, the
			// result is the empty stream. If it is any other SymbolAtom, that symbol is returned.
			// Anything else, including a null exp, throws OutOfTheLanguageException.
			if ((act == KRuntime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == ExpressionSymbols.CallXOperator)) {
					val = KRuntime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if ((exp is KRuntime.parser.sexpressions.atoms.SymbolAtom)) {
						val = exp;
					}
					else {
						throw new KRuntime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return (KRuntime.evaluator.streams.Flowable)val;
		}
		
		/// <summary>
		/// Makes a closure with the same id that is bound to a different environment; globals is
		/// passed as null.
		/// </summary>
		public override KRuntime.parser.sexpressions.atoms.ClosureAtom getcopy(KRuntime.evaluator.environments.Environment env) {
			CharPrimitivesClosure res = new CharPrimitivesClosure(closureid, env, null);
			return (KRuntime.parser.sexpressions.atoms.ClosureAtom)res;
		}
	}
	
	/// <summary>
	/// Type constructor for the RIdentifier type, built over GlobalKeyword. It matches a
	/// two-element form whose parts are an RString and an RIdentifier.
	/// </summary>
	[Serializable()]
	public class CharPrimitives: KRuntime.parser.sexpressions.atoms.TypeConstructor {
		
		/// <summary>
		/// Building the constructor already binds it under RIdentifier, and this binds it a second
		/// time under functor. The method returns whatever defineVariable returns.
		/// </summary>
		public static KRuntime.evaluator.streams.Flowable Define(KRuntime.parser.sexpressions.atoms.SymbolAtom functor, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			CharPrimitives tc_ = (new CharPrimitives(env, globals));
			return (KRuntime.evaluator.streams.Flowable)env.defineVariable(functor, tc_);
		}
		
		/// <summary>
		/// Installs the methods only while env reports that it is not initialized, so calling this
		/// on an initialized environment defines nothing. The ids passed here must match the cases
		/// in CharPrimitivesClosure.apply: 0 for ExpressionType and 1 for ResTo.
		/// </summary>
		public override void execbody(KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			if ((env.IsInitialized() == false)) {
				env.defineMethod(ExpressionSymbols.ExpressionType, new CharPrimitivesClosure(0, env, globals));
				env.defineMethod(ExpressionSymbols.ResTo, new CharPrimitivesClosure(1, env, globals));
			}
		}
		
		public override KRuntime.evaluator.streams.Flowable match(KRuntime.parser.sexpressions.compounds.Compound exp, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			KRuntime.evaluator.environments.Frame cframe = KRuntime.evaluator.environments.PairFrame.nil;
			// Requires exactly two elements. Each element is checked in order with AMHelper.isType
			// and bound if it passes, and the first failure returns the empty stream. For example,
			// (s n) with s an RString and n an RIdentifier gives {Module: s, Name: n}; if s fails,
			// n is never checked.
			if ((exp.Length() == 2)) {
				if (KRuntime.matcher.AMHelper.isType(ExpressionSymbols.RString, exp.car, env, globals)) {
					cframe = (KRuntime.evaluator.environments.Frame)cframe.addBinding(new KRuntime.evaluator.environments.Binding(ExpressionSymbols.Module, (KRuntime.evaluator.streams.Flowable)exp.car));
				}
				else {
					return KRuntime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (KRuntime.matcher.AMHelper.isType(ExpressionSymbols.RIdentifier, exp.car, env, globals)) {
					cframe = (KRuntime.evaluator.environments.Frame)cframe.addBinding(new KRuntime.evaluator.environments.Binding(ExpressionSymbols.Name, (KRuntime.evaluator.streams.Flowable)exp.car));
				}
				else {
					return KRuntime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return (KRuntime.evaluator.streams.Flowable)cframe;
			}
			else {
				return KRuntime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Stores e and g for later use and records RIdentifier as this constructor's type. It then
		/// binds the constructor itself under that symbol in e, so creating an instance changes the
		/// environment.
		/// </summary>
		public CharPrimitives(KRuntime.evaluator.environments.Environment e, KRuntime.evaluator.Globals g) : 
				base(ExpressionSymbols.GlobalKeyword) {
			this.env = e;
			this.globals = g;
			this.type = ExpressionSymbols.RIdentifier;
			e.defineVariable(ExpressionSymbols.RIdentifier, this);
		}
	}
	
	/// <summary>
	/// Holds the single ResTo method (id 0) that NumberPrimitives.execbody installs.
	/// </summary>
	[Serializable()]
	public class NumberPrimitivesClosure: KRuntime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Applies whatever MainArrowKeyword names to an empty argument list and reads no matched
		/// variables.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable ResToBody(KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			return (KRuntime.evaluator.streams.Flowable)env.lookupVariable(ExpressionSymbols.MainArrowKeyword).apply(KRuntime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		
		public int closureid = 0;
		
		public NumberPrimitivesClosure(int cid, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) : 
				base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Uses the same dispatch and fallback as CharPrimitivesClosure.apply but has only id 0.
		/// Zero arguments run ResToBody, and any argument takes the fallback path.
		/// </summary>
		public override KRuntime.evaluator.streams.Flowable apply(KRuntime.parser.sexpressions.compounds.Compound args, KRuntime.evaluator.streams.Flowable exp, KRuntime.evaluator.Globals globals) {
			KRuntime.evaluator.streams.Flowable val = null;
			KRuntime.evaluator.streams.Flowable act = null;
			switch (closureid) {
				case 0:
					if ((args == KRuntime.parser.sexpressions.compounds.Compound.nil)) {
						act = KRuntime.evaluator.environments.PairFrame.nil;
						val = (KRuntime.evaluator.streams.Flowable)this.ResToBody(env.adjoin((KRuntime.evaluator.environments.Frame)act.getHead()), globals);
					}
					else {
						act = KRuntime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			if ((act == KRuntime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == ExpressionSymbols.CallXOperator)) {
					val = KRuntime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if ((exp is KRuntime.parser.sexpressions.atoms.SymbolAtom)) {
						val = exp;
					}
					else {
						throw new KRuntime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return (KRuntime.evaluator.streams.Flowable)val;
		}
		
		public override KRuntime.parser.sexpressions.atoms.ClosureAtom getcopy(KRuntime.evaluator.environments.Environment env) {
			NumberPrimitivesClosure res = new NumberPrimitivesClosure(closureid, env, null);
			return (KRuntime.parser.sexpressions.atoms.ClosureAtom)res;
		}
	}
	
	/// <summary>
	/// Type constructor for RRescueConstant, built over MainKeyword. It has no fields to match.
	/// </summary>
	[Serializable()]
	public class NumberPrimitives: KRuntime.parser.sexpressions.atoms.TypeConstructor {
		
		public static KRuntime.evaluator.streams.Flowable Define(KRuntime.parser.sexpressions.atoms.SymbolAtom functor, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			NumberPrimitives tc_ = (new NumberPrimitives(env, globals));
			return (KRuntime.evaluator.streams.Flowable)env.defineVariable(functor, tc_);
		}
		
		/// <summary>
		/// Defines ResTo only on an environment that is not yet initialized, using closure id 0 to
		/// match NumberPrimitivesClosure.apply.
		/// </summary>
		public override void execbody(KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			if ((env.IsInitialized() == false)) {
				env.defineMethod(ExpressionSymbols.ResTo, new NumberPrimitivesClosure(0, env, globals));
			}
		}
		
		public override KRuntime.evaluator.streams.Flowable match(KRuntime.parser.sexpressions.compounds.Compound exp, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			KRuntime.evaluator.environments.Frame cframe = KRuntime.evaluator.environments.PairFrame.nil;
			// Matches only the empty argument list and returns the empty frame; any argument
			// fails.
			if ((exp == KRuntime.parser.sexpressions.compounds.Compound.nil)) {
				return (KRuntime.evaluator.streams.Flowable)cframe;
			}
			else {
				return KRuntime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Records RRescueConstant as the type and binds this constructor under that symbol in e as
		/// a side effect.
		/// </summary>
		public NumberPrimitives(KRuntime.evaluator.environments.Environment e, KRuntime.evaluator.Globals g) : 
				base(ExpressionSymbols.MainKeyword) {
			this.env = e;
			this.globals = g;
			this.type = ExpressionSymbols.RRescueConstant;
			e.defineVariable(ExpressionSymbols.RRescueConstant, this);
		}
	}
	
	/// <summary>
	/// Holds the single ResTo method (id 0) that ApplyForm.execbody installs.
	/// </summary>
	[Serializable()]
	public class ApplyFormClosure: KRuntime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Applies whatever CsStringPercent names to the one-element list (X), where X is the
		/// XSymbol binding that ApplyForm.match makes.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable ResToBody(KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			return (KRuntime.evaluator.streams.Flowable)env.lookupVariable(ExpressionSymbols.CsStringPercent).apply((KRuntime.parser.sexpressions.compounds.Compound)env.lookupVariable(ExpressionSymbols.XSymbol).crossCons((KRuntime.evaluator.streams.Flowable)KRuntime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public int closureid = 0;
		
		public ApplyFormClosure(int cid, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) : 
				base(env) {
			closureid = cid;
		}
		
		public override KRuntime.evaluator.streams.Flowable apply(KRuntime.parser.sexpressions.compounds.Compound args, KRuntime.evaluator.streams.Flowable exp, KRuntime.evaluator.Globals globals) {
			KRuntime.evaluator.streams.Flowable val = null;
			KRuntime.evaluator.streams.Flowable act = null;
			switch (closureid) {
				case 0:
					if ((args == KRuntime.parser.sexpressions.compounds.Compound.nil)) {
						act = KRuntime.evaluator.environments.PairFrame.nil;
						val = (KRuntime.evaluator.streams.Flowable)this.ResToBody(env.adjoin((KRuntime.evaluator.environments.Frame)act.getHead()), globals);
					}
					else {
						act = KRuntime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			if ((act == KRuntime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == ExpressionSymbols.CallXOperator)) {
					val = KRuntime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if ((exp is KRuntime.parser.sexpressions.atoms.SymbolAtom)) {
						val = exp;
					}
					else {
						throw new KRuntime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return (KRuntime.evaluator.streams.Flowable)val;
		}
		
		public override KRuntime.parser.sexpressions.atoms.ClosureAtom getcopy(KRuntime.evaluator.environments.Environment env) {
			ApplyFormClosure res = new ApplyFormClosure(closureid, env, null);
			return (KRuntime.parser.sexpressions.atoms.ClosureAtom)res;
		}
	}
	
	/// <summary>
	/// Type constructor for RExpression, built over CsStringKeyword. It matches one argument and
	/// keeps the match only if StringP accepts that argument.
	/// </summary>
	[Serializable()]
	public class ApplyForm: KRuntime.parser.sexpressions.atoms.TypeConstructor {
		
		public static KRuntime.evaluator.streams.Flowable Define(KRuntime.parser.sexpressions.atoms.SymbolAtom functor, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			ApplyForm tc_ = (new ApplyForm(env, globals));
			return (KRuntime.evaluator.streams.Flowable)env.defineVariable(functor, tc_);
		}
		
		public override void execbody(KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			if ((env.IsInitialized() == false)) {
				env.defineMethod(ExpressionSymbols.ResTo, new ApplyFormClosure(0, env, globals));
			}
		}
		
		public override KRuntime.evaluator.streams.Flowable match(KRuntime.parser.sexpressions.compounds.Compound exp, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			KRuntime.evaluator.environments.Frame cframe = KRuntime.evaluator.environments.PairFrame.nil;
			// Requires exactly one argument: nil fails, and so does a list with a non-nil cdr.
			if (((exp == KRuntime.parser.sexpressions.compounds.Compound.nil) 
						|| (exp.cdr != KRuntime.parser.sexpressions.compounds.Compound.nil))) {
				return KRuntime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				// Binds first and filters second, so Condition sees the frame that MatchArgument
				// built.
				return (KRuntime.evaluator.streams.Flowable)FilterMatch(MatchArgument(exp.car, cframe, env, globals), env, globals);
			}
		}
		
		/// <summary>
		/// Runs Condition in env extended with the match frame. An empty result rejects the match.
		/// A singleton result other than Globals.FALSE keeps the frame, and FALSE rejects it. A
		/// multi-valued result is flat-mapped through call with label 0 and the frame in state. For
		/// example, results (t FALSE) give the frame for t and the empty stream for FALSE.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable FilterMatch(KRuntime.evaluator.streams.Flowable matchresult, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			if ((matchresult == KRuntime.evaluator.streams.KStream.theEmptyStream)) {
				return KRuntime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				KRuntime.evaluator.streams.Flowable returnfun = null;
				returnfun = (KRuntime.evaluator.streams.Flowable)this.Condition(env.adjoin((KRuntime.evaluator.environments.Frame)matchresult), globals);
				if ((returnfun == KRuntime.evaluator.streams.KStream.theEmptyStream)) {
					returnfun = KRuntime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if (returnfun.isSingletonStream()) {
						if ((returnfun != KRuntime.evaluator.Globals.FALSE)) {
							returnfun = (KRuntime.evaluator.streams.Flowable)matchresult;
						}
						else {
							returnfun = KRuntime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else {
						returnfun = (KRuntime.evaluator.streams.Flowable)returnfun.flatmap(new KRuntime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
					}
				}
				return (KRuntime.evaluator.streams.Flowable)returnfun;
			}
		}
		
		/// <summary>
		/// Applies whatever StringP names to the one-element list (X), the value that MatchArgument
		/// bound.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable Condition(KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			return (KRuntime.evaluator.streams.Flowable)env.lookupVariable(ExpressionSymbols.StringP).apply((KRuntime.parser.sexpressions.compounds.Compound)env.lookupVariable(ExpressionSymbols.XSymbol).crossCons((KRuntime.evaluator.streams.Flowable)KRuntime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds XSymbol to the single argument. match passes in the empty frame, so the result
		/// holds just this one binding.
		/// </summary>
		public KRuntime.evaluator.streams.Flowable MatchArgument(KRuntime.parser.sexpressions.Sexp exp, KRuntime.evaluator.environments.Frame cframe, KRuntime.evaluator.environments.Environment env, KRuntime.evaluator.Globals globals) {
			cframe = (KRuntime.evaluator.environments.Frame)cframe.addBinding(new KRuntime.evaluator.environments.Binding(ExpressionSymbols.XSymbol, (KRuntime.evaluator.streams.Flowable)exp));
			return (KRuntime.evaluator.streams.Flowable)cframe;
		}
		
		/// <summary>
		/// Callback for the flatmap in FilterMatch, where label 0 is the only label handled. A
		/// FALSE element maps to the empty stream, and any other element maps to state[0], the
		/// saved match frame.
		/// </summary>
		public override KRuntime.evaluator.streams.Flowable call(int label, object[] state, KRuntime.parser.sexpressions.Sexp arg) {
			KRuntime.evaluator.streams.Flowable _returnfun = null;
			switch (label) {
				case 0:
					if ((arg == KRuntime.evaluator.Globals.FALSE)) {
						return KRuntime.evaluator.streams.KStream.theEmptyStream;
					}
					else {
						_returnfun = (KRuntime.evaluator.streams.Flowable)state[0];
					}
					break;
			}
			return _returnfun;
		}
		
		/// <summary>
		/// Records RExpression as the type and binds this constructor under that symbol in e when
		/// it is built.
		/// </summary>
		public ApplyForm(KRuntime.evaluator.environments.Environment e, KRuntime.evaluator.Globals g) : 
				base(ExpressionSymbols.CsStringKeyword) {
			this.env = e;
			this.globals = g;
			this.type = ExpressionSymbols.RExpression;
			e.defineVariable(ExpressionSymbols.RExpression, this);
		}
	}
}
