/*
 * Decides whether a type descriptor counts as native by trying one of four pattern clauses, chosen
 * by closureid: a MinusOneValue atom, a string type name, a Vb6Ref-typed reference, or a TypeAmp
 * functor around a ControlArrayName pair. apply matches the argument list into a binding frame,
 * adjoins that frame to the closure's environment and runs the matching body. The string clause
 * tests exact names and then character prefixes in a fixed order, chaining each test through
 * flatmap and call so the first non-FALSE answer wins. The reference and control-array clauses
 * recurse through whatever function IsVbNativeSymbol is bound to.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.Closures26
{
	/// <summary>
	/// The closureid field fixes which single clause an instance handles. Matchers and bodies work
	/// against the inherited env member through apply. Continuations resumed through call get their
	/// environment and globals from the state array built at each flatmap site; only case 14 uses
	/// env directly.
	/// </summary>
	[System.Serializable()]public class IsVbNativeClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry matcher for clause 3. It succeeds only for a one-element argument list, then hands
		/// that element to the functor check. It returns either a Frame (success) or
		/// KStream.theEmptyStream (no match), which is the signal apply tests for.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlArrayParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			 // Matching starts from an empty frame, and bindings are added on top of it as parts
			 // of the pattern succeed.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp holds exactly one element. Both an empty list and a list whose
			// cdr is not nil (two or more arguments) fall to the else branch.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The single argument is passed on with the still-empty frame, so any binding
				// comes from the deeper matchers.
				return MatchTypeAmpFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				// Zero or several arguments cannot match this clause; the empty stream tells apply
				// to fall back.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression is asked whether exp is an expression headed by
		/// TypeAmpSymbol. A non-null return is treated as the matched compound, and its tail is
		/// matched next. A null return means the shape is wrong, and the method returns the empty
		/// stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeAmpFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The assignment reuses exp to hold the checked expression, so the cast on the next
			// line works on the helper's result rather than on the original argument.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(WellKnownSymbols.TypeAmpSymbol))) != null)
			{
				// The cdr skips the functor head, so only the operands reach
				// MatchControlArrayArgs.
				return MatchControlArrayArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the operands to be exactly two: ControlArrayName followed by the inner type,
		/// which is bound under InnerTypeSymbol. For example, operands (ControlArrayName T) bind T.
		/// Operands (ControlArrayName) or (ControlArrayName T U) fail on the length test, and (X T)
		/// fails on the first-element test.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlArrayArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var innerType = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
			// Exact length 2 is required, so extra trailing operands reject the match instead of
			// being ignored.
			if (((exp.Length()==2)))
			{
				// equalp compares structurally against the ControlArrayName atom; any other
				// leading operand ends the match here.
				if (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.ControlArrayName)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				 // After stepping past the marker, car is the second operand, which is the type
				 // the array holds.
				 innerType =(exp.car);
				 // The inner type is stored as a Flowable under InnerTypeSymbol.
				 // EvalControlArrayBody reads it back by that symbol once apply has adjoined this
				 // frame.
				 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.InnerTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)innerType));
				// A non-empty frame signals success to the caller.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 3. A control array counts as native exactly when its inner type does, so
		/// the answer is delegated to the IsVbNativeSymbol function. The env passed in must already
		/// contain the InnerTypeSymbol binding from MatchControlArrayArgs.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalControlArrayBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The bound inner type is consed onto Compound.nil to form a one-element argument
			// list. The nested apply receives null as its expression argument.
			return env.lookupVariable(WellKnownSymbols.IsVbNativeSymbol).apply((env.lookupVariable(WellKnownSymbols.InnerTypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals);
		}
		/// <summary>
		/// Entry matcher for clause 2. It accepts exactly one argument that AMHelper.isType reports
		/// to be of type Vb6RefSymbol, and binds it as RefSymbol. A wrong argument count or a wrong
		/// type yields the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVb6RefParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The same exactly-one-argument test as in MatchControlArrayParams: empty lists and
			// lists of two or more are rejected.
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				// The type test runs in the caller's env and globals, so what counts as
				// Vb6RefSymbol depends on that environment.
				if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(WellKnownSymbols.Vb6RefSymbol, exp.car, env, globals)))
				{
					 // The reference itself, not a derived name, is bound; EvalVb6RefBody looks it
					 // up repeatedly under RefSymbol.
					 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Reached only when the type test passed, so the returned frame always holds the
				// RefSymbol binding.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 2, in two steps. First it asks whether the reference's module, obtained
		/// from the SymbolTableSymbol value through MUtils.the_sexecuting with GetModuleSymbol,
		/// equals the result of calling the ShiftLocalSymbol function with no arguments. If they
		/// are equal, the answer is FALSE immediately. Otherwise it looks up the reference's
		/// complete name through the symbol table and recurses through IsVbNativeSymbol on that
		/// name, which usually lands in the string clause.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalVb6RefBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the equality result is inspected: anything other than Globals.FALSE
			// counts as equal and short-circuits to FALSE without looking up the complete name.
			if (((env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetModuleSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply((env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).crossCons((env.lookupVariable(WellKnownSymbols.ShiftLocalSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			, null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			// The complete name is wrapped into a one-element argument list, so the recursive call
			// is matched against clause patterns just like an outside call.
			return env.lookupVariable(WellKnownSymbols.IsVbNativeSymbol).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply((env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			, null, globals);
		}
		/// <summary>
		/// Entry matcher for clause 1. It accepts exactly one argument of type RStringSymbol and
		/// binds it under TypeCompleteNameSymbol. Every exact-name and prefix test later reads that
		/// binding from the environment, so this name must be set before EvalTypeNameBody runs.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeNameParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				// The type test decides whether the string chain runs at all. A non-string
				// argument makes this clause fail, so apply falls back.
				if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(WellKnownSymbols.RStringSymbol, exp.car, env, globals)))
				{
					 // Every later comparison, HasVbPrefix and the other prefix checks read this
					 // binding back through env.lookupVariable.
					 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.TypeCompleteNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Success always carries exactly one binding here.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 1 and the start of an ordered chain of tests on the bound type name. The
		/// exact names VbName, VbaName, VbRunName, VirtualMarkerName, StdoleName,
		/// DesignerObjectsName and VbScriptGlobalName (the last only when the Asp check passes) are
		/// compared first. Then come the Vb, Vba, VbRun, Virtual, Stdole, DesignerObjects and
		/// VbScriptGlobal prefixes (the last again gated by Asp). Each step flatmaps its result
		/// into the next handler, which stops at the first non-FALSE value.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTypeNameBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // The first test compares the bound name with VbName using the EqualPredicateSymbol
			 // function; the result may be a stream and is not reduced here.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalResult = (env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply((env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.VbName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			, null, globals));
			// Captures this closure, label 13 and the environment so that call can resume in
			// OnVbNameResult for each element of equalResult.
			IsVbNativeClosure target = this;
			int label = 13;
			// State order matters: every handler reached through call reads state[0] as
			// Environment and state[1] as Globals.
			object[] state = new object[]{env, globals};
			// flatmap runs the continuation over equalResult's elements, so any later fallback
			// tests run once for each element.
			return equalResult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
		}
		/// <summary>
		/// Handles the VbName comparison result. A symbolic value throws, FALSE moves on to the
		/// VbaName comparison, and any other value is the final answer. Every On...Result handler
		/// below follows the same three-way rule, so changing one step's order means rewiring both
		/// its label and the handler it calls.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnVbNameResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The chain needs concrete atoms to branch on. A symbolic value could not be compared
			// with Globals.FALSE meaningfully, so evaluation stops with UnknownErrorException.
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			// Reference comparison with Globals.FALSE: only that exact object counts as false, and
			// any other concrete value ends the chain.
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // Next exact-name test: the bound name against VbaName.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = (env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply((env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.VbaName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals));
				IsVbNativeClosure target = this;
				// Label 12 routes this result to OnVbaNameResult through call.
				int label = 12;
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				// A non-FALSE result, typically TRUE from the equality function, is returned
				// unchanged as the answer of the whole chain.
				return arg;
			}
		}
		/// <summary>
		/// Handles the VbaName comparison result. On FALSE it goes on to compare the name with
		/// VbRunName; otherwise it stops.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnVbaNameResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // The bound name is compared with VbRunName.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = (env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply((env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.VbRunName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals));
				IsVbNativeClosure target = this;
				// Label 11 continues in OnVbRunNameResult.
				int label = 11;
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Handles the VbRunName result. On FALSE the next exact test is VirtualMarkerName.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnVbRunNameResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // The bound name is compared with VirtualMarkerName.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = (env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply((env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.VirtualMarkerName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals));
				IsVbNativeClosure target = this;
				// Label 10 continues in OnVirtualMarkerResult.
				int label = 10;
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Handles the VirtualMarkerName result. On FALSE the next exact test is StdoleName.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnVirtualMarkerResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // The bound name is compared with StdoleName.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = (env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply((env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.StdoleName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals));
				IsVbNativeClosure target = this;
				// Label 9 continues in OnStdoleResult.
				int label = 9;
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Handles the StdoleName result. On FALSE it compares the name with DesignerObjectsName,
		/// the last exact test that is not gated.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnStdoleResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // The bound name is compared with DesignerObjectsName.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = (env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply((env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.DesignerObjectsName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals));
				IsVbNativeClosure target = this;
				// Label 8 continues in OnDesignerObjectsResult.
				int label = 8;
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Handles the DesignerObjectsName result. On FALSE, the VbScriptGlobalName comparison runs
		/// only if the AspSymbol function, called with no arguments, gives a non-FALSE head.
		/// Otherwise FALSE is passed straight on, so the chain continues with the prefix tests
		/// rather than stopping.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnDesignerObjectsResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // Gate example: if the Asp call's head is Globals.FALSE, fail is Globals.FALSE
				 // itself, and OnVbScriptGlobalResult then calls HasVbPrefix. If the head is
				 // anything else, fail is the equality result against VbScriptGlobalName.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = ((env.lookupVariable(WellKnownSymbols.AspSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply((env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.VbScriptGlobalName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				, null, globals))));
				IsVbNativeClosure target = this;
				// Label 7 continues in OnVbScriptGlobalResult.
				int label = 7;
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Handles the VbScriptGlobalName step, which ends the exact-name phase. On FALSE it
		/// switches to prefix matching on the name's characters, starting with HasVbPrefix.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnVbScriptGlobalResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // HasVbPrefix returns a plain TRUE or FALSE atom rather than a stream from the
				 // equality function.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = HasVbPrefix(env, globals);
				IsVbNativeClosure target = this;
				int label = 6;
				// Label 6 continues in OnVbPrefixResult.
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Turns the CharV, CharB, DotChar prefix match into a boolean. It reads the bound name,
		/// runs the character matcher with a fresh frame, and maps a non-empty result to
		/// Globals.TRUE and the empty stream to Globals.FALSE. The bindings the matcher builds are
		/// discarded; only success matters.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasVbPrefix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var typeName = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
			 var match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 // Only the first value of the TypeCompleteNameSymbol binding is tested. A
			 // multi-valued binding is reduced to its head here, unlike the equality tests, which
			 // receive the whole value.
			 typeName =(env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).getHead());
			// match keeps the matcher's result, but only its identity against theEmptyStream
			// decides the outcome.
			if (!((match = MatchVbPrefixString(typeName, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Any successful match, whatever follows the prefix, gives TRUE.
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				// A failed match gives FALSE.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Guards the character matcher. Only a StringAtom is converted with toCharList into a list
		/// of character atoms; any other kind of Sexp fails the match instead of being coerced.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbPrefixString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The type test also rejects null-like or symbolic values, because only a StringAtom
			// reaches toCharList.
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
			{
				return MatchVbPrefixChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				// A non-string name can never have a prefix, so the result is the same as a
				// mismatch.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Walks the character list, requiring CharV, then CharB, then DotChar, with each step
		/// checking for nil before reading car. Example: a list (CharV CharB DotChar X) passes all
		/// three checks and binds (X) as the rest. The list (CharV CharB) fails at the third check
		/// because rest is nil. The list (CharV CharB CharA DotChar) fails there too, because CharA
		/// is not DotChar.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbPrefixChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var rest = default(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
			// The nil check comes first, so an empty string ends the match without reading car.
			if (!((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharV)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(exp.cdr);
			// rest now holds the tail after the first atom; each later check uses the same
			// nil-then-equalp order.
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharB)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			// The DotChar requirement makes this a prefix followed by a separator, so a name that
			// merely starts with CharV, CharB and then a letter does not match.
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.DotChar)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 // Whatever follows the separator, including nothing, is accepted; a name made of only
			 // the three prefix atoms still matches.
			 rest =(rest.cdr);
			// The remainder is passed twice; only the first copy goes into the binding.
			return BindVbPrefixRest(rest, rest, cframe, env, globals);
		}
		/// <summary>
		/// Records the characters after the prefix as a SegmentAtom under RestSymbol in the given
		/// frame. That turns the prefix match into a success value, the non-empty frame HasVbPrefix
		/// tests for. The same shape is repeated for every other prefix below.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVbPrefixRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // The segment spans from exp to Compound.nil, that is, the whole remaining character
			 // list.
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		/// <summary>
		/// Handles the Vb prefix result. On FALSE it tests the Vba prefix next. Because both
		/// prefixes start with CharV and CharB, a Vba-style name reaches this step only after the
		/// Vb test has failed at its third atom.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnVbPrefixResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // The next prefix test is the four-atom Vba pattern.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = HasVbaPrefix(env, globals);
				IsVbNativeClosure target = this;
				int label = 5;
				// Label 5 continues in OnVbaPrefixResult.
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Boolean wrapper for the CharV, CharB, CharA, DotChar prefix. It works exactly like
		/// HasVbPrefix but with a different matcher.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasVbaPrefix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var typeName = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
			 var match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 // Like the other wrappers, it tests only the head of the bound name.
			 typeName =(env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).getHead());
			if (!((match = MatchVbaPrefixString(typeName, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Only a StringAtom is converted to characters; any other Sexp yields the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbaPrefixString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
			{
				return MatchVbaPrefixChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires four atoms in order: CharV, CharB, CharA, DotChar. Example: (CharV CharB CharA
		/// DotChar Y) matches with rest (Y), while (CharV CharB DotChar Y) fails at the third
		/// check, since DotChar is not CharA.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbaPrefixChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var rest = default(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
			if (!((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharV)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(exp.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharB)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharA)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			// The separator check comes last, so the prefix must be followed by DotChar to count.
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.DotChar)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			return BindVbaPrefixRest(rest, rest, cframe, env, globals);
		}
		/// <summary>
		/// Binds the characters after the four-atom prefix under RestSymbol; HasVbaPrefix only
		/// checks that a frame came back.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVbaPrefixRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		/// <summary>
		/// Handles the Vba prefix result. On FALSE it tests the six-atom VbRun prefix.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnVbaPrefixResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // The VbRun prefix test follows.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = HasVbRunPrefix(env, globals);
				IsVbNativeClosure target = this;
				int label = 4;
				// Label 4 continues in OnVbRunPrefixResult.
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Boolean wrapper for the CharV, CharB, CharR, CharU, CharN, DotChar prefix.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasVbRunPrefix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var typeName = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
			 var match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 typeName =(env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).getHead());
			if (!((match = MatchVbRunPrefixString(typeName, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// A non-string head fails at once, just as in the other prefix string guards.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbRunPrefixString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
			{
				return MatchVbRunPrefixChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Six checks in order: CharV, CharB, CharR, CharU, CharN, DotChar. Example: (CharV CharB
		/// CharR CharU CharN DotChar Z) leaves rest (Z); a list that stops after CharN fails on the
		/// nil check at the sixth step.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbRunPrefixChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var rest = default(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
			if (!((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharV)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(exp.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharB)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharR)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharU)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharN)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			// Only after all five letters match is the separator required.
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.DotChar)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			return BindVbRunPrefixRest(rest, rest, cframe, env, globals);
		}
		/// <summary>
		/// Binds the tail after the VbRun prefix under RestSymbol.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVbRunPrefixRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		/// <summary>
		/// Handles the VbRun prefix result. On FALSE it tests the prefix that begins with
		/// TildeChar.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnVbRunPrefixResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // HasVirtualPrefix is the next test.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = HasVirtualPrefix(env, globals);
				IsVbNativeClosure target = this;
				int label = 3;
				// Label 3 continues in OnVirtualPrefixResult.
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Boolean wrapper for the nine-atom prefix that starts with TildeChar.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasVirtualPrefix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var typeName = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
			 var match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 typeName =(env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).getHead());
			if (!((match = MatchVirtualPrefixString(typeName, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Only StringAtom heads are examined.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVirtualPrefixString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
			{
				return MatchVirtualPrefixChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Nine checks in order: TildeChar, CharV, CharI, CharR, CharT, CharU, CharA, CharL, then
		/// DotChar. This is the only prefix that does not start with CharV or a lower-case atom, so
		/// a name without the leading TildeChar fails at the first step.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVirtualPrefixChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var rest = default(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
			if (!((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.TildeChar)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(exp.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharV)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharI)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharR)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharT)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharU)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharA)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharL)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			// The trailing DotChar separator is required here as well.
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.DotChar)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			return BindVirtualPrefixRest(rest, rest, cframe, env, globals);
		}
		/// <summary>
		/// Binds the remainder after the nine-atom prefix under RestSymbol.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVirtualPrefixRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		/// <summary>
		/// Handles the Virtual prefix result. On FALSE it tests the lower-case Stdole prefix.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnVirtualPrefixResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // HasStdolePrefix is next.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = HasStdolePrefix(env, globals);
				IsVbNativeClosure target = this;
				int label = 2;
				// Label 2 continues in OnStdolePrefixResult.
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Boolean wrapper for the seven-atom prefix made of lower-case character atoms.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasStdolePrefix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var typeName = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
			 var match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 typeName =(env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).getHead());
			if (!((match = MatchStdolePrefixString(typeName, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Non-string heads fail without reaching the character walk.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStdolePrefixString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
			{
				return MatchStdolePrefixChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Seven checks in order: CharLowerS, CharLowerT, CharLowerD, CharLowerO, CharLowerL,
		/// CharLowerE, DotChar. The lower-case atoms are distinct from the upper-case ones used
		/// elsewhere, so equalp makes this test case-sensitive unless those atoms compare equal.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStdolePrefixChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var rest = default(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
			if (!((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerS)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(exp.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerT)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerD)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerO)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerL)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerE)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			// DotChar must directly follow the six letters.
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.DotChar)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			return BindStdolePrefixRest(rest, rest, cframe, env, globals);
		}
		/// <summary>
		/// Binds the tail after the Stdole prefix under RestSymbol.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStdolePrefixRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		/// <summary>
		/// Handles the Stdole prefix result. On FALSE it tests the long DesignerObjects prefix.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnStdolePrefixResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // HasDesignerObjectsPrefix is next.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = HasDesignerObjectsPrefix(env, globals);
				IsVbNativeClosure target = this;
				int label = 1;
				// Label 1 continues in OnDesignerObjectsPrefixResult.
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Boolean wrapper for the eighteen-atom DesignerObjects prefix.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasDesignerObjectsPrefix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var typeName = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
			 var match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 typeName =(env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).getHead());
			if (!((match = MatchDesignerObjectsPrefixString(typeName, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Only StringAtom heads are examined.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDesignerObjectsPrefixString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
			{
				return MatchDesignerObjectsPrefixChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Eighteen checks: CharD, CharE, CharD, then fourteen atoms starting CharLowerE and
		/// including one upper-case CharO, ending with CharLowerS, and finally DotChar. CharD is
		/// checked twice at positions one and three. A failure at any position returns the empty
		/// stream right away, so long names that share only a partial prefix cost at most as many
		/// steps as they match.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDesignerObjectsPrefixChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var rest = default(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
			if (!((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharD)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(exp.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharE)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharD)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerE)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerS)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerI)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerG)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerN)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerE)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerR)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			// This position uses upper-case CharO while its neighbours are lower-case atoms, so
			// the required mix of cases is exact.
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharO)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerB)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerJ)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerE)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerC)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerT)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerS)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			// The separator check is the eighteenth step.
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.DotChar)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			return BindDesignerObjectsPrefixRest(rest, rest, cframe, env, globals);
		}
		/// <summary>
		/// Binds the tail after the DesignerObjects prefix under RestSymbol.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDesignerObjectsPrefixRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		/// <summary>
		/// Handles the DesignerObjects prefix result. On FALSE, the final VbScriptGlobal prefix
		/// test runs only when the AspSymbol function, called with no arguments, gives a non-FALSE
		/// head. Otherwise FALSE goes straight to the last handler.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnDesignerObjectsPrefixResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				 // Same Asp gate as in OnDesignerObjectsResult. With the gate closed, fail is
				 // Globals.FALSE and the chain ends with FALSE; with it open, the prefix test
				 // decides.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fail = ((env.lookupVariable(WellKnownSymbols.AspSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(HasVbScriptGlobalPrefix(env, globals))));
				IsVbNativeClosure target = this;
				int label = 0;
				// Label 0 continues in OnVbScriptGlobalPrefixResult, the last step.
				object[] state = new object[]{env, globals};
				return fail.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Boolean wrapper for the sixteen-atom VbScriptGlobal prefix.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasVbScriptGlobalPrefix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var typeName = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
			 var match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			 typeName =(env.lookupVariable(WellKnownSymbols.TypeCompleteNameSymbol).getHead());
			if (!((match = MatchVbScriptGlobalPrefixString(typeName, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Only StringAtom heads are examined.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbScriptGlobalPrefixString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
			{
				return MatchVbScriptGlobalPrefixChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Sixteen checks: CharV, CharB, CharS, then CharLowerC through CharLowerT, UnderscoreChar,
		/// CharG, lower-case atoms through CharLowerL, and DotChar. It shares CharV and CharB with
		/// three earlier prefixes but diverges at the third atom, CharS.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbScriptGlobalPrefixChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 var rest = default(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
			if (!((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharV)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(exp.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharB)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharS)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerC)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerR)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerI)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerP)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerT)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			// UnderscoreChar is the ninth atom; no other prefix in the chain checks it.
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.UnderscoreChar)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharG)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerL)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerO)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerB)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerA)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.CharLowerL)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			// DotChar closes the sixteen-atom prefix.
			if (!((rest != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && rest.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.DotChar)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			 rest =(rest.cdr);
			return BindVbScriptGlobalPrefixRest(rest, rest, cframe, env, globals);
		}
		/// <summary>
		/// Binds the tail after the VbScriptGlobal prefix under RestSymbol.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVbScriptGlobalPrefixRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		/// <summary>
		/// Last step of the string chain. A symbolic value still throws, but FALSE is returned as
		/// the final answer instead of starting another test, so a name that passed no test ends as
		/// Globals.FALSE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnVbScriptGlobalPrefixResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw (new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant"));
			}
			if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// No further tests remain, so the string clause answers FALSE.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				// A TRUE from the last prefix test is passed out unchanged.
				return arg;
			}
		}
		/// <summary>
		/// Entry matcher for clause 0. It accepts exactly one argument that equalp reports as
		/// MinusOneValue. The pattern has no variables, so success returns the frame with no
		/// bindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOneParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Three rejections in one test: an empty list, more than one argument, or a single
			// argument other than MinusOneValue all yield the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.MinusOneValue))))
			{
				// The unchanged starting frame is returned as the success value.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 0: a MinusOneValue descriptor is never native, whatever the environment
		/// holds.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalMinusOneBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Continuation dispatcher that flatmap reaches through GenericInternalFunction. label
		/// selects the step and arg is one element of the stream being flatmapped. Labels 13 down
		/// to 0 follow the string chain in order; label 14 belongs to the control-array clause.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Stays null for a label not listed below, and that null is what gets returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (label)
			{
				// Used when clause 3 runs under CallXOperatorSymbol: each matched frame from the
				// stream is adjoined to the inherited env before the body runs.
				case 14:
				// The adjoined environment goes through the static InternalFunction.addjoinresult
				// field and is read back right away on the next statement.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				
				// The state for this label holds only globals, so it is read from state[0], not
				// state[1] as in the other cases.
				result = EvalControlArrayBody((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult)
				, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
				case 13:
				// Resumes after the VbName comparison.
				result = OnVbNameResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 12:
				// Resumes after the VbaName comparison.
				result = OnVbaNameResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 11:
				// Resumes after the VbRunName comparison.
				result = OnVbRunNameResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 10:
				// Resumes after the VirtualMarkerName comparison.
				result = OnVirtualMarkerResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 9:
				// Resumes after the StdoleName comparison.
				result = OnStdoleResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 8:
				// Resumes after the DesignerObjectsName comparison.
				result = OnDesignerObjectsResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 7:
				// Resumes after the Asp-gated VbScriptGlobalName comparison.
				result = OnVbScriptGlobalResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 6:
				// Resumes after the Vb prefix test.
				result = OnVbPrefixResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 5:
				// Resumes after the Vba prefix test.
				result = OnVbaPrefixResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 4:
				// Resumes after the VbRun prefix test.
				result = OnVbRunPrefixResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 3:
				// Resumes after the TildeChar prefix test.
				result = OnVirtualPrefixResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 2:
				// Resumes after the Stdole prefix test.
				result = OnStdolePrefixResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 1:
				// Resumes after the DesignerObjects prefix test.
				result = OnDesignerObjectsPrefixResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
				case 0:
				// Resumes after the Asp-gated VbScriptGlobal prefix test; this step ends the
				// chain.
				result = OnVbScriptGlobalPrefixResult((arg)
				, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			}
			// Returns whatever the selected step produced, which may itself be a stream built by a
			// further flatmap.
			return result;
		}
		/// <summary>
		/// Chooses the clause apply runs: 0 for MinusOneValue, 1 for a string type name, 2 for a
		/// Vb6Ref reference, 3 for a control array. It is set once in the constructor and kept by
		/// getcopy.
		/// </summary>
		public int closureid =0;
		/// <summary>
		/// Only env reaches the base class. The globals argument is not stored, which is why apply
		/// and call take globals as a parameter or from state instead.
		/// </summary>
		public  IsVbNativeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			
			closureid = cid;
		}
		/// <summary>
		/// Runs this instance's clause. It matches args into a frame, adjoins the frame to the
		/// inherited env, and evaluates the body. When matching fails, the result depends on exp:
		/// theEmptyStream under CallXOperatorSymbol, exp itself when it is a SymbolAtom, and
		/// OutOfTheLanguageException otherwise.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =    default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// formalparams keeps the matcher's result after the switch, so the fallback test below
			// can tell a failed match from a successful one.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable formalparams =    default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);            
			// Exactly one case runs. For a closureid other than 0 to 3, both result and
			// formalparams stay at their defaults.
			switch (closureid)
			{
				// Control-array clause: a match can be evaluated for its first frame directly or,
				// under CallXOperatorSymbol, for every frame through flatmap.
				case 3:
				formalparams = MatchControlArrayParams(args
				, env, globals);
				if ((formalparams != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Outside CallXOperatorSymbol only the head frame is used, so alternative
					// matches beyond the first are not evaluated.
					if ((exp != WellKnownSymbols.CallXOperatorSymbol))
					{
						result = EvalControlArrayBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(formalparams.getHead())), globals);
					}
					else
					{
						// Under CallXOperatorSymbol every frame in the matcher's stream is
						// evaluated through call label 14, and the results are combined by
						// flatmap.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = formalparams;
						IsVbNativeClosure target = this;
						int label = 14;
						// Only globals is captured; case 14 reads the environment from the
						// inherited env member, not from state.
						object[] state = new object[]{globals};
						result = frames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target,label,state)));
					}                    
				}
				break;
				case 2:
				// Vb6Ref clause: it always evaluates the head frame, whether or not exp is
				// CallXOperatorSymbol.
				formalparams = MatchVb6RefParams(args
				, env, globals);
				if ((formalparams != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = EvalVb6RefBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(formalparams.getHead())), globals);
				}
				break;
				case 1:
				// String type-name clause: on a match, EvalTypeNameBody starts the ordered chain
				// of name and prefix tests.
				formalparams = MatchTypeNameParams(args
				, env, globals);
				if ((formalparams != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = EvalTypeNameBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(formalparams.getHead())), globals);
				}
				break;
				case 0:
				// MinusOneValue clause: on a match the answer is FALSE.
				formalparams = MatchMinusOneParams(args
				, env, globals);
				if ((formalparams != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = EvalMinusOneBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(formalparams.getHead())), globals);
				}
				break;
			}
			// Reached for each clause when its matcher returned the empty stream; result is still
			// its default then.
			if ((formalparams == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Under CallXOperatorSymbol a failed match is reported as no results, so a caller
				// combining clauses can try others.
				if ((exp == WellKnownSymbols.CallXOperatorSymbol))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A SymbolAtom expression is returned as it is when the pattern fails, leaving
					// it unevaluated.
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						return exp;
					}
					else
					{
						// Any other expression that no clause accepts is rejected with
						// OutOfTheLanguageException carrying that expression.
						throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
					}
				}
			}
			// The body's result from the matching case.
			return result;
		}
		/// <summary>
		/// Rebinds the same clause to a different environment. closureid is copied and null is
		/// passed for globals, which the constructor ignores anyway.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new IsVbNativeClosure(closureid, env, null);
		}
	}
}
