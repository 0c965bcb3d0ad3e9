/*
 * Provides the three methods that SegmentMatchConstructor installs, selected by closureid. Id 0
 * returns the empty string, id 1 runs a match over the variables bound by that constructor, and id
 * 2 calls the Nop variable. The match path has three steps: require Att to equal
 * VbVarUserMemIdName, pull the single argument out of an IdAmp form held in the Id segment, and
 * bind it as Name, possibly storing it through PutHash. Each Match step returns a frame on success
 * or the empty stream on failure, so each step runs only after the previous one succeeded.
 */
namespace Zenletia.VBUpgrade.Closures26 {
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	[System.Serializable()]
	public class PatternClosure2: ClosureAtom {
		public Flowable ApplyNamedClosure(Environment env, Globals globals){
			// Applies whatever Nop is bound to in the environment to an empty argument list and
			// returns its result unchanged.
			return (Flowable)env.lookupVariable(WellKnownSymbols.NopSymbol).apply(Compound.nil, null, globals);
		} //end ApplyNamedClosure
		public Flowable MatchSequence(Environment env, Globals globals){
			return MatchPattern(env, globals);
		} //end MatchSequence
		public Flowable MatchPattern(Environment env, Globals globals){
			// Att is bound by SegmentMatchConstructor.BindExpression to the element after the Id
			// segment; the head of its value is compared below.
			Sexp iseg = (Sexp)((Flowable)env.lookupVariable(WellKnownSymbols.AttSymbol)).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			// EvaluateMatchResult runs only when Att equals the literal; otherwise the result is
			// nil.
			if ((matchresult = MatchLiteral(iseg, cframe, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)matchresult.getHead());
				return EvaluateMatchResult(env, globals);
			}else {
				matchresult = PairFrame.nil;
				return Compound.nil;
			} 
		} //end MatchPattern
		public Flowable EvaluateMatchResult(Environment env, Globals globals){
			((Sexp)((Flowable)env.defineVariable(WellKnownSymbols.NameSymbol, ResolveBindings(env, globals)))).forceAllSolutions();
			// Passes the current module name to GetDefaultPropAllSources and that result to Null.
			// If Null's head is FALSE the result is nil; otherwise PutHash is called with the
			// module name, DefaultProperties and Name.
			return(Flowable)((((Flowable)env.lookupVariable(WellKnownSymbols.NullSymbol).apply((Flowable)env.lookupVariable(WellKnownSymbols.GetDefaultPropAllSourcesSymbol).apply((Flowable)env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? Compound.nil : env.lookupVariable(WellKnownSymbols.PutHashSymbol).apply((Flowable)env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.DefaultPropertiesSymbol).crossCons(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(Compound.nil))), null, globals));
		} //end EvaluateMatchResult
		public Flowable ResolveBindings(Environment env, Globals globals){
			// Id holds the SegmentAtom bound by SegmentMatchConstructor.MatchSegments, which
			// covers the elements before Att.
			Sexp match_exp = (Sexp)((Flowable)env.lookupVariable(WellKnownSymbols.IdSymbol)).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			if ((matchresult = MatchSegmentAtom(match_exp, cframe, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)matchresult.getHead());
				// X is bound only by AddSymbolBinding, so it is read only after a full match, and
				// any failure falls back to DefaultName. For example, a segment holding one IdAmp
				// form with the single argument foo yields foo.
				return env.lookupVariable(WellKnownSymbols.XSymbol);
			}else {
				matchresult = PairFrame.nil;
				return VbUpgradeNameAtoms.DefaultName;
			} 
		} //end ResolveBindings
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
			if (exp is SegmentAtom){
				return MatchCompoundExpression((((Sexp)((SegmentAtom)exp))).segmentValue(), cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			} 
		} //end MatchSegmentAtom
		public Flowable MatchCompoundExpression(Compound exp, Frame cframe, Environment env, Globals globals){
			// The segment must hold exactly one element; an empty segment fails, and so does one
			// with two or more elements.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)){
				return MatchFunctor(exp.car, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			} 
		} //end MatchCompoundExpression
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			// wfeFunctorCheckExpression returns null when the expression fails the IdAmp functor
			// check; on success, its cdr is the argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdAmpSymbol)) != null){
				return AddSymbolBinding((((Compound)exp)).cdr, cframe, env, globals);
			}else {
				return KStream.theEmptyStream;
			} 
		} //end MatchFunctor
		public Flowable AddSymbolBinding(Compound exp, Frame cframe, Environment env, Globals globals){
			// Accepts exactly one argument and binds it to X.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)){
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, exp.car));
				return cframe;
			}else {
				return KStream.theEmptyStream;
			} 
		} //end AddSymbolBinding
		public Flowable MatchLiteral(Sexp expr, Frame cframe, Environment env, Globals globals){
			// Compares with equalp rather than by reference; on success the frame is returned
			// unchanged.
			if (!(expr.equalp(VbUpgradeNameAtoms.VbVarUserMemIdName))){
				return KStream.theEmptyStream;
			}else return cframe;
		} //end MatchLiteral
		public Flowable GetFallbackResult(Environment env, Globals globals){
			return VbUpgradeNameAtoms.EmptyString;
		} //end GetFallbackResult
		public int closureid = 0;
		public PatternClosure2(int cid, Environment env, Globals globals): base(env) {
			closureid = cid; 
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable frame = null;
			switch(closureid) {
				case 2: {
					if (args == Compound.nil){
						frame = PairFrame.nil;
						result = ApplyNamedClosure(env.adjoin((Frame)frame.getHead()), globals);
					}else {
						frame = KStream.theEmptyStream;
					} 
				} break;
				case 1: {
					if (args == Compound.nil){
						frame = PairFrame.nil;
						result = MatchSequence(env.adjoin((Frame)frame.getHead()), globals);
					}else {
						frame = KStream.theEmptyStream;
					} 
				} break;
				case 0: {
					if (args == Compound.nil){
						frame = PairFrame.nil;
						result = GetFallbackResult(env.adjoin((Frame)frame.getHead()), globals);
					}else {
						frame = KStream.theEmptyStream;
					} 
				} break;
			} //end switch
			// Uses the same failure handling as FlagClosure.apply.
			if (frame == KStream.theEmptyStream){
				if (exp == WellKnownSymbols.CallXOperatorSymbol){
					result = KStream.theEmptyStream;
				}else {
					if (exp is SymbolAtom){
						result = exp;
					}else {
						throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					} 
				} 
			} 
			return result;
		} //end apply
		public override ClosureAtom getcopy(Environment env){
			return new PatternClosure2(closureid, env, null);
		}
	} //end PatternClosure2
}
