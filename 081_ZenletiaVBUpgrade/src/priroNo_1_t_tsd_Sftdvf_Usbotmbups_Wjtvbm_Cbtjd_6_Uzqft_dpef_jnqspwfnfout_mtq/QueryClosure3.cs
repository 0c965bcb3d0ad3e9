/*
 * Turns the closure's argument list into a single call expression. ApplyClosure reads the head of
 * the Args binding and first tries to match it as a segment of exactly one value, binding LogBuff.
 * If that fails, it tries a segment of exactly two values, binding LogBuff and EventType. The
 * matched frame is adjoined to the environment, and a call is built from ColonId, ColonDot,
 * ColonFuncall, ForceType, AmpString and AmpType, each looked up in that environment. The bind
 * helpers return a frame on success and KStream.theEmptyStream on any mismatch. Callers test that
 * result by reference before casting it to Frame.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	
	[System.Serializable()] 
	public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	  
		/// <summary>
		/// Binds Args to the first element and Expr to the second of a list with exactly two
		/// elements, starting from an empty frame. Any other length returns the empty-stream marker
		/// and binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments2(Compound exp, Environment env, Globals globals) {
			// addBinding hands back a frame, and each result is stored back here, so the returned
			// frame carries both bindings.
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				frame = frame.addBinding(new Binding(SymbolCatalog.Args, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Delegates to ApplyClosure with the same environment and globals.
		/// </summary>
		public Flowable Apply(Environment env, Globals globals) {
			return ApplyClosure(env, globals);
		}
		/// <summary>
		/// Examples of how the argument segment is matched: a segment (x) binds LogBuff to x and
		/// builds a call with three arguments. A segment (x y) binds LogBuff to x and EventType to
		/// y and builds a call with four arguments. A segment () or (x y z) matches neither form
		/// and throws.
		/// </summary>
		public Flowable ApplyClosure(Environment env, Globals globals) {
			Sexp mExpr = env.lookupVariable(SymbolCatalog.Args).getHead();
			Flowable dummy = null;
			// The one-value form is tried first. A Length of 2 and a cdr of nil never hold
			// together, so at most one form can match a given segment.
			if((dummy = BindSegmentValue(mExpr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// Adjoining the match result is what lets the LogBuff and EventType lookups below
				// find the matched values.
				env = env.adjoin((Frame)dummy.getHead());
				Flowable funcall = env.lookupVariable(SymbolCatalog.ColonFuncall);
				// Each `??` pair creates its Compound on first use and stores it in a static
				// VbNameMappings field, so later calls reuse the same object.
				Flowable target = env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound164 ?? (VbNameMappings.PendingCompound164 = new Compound(VbNameMappings.EventLogWriteEntryText, Compound.nil)), null, globals);
				// The source starts from the ColonId of SystemNamespaceText and is extended step
				// by step below.
				Flowable source = env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound163 ?? (VbNameMappings.PendingCompound163 = new Compound(VbNameMappings.SystemNamespaceText, Compound.nil)), null, globals);
				// Each ColonDot step passes the current source plus one new ColonId as a
				// two-element list, building a dotted member chain.
				source = env.lookupVariable(SymbolCatalog.ColonDot).apply(source.crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound162 ?? (VbNameMappings.PendingCompound162 = new Compound(VbNameMappings.ReflectionName, Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
				source = env.lookupVariable(SymbolCatalog.ColonDot).apply(source.crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound161 ?? (VbNameMappings.PendingCompound161 = new Compound(VbNameMappings.AssemblyName, Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
				// ColonFuncall is given a one-element list holding the dotted expression, which
				// makes the call take no arguments.
				source = env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(source.crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound160 ?? (VbNameMappings.PendingCompound160 = new Compound(VbNameMappings.GetExecutingAssemblyName, Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
				source = env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(source.crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound159 ?? (VbNameMappings.PendingCompound159 = new Compound(VbNameMappings.GetNameName, Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
				source = env.lookupVariable(SymbolCatalog.ColonDot).apply(source.crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound158 ?? (VbNameMappings.PendingCompound158 = new Compound(VbNameMappings.NameName, Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
				// ForceType gets two elements: the result of AmpString applied to an empty list,
				// and the value bound to LogBuff.
				Flowable message = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.LogBuff).crossCons((Flowable)Compound.nil)), null, globals);
				// Arguments are consed from the end, so the final order is target, source,
				// message.
				return funcall.apply(target.crossCons(source.crossCons(message.crossCons((Flowable)Compound.nil))), null, globals);
			} else {
				// The two-value form repeats the same target, source and message, then adds an
				// event-type argument.
				if((dummy = BindSegment(mExpr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin((Frame)dummy.getHead());
					Flowable funcall = env.lookupVariable(SymbolCatalog.ColonFuncall);
					Flowable target = env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound164 ?? (VbNameMappings.PendingCompound164 = new Compound(VbNameMappings.EventLogWriteEntryText, Compound.nil)), null, globals);
					Flowable source = env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound163 ?? (VbNameMappings.PendingCompound163 = new Compound(VbNameMappings.SystemNamespaceText, Compound.nil)), null, globals);
					source = env.lookupVariable(SymbolCatalog.ColonDot).apply(source.crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound162 ?? (VbNameMappings.PendingCompound162 = new Compound(VbNameMappings.ReflectionName, Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
					source = env.lookupVariable(SymbolCatalog.ColonDot).apply(source.crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound161 ?? (VbNameMappings.PendingCompound161 = new Compound(VbNameMappings.AssemblyName, Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
					source = env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(source.crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound160 ?? (VbNameMappings.PendingCompound160 = new Compound(VbNameMappings.GetExecutingAssemblyName, Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
					source = env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(source.crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound159 ?? (VbNameMappings.PendingCompound159 = new Compound(VbNameMappings.GetNameName, Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
					source = env.lookupVariable(SymbolCatalog.ColonDot).apply(source.crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound158 ?? (VbNameMappings.PendingCompound158 = new Compound(VbNameMappings.NameName, Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
					Flowable message = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.LogBuff).crossCons((Flowable)Compound.nil)), null, globals);
					// Built like the message, but the first element comes from AmpType applied to
					// LogEventTypeConstantsText, and the second is the value bound to EventType.
					Flowable eventType = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpType).apply(VbNameMappings.PendingCompound157 ?? (VbNameMappings.PendingCompound157 = new Compound(VbNameMappings.LogEventTypeConstantsText, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.EventType).crossCons((Flowable)Compound.nil)), null, globals);
					return funcall.apply(target.crossCons(source.crossCons(message.crossCons(eventType.crossCons((Flowable)Compound.nil)))), null, globals);
				} else {
					// Reached only when the segment matches neither form, or when the head of Args
					// is not a SegmentAtom.
					throw new OutOfTheLanguageException(VbNameMappings.MatchCaseText);
				}
			}
		}
		/// <summary>
		/// Matches a SegmentAtom whose value has exactly two elements, adding bindings to the given
		/// frame. Any other expression returns the empty-stream marker.
		/// </summary>
		public Flowable BindSegment(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if(expr is SegmentAtom) {
				Flowable dummy;
				// The result is cast to Frame only after the empty-stream check, because the
				// marker is not a frame.
				if((dummy = BindPairFrame(((SegmentAtom)expr).segmentValue(), cframe, env, globals)) != KStream.theEmptyStream) {
					cframe = (Frame)dummy;
				} else {
					return KStream.theEmptyStream;
				}
			} else {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Binds LogBuff to the first element and EventType to the second, in that order. Any list
		/// not of length 2 fails without binding.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.LogBuff, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.EventType, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as BindSegment, but hands the segment value to BindSingleValue, so it accepts
		/// exactly one element.
		/// </summary>
		public Flowable BindSegmentValue(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if(expr is SegmentAtom) {
				Flowable dummy;
				if((dummy = BindSingleValue(((SegmentAtom)expr).segmentValue(), cframe, env, globals)) != KStream.theEmptyStream) {
					cframe = (Frame)dummy;
				} else {
					return KStream.theEmptyStream;
				}
			} else {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			// A nil list fails the first test, and a list of two or more elements fails the cdr
			// test, so only a list of one element binds.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.LogBuff, (Flowable)exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Has the same body as BindTwoArguments2: Args and Expr come from a list of exactly two
		/// elements, and any other length gives the empty-stream marker.
		/// </summary>
		public Flowable BindTwoValues(Compound exp, Environment env, Globals globals) {
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				frame = frame.addBinding(new Binding(SymbolCatalog.Args, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Hands off to Evaluate with the same environment and globals.
		/// </summary>
		public Flowable ApplyWithEnvironment2(Environment env, Globals globals) {
			return Evaluate(env, globals);
		}
	}
	
}
