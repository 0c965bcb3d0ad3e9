/*
 * Implements four closure bodies chosen by closureid, following the same match-then-expand pattern
 * as LetFormClosure2. A matcher turns args into a frame or KStream.theEmptyStream; on success the
 * frame is adjoined to the closure environment and a helper closure is applied to values read back
 * from it. Ids 3 and 2 take four arguments and build an Epair call before the outer call, id 1
 * binds the first argument and wraps the rest in a SegmentAtom, and id 0 takes exactly one. Only
 * id 1 has a second route: when exp is CallxOperator, apply hands the frame to flatmap with a
 * GenericInternalFunction that calls back into call with label 0.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
	[Serializable]
	public class SegmentFormClosure : ClosureAtom
	{
		public Flowable ParseFourBindings(Compound exp, Environment env, Globals globals)
		{
			Frame oldFrame = PairFrame.nil;
			// Exactly four elements, bound in order to Renames, Name, CurModule and AccessLevel;
			// unlike the five-element form in LetFormClosure2 there is no NewType.
			if (exp.Length() == 4)
			{
				oldFrame = oldFrame.addBinding(new Binding(Symbols.Renames, (Flowable) exp.car));
				exp = exp.cdr;
				oldFrame = oldFrame.addBinding(new Binding(Symbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
				oldFrame = oldFrame.addBinding(new Binding(Symbols.CurModule, (Flowable) exp.car));
				exp = exp.cdr;
				oldFrame = oldFrame.addBinding(new Binding(Symbols.AccessLevel, (Flowable) exp.car));
				exp = exp.cdr;
				return oldFrame;
			}
			else
			{
				return KStream.theEmptyStream;
            }
		}
		public Flowable ExpandFourBindingsWithJoin(Environment env, Globals globals)
		{
			// Epair is applied to (CondForOverrideMethod CurModule Name AccessLevel), and its
			// result becomes the third element of (Renames Name epairResult), which is passed to
			// StandardFunArgsForcedOptionsDynamicName.
			return env.lookupVariable(Symbols.StandardFunArgsForcedOptionsDynamicName).apply(env.lookupVariable(Symbols.Renames).crossCons(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.Epair).apply(env.lookupVariable(Symbols.CondForOverrideMethod).crossCons(env.lookupVariable(Symbols.CurModule).crossCons(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(
				Symbols.AccessLevel).crossCons((Flowable) Compound.nil)))), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
		}
		/// <summary>
		/// Identical shape and bindings to ParseFourBindings; it serves case 2.
		/// </summary>
		public Flowable ParseFourArguments(Compound exp, Environment env, Globals globals)
		{
			Frame oldFrame = PairFrame.nil;
			if (exp.Length() == 4)
			{
				oldFrame = oldFrame.addBinding(new Binding(Symbols.Renames, (Flowable) exp.car));
				exp = exp.cdr;
				oldFrame = oldFrame.addBinding(new Binding(Symbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
				oldFrame = oldFrame.addBinding(new Binding(Symbols.CurModule, (Flowable) exp.car));
				exp = exp.cdr;
				oldFrame = oldFrame.addBinding(new Binding(Symbols.AccessLevel, (Flowable) exp.car));
				exp = exp.cdr;
				return oldFrame;
			}
			else
			{
				return KStream.theEmptyStream;
            }
		}
		public Flowable ApplyFourArgumentsJoin(Environment env, Globals globals)
		{
			// Builds the same list as ExpandFourBindingsWithJoin; only the outer helper,
			// StandardSubArgsForcedOptionsDynamicName, differs.
			return env.lookupVariable(Symbols.StandardSubArgsForcedOptionsDynamicName).apply(env.lookupVariable(Symbols.Renames).crossCons(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.Epair).apply(env.lookupVariable(Symbols.CondForOverrideMethod).crossCons(env.lookupVariable(Symbols.CurModule).crossCons(env.lookupVariable(
				Symbols.Name).crossCons(env.lookupVariable(Symbols.AccessLevel).crossCons((Flowable) Compound.nil)))), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
		}
		public Flowable ParseSegmentHead(Compound exp, Environment env, Globals globals)
		{
			Frame oldFrame = PairFrame.nil;
			// Any non-empty list matches: (f) binds FieldName to f and leaves an empty tail, while
			// (f x y) binds FieldName to f and passes the tail (x y) on to MakeSegmentFrame.
			if (!((object) exp == (object) Compound.nil))
			{
				oldFrame = oldFrame.addBinding(new Binding(Symbols.FieldName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
            }
			return MakeSegmentFrame(exp, exp, oldFrame, env, globals);
		}
		public Flowable MakeSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Wraps the remaining list in a SegmentAtom with an empty second part, binds it to
			// TypeSlot, and returns the extended frame as the match result.
			return cframe = cframe.addBinding(new Binding(Symbols.TypeSlot, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ApplySegmentFrame(Environment env, Globals globals)
		{
			// TypeSlot is added with crossAppend rather than crossCons, unlike every other slot in
			// these expansions, so the segment is joined to the tail as a list instead of being
			// added as one element.
			return env.lookupVariable(Symbols.StandardFieldOptions).apply(env.lookupVariable(Symbols.FieldName).crossCons(env.lookupVariable(Symbols.TypeSlot).crossAppend((Flowable) Compound.nil)), null, globals);
		}
		public Flowable ParseSingleSegmentArg(Compound exp, Environment env, Globals globals)
		{
			Frame oldFrame = PairFrame.nil;
			// Again exactly one element, but bound to MemberName rather than Renames.
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				oldFrame = oldFrame.addBinding(new Binding(Symbols.MemberName, (Flowable) exp.car));
				return oldFrame;
			}
			else
			{
				return KStream.theEmptyStream;
            }
		}
		public Flowable ApplySingleSegment(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.StandardFunOptions).apply(env.lookupVariable(Symbols.MemberName).crossCons((Flowable) Compound.nil), null, globals);
		}
		/// <summary>
		/// Callback target for the GenericInternalFunction built in apply case 1. Label 0 is the
		/// only label handled, and state[0] must be the Globals placed in argrest; any other label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;

			switch (label)
			{
					case 0: 
					// The adjoined environment is stored in InternalFunction.addjoinresult, a
					// member reached through the type name and so shared by all closures, before
					// it is passed on.
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					ret = ApplySegmentFrame(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return ret;
		}
		/// <summary>
		/// Selects the case in apply: 3 and 2 are the four-argument forms, 1 is the segment form
		/// and 0 is the single-argument form.
		/// </summary>
		public int closureid = 0;
		public SegmentFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;

			Flowable arglist = null;
			switch (this.closureid)
			{
					case 3: 
					arglist = ParseFourBindings(args, this.env, globals);
					if (arglist != KStream.theEmptyStream)
					{
						ret = ExpandFourBindingsWithJoin(this.env.adjoin((Frame) arglist.getHead()), globals);
					}
					break;
					case 2: 
					arglist = ParseFourArguments(args, this.env, globals);
					if (arglist != KStream.theEmptyStream)
					{
						ret = ApplyFourArgumentsJoin(this.env.adjoin((Frame) arglist.getHead()), globals);
					}
					break;
					case 1: 
					arglist = ParseSegmentHead(args, this.env, globals);
					if (arglist != KStream.theEmptyStream)
					{
						// With an ordinary exp the segment form expands at once; with
						// CallxOperator the frame goes through flatmap, and expansion happens
						// inside call.
						if ((object) exp != Symbols.CallxOperator)
						{
							ret = ApplySegmentFrame(this.env.adjoin((Frame) arglist.getHead()), globals);
						}
						else
						{
							Flowable thisArg = arglist;
							ClosureAtom thisClosure = this;
							// arglabel 0 and argrest[0] = globals must match what call expects,
							// since call switches on the label and casts state[0] to Globals.
							int arglabel = 0;
							object[] argrest = new object[]{globals};
							ret = thisArg.flatmap(new GenericInternalFunction(thisClosure, arglabel, argrest));
						}
					}
					break;
					case 0: 
					arglist = ParseSingleSegmentArg(args, this.env, globals);
					if (arglist != KStream.theEmptyStream)
					{
						ret = ApplySingleSegment(this.env.adjoin((Frame) arglist.getHead()), globals);
					}
					break;
			}
			// Mismatch handling is the same as in LetFormClosure2: the empty stream for
			// CallxOperator, the symbol itself for any other symbol, and an exception otherwise. A
			// closureid outside 0..3 leaves arglist null and returns null.
			if (arglist == KStream.theEmptyStream)
			{
				if ((object) exp == Symbols.CallxOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Copies keep closureid and take the given environment; the constructor ignores the
			// null globals.
			return new SegmentFormClosure(this.closureid, env, null);
		}
	}
}
