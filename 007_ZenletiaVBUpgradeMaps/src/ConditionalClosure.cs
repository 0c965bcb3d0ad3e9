/*
 * Evaluates a closure whose body is chosen by an integer id, building its result as a chain of
 * Flowable steps. Id 1 takes no arguments and runs ReduceSequence, a pipeline of tests on IsConn,
 * IsSource and IsDefault over ActiveConnection and Source. Id 0 takes one argument, binds it as
 * Val and compares it with AmpDefaultValue. Steps are linked by flatmap through ifinternalfunction
 * and GenericInternalFunction objects, which hold this closure, the environment and globals, and
 * the labels that ifmethod and call switch on. Each Reduce method that takes an argument rejects
 * symbolic values and returns any value other than Globals.FALSE unchanged, so only FALSE leads on
 * to a further test.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using LispSymbols = Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_BEPDPNNPOT_BEPS_SfdpseTfu_drarovel.LispSymbols;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using static Zenletia.Kablok.Runtime.evaluator.streams.KStream;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Only the environment goes to the base class; the globals passed to the constructor are not
	/// kept.
	/// </summary>
	[Serializable]
	public class ConditionalClosure : ClosureAtom
	{
		
		/// <summary>
		/// Picks the body apply runs: 0 for the one-argument comparison, 1 for the argument-less
		/// ReduceSequence; any other id leaves _kaOmega null in apply, so it returns null.
		/// </summary>
		public int closureid = 0;
		public ConditionalClosure ( int cid, Environment env , Globals globals ) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Labels come in pairs given to ifinternalfunction: 134/133 and 128/127 give FALSE and
		/// TRUE, 136/135 and 132/131 give a type test on Source or FALSE, and 130/129 and 126/125
		/// do the same for ActiveConnection. An unknown label returns null.
		/// </summary>
		public override Flowable ifmethod ( int label, Environment env, Globals globals ) {
			Flowable result = null;
			switch ( label ) {
				case 135 : 
					result =  Globals.FALSE;
					break;
				case 136 : 
					// Nests a second IsSource test whose own labels, 132 and 131, hold the type
					// comparison and FALSE.
					result =  env.lookupVariable(LispSymbols.IsSource).flatmap(new ifinternalfunction(132 ,131 , this, env, globals));
					break;
				case 133 : 
					result =  Globals.TRUE;
					break;
				case 134 : 
					result =  Globals.FALSE;
					break;
				case 131 : 
					result =  Globals.FALSE;
					break;
				case 132 : 
					// Resolves GetTypeSymbol through SymbolTableVar, applies it to Source, and
					// passes that type with AmpString() to IsEqual.
					result =  env.lookupVariable(LispSymbols.IsEqual).apply(MUtils.the_sexecuting(LispSymbols.GetTypeSymbol ,env.lookupVariable(LispSymbols.SymbolTableVar)).apply(env.lookupVariable(LispSymbols.Source).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.AmpString).apply (Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
					break;
				case 129 : 
					result =  Globals.FALSE;
					break;
				case 130 : 
					result =  env.lookupVariable(LispSymbols.IsConn).flatmap(new ifinternalfunction(126 ,125 , this, env, globals));
					break;
				case 127 : 
					result =  Globals.TRUE;
					break;
				case 128 : 
					result =  Globals.FALSE;
					break;
				case 125 : 
					result =  Globals.FALSE;
					break;
				case 126 : 
					result =  env.lookupVariable(LispSymbols.IsEqual).apply(MUtils.the_sexecuting(LispSymbols.GetTypeSymbol ,env.lookupVariable(LispSymbols.SymbolTableVar)).apply(env.lookupVariable(LispSymbols.ActiveConnection).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.AmpString).apply (Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
					break;
			}
			return result;
		}
		
		
		public Flowable ReduceSequence (Environment env , Globals globals) {
			
			// Four stages run in order, each given the previous stage's value: the IsConn branch
			// 134/133, ReduceUnlessFalse (label 4), the IsSource branch 136/135 and ReduceAnd
			// (label 5).
			return env.lookupVariable(LispSymbols.IsConn).flatmap(new ifinternalfunction(134 ,133 , this, env, globals)).flatmap(new GenericInternalFunction(this, 4, new Object[] { env, globals })).flatmap(new ifinternalfunction(136 ,135 , this, env, globals)).flatmap(new GenericInternalFunction(this, 5, new Object[] { env, globals }));
		}

		/// <summary>
		/// On FALSE, asks IsDefault about ActiveConnection and checks that answer through
		/// ReduceWhenFalse (label 3). Any other constant is returned without that query.
		/// </summary>
		public Flowable ReduceUnlessFalse (Sexp arg, Environment env , Globals globals) {
		
			bool predResult = !arg.symbolicP();
			if ( ! predResult ) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			predResult = !(arg == Globals.FALSE);
			if ( ! predResult ) {
				return env.lookupVariable(LispSymbols.IsDefault).apply(env.lookupVariable(LispSymbols.ActiveConnection).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] { env, globals }));
			} else {
				return arg;
			}
		}

		/// <summary>
		/// Only validates: a symbolic value throws, and the FALSE branch also yields FALSE, so the
		/// value passes through. ReduceNotFalse and ReduceOr have the same body.
		/// </summary>
		public Flowable ReduceWhenFalse (Sexp arg, Environment env , Globals globals) {
		
			bool predResult = !arg.symbolicP();
			if ( ! predResult ) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			predResult = !(arg == Globals.FALSE);
			if ( ! predResult ) {
				return Globals.FALSE;
			} else {
				return arg;
			}
		}

		/// <summary>
		/// On FALSE, runs a second chain: IsSource branch 128/127, ReduceNot (label 1), IsConn
		/// branch 130/129 and ReduceOr (label 2). A non-FALSE constant ends the pipeline here.
		/// </summary>
		public Flowable ReduceAnd (Sexp arg, Environment env , Globals globals) {
		
			bool predResult = !arg.symbolicP();
			if ( ! predResult ) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			predResult = !(arg == Globals.FALSE);
			if ( ! predResult ) {
				return env.lookupVariable(LispSymbols.IsSource).flatmap(new ifinternalfunction(128 ,127 , this, env, globals)).flatmap(new GenericInternalFunction(this, 1, new Object[] { env, globals })).flatmap(new ifinternalfunction(130 ,129 , this, env, globals)).flatmap(new GenericInternalFunction(this, 2, new Object[] { env, globals }));
			} else {
				return arg;
			}
		}

		/// <summary>
		/// On FALSE, asks IsDefault about Source and checks the answer through ReduceNotFalse
		/// (label 0).
		/// </summary>
		public Flowable ReduceNot (Sexp arg, Environment env , Globals globals) {
		
			bool predResult = !arg.symbolicP();
			if ( ! predResult ) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			predResult = !(arg == Globals.FALSE);
			if ( ! predResult ) {
				return env.lookupVariable(LispSymbols.IsDefault).apply(env.lookupVariable(LispSymbols.Source).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { env, globals }));
			} else {
				return arg;
			}
		}

		public Flowable ReduceNotFalse (Sexp arg, Environment env , Globals globals) {
		
			bool predResult = !arg.symbolicP();
			if ( ! predResult ) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			predResult = !(arg == Globals.FALSE);
			if ( ! predResult ) {
				return Globals.FALSE;
			} else {
				return arg;
			}
		}

		public Flowable ReduceOr (Sexp arg, Environment env , Globals globals) {
		
			bool predResult = !arg.symbolicP();
			if ( ! predResult ) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			predResult = !(arg == Globals.FALSE);
			if ( ! predResult ) {
				return Globals.FALSE;
			} else {
				return arg;
			}
		}

		/// <summary>
		/// Matches exactly one argument: for (x) it returns a frame binding Val to x; for () or (x
		/// y) it returns theEmptyStream, which apply reads as a failed match.
		/// </summary>
		public Flowable BindFirstArgument (Compound exp, Environment env , Globals globals) {
			
			Frame _kaOmega = PairFrame.nil;
			if ( !((exp == Compound.nil) || exp.cdr != Compound.nil)) {
				_kaOmega = _kaOmega.addBinding(new Binding ( LispSymbols.Val, (Flowable)( (Compound) exp ).car));
				return _kaOmega;
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reads Val, so it must run in the environment adjoined with BindFirstArgument's frame.
		/// </summary>
		public Flowable EvaluateRest (Environment env , Globals globals) {
			return env.lookupVariable(LispSymbols.IsEqual).apply(env.lookupVariable(LispSymbols.Val).crossCons(env.lookupVariable(LispSymbols.AmpDefaultValue).apply (Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// The state array must be {env, globals} in that order, as every caller builds it, or the
		/// casts fail. An unknown label returns null.
		/// </summary>
		public override Flowable call (int label, Object[] state, Sexp arg) {
		    Flowable result = null;
			switch ( label ) {
				case 5 : 
					result =  ReduceAnd((Sexp) arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 4 : 
					result =  ReduceUnlessFalse((Sexp) arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 3 : 
					result =  ReduceWhenFalse((Sexp) arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 2 : 
					result =  ReduceOr((Sexp) arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 1 : 
					result =  ReduceNot((Sexp) arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0 : 
					result =  ReduceNotFalse((Sexp) arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			return result;
		}

		
		
		public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
			Flowable result = null;
			Flowable _kaOmega = null;
			bool _kaOmegaRes = false;
			switch ( closureid ) {
				case 1 : 
					// The argument-less body accepts only nil; an empty frame is adjoined to the
					// captured environment before ReduceSequence runs.
					_kaOmegaRes = !(args == Compound.nil);
					if ( ! _kaOmegaRes ) {
						
						_kaOmega = PairFrame.nil;
						result = ReduceSequence (env.adjoin((Frame) _kaOmega.getHead()), globals);
					} else {
						_kaOmega = KStream.theEmptyStream;
					}
					break;
				case 0 : 
					_kaOmega = BindFirstArgument ((Compound) args, env, globals);
					_kaOmegaRes = _kaOmega != KStream.theEmptyStream;
					if ( _kaOmegaRes ) {
						result = EvaluateRest(env.adjoin((Frame) _kaOmega.getHead()), globals);
					}
					break;
			}
			// After a failed argument match, exp decides the result: CallXOperator gives
			// theEmptyStream, a non-symbol exp is returned as the value, and any other symbol
			// throws OutOfTheLanguageException. After a match, result already holds the body's
			// value.
			_kaOmegaRes = _kaOmega != KStream.theEmptyStream;
			if ( ! _kaOmegaRes ) {
				_kaOmegaRes = exp != LispSymbols.CallXOperator;
				if ( ! _kaOmegaRes ) {
					result =  KStream.theEmptyStream;
				} else {
					_kaOmegaRes = exp is SymbolAtom;
					if ( ! _kaOmegaRes ) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Copies keep the id but use the new environment; the null globals is never read, since
		/// the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ConditionalClosure(closureid, env, null);
		}
		
	}
}
