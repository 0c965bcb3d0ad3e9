/*
 * A closure whose behaviour is picked by closureid. Id 0 accepts only an empty argument list and
 * yields the shared empty-string atom. Id 1 needs exactly two arguments, binds them in a frame and
 * runs EvaluateBody in the extended environment. EvaluateBody stores intermediate values as
 * variables in that environment, and ProcessClauses and ReduceCondition later read and overwrite
 * them. When no frame matches, apply falls back on the exp argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures27
{
	[Serializable()]
	public class ConditionalClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the branch taken in apply, and getcopy carries it over to copies.
		/// </summary>
		public int closureid = 0;
		public ConditionalClosure2(int cid, Environment env, Globals globals)
		: base(env)
		{
			closureid = cid;
		}
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable matchFrame = null;
			
			// An id other than 0 or 1 leaves both matchFrame and ret null, so apply returns null
			// without trying the fallback.
			switch (closureid)
			{
				case 1:
					matchFrame = BuildArgumentFrame(args, env, globals);
					// Failure is signalled by the shared empty stream and tested by reference, so
					// any other value counts as a match.
					if(matchFrame != KStream.theEmptyStream)
					{
						// The matched frame's head is adjoined as a new frame, so EvaluateBody can
						// look up the two argument bindings by name.
						ret = EvaluateBody(env.adjoin((Frame)matchFrame.getHead()), globals);
					}
					break;
				
				case 0:
					// Id 0 matches only the empty list, and any argument at all sends it to the
					// fallback below.
					if(args == Compound.nil)
					{
						matchFrame = PairFrame.nil; //No pattern
						ret = GetNilResult(env.adjoin((Frame)matchFrame.getHead()), globals);
					}
					else
					{
						matchFrame = KStream.theEmptyStream;
					}
					break;
			}
			// Fallback for a failed match: exp equal to the symbol z1124411.z1124441 gives the
			// empty stream, any other symbol is returned unchanged, and anything else throws.
			if(matchFrame == KStream.theEmptyStream)
			{
				if(exp == z1124411.z1124441)
				{
					ret = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
                        {
				        ret = exp;
                        }
                        else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);//Exception in case of no eval.
		}
		return ret;
		}
		/// <summary>
		/// Binds exactly two arguments. For args (a b), m124494 is bound to a and m124524 to b,
		/// while (a) or (a b c) gives the empty stream.
		/// </summary>
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(z1124411.m124494, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(z1124411.m124524, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable EvaluateBody(Environment env, Globals globals)
		{
			// forceAllSolutions runs the stream returned by defineVariable, so z1125063 exists
			// before the next lines look it up.
			env.defineVariable(z1124411.z1125063, env.lookupVariable(z1124411.m125064).apply(env.lookupVariable(z1124411.m124522).apply(MUtils.the_sexecuting(z1124411.m124518, env.lookupVariable(z1124411.z1124493)).apply(MUtils.the_sexecuting(z1124411.m124492, env.lookupVariable(z1124411.z1124493)).apply(env.lookupVariable(z1124411.m124524).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)FormPropertyAtoms.ExtractorInstancePath).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(z1124411.m125066, env.lookupVariable(z1124411.m124486).apply(Compound.nil, null, globals)).forceAllSolutions();
			// Only when the z1124495 test on z1125063 yields FALSE is m125066 replaced by the
			// result of the nested call chain.
			if (env.lookupVariable(z1124411.z1124495).apply(env.lookupVariable(z1124411.z1125063).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				// The compound is built once and kept in a static field of FormPropertyAtoms, so
				// later calls reuse the same instance.
				if (FormPropertyAtoms.CachedCompound2 == null)
				{
					FormPropertyAtoms.CachedCompound2 = new Compound((Sexp)FormPropertyAtoms.ExtractorInstanceName, Compound.nil);
				}
				env.setVariable(z1124411.m125066, env.lookupVariable(z1124411.z1125063).apply(env.lookupVariable(z1124411.m124810).apply(env.lookupVariable(z1124411.z1124669).apply(env.lookupVariable(z1124411.m124524).crossCons(env.lookupVariable(z1124411.m124598).apply(FormPropertyAtoms.CachedCompound2, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(z1124411.z1124813).apply(Compound.nil, null, globals).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			}
			// Must run before the return expression, because ProcessClauses may replace m125066,
			// which that expression reads.
			ProcessClauses(env, globals).forceAllSolutions();
			// The z1124495 test on m125066 is flatmapped through call label 1 (ReduceCondition). A
			// FALSE head picks m124648 applied to m125066, otherwise m125076 with no arguments.
			// The chosen value is consed in front of the list built by z1124747, and z1124531 is
			// applied to the result.
			return env.lookupVariable(z1124411.z1124531).apply((env.lookupVariable(z1124411.z1124495).apply(env.lookupVariable(z1124411.m125066).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() == Globals.FALSE ? env.lookupVariable(z1124411.m124648).apply(env.lookupVariable(z1124411.m125066).crossCons(Compound.nil), null, globals) : env.lookupVariable(z1124411.m125076).apply(Compound.nil, null, globals)).crossCons(env.lookupVariable(z1124411.z1124747).apply(env.lookupVariable(z1124411.z1124833).crossCons(env.lookupVariable(z1124411.m124762).crossCons(env.lookupVariable(z1124411.z1125029).crossCons(env.lookupVariable(z1124411.m124524).crossCons(Compound.nil)))), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Reached through call label 1. A symbolic value throws. FALSE applies m124534 to m125066
		/// and a fresh m124486 result, then passes that through label 0 (SimplifyCondition). Any
		/// other value is returned as is.
		/// </summary>
		public  Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return env.lookupVariable(z1124411.m124534).apply(env.lookupVariable(z1124411.m125066).crossCons(env.lookupVariable(z1124411.m124486).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
			else
				return arg;
		}
		/// <summary>
		/// Reached through call label 0. It applies the same symbolic check, and FALSE and every
		/// other value come back unchanged.
		/// </summary>
		public Flowable SimplifyCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		public Flowable BuildClauseFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The whole list is wrapped as a segment under m124428. For exp (x y), the segment holds
		/// (x y) with a nil tail.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(z1124411.m124428, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// WfeHelper returns the expression when its functor is m124798 and null otherwise, so only
		/// a matching compound gets its arguments (the cdr) bound as a segment.
		/// </summary>
		public Flowable CheckFunctorClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, z1124411.m124798)) != null)
			{
				return this.BuildClauseFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rewrites m125066 only when its head is an m124798 compound. The new value is m124798
		/// applied to the old arguments followed by one extra element built from m125074 and
		/// z1125075. In any other case it returns nil and leaves the variable as it was.
		/// </summary>
		public Flowable ProcessClauses(Environment env, Globals globals)
		{
			Sexp pat = env.lookupVariable(z1124411.m125066).getHead();
			Flowable aFrame;
			Frame cframe = PairFrame.nil;
			if ((aFrame = this.CheckFunctorClause(pat, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The adjoined environment carries the segment binding that the lookup of m124428
				// below depends on.
				env = env.adjoin((Frame)aFrame.getHead());
				return env.setVariable(z1124411.m125066, env.lookupVariable(z1124411.m124798).apply(env.lookupVariable(z1124411.m124428).crossAppend(env.lookupVariable(z1124411.m125074).apply(env.lookupVariable(z1124411.z1125075).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				aFrame = PairFrame.nil;
				return Compound.nil;
			}
			
		}
		/// <summary>
		/// Ignores both parameters and returns the shared FormPropertyAtoms.EmptyString.
		/// </summary>
		public Flowable GetNilResult(Environment env, Globals globals)
		{
			return FormPropertyAtoms.EmptyString;
		}
		/// <summary>
		/// Entry point for the GenericInternalFunction callbacks. The label chooses the handler,
		/// and state holds the environment first and the globals second, as both creators pass
		/// them. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 1:
					ret = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0:
					ret = SimplifyCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			return ret;
		}
		/// <summary>
		/// Keeps the id and binds the copy to the given environment. The null globals is never read
		/// by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalClosure2(closureid, env, null);
		}
	}
}
