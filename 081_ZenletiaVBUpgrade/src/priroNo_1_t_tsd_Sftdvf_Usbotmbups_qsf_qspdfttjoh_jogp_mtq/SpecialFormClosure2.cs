/*
 * Implements five built-in forms in one closure type, and closureid chooses which one apply runs.
 * Each form first matches its argument list into a Frame of bindings, or into
 * KStream.theEmptyStream when the shape is wrong. It then evaluates its body in the closure
 * environment adjoined with that frame. Form 2 maps a fresh form-3 closure, which shares its
 * extended environment, over a segment and flattens the result. Form 3 chains predicate calls
 * through flatmap continuations whose labels call routes back into this class. A failed match
 * yields the empty stream under CallxOperator, returns a symbol unchanged, and otherwise throws.
 */
using System;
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
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
	[Serializable]
	public class SpecialFormClosure2 : ClosureAtom
	{
		
		/// <summary>
		/// Accepts exactly one argument: the test fails for an empty list and for any list with a
		/// second element, so only a single-element list binds KeyValuePairSegment; otherwise the
		/// empty stream signals a mismatch to apply.
		/// </summary>
		public Flowable ParseOneArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				result = result.addBinding(new Binding(Symbols.KeyValuePairSegment, exp.car));
				
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable InvokeWithEmptyArgument(Environment env, Globals globals)
		{
			// Calls SaveSegmentWithProjectName with two arguments, the bound segment and FALSE, so
			// the one-argument form behaves like a two-argument call whose second value is FALSE.
			return env.lookupVariable(Symbols.SaveSegmentWithProjectName).apply(env.lookupVariable(Symbols.KeyValuePairSegment).crossCons(Globals.FALSE.crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable ParseTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			
			// Length must be exactly 2, so one or three arguments fail the match; the first goes
			// to KeyValuePairSegment and the second to RemoveIfNotFound.
			if (exp.Length() == 2)
			{
				result = result.addBinding(new Binding(Symbols.KeyValuePairSegment, exp.car));
				exp = exp.cdr;
				
				result = result.addBinding(new Binding(Symbols.RemoveIfNotFound, exp.car));
				exp = exp.cdr;
				
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandAndApplyList(Environment env, Globals globals)
		{
			// Builds a form-3 closure over this extended environment, so each element it processes
			// can still see RemoveIfNotFound. MapSegment applies it over the segment, and the
			// mapped list goes to SegmentFlatten as its single argument.
			return env.lookupVariable(Symbols.SegmentFlatten).apply(env.lookupVariable(Symbols.MapSegment).apply(new SpecialFormClosure2(3, env, globals).crossCons(env.lookupVariable(Symbols.KeyValuePairSegment).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable ParseListBody(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			
			// Same single-argument test as ParseOneArgument; that argument is then matched as a
			// list, starting from an empty frame.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return this.ParseExpandedList(exp.car, result, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ParseExpandedList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Anything other than a ListAtom fails the match; a list's expanded content is split
			// into head and tail.
			if (exp is ListAtom)
			{
				return this.ParseHeadAndTail(((ListAtom) exp).getExpandedListContent(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least two elements: for (a b c), Key binds a and Value binds the remainder (b
		/// c) after withEndingAtomToKons; an empty list or a one-element list such as (a) yields
		/// the empty stream.
		/// </summary>
		public Flowable ParseHeadAndTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Boolean b = (exp == Compound.nil);
			
			if (!b)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Key, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			b = (exp == Compound.nil);
			
			if (!b)
			{
				return this.BindTail(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Value, exp));
			
			return cframe;
		}
		
		public Flowable ProcessConditionalBody(Environment env, Globals globals)
		{
			// Evaluates IsFromUserLibrary(Key) and continues through label 2, which may go on to
			// IsCompleteNameFromOtherProject and the RemoveIfNotFound check. Only when the whole
			// chain ends in FALSE is a new string built from CurrentProjectName, a constant and
			// Key, then consed onto Value by ListStar. Any other outcome returns an empty Segment.
			// getHead takes the first result of the chain.
			return env.lookupVariable(Symbols.IsFromUserLibrary).apply(env.lookupVariable(Symbols.Key).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { env,globals})).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.ListStar).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CurrentProjectName).crossCons(Constants.z1203599.crossCons(env.lookupVariable(Symbols.Key).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.Value).crossCons(Compound.nil)), null, globals) : env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
		}
		
		public Flowable ReduceWhenTrue(Sexp arg, Environment env, Globals globals)
		{
			// A value that is still symbolic cannot be tested as a constant, so the chain stops
			// with an exception; ReduceWhenFalse and ReduceToFalse use the same guard.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			// Label 2 continuation: a non-FALSE result short-circuits and passes through, while
			// FALSE moves on to IsCompleteNameFromOtherProject(Key), continued at label 1.
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(Symbols.IsCompleteNameFromOtherProject).apply(env.lookupVariable(Symbols.Key).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { env,globals}));
			}
			else
			{
				return arg;
			}
		}
		
		public Flowable ReduceWhenFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE)
			{
				// Label 1: when RemoveIfNotFound is FALSE the chain ends with FALSE. Otherwise
				// IsEqual compares a constant with the complete name that SymbolTable gives for
				// TypeMarker(GetLastLeftSide(Key)), and label 0 finishes the result.
				return (env.lookupVariable(Symbols.RemoveIfNotFound).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(Symbols.IsEqual).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.TypeMarker).apply(env.lookupVariable(Symbols.GetLastLeftSide).apply(env.lookupVariable(Symbols.Key).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Constants.m203924.crossCons(Compound.nil)), null, globals)).flatmap(new GenericInternalFunction(this, 0, new object[] { env,globals}));
			}
			else
			{
				return arg;
			}
		}
		
		public Flowable ReduceToFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			// Label 0 returns the value as it is after the symbolic guard, which ends the chain.
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		public Flowable ParseTwoNamedArguments(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				// Same exact-length rule as ParseTwoArguments, binding Path first and TableName
				// second.
				result = result.addBinding(new Binding(Symbols.Path, exp.car));
				exp = exp.cdr;
				
				result = result.addBinding(new Binding(Symbols.TableName, exp.car));
				exp = exp.cdr;
				
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildPairForm(Environment env, Globals globals)
		{
			// Joins Path, a constant, TableName and another constant into one string through
			// StringAppend, in that order.
			return env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.Path).crossCons(Constants.m203908.crossCons(env.lookupVariable(Symbols.TableName).crossCons(Constants.m203910.crossCons(Compound.nil)))), null, globals);
		}
		
		public Flowable LookupDefaultValue(Environment env, Globals globals)
		{
			// The zero-argument form only reads MultiProjectsActivated from the environment.
			return env.lookupVariable(Symbols.MultiProjectsActivated);
		}
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction: label picks the step and state holds
		/// what the creator captured. Label 3 expects only Globals, while labels 0 to 2 expect
		/// Environment then Globals. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable newicr = null;
			
			switch (label)
			{
				case 3:
					// Stores the adjoined environment in the static InternalFunction.addjoinresult
					// before using it, so that value is shared by every closure.
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					newicr = this.ProcessConditionalBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					newicr = this.ReduceWhenTrue(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 1:
					newicr = this.ReduceWhenFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 0:
					newicr = this.ReduceToFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
			}
			
			return newicr;
		}
		
		/// <summary>
		/// Selects the form that apply runs; only 0 to 4 are handled, and any other value leaves
		/// result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only cid and the environment passed to the base
		/// class are kept.
		/// </summary>
		public SpecialFormClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable newicr = null;
			
			Flowable result = null;
			
			switch (this.closureid)
			{
				case 3:
					result = this.ParseListBody(args, this.env, globals);
					if (result != KStream.theEmptyStream)
					{
						// Outside CallxOperator the frame's head is used directly; under
						// CallxOperator the frame is flatmapped through label 3, so each frame it
						// yields reaches the same body via call.
						if (exp != Symbols.CallxOperator)
						{
							newicr = this.ProcessConditionalBody(this.env.adjoin((Frame) result.getHead()), globals);
						}
						else
						{
							newicr = result.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				case 4:
					result = this.ParseOneArgument(args, this.env, globals);
					if (result != KStream.theEmptyStream)
					{
						newicr = this.InvokeWithEmptyArgument(this.env.adjoin((Frame) result.getHead()), globals);
					}
					break;
				case 2:
					result = this.ParseTwoArguments(args, this.env, globals);
					if (result != KStream.theEmptyStream)
					{
						newicr = this.ExpandAndApplyList(this.env.adjoin((Frame) result.getHead()), globals);
					}
					break;
				case 1:
					result = this.ParseTwoNamedArguments(args, this.env, globals);
					if (result != KStream.theEmptyStream)
					{
						newicr = this.BuildPairForm(this.env.adjoin((Frame) result.getHead()), globals);
					}
					break;
				case 0:
					// Zero-argument form: it matches only an empty argument list and binds
					// nothing.
					if (args == Compound.nil)
					{
						result = PairFrame.nil;
						newicr = this.LookupDefaultValue(this.env.adjoin((Frame) result.getHead()), globals);
					}
					else
					{
						result = KStream.theEmptyStream;
					}
					break;
			}
			
			// Mismatch handling: under CallxOperator a failed match becomes an empty stream of
			// results, a symbol expression is returned unchanged, and any other expression raises
			// OutOfTheLanguageException.
			if (result == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallxOperator)
				{
					newicr = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					newicr = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return newicr;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// A copy keeps the form number but takes the new environment; globals is passed as
			// null, which the constructor ignores.
			return new SpecialFormClosure2(this.closureid, env, null);
		}
	}
}
