/*
 * Implements four pattern-matching rules in one closure, with closureid choosing the rule. Each
 * rule destructures the argument list into a Frame of bindings, or returns KStream.theEmptyStream
 * when the match fails. On success, it evaluates a predicate that is looked up by symbol in the
 * closure environment extended with that frame. When exp is CallXOperatorSymbol, rules 0 and 2
 * defer evaluation by flatmapping the match through a GenericInternalFunction that re-enters call.
 */
namespace Zenletia.VBUpgrade.Closures26
{
    #pragma warning disable
    using System;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    using Zenletia.Kablok.Runtime.evaluator;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    using Zenletia.Kablok.Runtime.evaluator.streams;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    using Zenletia.Kablok.Runtime.matcher;
    
    using Zenletia.Kablok.Runtime.utils;
    
    using Zenletia.Kablok.Runtime.exceptions;
    
    [System.Serializable()]
    public class MatchClosure : ClosureAtom
    {

		 /// <summary>
		 /// Matches only a one-element list, because the test rejects nil and any non-nil cdr. For
		 /// (X) it binds TypeCompleteNameSymbol to X; for () or (X Y) it yields the empty stream.
		 /// </summary>
		 public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.TypeCompleteNameSymbol, (Flowable)exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateNegatedTest(Environment env, Globals globals) {
			Flowable result;
			// Yields TRUE only when the name passes IsCompleteNameFromActiveX and its complete
			// type name does not pass IsActiveXException. A predicate counts as true when its
			// result's head is anything but Globals.FALSE.
			if((env.lookupVariable(WellKnownSymbols.IsCompleteNameFromActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
				if((env.lookupVariable(WellKnownSymbols.IsActiveXExceptionSymbol).apply(env.lookupVariable(WellKnownSymbols.CompleteTypeNameSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
					Flowable falseResult = Globals.FALSE;
					result = falseResult;
				}
				else result = Globals.TRUE;
			}
			else result = Globals.FALSE;
			return result;
		}
		
		/// <summary>
		/// Applies the same one-element check, but the element must also be a TypeAmp functor form
		/// before anything is bound.
		/// </summary>
		public Flowable BindFirstElement(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchFunctorTail(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// WfeHelper returns null for anything not headed by TypeAmpSymbol; otherwise the
			// form's argument list, its cdr, is passed on.
			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.TypeAmpSymbol)) != null) {
				return BindSecondArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// For (ControlArrayName T), InnerTypeSymbol is bound to T. Both (ControlArrayName) and
			// (ControlArrayName T U) fail on length.
			if(exp.Length() == 2) {
				if(exp.car.equalp(VbUpgradeNameAtoms.ControlArrayName)) {
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(WellKnownSymbols.InnerTypeSymbol, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else {
					return KStream.theEmptyStream;
				}
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of rule 2, which tests the bound inner type with IsFromActiveX.
		/// </summary>
		public Flowable ApplyPrimitiveTail(Environment env, Globals globals) {
			return env.lookupVariable(WellKnownSymbols.IsFromActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.InnerTypeSymbol).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindTypedArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				// The single argument must be of Vb6Ref type, as judged by AMHelper.isType, before
				// RefSymbol is bound.
				if(AMHelper.isType(WellKnownSymbols.Vb6RefSymbol, exp.car, env, globals)) {
					cframe = cframe.addBinding(new Binding(WellKnownSymbols.RefSymbol, (Flowable)exp.car));
				}
				else {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyTypedCheck(Environment env, Globals globals) {
			Flowable result;
			// Compares the module obtained for the bound reference through the symbol-table value
			// with the result of calling ShiftLocal with no arguments. If the modules are equal,
			// the whole check is FALSE.
			if((env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(MUtils.the_sexecuting(WellKnownSymbols.GetModuleSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ShiftLocalSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
				Flowable falseResult = Globals.FALSE;
				result = falseResult;
			}
			else result = Globals.TRUE;
			if(result.getHead() == Globals.FALSE) {
				return Globals.FALSE;
			}
			else {
				// The modules differ, so the result is IsCompleteNameFromActiveX applied to the
				// reference's complete name, fetched the same way.
				return env.lookupVariable(WellKnownSymbols.IsCompleteNameFromActiveXSymbol).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			}
		}
		
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchHeadFunctor(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.CallAmpSymbol)) != null) {
				return BindSegmentArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Needs at least one argument. For (f a b), FunctionRefSymbol is bound to f and (a b)
			// becomes the rest; an empty list fails.
			if(!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.FunctionRefSymbol, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// The rest segment ends at Compound.nil and may be empty, as for (f) alone, so this
			// step never fails.
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ApplyListPrimitive(Environment env, Globals globals) {
			return env.lookupVariable(WellKnownSymbols.IsFromActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.FunctionRefSymbol).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Resumes deferred evaluation, where label 1 is rule 2 and label 0 is rule 0. arg carries
		/// a matched frame, and state[0] holds the Globals captured in apply.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch(label) {
				case 1:
				 {
					// Stores the extended environment in the shared InternalFunction.addjoinresult
					// field before it is used.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyPrimitiveTail(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				break;
				case 0:
				 {
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyListPrimitive(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				break;
			}
			return result;
		}
		
		public int closureid = 0;
		
		/// <summary>
		/// The globals parameter is not kept, and only the environment reaches the base class.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals):base(env) {
    		closureid = cid;
		}
		
		/// <summary>
		/// exp is compared against CallXOperatorSymbol as a mode marker and is never evaluated
		/// here.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable whentest = null;
			bool __case_flag;
			object[] callState;
			switch(closureid) {
				case 3:
				{
					whentest = BindSingleArgument(args, env, globals);
					__case_flag = whentest == KStream.theEmptyStream;
					if(!__case_flag) {
						result = EvaluateNegatedTest(env.adjoin((Frame)whentest.getHead()), globals);
					}
				}
				break;
				case 2:
				{
					whentest = BindFirstElement(args, env, globals);
					__case_flag = whentest == KStream.theEmptyStream;
					if(!__case_flag) {
						__case_flag = exp == WellKnownSymbols.CallXOperatorSymbol;
						if(!__case_flag) {
							result = ApplyPrimitiveTail(env.adjoin((Frame)whentest.getHead()), globals);
						}
						else {
							// In CallXOperatorSymbol mode, the body runs per frame through
							// flatmap, so the result is a stream.
							result = whentest.flatmap(new GenericInternalFunction(this, 1, (callState = new object[]{globals})));
						}
					}
				}
				break;
				case 1:
				{
					whentest = BindTypedArgument(args, env, globals);
					__case_flag = whentest == KStream.theEmptyStream;
					if(!__case_flag) {
						result = ApplyTypedCheck(env.adjoin((Frame)whentest.getHead()), globals);
					}
				}
				break;
				case 0:
				{
					whentest = BindHeadArgument(args, env, globals);
					__case_flag = whentest == KStream.theEmptyStream;
					if(!__case_flag) {
						__case_flag = exp == WellKnownSymbols.CallXOperatorSymbol;
						if(!__case_flag) {
							result = ApplyListPrimitive(env.adjoin((Frame)whentest.getHead()), globals);
						}
						else {
							result = whentest.flatmap(new GenericInternalFunction(this, 0, (callState = new object[]{globals})));
						}
					}
				}
				break;
			}
			// whentest equals the empty stream only when the chosen rule failed to bind. In that
			// case, CallXOperatorSymbol mode gets an empty stream, a symbol exp is returned as it
			// is, and anything else raises OutOfTheLanguageException. A closureid outside 0–3
			// leaves whentest null, which skips this block and returns null.
			__case_flag = whentest != KStream.theEmptyStream;
			if(!__case_flag) {
				__case_flag = exp != WellKnownSymbols.CallXOperatorSymbol;
				if(!__case_flag) {
					result = KStream.theEmptyStream;
				}
				else {
					__case_flag = !(exp is SymbolAtom);
					if(!__case_flag) {
						result = exp;
					}
					else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env) {
			// Copies the rule onto another environment, passing null globals, which the
			// constructor ignores.
			return new MatchClosure(this.closureid, env, null);
		}
    }
}
