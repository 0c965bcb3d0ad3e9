/*
 * Implements a closure atom for the Kablok evaluator whose apply picks one of four binder and body
 * pairs by closureid. Each binder accepts exactly two call arguments and binds them to SenderName
 * and Args in a new frame. apply adjoins that frame to the closure's environment and runs the
 * matching body. Each body looks up helper closures in that environment, applies them to build a
 * list, and hands the list to Segment. When binding fails, apply falls back on exp: the
 * CallXOperator symbol gives the empty stream, any other SymbolAtom is returned as it is, and
 * anything else throws OutOfTheLanguageException.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.exceptions;
	using RSObjects;
	/// <summary>
	/// Serializable marks the type for .NET runtime serialization. closureid is a plain public
	/// field, so it travels with the instance, and a deserialized closure dispatches to the same
	/// body.
	/// </summary>
	[System.Serializable]
	public class StreamClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binder for closureid 3. The argument list must have exactly two elements: the first is
		/// bound to SenderName and the second to Args, in a frame built up from PairFrame.nil. For
		/// (s a) the frame holds SenderName=s and Args=a. A list of one or three elements returns
		/// KStream.theEmptyStream, which apply treats as a failed match. Each element is cast to
		/// Flowable, so an element of another type throws InvalidCastException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsFor3( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only a length of exactly 2 is accepted; both shorter and longer lists take the
			// empty-stream branch.
			if( (exp.Length() == 2) ) {
			// addBinding returns the extended frame, so its result is reassigned. SenderName is
			// bound first, and then exp moves on to the second element.
			bindings = bindings.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.SenderName, (Flowable) exp.car  ));
			exp = exp.cdr;
			bindings = bindings.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Args, (Flowable) exp.car  ));
			exp = exp.cdr;
			return bindings;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs in the environment that apply builds from BindArgsFor3's frame, so SenderName and
		/// Args resolve to the call arguments. It applies the
		/// AdoCommonWillChangeRecordsetParameterCorrection closure to (sender args). It then builds
		/// one conversion by applying ArgToLocalVar to (segmentRef array id FALSE). crossAppend
		/// joins that one-element list onto the correction result, and the joined list goes to
		/// Segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody3( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Segment is looked up first but applied last, to the finished list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable( Symbols.Segment);
			// The argument list (SenderName Args) is built with crossCons and ends at
			// Compound.nil. null is passed as the exp argument of this apply and of every nested
			// apply in these bodies.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable correction = env.lookupVariable( Symbols.AdoCommonWillChangeRecordsetParameterCorrection)
			.apply(
				env.lookupVariable( Symbols.SenderName)
				.crossCons(
					env.lookupVariable( Symbols.Args)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// ArgToLocalVar is only fetched here; it is applied inside the return expression.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argToLocalVar = env.lookupVariable( Symbols.ArgToLocalVar);
			// SegmentRef is applied to (CompoundCache.m208916 Args). m208916 is dereferenced
			// without a null check, so a null value there throws NullReferenceException at this
			// point.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentRef = env.lookupVariable( Symbols.SegmentRef)
			.apply(
				CompoundCache.m208916
				.crossCons(
					env.lookupVariable( Symbols.Args)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// ColonArray is applied to a two-element list (dims str). dims is the result of
			// calling Dimensions with no arguments (Compound.nil), and str is the result of
			// calling ColonString the same way.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonArray = env.lookupVariable( Symbols.ColonArray)
			.apply(
				env.lookupVariable( Symbols.Dimensions)
				.apply(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
				.crossCons(
					env.lookupVariable( Symbols.ColonString)
					.apply(
						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// ColonId is fetched here and applied to idArgs within the return expression.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonId = env.lookupVariable( Symbols.ColonId);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = null;
			// The one-element list holding z1208953 is built on first use and kept in m208954.
			// EvaluateBody1 reads and fills the same field, so whichever body runs first creates
			// the list and both reuse it afterwards.
			if( CompoundCache.m208954 != null)
			idArgs = CompoundCache.m208954;
			else
			idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Sexp)CompoundCache.z1208953, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			// The list is stored only while the field is still null, so a list that is already
			// cached is never replaced.
			if( CompoundCache.m208954 == null)
			CompoundCache.m208954 = idArgs;
			// Segment receives the correction result joined with the one-element list (conv). conv
			// is ArgToLocalVar applied to (segmentRef array id FALSE). For example, a correction
			// result of (c1 c2) gives Segment the list (c1 c2 conv).
			return segment.apply(
				correction.crossAppend(
					argToLocalVar.apply(
						segmentRef.crossCons(
							colonArray.crossCons(
								colonId.apply(
									idArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
								.crossCons(
									((Sexp)
									Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								.crossCons(
									(Flowable)
									Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
								))
							)
						), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Binder for closureid 2. It binds the same way as BindArgsFor3: two elements go to
		/// SenderName and Args, and any other length returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsFor2( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exact arity test; this is the only condition that decides whether EvaluateBody2
			// runs.
			if( (exp.Length() == 2) ) {
			bindings = bindings.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.SenderName, (Flowable) exp.car  ));
			exp = exp.cdr;
			bindings = bindings.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Args, (Flowable) exp.car  ));
			exp = exp.cdr;
			return bindings;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the AdoCommonRecordsetEventsCommonParamsCorrection closure, which EvaluateBody0
		/// also uses. The conversion is applied to (first ctor id FALSE). first is SegmentFirst
		/// applied to (Args), and ctor is ColonConstructor applied to a cached one-element list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody2( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable( Symbols.Segment);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable correction = env.lookupVariable( Symbols.AdoCommonRecordsetEventsCommonParamsCorrection)
			.apply(
				env.lookupVariable( Symbols.SenderName)
				.crossCons(
					env.lookupVariable( Symbols.Args)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argToLocalVar = env.lookupVariable( Symbols.ArgToLocalVar);
			// SegmentFirst takes only Args. SegmentRef in bodies 3 and 1 also takes a cached
			// prefix.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFirst = env.lookupVariable( Symbols.SegmentFirst)
			.apply(
				env.lookupVariable( Symbols.Args)
				.crossCons(
					(Flowable)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonConstructor = env.lookupVariable( Symbols.ColonConstructor);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs = null;
			// constructorArgs wraps z1208959 and is cached in m208960 on first use. EvaluateBody0
			// shares this field, so both bodies pass the same list instance to ColonConstructor.
			if( CompoundCache.m208960 != null)
			constructorArgs = CompoundCache.m208960;
			else
			constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Sexp)CompoundCache.z1208959, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			// The list is stored only when the field is empty; a later run finds it and skips
			// building a new one.
			if( CompoundCache.m208960 == null)
			CompoundCache.m208960 = constructorArgs;
			// ColonConstructor is applied here, before ColonId is looked up. ColonId itself is
			// applied later, inside the return expression.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = colonConstructor.apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonId = env.lookupVariable( Symbols.ColonId);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = null;
			// The id list wraps z1208961 and is cached in m208962, a different field from the
			// m208954 used by bodies 3 and 1. The two pairs of bodies therefore pass different
			// lists to ColonId.
			if( CompoundCache.m208962 != null)
			idArgs = CompoundCache.m208962;
			else
			idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Sexp)CompoundCache.z1208961, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if( CompoundCache.m208962 == null)
			CompoundCache.m208962 = idArgs;
			// Segment receives the correction result joined with (conv). conv is ArgToLocalVar
			// applied to (first ctor id FALSE).
			return segment.apply(
				correction.crossAppend(
					argToLocalVar.apply(
						segmentFirst.crossCons(
							constructor.crossCons(
								colonId.apply(
									idArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
								.crossCons(
									((Sexp)
									Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								.crossCons(
									(Flowable)
									Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
								))
							)
						), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Binder for closureid 1; identical to the other binders: exactly two arguments go to
		/// SenderName and Args, and otherwise theEmptyStream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsFor1( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A list of any length other than 2 leaves the frame empty and takes the else branch.
			if( (exp.Length() == 2) ) {
			bindings = bindings.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.SenderName, (Flowable) exp.car  ));
			exp = exp.cdr;
			bindings = bindings.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Args, (Flowable) exp.car  ));
			exp = exp.cdr;
			return bindings;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as EvaluateBody3, with two differences. The correction closure is
		/// AdoCommonWillChangeRecordParameterCorrection, and SegmentRef gets the prefix m208906 in
		/// place of m208916. The ColonArray arguments and the cached id list match body 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody1( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable( Symbols.Segment);
			// The correction is applied to (SenderName Args), the values this call's binder put
			// into the frame.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable correction = env.lookupVariable( Symbols.AdoCommonWillChangeRecordParameterCorrection)
			.apply(
				env.lookupVariable( Symbols.SenderName)
				.crossCons(
					env.lookupVariable( Symbols.Args)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argToLocalVar = env.lookupVariable( Symbols.ArgToLocalVar);
			// m208906 is dereferenced without a null check, so it has to hold a Compound before
			// this body runs.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentRef = env.lookupVariable( Symbols.SegmentRef)
			.apply(
				CompoundCache.m208906
				.crossCons(
					env.lookupVariable( Symbols.Args)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// As in EvaluateBody3, Dimensions and ColonString are each called with no arguments,
			// and their results form the two-element argument list of ColonArray.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonArray = env.lookupVariable( Symbols.ColonArray)
			.apply(
				env.lookupVariable( Symbols.Dimensions)
				.apply(
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
				.crossCons(
					env.lookupVariable( Symbols.ColonString)
					.apply(
						(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonId = env.lookupVariable( Symbols.ColonId);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = null;
			// Shares m208954 with EvaluateBody3; whichever of the two runs first fills it.
			if( CompoundCache.m208954 != null)
			idArgs = CompoundCache.m208954;
			else
			idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Sexp)CompoundCache.z1208953, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if( CompoundCache.m208954 == null)
			CompoundCache.m208954 = idArgs;
			// Segment receives the correction result joined with a single conversion. The
			// conversion is built from (segmentRef array id FALSE).
			return segment.apply(
				correction.crossAppend(
					argToLocalVar.apply(
						segmentRef.crossCons(
							colonArray.crossCons(
								colonId.apply(
									idArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
								.crossCons(
									((Sexp)
									Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
								.crossCons(
									(Flowable)
									Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
								))
							)
						), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Binder for closureid 0, with the same two-argument rule as the other binders.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgsFor0( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (exp.Length() == 2) ) {
			bindings = bindings.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.SenderName, (Flowable) exp.car  ));
			exp = exp.cdr;
			// Args is bound from the second element after exp has moved one step.
			bindings = bindings.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Symbols.Args, (Flowable) exp.car  ));
			exp = exp.cdr;
			return bindings;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds two conversions. The first matches EvaluateBody2: SegmentFirst, the
		/// ColonConstructor result and the id list from m208962. The second applies ArgToLocalVar
		/// to (segmentRef long id2 FALSE). Here segmentRef uses the m208916 prefix as in
		/// EvaluateBody3, long comes from ColonLong, and id2 comes from m208964. Segment receives
		/// the correction result joined with (first second).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody0( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable( Symbols.Segment);
			// Same correction closure as EvaluateBody2, applied to (SenderName Args).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable correction = env.lookupVariable( Symbols.AdoCommonRecordsetEventsCommonParamsCorrection)
			.apply(
				env.lookupVariable( Symbols.SenderName)
				.crossCons(
					env.lookupVariable( Symbols.Args)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argToLocalVar = env.lookupVariable( Symbols.ArgToLocalVar);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFirst = env.lookupVariable( Symbols.SegmentFirst)
			.apply(
				env.lookupVariable( Symbols.Args)
				.crossCons(
					(Flowable)
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonConstructor = env.lookupVariable( Symbols.ColonConstructor);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs = null;
			// Uses the same m208960 cache as EvaluateBody2.
			if( CompoundCache.m208960 != null)
			constructorArgs = CompoundCache.m208960;
			else
			constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Sexp)CompoundCache.z1208959, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if( CompoundCache.m208960 == null)
			CompoundCache.m208960 = constructorArgs;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = colonConstructor.apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonId = env.lookupVariable( Symbols.ColonId);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs = null;
			// Uses the same m208962 cache as EvaluateBody2.
			if( CompoundCache.m208962 != null)
			idArgs = CompoundCache.m208962;
			else
			idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Sexp)CompoundCache.z1208961, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if( CompoundCache.m208962 == null)
			CompoundCache.m208962 = idArgs;
			// firstConversion is computed here, so its ArgToLocalVar call runs before the lookups
			// and calls for the second conversion.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstConversion = argToLocalVar.apply(
				segmentFirst.crossCons(
					constructor.crossCons(
						colonId.apply(
							idArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
						.crossCons(
							((Sexp)
							Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						.crossCons(
							(Flowable)
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
						))
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// Second lookup of ArgToLocalVar in the same environment; its result builds the second
			// conversion.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondArgToLocalVar = env.lookupVariable( Symbols.ArgToLocalVar);
			// Uses the same m208916 prefix as EvaluateBody3, again without a null check.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentRef = env.lookupVariable( Symbols.SegmentRef)
			.apply(
				CompoundCache.m208916
				.crossCons(
					env.lookupVariable( Symbols.Args)
					.crossCons(
						(Flowable)
						Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// ColonLong is called with no arguments. At this position bodies 3 and 1 use
			// ColonArray over Dimensions and ColonString.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable colonLong = env.lookupVariable( Symbols.ColonLong)
			.apply(
				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondColonId = env.lookupVariable( Symbols.ColonId);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondIdArgs = null;
			// The list wraps z1208963 and is cached in m208964; only this body reads or fills that
			// field.
			if( CompoundCache.m208964 != null)
			secondIdArgs = CompoundCache.m208964;
			else
			secondIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Sexp)CompoundCache.z1208963, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if( CompoundCache.m208964 == null)
			CompoundCache.m208964 = secondIdArgs;
			// For a correction result of (c), Segment receives (c first second): firstConversion
			// is consed onto the one-element list that holds the second conversion.
			return segment.apply(
				correction.crossAppend(
					firstConversion.crossCons(
						secondArgToLocalVar.apply(
							segmentRef.crossCons(
								colonLong.crossCons(
									secondColonId.apply(
										secondIdArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
									.crossCons(
										((Sexp)
										Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
									.crossCons(
										(Flowable)
										Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
									))
								)
							), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
						.crossCons(
							(Flowable)
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
						)
					)
				), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// base(env) supplies the captured environment. cid picks the binder and body pair that
		/// apply runs; cases exist for 0 through 3.
		/// </summary>
		public StreamClosureAtom( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base( env )
		{
			closureid = cid;
		}
		/// <summary>
		/// Public and mutable: assigning it after construction sends later apply calls to a
		/// different body.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Dispatches on closureid to a binder, then runs the matching body in env extended by the
		/// binder's frame. If closureid matches no case, no binder or body runs. args are the
		/// call's arguments. exp is used only when binding fails: it decides whether the call
		/// yields the empty stream, exp itself, or an exception.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actual = null;
			switch (closureid)
			{
			case 3 :
				// env here is the closure's captured environment, not the caller's. The body sees
				// the captured bindings plus SenderName and Args.
				actual = BindArgsFor3(args, env, globals);
				// Reference comparison against the theEmptyStream sentinel, not value equality.
				if( !((object)actual == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
				// The binder's frame is read through getHead() and cast to Frame before env.adjoin
				// extends the environment. The body runs in that extended environment.
				result =   EvaluateBody3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)actual.getHead()),globals);
				}
				break;
			case 2 :
				actual = BindArgsFor2(args, env, globals);
				if( !((object)actual == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
				result =   EvaluateBody2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)actual.getHead()),globals);
				}
				break;
			case 1 :
				actual = BindArgsFor1(args, env, globals);
				if( !((object)actual == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
				result =   EvaluateBody1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)actual.getHead()),globals);
				}
				break;
			case 0 :
				actual = BindArgsFor0(args, env, globals);
				if( !((object)actual == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
				result =   EvaluateBody0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)actual.getHead()),globals);
				}
				break;
			}
			// Fallback runs only when the binder returned the sentinel, that is, when the argument
			// count was not 2.
			if( ((object)actual == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
			// Reference comparison: only that exact symbol instance yields the empty stream.
			if( (object)exp == (object)Symbols.CallXOperator )
			{
			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			if( (exp is SymbolAtom) )
			{
			// Any other symbol atom is returned unchanged as the result. Any other kind of exp
			// reaches the throw below.
			result = exp;
			}
			else
			throw new OutOfTheLanguageException(exp);
			}
			// result holds the body's value, or the fallback value when binding failed.
			return result;
		}
		/// <summary>
		/// The copy keeps closureid, so it runs the same body, but against the environment given
		/// here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new StreamClosureAtom(closureid, env, null);
		}
	}
}
