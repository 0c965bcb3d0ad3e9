/*
 * Runs several rule bodies for the Kablok runtime from one closure class, and the integer
 * closureid picks which body apply runs. Each body first matches its argument list into a Frame of
 * named bindings (ElemVar, Elems, ClassName, Modifiers, Code, FirstPredicate). It then evaluates
 * its action in the closure's environment extended with that frame, mostly by calling
 * AddUpgradeSupportElem or by updating the UpgradeSupport variable. When the arguments do not fit,
 * the match yields theEmptyStream and apply falls back on the caller's expression. Under
 * CallXOperator the bodies run as continuations through call, reached by GenericInternalFunction
 * labels that unpack the state arrays built in apply and EvaluateArgs, and body 2 builds a body-3
 * closure over its own extended environment.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade
{
	/// <summary><para>Defines a user closure that can be accessed thru the User Defined Functions</para></summary>
	[Serializable]
	public class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule body: apply handles 0, 1, 2, 3 and 4, and getcopy keeps the value so a
		/// copied closure runs the same body.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The environment goes to the base ClosureAtom, where apply and call read it as env; the
		/// globals argument is not stored.
		/// </summary>
		public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Matches args according to closureid and then runs the chosen body. For ids 0, 1 and 2,
		/// when exp is CallXOperator, each frame of the match is continued through call with the
		/// label given here; otherwise only the head frame is used directly.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = null;
			
			switch (this.closureid)
			{
				case 3:
					
					// Exactly one argument is accepted: for (x) the frame binds ElemVar to x,
					// while () or (x y) give theEmptyStream.
					r1 = this.BindHead(args,env,globals);
					if (r1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// This match does not bind FirstPredicate, so EmitPair finds it in the
						// environment captured when ContinueArgs created this closure.
						answer = this.EmitPair(env.adjoin((r1.getHead() as Frame)),globals);
					}
					break;
				case 4:
					
					// Body 4 takes no arguments at all; any argument makes it fail like any other
					// mismatch.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						// With no arguments the frame is the empty PairFrame, so RunQuery sees env
						// extended by no bindings.
						r1 = PairFrame.nil;
						answer = this.RunQuery(env.adjoin((r1.getHead() as Frame)),globals);
					}
					else
					{
						r1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;

				case 2:
					
					// EvaluateArgs needs a first argument that is a SegmentAtom; its contents
					// become Elems and the remaining arguments become the FirstPredicate segment.
					r1 = this.EvaluateArgs(args,env,globals);
					if (r1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != KnownSymbols.CallXOperator)
						{
							answer = this.ContinueArgs(env.adjoin((r1.getHead() as Frame)),globals);
						}
						else
						{
							// Label 3 in call adjoins each matched frame to the captured
							// environment and runs ContinueArgs, the same step as the direct
							// branch above.
							answer = r1.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				case 1:
					
					// Needs at least three arguments, bound to ClassName, Modifiers and Code, and
					// any further arguments are collected into FirstPredicate.
					r1 = this.BindThreeArgs(args,env,globals);
					if (r1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != KnownSymbols.CallXOperator)
						{
							answer = this.EmitTriple(env.adjoin((r1.getHead() as Frame)),globals);
						}
						else
						{
							// Label 1 in call repeats the EmitTriple step for each frame.
							answer = r1.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				case 0:
					
					// Needs at least one argument: the first becomes ElemVar and the rest form the
					// FirstPredicate segment.
					r1 = this.BindFirstArg(args,env,globals);
					if (r1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != KnownSymbols.CallXOperator)
						{
							answer = this.ApplyNegation(env.adjoin((r1.getHead() as Frame)),globals);
						}
						else
						{
							// Label 0 in call repeats the ApplyNegation step for each frame.
							answer = r1.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
			}
			// A failed match ends in one of three ways: under CallXOperator it yields no
			// solutions, a symbol expression is returned unchanged, and any other expression is
			// rejected with OutOfTheLanguageException.
			if (r1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == KnownSymbols.CallXOperator)
				{
					answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					answer = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return answer;
		}
		/// <summary>
		/// Rebinds the same rule body to another environment; globals can be null here because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure3(this.closureid, env, null);
		}
		/// <summary><para>Defines a internal function in the language that is callable in the runtime</para></summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Serves as the continuation entry for GenericInternalFunction: label picks the step
			// and state holds what apply or EvaluateArgs packed. Labels 0, 1 and 3 expect state as
			// {globals} and adjoin the head of arg to the captured env, while label 2 expects
			// {remaining arguments, env, globals} and treats arg as the frame built so far.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			
			switch (label)
			{
				case 3:
					
					// The extended environment is stored in the static
					// InternalFunction.addjoinresult before use, so any other code reading that
					// field sees this value.
					InternalFunction.addjoinresult = base.env.adjoin((arg.getHead()) as Frame);
					answer = this.ContinueArgs(InternalFunction.addjoinresult,(state[0]) as Globals);
					break;
				case 2:
					
					// Adds the FirstPredicate binding to the frame that already holds Elems, which
					// completes the match begun in EvaluateArgs.
					answer = this.BindExpression((state[0]) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound,(arg) as Frame,(state[1]) as Environment,(state[2]) as Globals);
					break;
				case 1:
					
					InternalFunction.addjoinresult = base.env.adjoin((arg.getHead()) as Frame);
					answer = this.EmitTriple(InternalFunction.addjoinresult,(state[0]) as Globals);
					break;
				case 0:
					
					InternalFunction.addjoinresult = base.env.adjoin((arg.getHead()) as Frame);
					answer = this.ApplyNegation(InternalFunction.addjoinresult,(state[0]) as Globals);
					break;
			}
			
			return answer;
		}
		/// <summary>
		/// Adds one member definition through AddUpgradeSupportElem while AvoidCutNamespaces is set
		/// to TRUE. The old value is saved in TmpAvoidCutNamespaces first, because setting the flag
		/// before saving it would lose it, and the method returns the result of restoring it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.TmpAvoidCutNamespaces, env.lookupVariable(KnownSymbols.AvoidCutNamespaces))).forceAllSolutions();
			// The forceAllSolutions calls on the define and set results make each step run before
			// the next lines read these variables.
			env.setVariable(KnownSymbols.AvoidCutNamespaces, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			
			Flowable addElem = env.lookupVariable(KnownSymbols.AddUpgradeSupportElem);
			Flowable defList = env.lookupVariable(KnownSymbols.DefListKeyword);
			// Builds modifiers as a Segment that starts with the PublicModifierKeyword form. The
			// StaticModifierKeyword form follows only when GenerateCsharp does not hold FALSE; for
			// FALSE the inner segment is empty, so the result holds just the public form.
			Flowable modifiers = env.lookupVariable(KnownSymbols.SegmentKeyword).apply(env.lookupVariable(KnownSymbols.PublicModifierKeyword).apply((Compound)Compound.nil, null, globals).crossCons((env.lookupVariable(KnownSymbols.GenerateCsharp).getHead() == Globals.FALSE ? env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals) : env.lookupVariable(KnownSymbols.SegmentKeyword).apply(env.lookupVariable(KnownSymbols.StaticModifierKeyword).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil), null, globals)).crossAppend((Flowable)Compound.nil)), null, globals);
			Flowable segment = env.lookupVariable(KnownSymbols.SegmentKeyword);
			Flowable def = env.lookupVariable(KnownSymbols.DefKeyword);
			StringAtom memberName = MigrationConstants.HelpSupportMemberName;
			// Two constructors come from the same lookup: one builds the member's type and the
			// other the initializer that is passed to NewKeyword.
			Flowable typeConstructor = MUtils.the_sexecuting(KnownSymbols.ScConstructor, env.lookupVariable(KnownSymbols.Helpers));
			// The one-element argument list holding HelpSupportClassName is built once, kept in a
			// static slot, and reused for both constructor calls.
			if (MigrationConstants.CompoundSlot13 == null)
			{
				MigrationConstants.CompoundSlot13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.HelpSupportClassName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			Flowable memberType = typeConstructor.apply(MigrationConstants.CompoundSlot13, null, globals);
			Flowable newKeyword = env.lookupVariable(KnownSymbols.NewKeyword);
			Flowable initConstructor = MUtils.the_sexecuting(KnownSymbols.ScConstructor, env.lookupVariable(KnownSymbols.Helpers));
			
			// Assembles AddUpgradeSupportElem(DefList(modifiers, Segment(Def(memberName,
			// memberType, New(constructor(HelpSupportClassName))))), TRUE). A single definition of
			// HelpSupportMemberName is thus submitted with TRUE as its second argument, and it is
			// forced before the flag is restored.
			addElem.apply(defList.apply(modifiers.crossCons(segment.apply(def.apply(((Sexp)memberName).crossCons(memberType.crossCons(newKeyword.apply(initConstructor.apply(MigrationConstants.CompoundSlot13, null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			
			return env.setVariable(KnownSymbols.AvoidCutNamespaces, env.lookupVariable(KnownSymbols.TmpAvoidCutNamespaces));
		}
		/// <summary>
		/// Runs the first stage of body 2. For (seg a b), where seg is a SegmentAtom, the frame
		/// gets Elems bound to seg's contents, and label 2 then adds FirstPredicate as the segment
		/// (a b); no arguments, or a first argument that is not a SegmentAtom, give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r0 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				r0 = EvaluateSegmentArg(exp.car,cframe,env,globals);
				// The remaining arguments, the environment and globals are packed in that order
				// because call label 2 unpacks them by index.
				return r0.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is passed twice; the whole remainder is wrapped, so with no further arguments
			// FirstPredicate is an empty segment.
			return this.BindExpressionSegment(exp,exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment to cframe yields the extended frame, and that frame is itself the
			// match result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.FirstPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is SegmentAtom)
			{
				// Only a segment is accepted here, and Elems is bound to its segmentValue rather
				// than to the atom.
				return BindSegmentArg(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp as SegmentAtom).segmentValue(),cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentArgFrame(exp,exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Elems gets a fresh SegmentAtom over the list with a nil tail.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Elems, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies MapSegment to (closure, Elems), where the closure is a new body-3
			// RuleClosure3 capturing env. Since env already holds FirstPredicate, whatever element
			// that closure receives is emitted together with the FirstPredicate segment.
			return env.lookupVariable(KnownSymbols.MapSegment).apply(new RuleClosure3(3, env, globals).crossCons(env.lookupVariable(KnownSymbols.Elems).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// The test needs a non-empty list whose tail is nil, that is, exactly one element.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ElemVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls AddUpgradeSupportElem with ElemVar followed by the FirstPredicate elements
			// joined by crossAppend; for ElemVar e and segment (p q) the argument list is (e p q).
			return env.lookupVariable(KnownSymbols.AddUpgradeSupportElem).apply(env.lookupVariable(KnownSymbols.ElemVar).crossCons(env.lookupVariable(KnownSymbols.FirstPredicate).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// Each of the three required positions is checked in turn, and running out before the
			// third returns theEmptyStream instead of a partly bound frame.
			bool ziseg = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!ziseg)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ClassName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			ziseg = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!ziseg)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			ziseg = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!ziseg)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Code, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// Whatever follows Code, possibly nothing, becomes the FirstPredicate segment.
			return this.BindRemainder(exp,exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.FirstPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitTriple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Packs ClassName, Modifiers and Code into one form through Bag and passes it to
			// AddUpgradeSupportElem, followed by the FirstPredicate elements; for (A m c p) the
			// call receives (Bag(A m c) p).
			return env.lookupVariable(KnownSymbols.AddUpgradeSupportElem).apply(env.lookupVariable(KnownSymbols.Bag).apply(env.lookupVariable(KnownSymbols.ClassName).crossCons(env.lookupVariable(KnownSymbols.Modifiers).crossCons(env.lookupVariable(KnownSymbols.Code).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(KnownSymbols.FirstPredicate).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ElemVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// For a single argument (e), exp is nil at this point and FirstPredicate becomes an
			// empty segment.
			return this.BindRemainderSegment(exp,exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.FirstPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nonEmpty = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
			
			// Adds ElemVar to the UpgradeSupport segment unless the lookup under
			// SegmentIncludesPredicate reports it as already present, in which case TRUE is
			// returned and nothing changes. nonEmpty is TRUE only when EmptySegmentPredicate
			// yields FALSE for FirstPredicate.
			if (env.lookupVariable(KnownSymbols.EmptySegmentPredicate).apply(env.lookupVariable(KnownSymbols.FirstPredicate).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				nonEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				nonEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.AtFirstPredicate, nonEmpty.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(KnownSymbols.SegmentFirst).apply(env.lookupVariable(KnownSymbols.FirstPredicate).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// AtFirstPredicate, defined just above, is FALSE when FirstPredicate is empty and
			// otherwise holds the result of SegmentFirst on it, so an empty FirstPredicate always
			// selects the append branch below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
			
			if (env.lookupVariable(KnownSymbols.SegmentIncludesPredicate).apply(env.lookupVariable(KnownSymbols.ElemVar).crossCons(env.lookupVariable(KnownSymbols.UpgradeSupport).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				r1 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				r1 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			// When ElemVar is new, the flag decides where it goes. A FALSE AtFirstPredicate
			// appends it, turning (u1 u2) into (u1 u2 e); otherwise it goes in front, giving (e u1
			// u2), and the method returns whatever setVariable yields.
			return (r1.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(KnownSymbols.UpgradeSupport, env.lookupVariable(KnownSymbols.AtFirstPredicate).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(KnownSymbols.SegmentKeyword).apply(env.lookupVariable(KnownSymbols.UpgradeSupport).crossAppend(env.lookupVariable(KnownSymbols.ElemVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(KnownSymbols.SegmentKeyword).apply(env.lookupVariable(KnownSymbols.ElemVar).crossCons(env.lookupVariable(KnownSymbols.UpgradeSupport).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)));
		}
	}
}
