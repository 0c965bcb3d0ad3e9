/*
 * A closure object that picks one of four clause shapes by closureid and runs that clause's body
 * on the given arguments. Each matcher checks the argument list's shape and returns either a frame
 * of bindings (Mapfunc, V1, V2, Rest) or KStream.theEmptyStream on mismatch. On a match, the body
 * runs in env adjoined with that frame and reads the bound values back by symbol. On a mismatch,
 * apply returns the empty stream, hands back a symbol exp unchanged, or throws. For clause 3 under
 * Callxoperator, the body is deferred through flatmap and re-entered through call with label 0.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq {
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;


[System.Serializable]
		public class ClauseClosure : ClosureAtom {

		/// <summary>
		/// Matches exactly two arguments, a map function and a segment. For example, (f &lt;a b
		/// c&gt;) binds Mapfunc=f, V1=a, V2=b and Rest=&lt;c&gt;. A missing segment or an extra
		/// argument gives the empty stream.
		/// </summary>
		public Flowable MatchMapArguments(Compound exp, Environment env, Globals globals) {
			Frame rframe = PairFrame.nil;
			if (exp != Compound.nil) {
				rframe = rframe.addBinding(new Binding(KablokSymbols.Mapfunc, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchSegmentArgument(exp.car, rframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}


		public Flowable MatchSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return MatchSegmentElements(exp.segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Needs at least two segment elements; with exactly two, Rest is bound to an empty
		/// segment.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(KablokSymbols.V1, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(KablokSymbols.V2, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}


		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// The frame is itself a Flowable, so the finished frame is returned directly as the
			// match result.
			return cframe = cframe.addBinding(new Binding(KablokSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}


		public Flowable FormatMappedValues(Environment env, Globals globals) {
			// If Mapfunc is not null (the NullP call's head is FALSE), the first element is passed
			// through Mapfunc; otherwise V1 is used as is. Both branches then append the separator
			// and Formatlist's result over Segment of V2 followed by Rest's elements.
			return (env.lookupVariable(KablokSymbols.NullP).apply(env.lookupVariable(KablokSymbols.Mapfunc).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? env.lookupVariable(KablokSymbols.StringAppend).apply(env.lookupVariable(KablokSymbols.Mapfunc).apply(env.lookupVariable(KablokSymbols.V1).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KablokSymbols.Valuelistseparator)
				.crossCons(env.lookupVariable(KablokSymbols.Formatlist).apply(env.lookupVariable(KablokSymbols.Mapfunc).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.V2).crossCons(env.lookupVariable(KablokSymbols.Rest).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals) : env.lookupVariable(KablokSymbols.StringAppend).apply(env.lookupVariable(KablokSymbols.V1).crossCons(env.lookupVariable(KablokSymbols.Valuelistseparator).crossCons(env.lookupVariable(KablokSymbols.Formatlist).apply(env.lookupVariable(KablokSymbols.Mapfunc).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.V2).crossCons(env.lookupVariable(KablokSymbols.Rest).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals
				);
		}


		/// <summary>
		/// Matches exactly two arguments where the second is a segment holding exactly one element,
		/// which is bound to V1.
		/// </summary>
		public Flowable MatchSingleSegmentArguments(Compound exp, Environment env, Globals globals) {
			Frame rframe = PairFrame.nil;
			if (exp.Length() == 2) {
				rframe = rframe.addBinding(new Binding(KablokSymbols.Mapfunc, exp.car));
				exp = exp.cdr;
				if (exp.car is SegmentAtom) {
					Flowable crframe = MatchSingleElement(exp.car.segmentValue(), rframe, env, globals);
					// The empty-stream sentinel is checked by reference before the cast, because
					// it cannot be cast to Frame.
					if (crframe == KStream.theEmptyStream) {
						return KStream.theEmptyStream;
					}
					rframe = (Frame)crframe;
				}
				else {
					return KStream.theEmptyStream;
				}
				return rframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}


		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			}
			else {
				cframe = cframe.addBinding(new Binding(KablokSymbols.V1, exp.car));
				return cframe;
			}
		}


		public Flowable MapSingleValue(Environment env, Globals globals) {
			// Same null test as FormatMappedValues: apply Mapfunc to V1, or return V1 unchanged
			// when Mapfunc is null.
			return (env.lookupVariable(KablokSymbols.NullP).apply(env.lookupVariable(KablokSymbols.Mapfunc).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? env.lookupVariable(KablokSymbols.Mapfunc).apply(env.lookupVariable(KablokSymbols.V1).crossCons(Compound.nil), null, globals) : env.lookupVariable(KablokSymbols.V1);
		}


		public Flowable MatchIgnoredArguments(Compound exp, Environment env, Globals globals) {
			Frame rframe = PairFrame.nil;
			// Any two arguments match; only the first is bound, to Mapfunc.
			if (exp.Length() == 2) {
				rframe = rframe.addBinding(new Binding(KablokSymbols.Mapfunc, exp.car));
				return rframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}


		public Flowable EmptyMessage(Environment env, Globals globals) {
			return MessageLabels.EmptyText;
		}


		public Flowable CloseOutputPort(Environment env, Globals globals) {
			// forceAllSolutions makes the close call produce all of its results before Outputport
			// is cleared to nil.
			env.lookupVariable(KablokSymbols.Close).apply(env.lookupVariable(KablokSymbols.Outputport).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(KablokSymbols.Outputport, Compound.nil);
		}


		/// <summary>
		/// Selects which clause apply runs: 3, 2, 1 or 0.
		/// </summary>
		public int closureid = 0;

		public ClauseClosure(int cid, Environment env, Globals globals) : base(env) {
			this.closureid = cid;
		}

		/// <summary>
		/// Re-entry point for the flatmap in clause 3. Label 0 adjoins each frame and formats with
		/// the Globals stored in state[0]. The adjoined environment is kept in the static
		/// InternalFunction.addjoinresult, which is shared by all instances.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable rv = null;
			switch (label) {
				case 0 :
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					rv = FormatMappedValues(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return rv;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable rv = null;
			Flowable y = null;
			switch (closureid) {
				case 3 :
					y = MatchMapArguments(args, env, globals);
					if (y != KStream.theEmptyStream) {
						// Outside Callxoperator, only the first frame of y is used. Under it,
						// every frame is mapped through call.
						if (exp != KablokSymbols.Callxoperator) {
							rv = FormatMappedValues(env.adjoin((Frame)y.getHead()), globals);
						}
						else {
							Flowable _rv = y;
							ClauseClosure __ref = this;
							int label = 0;
							object[] _state = {globals};
							rv = _rv.flatmap(new GenericInternalFunction(__ref, label, _state));
						}
					}
					break;
				case 2 :
					y = MatchSingleSegmentArguments(args, env, globals);
					if (y != KStream.theEmptyStream) {
						rv = MapSingleValue(env.adjoin((Frame)y.getHead()), globals);
					}
					break;
				case 1 :
					y = MatchIgnoredArguments(args, env, globals);
					if (y != KStream.theEmptyStream) {
						rv = EmptyMessage(env.adjoin((Frame)y.getHead()), globals);
					}
					break;
				case 0 :
					// Clause 0 matches only an empty argument list.
					if (args == Compound.nil) {
						y = PairFrame.nil;
						rv = CloseOutputPort(env.adjoin((Frame)y.getHead()), globals);
					}
					else {
						y = KStream.theEmptyStream;
					}
					break;
			}
			// Mismatch fallback: Callxoperator yields no results, a symbol exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if (y == KStream.theEmptyStream) {
				if (exp == KablokSymbols.Callxoperator) {
					rv = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					rv = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return rv;
		}
		/// <summary>
		/// The copy keeps the clause id and binds the new environment; the null Globals is not read
		/// by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			 return new ClauseClosure(closureid, env, null);
		}
	}
}
