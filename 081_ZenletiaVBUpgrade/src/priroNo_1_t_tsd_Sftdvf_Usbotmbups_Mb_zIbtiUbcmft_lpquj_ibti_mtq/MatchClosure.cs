/*
 * Implements a family of pattern-matching closures for the Kablok evaluator, where the closureid
 * set at construction selects which clause apply runs. Each clause first matches the argument list
 * into a Frame, or returns theEmptyStream when the arguments do not fit, and then evaluates its
 * body in env extended with that frame. Clause 0 accepts one argument that IsString accepts and
 * defines ManagedName from GetActiveXManagedName. It then returns nil when that name is null, or
 * otherwise a clause-1 MatchClosure over the same environment. The call method is the flatmap
 * callback, keyed by label, so matches that arrive as multi-valued streams are handled element by
 * element.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
	/// <summary>
	/// Each instance holds only a clause number plus the environment kept by the base class;
	/// DefineSolutions creates clause-1 instances so that ManagedName stays visible to
	/// ApplyRestPattern.
	/// </summary>
	[Serializable]
	public class MatchClosure
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/* constructors */ 
		public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			: base(env)
		{
			// The globals argument is not stored, so getcopy can pass null without losing
			// anything.
			this.closureid = cid;
		}
		
		/// <summary>
		/// Selects the clause in apply: values 0 to 3 run a body, while any other value leaves
		/// matchresult null, so apply skips the fallback and returns null.
		/// </summary>
		public int closureid = 0;
		/* applicative order */ 
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			/*locals*/
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result  = null, matchresult  = null;
			switch(closureid)
			{
				case 0:
				{
					matchresult = 
					MatchFirstArgument(args, env, globals);
					// Matchers return theEmptyStream on failure, so a reference comparison with it
					// is the failure test, and any Frame counts as success.
					if (!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// Outside CallXOperator only the first frame (getHead) is used; under it,
						// every frame in matchresult goes through call label 1, which runs
						// DefineSolutions for each one.
						if (!(exp == LispSymbolCatalog.CallXOperator))
						{
							result = 
							DefineSolutions(env.adjoin
							((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
							
						}
						else
						{
							result = 
							matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{globals}));
							
						}
					}
					break;
				}
				case 1:
				{
					matchresult = 
					BindPatternHead(args, env, globals);
					if (!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// Runs ConstructorKeyword on ManagedName, which DefineSolutions defined in
						// the environment this clause-1 closure captured.
						result = 
						ApplyRestPattern(env.adjoin
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						
					}
					break;
				}
				case 2:
				{
					matchresult = 
					BindNoArguments(args, env, globals);
					if (!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// Clause 2 yields FALSE whenever its matcher succeeds.
						result = 
						Fail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead
						()), globals);
						
					}
					break;
				}
				case 3:
				{
					matchresult = 
					BindSingleArgument(args, env, globals);
					if (!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// Clause 3 reports whether the string bound to CompleteName resolves to a
						// non-null managed name.
						result = 
						TestNoMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						
					}
					break;
				}
			}
			// This is the fallback when no clause matched. Under CallXOperator the empty stream
			// means no solutions, a symbol expression comes back unevaluated, and anything else is
			// rejected. For example, clause 0 called with (a b) fails the one-argument check and
			// lands here.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ // no matching clause
				if (exp == LispSymbolCatalog.CallXOperator) {
					result = 
					Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						result = 
						exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 0:
				{
					// Label 0 filters: an element of the IsString result stream that is FALSE
					// drops out, and any other element yields the candidate frame held in
					// state[0].
					if ((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					break;
				}
				case 1:
				{
					// Label 1 adjoins one frame from the match stream, passing the environment
					// through the static addjoinresult before DefineSolutions receives it;
					// state[0] holds the globals that apply supplied.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = DefineSolutions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				}
			}
			// Labels other than 0 and 1 return null.
			return result;
		}
		
		/// <summary>
		/// Defines ManagedName in env as GetActiveXManagedName applied to the StrKey argument, and
		/// forceAllSolutions evaluates it fully before the IsNull test reads it. A null name gives
		/// nil; otherwise the method returns a clause-1 closure over this env, so a later call on
		/// that closure reaches ApplyRestPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(LispSymbolCatalog.ManagedName, env.lookupVariable(LispSymbolCatalog.GetActiveXManagedName).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			if (env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.ManagedName).crossCons(Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Compound.nil;
			}
			return new MatchClosure(1, env, globals);
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps the clause number but binds the given env.
			return new MatchClosure(closureid, env, null);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbolCatalog.ConstructorKeyword).apply(env.lookupVariable(LispSymbolCatalog.ManagedName).crossCons(Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts exactly one argument: nil (no arguments) and any list whose cdr is not nil
			// (two or more arguments) both fail, and the other matchers use the same test.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.XSymbol, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				// StrKey is bound first so that ListTail can look it up when ContinueMatching
				// tests the candidate.
				return ContinueMatching(AddCandidateBinding(exp.car, frame, env, globals), env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCandidateBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.StrKey, exp));
			return cframe;
		}
		/// <summary>
		/// Tests the candidate frame with ListTail. A singleton result keeps the frame unless it is
		/// FALSE, and an empty result rejects the match. A multi-valued stream is flatmapped
		/// through call label 0, so each non-FALSE value yields the frame once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatching(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
				frame = 
				ListTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult
				), globals);
				if (!(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The double negation means this branch runs when the result is a singleton
					// stream.
					if (!(!frame.isSingletonStream()))
					{
						// Compares the singleton result itself with FALSE, so only a FALSE answer
						// from IsString rejects the frame.
						if (!(frame == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						{
							return matchresult;
						}
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					return frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{matchresult}));
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Fail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Succeeds only for exactly one argument, and the returned frame carries no bindings.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				// A single argument that isType does not classify as RString fails this clause
				// through theEmptyStream rather than raising an error.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(LispSymbolCatalog.RString, exp.car, env, globals))
				{
					frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbolCatalog.CompleteName, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns TRUE when GetActiveXManagedName on CompleteName yields a non-null value, and
		/// FALSE when IsNull reports it null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNoMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.GetActiveXManagedName).apply(env.lookupVariable(LispSymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ListTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies IsString to the StrKey binding; the result may be a singleton or a stream,
			// and ContinueMatching handles both.
			return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Compound.nil), null, globals);
		}
	}
}
