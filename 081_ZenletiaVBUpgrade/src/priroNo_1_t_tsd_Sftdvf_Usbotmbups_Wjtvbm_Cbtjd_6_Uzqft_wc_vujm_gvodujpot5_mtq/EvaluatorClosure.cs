/*
 * Implements closures, chosen by closureid, that split an argument list into a frame of bindings
 * and then run a body in the closure's environment extended with that frame. The bodies test
 * chains of conditions: each step runs only when the previous one was not FALSE, and alternatives
 * are tried through flatmap continuations that re-enter call with a numeric label and a state
 * array. apply picks the binder and body for closureid 0 to 4, and call resumes deferred work for
 * labels 0 to 11. When an argument list does not fit, apply returns the empty stream, returns exp,
 * or throws, depending on exp.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// A closure whose behaviour is fixed by closureid and whose free variables are looked up in
	/// the environment passed to the base ClosureAtom. Nested closures with ids 4 and 2 are built
	/// inside the bodies, so one class serves as both the outer function and its helpers.
	/// </summary>
	[Serializable()]
	public class EvaluatorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Binds the first three elements of exp to m51438, z151447 and m51450 in a fresh frame,
		/// and hands the remaining tail to BindRestSegment. With fewer than three elements it
		/// returns KStream.theEmptyStream, which apply treats as "arguments do not fit". Example:
		/// (a b c d e) gives m51438=a, z151447=b, m51450=c and a segment over (d e); (a b) gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Reference comparison against the shared Compound.nil instance, so the list end is
			// detected by identity, not by structural equality.
			bool isNil = ((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (isNil == false)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51438, exp.car));
				exp = exp.cdr;

			}
			 else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			// Same check for the second element; exp has already been advanced by one cdr, so a
			// one-element list stops here.
			isNil = ((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (isNil == false)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151447, exp.car));
				exp = exp.cdr;

			}
			 else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			isNil = ((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ( isNil == false )
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51450, exp.car));
				exp = exp.cdr;

			}
			 else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			// exp is passed twice, as the segment to bind and as iseg; BindRestSegment uses only
			// the first.
			return BindRestSegment(exp, exp, frame, env, globals);
	}
		
		/// <summary>
		/// Adds m51454 bound to a SegmentAtom over whatever is left of the argument list, then
		/// returns the extended frame as the Flowable result. When exactly three arguments were
		/// given, exp is Compound.nil, so m51454 holds an empty segment rather than being left
		/// unbound. iseg, env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51454, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

	}
		
		/// <summary>
		/// Short-circuit conjunction over six tests run in an environment that already holds the
		/// three bound arguments. Each line reads the previous result's head and stays FALSE once
		/// any test fails. Only when all six pass does ExecuteGoalAndReturnTrue run; otherwise the
		/// result is Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// Test 1 passes when m51470, called with no arguments, yields FALSE (the ternary
			// inverts the head).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = ( env.lookupVariable(SymbolCatalog.m51470).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			// Test 2 passes when the variable z150261 itself holds FALSE; it is read, not called.
			condition = condition.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(SymbolCatalog.z150261).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// Test 3 passes when z151455, called with no arguments, yields FALSE.
			condition = condition.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(SymbolCatalog.z151455).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// Test 4 is the only positive one: m50036 is applied to the value of z151447, and the
			// continuation with label 10 falls back to z150285 on the same value when that yields
			// FALSE. It passes when either is not FALSE.
			condition = condition.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(SymbolCatalog.m50036).apply( env.lookupVariable(SymbolCatalog.z151447).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10,  env,  globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// Test 5 passes when z151467 applied to the value of z151447 yields FALSE.
			condition = condition.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(SymbolCatalog.z151467).apply( env.lookupVariable(SymbolCatalog.z151447).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// Test 6 passes when z151401 applied to the value of z151447 yields FALSE.
			condition = condition.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(SymbolCatalog.z151401).apply( env.lookupVariable(SymbolCatalog.z151447).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// Only a non-FALSE chain reaches ExecuteGoalAndReturnTrue, so its effects happen only
			// after every earlier test passed.
			return condition.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : this.ExecuteGoalAndReturnTrue(env, globals);

	}
		
		/// <summary>
		/// Continuation for label 10, giving the "or" branch of test 4 in EvaluateConditionChain. A
		/// non-FALSE arg is returned unchanged. FALSE triggers z150285 on the value of z151447,
		/// whose result passes through label 9 for the same constant check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditionOrFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// A symbolic value cannot be compared with Globals.FALSE, so evaluation stops with an
			// exception instead of guessing a truth value.
			if ( arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			}
			 else 
			{
				if ( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return  env.lookupVariable(SymbolCatalog.z150285).apply( env.lookupVariable(SymbolCatalog.z151447).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9,  env,  globals));

				}
				 else 
				{
					return arg;

				}

			}

	}
		
		/// <summary>
		/// Continuation for label 9, the last link of the alternative chain: it only rejects
		/// symbolic values and otherwise returns arg, FALSE included, so no further alternative is
		/// tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditionStrict(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if ( arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			}
			 else 
			{
				if ( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

				}
				 else 
				{
					return arg;

				}

			}

	}
		
		/// <summary>
		/// Applies m51448 to a list built from the bound arguments: the value of m51438, the result
		/// of the_sexecuting(m51018, z151019) on the value of m51450, and the elements of z149681
		/// applied to a new closure with id 4 and the segment in m51454. The result is forced and
		/// then dropped, so only its effects matter, and the method always returns TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteGoalAndReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// crossAppend with Compound.nil splices the elements of the z149681 result into the
			// argument list instead of adding that result as one nested element.
			env.lookupVariable(SymbolCatalog.m51448).apply( env.lookupVariable(SymbolCatalog.m51438).crossCons( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m51018,  env.lookupVariable(SymbolCatalog.z151019)).apply( env.lookupVariable(SymbolCatalog.m51450).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).crossCons( env.lookupVariable(SymbolCatalog.z149681).apply( new EvaluatorClosure(4, env, globals).crossCons( env.lookupVariable(SymbolCatalog.m51454).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),  null, globals).forceAllSolutions();
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;

	}
		
		/// <summary>
		/// Binder for closure id 4: accepts exactly one argument and binds it to m51252. Any other
		/// count gives the empty stream, and apply then falls back to its exp handling.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSingleArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The condition is TRUE when the list is empty or has a second cell. Example: () and
			// (x y) are rejected, (x) binds x.
			if (( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			else
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51252, exp.car));
				return frame;

			}

	}
		
		/// <summary>
		/// Body of closure id 4: runs the_sexecuting(m51018, z151019) on the single bound argument
		/// and returns its stream without forcing it. ExecuteGoalAndReturnTrue passes closures of
		/// this kind to z149681.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySingleArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m51018,  env.lookupVariable(SymbolCatalog.z151019)).apply( env.lookupVariable(SymbolCatalog.m51252).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals);

	}
		
		/// <summary>
		/// Binder for closure id 1, with the same layout as BindThreeArguments: three leading
		/// arguments bound to m51438, z151447 and m51450, the rest as a segment in m51454, and the
		/// empty stream for fewer than three.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool isNil = ((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (isNil == false)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51438, exp.car));
				exp = exp.cdr;

			}
			 else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			isNil = ((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (isNil == false)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151447, exp.car));
				exp = exp.cdr;

			}
			 else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			isNil = ((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ( isNil == false )
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51450, exp.car));
				exp = exp.cdr;

			}
			 else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			// As in BindThreeArguments, only the first exp is used by the segment binder.
			return BindSegmentFrame(exp, exp, frame, env, globals);
	}
		
		/// <summary>
		/// Binds m51454 to a SegmentAtom over the remaining tail and returns the frame; iseg, env
		/// and globals are unused.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51454, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

	}
		
		/// <summary>
		/// Body of closure id 1, run in the closure environment extended with the three bound
		/// arguments and the segment. It works in four stages, and later stages read m51434 as
		/// updated by earlier ones, so their order matters. First m51434 is defined, then it is
		/// narrowed by an apply test with a fallback, then a conditional side step runs, and last a
		/// goal runs or TRUE is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// Defines m51434 as the result of the_sexecuting(z149903, m49904) on the value of
			// z151435, then narrows it. When it is not FALSE, it becomes the outcome of
			// ApplySymbol on (m51438 m51440), with label 7 trying (m51438 z151439) when that
			// yields FALSE. Each statement ends with forceAllSolutions so its value is fixed
			// before the next reads it.
			env.defineVariable(SymbolCatalog.m51434, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z149903,  env.lookupVariable(SymbolCatalog.m49904)).apply( env.lookupVariable(SymbolCatalog.z151435).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals)).forceAllSolutions();
			( env.setVariable(SymbolCatalog.m51434,  env.lookupVariable(SymbolCatalog.m51434).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.ApplySymbol).apply( env.lookupVariable(SymbolCatalog.m51438).crossCons( env.lookupVariable(SymbolCatalog.m51440).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7,  env,  globals)) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			((( env.lookupVariable(SymbolCatalog.z150261).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.m51434) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ForceDisplayAndReturn(env, globals)).forceAllSolutions();
			// pending is TRUE only when m51434 ended up FALSE and z151455, called with no
			// arguments, also yields FALSE. The side step just above was the opposite case, which
			// ran ForceDisplayAndReturn when z150261 was FALSE and m51434 was not.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pending = ( env.lookupVariable(SymbolCatalog.m51434).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
			// Short-circuit: z151455 is called only when the first part of pending held.
			pending = pending.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(SymbolCatalog.z151455).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// When pending is FALSE the method returns TRUE. Otherwise it builds the same m51448
			// call as ExecuteGoalAndReturnTrue but with a closure of id 2, and returns that stream
			// unforced.
			return pending.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolCatalog.m51448).apply( env.lookupVariable(SymbolCatalog.m51438).crossCons( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m51018,  env.lookupVariable(SymbolCatalog.z151019)).apply( env.lookupVariable(SymbolCatalog.m51450).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).crossCons( env.lookupVariable(SymbolCatalog.z149681).apply( new EvaluatorClosure(2, env, globals).crossCons( env.lookupVariable(SymbolCatalog.m51454).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),  null, globals);

	}
		
		/// <summary>
		/// Binder for closure id 2, identical to MakeSingleArgFrame: exactly one argument, bound to
		/// m51252, or the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeOneArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: (v) yields a frame with m51252=v; () and (v w) yield the empty stream.
			if (( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			else
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51252, exp.car));
				return frame;

			}

	}
		
		/// <summary>
		/// Body of closure id 2; it has the same call shape as ApplySingleArgument, running
		/// the_sexecuting(m51018, z151019) on the bound argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOneArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m51018,  env.lookupVariable(SymbolCatalog.z151019)).apply( env.lookupVariable(SymbolCatalog.m51252).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals);

	}
		
		/// <summary>
		/// Forces a call of the_sexecuting(m51442, z151443) with Keywords.m51444, Keywords.z151445
		/// and the result of m51446 on z149675 applied to (z151447, env.optimize()), and drops that
		/// result. It then returns m51448 applied to the value of z151449, so the first call's
		/// effects happen before the returned stream is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceDisplayAndReturn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// env.optimize() is passed as a value to z149675 together with the value of z151447.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m51442,  env.lookupVariable(SymbolCatalog.z151443)).apply( Keywords.m51444.crossCons( Keywords.z151445.crossCons( env.lookupVariable(SymbolCatalog.m51446).apply( env.lookupVariable(SymbolCatalog.z149675).apply( env.lookupVariable(SymbolCatalog.z151447).crossCons( env.optimize().crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),  null, globals).forceAllSolutions();
			// This stream is returned unforced; DefineAndEvaluate forces it as part of its third
			// statement.
			return env.lookupVariable(SymbolCatalog.m51448).apply( env.lookupVariable(SymbolCatalog.z151449).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals);

	}
		
		/// <summary>
		/// Continuation for label 7, the fallback for narrowing m51434 in DefineAndEvaluate. A
		/// non-FALSE arg is kept. FALSE retries ApplySymbol on (m51438 z151439) and passes that
		/// result through label 6. A symbolic arg throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefaultCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if ( arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			}
			 else 
			{
				if ( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// The retry uses z151439 where the first attempt used m51440; the leading
					// m51438 argument is the same.
					return  env.lookupVariable(SymbolCatalog.ApplySymbol).apply( env.lookupVariable(SymbolCatalog.m51438).crossCons( env.lookupVariable(SymbolCatalog.z151439).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6,  env,  globals));

				}
				 else 
				{
					return arg;

				}

			}

	}
		
		/// <summary>
		/// Continuation for label 6, ending the fallback chain begun by label 7: it rejects
		/// symbolic values and returns every constant arg unchanged, FALSE included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFalseCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if ( arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			}
			 else 
			{
				if ( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

				}
				 else 
				{
					return arg;

				}

			}

	}
		
		/// <summary>
		/// Binder for closure id 0: exactly one argument, bound to m49676; other counts give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same count rule as MakeSingleArgFrame: nil or a non-nil cdr means the argument list
			// is rejected.
			if (( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			else
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, exp.car));
				return frame;

			}

	}
		
		/// <summary>
		/// Body of closure id 0, with three ordered steps. First z151403 is defined from z151387
		/// applied to the argument. Then AdjoinAndRebindVariable may replace z151403. Last, the
		/// disjunction from CheckAlreadyDefined and labels 5, 4 and 3 is returned. The first two
		/// steps are forced so the check sees the final z151403.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFromArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// defineVariable creates z151403 in the current environment; the later setVariable in
			// AdjoinAndRebindVariable updates this binding.
			env.defineVariable(SymbolCatalog.z151403,  env.lookupVariable(SymbolCatalog.z151387).apply( env.lookupVariable(SymbolCatalog.m49676).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals)).forceAllSolutions();
			this.AdjoinAndRebindVariable(env, globals).forceAllSolutions();
			// The result is TRUE when z151403 equals Keywords.m51428, or when z151425 on it is not
			// FALSE, or when z150187 on z150407(z151403, m51424) is FALSE. Each alternative is
			// reached only when all earlier ones yielded FALSE.
			return  this.CheckAlreadyDefined(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5,  env,  globals));

	}
		
		/// <summary>
		/// Tests only whether the head of z151403 is equal (equalp) to Keywords.m51428, giving TRUE
		/// or FALSE. The result of MatchLiteralKeyword is used only for the comparison.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlreadyDefined(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp count = env.lookupVariable(SymbolCatalog.z151403).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchLiteralKeyword returns the empty stream on a mismatch, so a non-empty result
			// means the keyword matched.
			if ((result = this.MatchLiteralKeyword(count, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;

			}
			 else 
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

			}

	}
		
		/// <summary>
		/// Matches expr against the fixed keyword m51428 with equalp. On a match it returns cframe
		/// unchanged and adds no bindings; otherwise it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if ( expr.equalp(Keywords.m51428) == false )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			return cframe;

	}
		
		/// <summary>
		/// Continuation for label 5, the second alternative in DefineFromArgument. FALSE from the
		/// keyword check leads to z151425 on the value of z151403, chained to label 4; any other
		/// constant is returned as the final answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAssignmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if ( arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			}
			 else 
			{
				if ( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// The z151425 result goes through label 4, which tries one more alternative if
					// it is FALSE.
					return  env.lookupVariable(SymbolCatalog.z151425).apply( env.lookupVariable(SymbolCatalog.z151403).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4,  env,  globals));

				}
				 else 
				{
					return arg;

				}

			}

	}
		
		/// <summary>
		/// Continuation for label 4, the last alternative. FALSE leads to z150407 on (z151403,
		/// m51424), then to z150187 on that result; the test passes when z150187 yields FALSE.
		/// Label 3 then checks only for a symbolic value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCheckedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if ( arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			}
			 else 
			{
				if ( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// The inner ternary inverts the head of the z150187 result, so FALSE becomes
					// TRUE and anything else becomes FALSE before label 3 sees it.
					return  (env.lookupVariable(SymbolCatalog.z150187).apply( env.lookupVariable(SymbolCatalog.z150407).apply( env.lookupVariable(SymbolCatalog.z151403).crossCons( env.lookupVariable(SymbolCatalog.m51424).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3,  env,  globals));

				}
				 else 
				{
					return arg;

				}

			}

	}
		
		/// <summary>
		/// Continuation for label 3: the end of the chain, returning any constant arg as is and
		/// rejecting symbolic ones.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFalseArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if ( arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

			}
			 else 
			{
				if ( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

				}
				 else 
				{
					return arg;

				}

			}

	}
		
		/// <summary>
		/// Takes the head of z151403 and matches it as a string whose characters must all differ
		/// from Keywords.m51188. Each matching frame is filtered by label 2, which runs
		/// CheckBindingAndDispatch. If a frame survives, z151403 is replaced by z150441 applied to
		/// (m50574 z151017 m51416 z151017 z151403), read in the environment extended with that
		/// frame. Otherwise Compound.nil is returned and z151403 is left alone.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdjoinAndRebindVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp count = env.lookupVariable(SymbolCatalog.z151403).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The stream is compared with the shared theEmptyStream by reference. A non-string
			// head or a char equal to m51188 makes MatchSexpForm return it, and flatmap is then
			// expected to return it as well.
			if ((result =  this.MatchSexpForm(count, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2,  env,  globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first surviving frame is adjoined; later solutions in the stream are
				// not used here.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// The old value of z151403 is read as the last argument before setVariable
				// overwrites it, so the new value is built from the old one.
				return env.setVariable(SymbolCatalog.z151403,  env.lookupVariable(SymbolCatalog.z150441).apply( env.lookupVariable(SymbolCatalog.m50574).crossCons( Keywords.z151017.crossCons( env.lookupVariable(SymbolCatalog.m51416).crossCons( Keywords.z151017.crossCons( env.lookupVariable(SymbolCatalog.z151403).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),  null, globals));

			}
			 else 
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// result is reset but not read again; the caller ignores the returned Compound.nil
				// because it only forces it.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

			}

	}
		
		/// <summary>
		/// Filter used by label 2. When ApplySymbol on (m51416 Keywords.SuccessFrame) yields
		/// something other than FALSE, the answer is FALSE and the frame is dropped. Otherwise the
		/// answer is the_sexecuting(z151415, z149785) applied to the value of z151403, whose truth
		/// decides whether the frame is kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBindingAndDispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			// Two nested ternaries: the inner one inverts the ApplySymbol head, the outer one
			// returns FALSE or runs the second test. So the second test runs only when the first
			// yielded FALSE.
			return  (env.lookupVariable(SymbolCatalog.ApplySymbol).apply( env.lookupVariable(SymbolCatalog.m51416).crossCons( Keywords.SuccessFrame.crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),  null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z151415,  env.lookupVariable(SymbolCatalog.z149785)).apply( env.lookupVariable(SymbolCatalog.z151403).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),  null, globals);

	}
		
		/// <summary>
		/// Entry point of the string pattern; it delegates to MatchStringAtom with the same frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			return MatchStringAtom(exp, cframe, env, globals);

	}
		
		/// <summary>
		/// Only StringAtom values can match; any other Sexp, including symbols and lists, gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				// toCharList turns the string into a Compound of characters that
				// MatchCompoundSequence walks.
				return  MatchCharListCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);

			}
			 else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

	}
		
		/// <summary>
		/// Starts the sequence walk with exp as both the current position and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharListCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			return MatchCompoundSequence(exp, exp, cframe, env, globals);

	}
		
		/// <summary>
		/// Walks the list one element at a time with MatchElementStep, carrying the frame forward
		/// while each step yields one frame. On the first failing element it returns MatchEndOfList
		/// on a non-nil position, which is the empty stream. When a step yields several frames, the
		/// rest of the walk is resumed per frame through label 0. Example: a two-char list with
		/// neither char equal to m51188 passes both steps and returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			// Identity check against Compound.nil, as in the binders. A list that is already nil
			// skips the loop and succeeds with cframe.
			while ( ((System.Object) exp) != ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((result =  this.MatchElementStep(exp.car, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame lets the loop continue in place; only a multi-frame result
					// needs a continuation.
					if ( result.isSingletonStream())
					{
						frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();

					}
					 else 
					{
						// Label 0 receives each frame as arg, with state holding the
						// already-advanced exp, iseg, env and globals, and re-enters this method
						// from that position.
						return  result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,  exp,  iseg,  env,  globals));

					}

				}
				 else 
				{
					// Here exp still points at the failing element, so MatchEndOfList returns the
					// empty stream.
					return  this.MatchEndOfList(exp, cframe, env, globals);

				}

			}
			// The loop ends only when exp is nil, so this call returns cframe.
			return  this.MatchEndOfList(exp, cframe, env, globals);

	}
		
		/// <summary>
		/// Inverts MatchLiteralStep: an element equal to Keywords.m51188 fails, and every other
		/// element succeeds with cframe unchanged. The pattern therefore means "no element equals
		/// m51188".
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if ( this.MatchLiteralStep(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			 else 
			{
				return cframe;

			}

	}
		
		/// <summary>
		/// Succeeds with cframe only at the end of the list; any remaining element means the
		/// sequence did not match in full.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if ( ((System.Object) exp) == ((System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;

			}
			 else 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

	}
		
		/// <summary>
		/// Matches exp against the single keyword m51188 with equalp, returning cframe on a match
		/// and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
			if ( exp.equalp(Keywords.m51188) == false )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			return cframe;

	}
		
		/// <summary>
		/// Resumes deferred work for the GenericInternalFunction continuations created in this
		/// class. label picks the step, arg is the stream element being fed in, and state holds the
		/// values given after the label when the continuation was built, in that order, as the
		/// casts show.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable combo = null;
			// Labels 10, 9, 7, 6, 5, 4 and 3 take (env, globals) in state; 11 and 8 take
			// (globals); 2 takes (env, globals); 1 takes the saved frame; 0 takes (exp, iseg, env,
			// globals).
			switch (label)
			{
				case 11:
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult and read back on the next line. The value
					// passes through state that other InternalFunction code can also set, so
					// nothing may run between these two statements.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = this.EvaluateConditionChain(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Labels 10 and 9 form the fallback chain of test 4 in EvaluateConditionChain.
				case 10:
					result = this.ResolveConditionOrFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 9:
					result = this.ResolveConditionStrict(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				// Deferred form of closure id 1: arg is a frame from BindThreeArgumentFrame,
				// adjoined to this closure's own env.
				case 8:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = this.DefineAndEvaluate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Labels 7 and 6 form the narrowing fallback for m51434 in DefineAndEvaluate.
				case 7:
					result = this.ResolveDefaultCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 6:
					result = this.ResolveFalseCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				// Labels 5, 4 and 3 form the three-way disjunction returned by DefineFromArgument.
				case 5:
					result = this.ResolveAssignmentArgument(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 4:
					result = this.ResolveCheckedArgument(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 3:
					result = this.ResolveFalseArgument(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				// Filters a match frame: it runs CheckBindingAndDispatch in state[0] extended with
				// the frame and keeps the frame when the check is not FALSE. Example: a single
				// TRUE keeps arg, a single FALSE gives the empty stream, and a multi-valued check
				// is sorted per value through label 1.
				case 2:
					combo = this.CheckBindingAndDispatch(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (combo == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

					}
					 else if (combo.isSingletonStream())
					{
						// Reference comparison with the Globals.FALSE instance; any other
						// singleton counts as success.
						if (combo != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							return arg;

						}
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

					}
					 else 
					{
						// Label 1 keeps the frame arg in its state so it can be returned for each
						// non-FALSE value.
						return  combo.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1,  arg));

					}
					break;
				// Second half of the label 2 filter: arg is one value of the check, and state[0]
				// is the frame to keep.
				case 1:
					if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

					}
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					break;
				// Resumes MatchCompoundSequence after a multi-frame step, with arg as the frame
				// for the next element.
				case 0:
					result = this.MatchCompoundSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;

			}
			return result;
		}
		
		/// <summary>
		/// Selects which binder and body apply runs; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored, so getcopy can pass null without changing behaviour.
		/// </summary>
		public EvaluatorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the binder for closureid on args. A non-empty frame is adjoined to this closure's
		/// env and the body runs. For ids 3 and 1, exp equal to SymbolCatalog.EndMarker defers the
		/// body through a flatmap continuation (labels 11 and 8) over the frame stream, and any
		/// other exp runs the body at once. When the binder gives the empty stream, the block after
		/// the switch decides the result from exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable combo = null;
			// The ids handled are 4, 2, 3, 1 and 0; each case sets combo before the fallback check
			// below reads it.
			switch (this.closureid)
			{
				case 4:
					combo = this.MakeSingleArgFrame(args, this.env, globals);
					if (combo != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ApplySingleArgument(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) combo.getHead()), globals);

					}
					break;
				case 2:
					combo = this.MakeOneArgFrame(args, this.env, globals);
					if (combo != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ApplyOneArgument(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) combo.getHead()), globals);

					}
					break;
				// Body is EvaluateConditionChain over three arguments and a segment.
				case 3:
					combo = this.BindThreeArguments(args, this.env, globals);
					if (combo != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// EndMarker chooses the deferred path, and any other exp the direct one;
						// the same rule holds for id 1.
						if( exp != SymbolCatalog.EndMarker)
						{
							result = this.EvaluateConditionChain(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) combo.getHead()), globals);

						}
						 else 
						{
							// Only globals goes into state; label 11 takes the environment from
							// this.env and the frame from arg.
							result =  combo.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11,  globals));

						}

					}
					break;
				// Body is DefineAndEvaluate, with label 8 as its deferred form.
				case 1:
					combo = this.BindThreeArgumentFrame(args, this.env, globals);
					if (combo != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if( exp != SymbolCatalog.EndMarker)
						{
							result = this.DefineAndEvaluate(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) combo.getHead()), globals);

						}
						 else 
						{
							result =  combo.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8,  globals));

						}

					}
					break;
				// Body is DefineFromArgument for a single argument bound to m49676.
				case 0:
					combo = this.BindOneArgumentFrame(args, this.env, globals);
					if (combo != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.DefineFromArgument(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) combo.getHead()), globals);

					}
					break;

			}
			// Reached when args did not fit the binder's shape; a body's own empty result does not
			// pass this reference check.
			if (((System.Object) combo) == ((System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// With EndMarker the caller gets the empty stream, meaning no solution.
				if(exp == SymbolCatalog.EndMarker)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				 else 
				{
					// A symbol is returned as itself; any other exp throws
					// OutOfTheLanguageException with exp attached.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);

				}

			}
			return result;

	}
		
		/// <summary>
		/// Returns a closure with the same closureid bound to env, so apply behaves the same but
		/// reads its variables from the new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new EvaluatorClosure(this.closureid, env, null);
		}
	}
}
