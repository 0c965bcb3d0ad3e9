/*
 * Four constructor and closure pairs turn an argument list into named bindings and later rebuild a
 * call from them. Each constructor's match splits a list into a frame: a Handle plus a trailing
 * segment, a Handle and Buffer plus a trailing segment, or exactly one PathName. It returns the
 * empty stream when the list is too short. Its execbody installs two closures on the shared
 * environment, id 0 under LPrint and id 1 under ResTo. Closure 0 returns fixed keyword text, and
 * closure 1 applies an arrow function to the rebuilt list.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures {
	/// <summary>
	/// Matches a Handle followed by any number of items and rebuilds them for the VbWriteLineArrow
	/// function.
	/// </summary>
	[System.Serializable]
	public class SegmentPrependConstructor : TypeConstructor {
		/// <summary>
		/// Builds the constructor and binds it under functor, so a call leaves two bindings: the
		/// constructor also binds itself under RescueVbStatement.
		/// </summary>
		public static Flowable DefineSegmentPrepend(SymbolAtom functor, Environment env, Globals globals){
			return env.defineVariable(functor, new SegmentPrependConstructor(env, globals));
		}
		/// <summary>
		/// The IsInitialized guard stops the two method closures from being defined again on an
		/// environment that is already initialized. Both closures capture this same env, so they
		/// read the bindings that match produced.
		/// </summary>
		public override void execbody(Environment env, Globals globals){
			if (!env.IsInitialized()) {
				env.defineMethod(VbSymbolRegistry.LPrint, new SegmentPrependClosure(0, env, globals));
				env.defineMethod(VbSymbolRegistry.ResTo, new SegmentPrependClosure(1, env, globals));
			}
		}
		/// <summary>
		/// The first element becomes Handle and the rest becomes the Items segment: (h a b) binds
		/// Handle=h and Items=(a b), and (h) binds Items to an empty segment. An empty list returns
		/// the empty stream as a failed match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Handle, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the whole remaining list with a nil tail, so zero or more trailing elements all
		/// match; the returned frame is the match result.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Items, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// The base receives VbWriteLine, while type and the environment binding both use
		/// RescueVbStatement, as in each constructor here.
		/// </summary>
		public SegmentPrependConstructor(Environment e, Globals g) : base(VbSymbolRegistry.VbWriteLine){
			env = e;
			globals = g;
			type = VbSymbolRegistry.RescueVbStatement;
			e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
		}
	}
	[System.Serializable]
	public class SegmentPrependClosure : ClosureAtom {
		/// <summary>
		/// Rebuilds the call by consing Handle in front of Items joined onto nil with crossAppend,
		/// then applies VbWriteLineArrow with a null exp. With Handle=h and Items=(a b) the
		/// function receives (h a b). Every lookup needs the bindings that match produced.
		/// </summary>
		public Flowable PrependSegment(Environment env, Globals globals){
			return env.lookupVariable(VbSymbolRegistry.VbWriteLineArrow).apply(env.lookupVariable(VbSymbolRegistry.Handle).crossCons(env.lookupVariable(VbSymbolRegistry.Items).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Ignores env and globals and always returns the same keyword text.
		/// </summary>
		public Flowable GetNilValue(Environment env, Globals globals){
			return BasicKeywords.WriteLineText;
		}
		/// <summary>
		/// Picks the body that apply runs: 0 gives keyword text and 1 gives the rebuilt call. The
		/// value comes from execbody.
		/// </summary>
		public int closureid = 0;
		public SegmentPrependClosure(int cid, Environment env, Globals globals) : base(env){
			closureid = cid;
		}
		/// <summary>
		/// Only an empty args list succeeds. In that case it adjoins a frame taken from
		/// PairFrame.nil onto the captured env, then runs the body chosen by closureid. Any other
		/// args set the marker to the empty stream. An id other than 0 or 1 leaves the marker null
		/// and returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable ret_value = null;
			Flowable temp_var_4 = null;
			switch (closureid)
			{
				case 1:
				if (args == Compound.nil) {
					temp_var_4 = PairFrame.nil;
					ret_value = PrependSegment(env.adjoin(temp_var_4.getHead() as Frame), globals);
				} else {
					temp_var_4 = KStream.theEmptyStream;
				}
				break;
				case 0:
				if (args == Compound.nil) {
					temp_var_4 = PairFrame.nil;
					ret_value = GetNilValue(env.adjoin(temp_var_4.getHead() as Frame), globals);
				} else {
					temp_var_4 = KStream.theEmptyStream;
				}
				break;
			}
			// Fallback when args did not match: CallXOperator gives the empty stream, any other
			// symbol is returned unchanged, and anything else throws OutOfTheLanguageException.
			if (temp_var_4 == KStream.theEmptyStream) {
				if (exp == VbSymbolRegistry.CallXOperator) {
					ret_value = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						ret_value = exp as SymbolAtom;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret_value;
		}
		/// <summary>
		/// The copy keeps closureid and rebinds to the given env. Null globals is harmless because
		/// the constructor never reads it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new SegmentPrependClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Same shape as the prepend pair, but it builds for VbWrite and VbWriteArrow and returns
	/// WriteText.
	/// </summary>
	[System.Serializable]
	public class SegmentAppendConstructor2 : TypeConstructor {
		public static Flowable DefineSegmentAppend(SymbolAtom functor, Environment env, Globals globals){
			return env.defineVariable(functor, new SegmentAppendConstructor2(env, globals));
		}
		/// <summary>
		/// Same guarded installation: id 0 under LPrint and id 1 under ResTo.
		/// </summary>
		public override void execbody(Environment env, Globals globals){
			if (!env.IsInitialized()) {
				env.defineMethod(VbSymbolRegistry.LPrint, new SegmentAppendClosure2(0, env, globals));
				env.defineMethod(VbSymbolRegistry.ResTo, new SegmentAppendClosure2(1, env, globals));
			}
		}
		/// <summary>
		/// Binds Handle to the first element and Items to the rest; an empty list fails with the
		/// empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Handle, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Items, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Base symbol VbWrite; the instance also binds itself under RescueVbStatement.
		/// </summary>
		public SegmentAppendConstructor2(Environment e, Globals g) : base(VbSymbolRegistry.VbWrite){
			env = e;
			globals = g;
			type = VbSymbolRegistry.RescueVbStatement;
			e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
		}
	}
	[System.Serializable]
	public class SegmentAppendClosure2 : ClosureAtom {
		/// <summary>
		/// Applies VbWriteArrow to Handle consed onto the Items segment, for example (h a b).
		/// </summary>
		public Flowable AppendSegment(Environment env, Globals globals){
			return env.lookupVariable(VbSymbolRegistry.VbWriteArrow).apply(env.lookupVariable(VbSymbolRegistry.Handle).crossCons(env.lookupVariable(VbSymbolRegistry.Items).crossAppend(Compound.nil)), null, globals);
		}
		public Flowable GetNilValue(Environment env, Globals globals){
			return BasicKeywords.WriteText;
		}
		public int closureid = 0;
		public SegmentAppendClosure2(int cid, Environment env, Globals globals) : base(env){
			closureid = cid;
		}
		/// <summary>
		/// Same id dispatch and fallback as the prepend closure: only an empty args list reaches a
		/// body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable ret_value = null;
			Flowable temp_var_5 = null;
			switch (closureid)
			{
				case 1:
				if (args == Compound.nil) {
					temp_var_5 = PairFrame.nil;
					ret_value = AppendSegment(env.adjoin(temp_var_5.getHead() as Frame), globals);
				} else {
					temp_var_5 = KStream.theEmptyStream;
				}
				break;
				case 0:
				if (args == Compound.nil) {
					temp_var_5 = PairFrame.nil;
					ret_value = GetNilValue(env.adjoin(temp_var_5.getHead() as Frame), globals);
				} else {
					temp_var_5 = KStream.theEmptyStream;
				}
				break;
			}
			if (temp_var_5 == KStream.theEmptyStream) {
				if (exp == VbSymbolRegistry.CallXOperator) {
					ret_value = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						ret_value = exp as SymbolAtom;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret_value;
		}
		public override ClosureAtom getcopy(Environment env){
			return new SegmentAppendClosure2(closureid, env, null);
		}
	}
	/// <summary>
	/// Matches a Handle and a Buffer followed by any number of CastType elements, for
	/// VbLineInpArrow.
	/// </summary>
	[System.Serializable]
	public class PairSegmentConstructor : TypeConstructor {
		public static Flowable DefinePairSegment(SymbolAtom functor, Environment env, Globals globals){
			return env.defineVariable(functor, new PairSegmentConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals){
			if (!env.IsInitialized()) {
				env.defineMethod(VbSymbolRegistry.LPrint, new PairSegmentClosure(0, env, globals));
				env.defineMethod(VbSymbolRegistry.ResTo, new PairSegmentClosure(1, env, globals));
			}
		}
		/// <summary>
		/// Needs at least two elements: (h b t1 t2) gives Handle=h, Buffer=b and CastType=(t1 t2).
		/// Both () and (h) return the empty stream at the first or second check.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			bool temp_var_8;
			temp_var_8 = (exp == Compound.nil);
			if (!temp_var_8) {
				cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Handle, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			temp_var_8 = (exp == Compound.nil);
			if (!temp_var_8) {
				cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Buffer, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds CastType to the remaining list, which may be empty, as in (h b).
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(VbSymbolRegistry.CastType, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Base symbol VbLineInp, with the same RescueVbStatement self-binding.
		/// </summary>
		public PairSegmentConstructor(Environment e, Globals g) : base(VbSymbolRegistry.VbLineInp){
			env = e;
			globals = g;
			type = VbSymbolRegistry.RescueVbStatement;
			e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
		}
	}
	[System.Serializable]
	public class PairSegmentClosure : ClosureAtom {
		/// <summary>
		/// Rebuilds Handle, then Buffer, then the CastType segment in match order, for example (h b
		/// t1 t2), and applies VbLineInpArrow.
		/// </summary>
		public Flowable BuildPairSegmentResult(Environment env, Globals globals){
			return env.lookupVariable(VbSymbolRegistry.VbLineInpArrow).apply(env.lookupVariable(VbSymbolRegistry.Handle).crossCons(env.lookupVariable(VbSymbolRegistry.Buffer).crossCons(env.lookupVariable(VbSymbolRegistry.CastType).crossAppend(Compound.nil))), null, globals);
		}
		public Flowable GetNilValue(Environment env, Globals globals){
			return BasicKeywords.LineInputText;
		}
		public int closureid = 0;
		public PairSegmentClosure(int cid, Environment env, Globals globals) : base(env){
			closureid = cid;
		}
		/// <summary>
		/// Closure 1 rebuilds the call and closure 0 returns LineInputText; non-empty args take the
		/// same symbol-or-throw fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable ret_value = null;
			Flowable temp_var_4 = null;
			switch (closureid)
			{
				case 1:
				if (args == Compound.nil) {
					temp_var_4 = PairFrame.nil;
					ret_value = BuildPairSegmentResult(env.adjoin(temp_var_4.getHead() as Frame), globals);
				} else {
					temp_var_4 = KStream.theEmptyStream;
				}
				break;
				case 0:
				if (args == Compound.nil) {
					temp_var_4 = PairFrame.nil;
					ret_value = GetNilValue(env.adjoin(temp_var_4.getHead() as Frame), globals);
				} else {
					temp_var_4 = KStream.theEmptyStream;
				}
				break;
			}
			if (temp_var_4 == KStream.theEmptyStream) {
				if (exp == VbSymbolRegistry.CallXOperator) {
					ret_value = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						ret_value = exp as SymbolAtom;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret_value;
		}
		public override ClosureAtom getcopy(Environment env){
			return new PairSegmentClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Matches exactly one argument, a PathName, for VbKillArrow.
	/// </summary>
	[System.Serializable]
	public class SingleArgConstructor : TypeConstructor {
		public static Flowable DefineSingleArg(SymbolAtom functor, Environment env, Globals globals){
			return env.defineVariable(functor, new SingleArgConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals){
			if (!env.IsInitialized()) {
				env.defineMethod(VbSymbolRegistry.LPrint, new SingleArgClosure(0, env, globals));
				env.defineMethod(VbSymbolRegistry.ResTo, new SingleArgClosure(1, env, globals));
			}
		}
		/// <summary>
		/// Succeeds only when the list has one element: (p) binds PathName=p, and both () and (p q)
		/// return the empty stream. Nothing is left for a segment, so it returns the frame
		/// directly.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(VbSymbolRegistry.PathName, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Base symbol VbKill, with the same RescueVbStatement self-binding.
		/// </summary>
		public SingleArgConstructor(Environment e, Globals g) : base(VbSymbolRegistry.VbKill){
			env = e;
			globals = g;
			type = VbSymbolRegistry.RescueVbStatement;
			e.defineVariable(VbSymbolRegistry.RescueVbStatement, this);
		}
	}
	[System.Serializable]
	public class SingleArgClosure : ClosureAtom {
		/// <summary>
		/// Rebuilds the one-element list (p) from PathName and applies VbKillArrow with a null exp.
		/// </summary>
		public Flowable BuildSingleResult(Environment env, Globals globals){
			return env.lookupVariable(VbSymbolRegistry.VbKillArrow).apply(env.lookupVariable(VbSymbolRegistry.PathName).crossCons(Compound.nil), null, globals);
		}
		public Flowable GetNilValue(Environment env, Globals globals){
			return BasicKeywords.KillText;
		}
		public int closureid = 0;
		public SingleArgClosure(int cid, Environment env, Globals globals) : base(env){
			closureid = cid;
		}
		/// <summary>
		/// Same dispatch as the other closures: id 1 calls VbKillArrow, id 0 returns KillText, and
		/// non-empty args take the fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable ret_value = null;
			Flowable temp_var_4 = null;
			switch (closureid)
			{
				case 1:
				if (args == Compound.nil) {
					temp_var_4 = PairFrame.nil;
					ret_value = BuildSingleResult(env.adjoin(temp_var_4.getHead() as Frame), globals);
				} else {
					temp_var_4 = KStream.theEmptyStream;
				}
				break;
				case 0:
				if (args == Compound.nil) {
					temp_var_4 = PairFrame.nil;
					ret_value = GetNilValue(env.adjoin(temp_var_4.getHead() as Frame), globals);
				} else {
					temp_var_4 = KStream.theEmptyStream;
				}
				break;
			}
			if (temp_var_4 == KStream.theEmptyStream) {
				if (exp == VbSymbolRegistry.CallXOperator) {
					ret_value = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						ret_value = exp as SymbolAtom;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret_value;
		}
		/// <summary>
		/// Copies keep closureid, so a copy made for a new env still runs the same body.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new SingleArgClosure(closureid, env, null);
		}
	}
}
