/*
 * Rewrites matched argument lists into marker expressions, with apply choosing one of five
 * closures by closureid. Each closure first tries to bind its pattern into a frame through an
 * Extract method. On a match, it evaluates a builder in the environment extended by that frame. Id
 * 3 resets a shared index counter and maps id-4 closures over a list, so each id-4 call bumps the
 * counter before naming its argument marker. Id 2 interleaves two keyword matches lazily and
 * continues through call labels 1 to 3, which call dispatches, while a failed match yields the
 * empty stream, the symbol itself or an exception depending on exp.
 */
using System;
using System.Linq;
using System.Web;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
	/// <summary>
	/// Closures that match array and call forms and build their rewritten expressions.
	/// </summary>
	[Serializable()]
	public class ComparisonPredicates: ClosureAtom
	{
		/// <summary>
		/// Selects which pattern and builder apply runs; apply handles ids 0 to 4, and getcopy
		/// carries the id into the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the id is stored here; env goes to the base class and globals is not kept, which is
		/// why getcopy can pass null.
		/// </summary>
		public ComparisonPredicates(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Binds the reference parameters and the dimensions of a two-element argument list.
		/// </summary>
		public Flowable ExtractReferenceDimensionsFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Matches a two-element list only: the first element is bound as the reference
			// parameters and the second as the dimensions; any other length gives the empty
			// stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ReferenceParams, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Dimensions, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resets the index counter, picks the reference parameters when there are no dimensions
		/// and some parameters, else the dimensions, and maps each segment with an index closure.
		/// </summary>
		public Flowable EvaluateReferenceDimensions(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.IndexCount, SharedFilesBridgeStrings.ZeroInteger)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.TempDimensionList, (env.lookupVariable(SymbolCatalog.EqualsSign).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Dimensions).crossCons(Compound.nil), null, globals).crossCons(SharedFilesBridgeStrings.ZeroInteger.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : 
			env.lookupVariable(SymbolCatalog.Greater).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.ReferenceParams).crossCons(Compound.nil), null, globals).crossCons(SharedFilesBridgeStrings.ZeroInteger.crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Dimensions) :
			env.lookupVariable(SymbolCatalog.ReferenceParams)))
			.forceAllSolutions();
			// The list picked above is the reference parameters only when the dimensions have
			// length 0 and the parameters have length above 0, because the nested test yields
			// FALSE as soon as the dimensions are non-empty. The counter was just defined as zero
			// in this env, and each id-4 closure is built over the same env, so mapping over (a b
			// c) moves it to 1, 2, 3 in turn.
			return env.lookupVariable(SymbolCatalog.MapSegment).apply(new ComparisonPredicates(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.TempDimensionList)
			.crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the index of a one-element argument list.
		/// </summary>
		public Flowable ExtractIndexFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Matches exactly one element: an empty list, or one with a second element, yields the
			// empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Index, (Flowable) exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Increments the index counter and builds an argument marker named after the instance and the counter.
		/// </summary>
		public Flowable EvaluateIndex(Environment env, Globals globals)
		{
			// The counter lives in the environment where EvaluateReferenceDimensions defined it,
			// which this closure's env extends, so setVariable carries the value across the mapped
			// calls; for example, 2 becomes 3.
			env.setVariable(SymbolCatalog.IndexCount, env.lookupVariable(SymbolCatalog.Plus).apply(env.lookupVariable(SymbolCatalog.IndexCount).crossCons(SharedFilesBridgeStrings.OneInteger.crossCons(Compound.nil)), 
			null, globals)).forceAllSolutions();
			// The marker gets the by-value marker, the integer marker and a name made by appending
			// the counter's text to InstanceMarker; with the counter at 3, that name is
			// InstanceMarker followed by "3".
			return env.lookupVariable(SymbolCatalog.ArgAmpMarker).apply(env.lookupVariable(SymbolCatalog.ByvalAmpMarker).apply(Compound.nil, 
			null, globals).crossCons(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(Compound.nil, 
			null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(SharedFilesBridgeStrings.InstanceMarker.crossCons(env.lookupVariable(SymbolCatalog.NumberToString).apply(
			env.lookupVariable(SymbolCatalog.IndexCount).crossCons(Compound.nil), 
			null, globals).crossCons(Compound.nil)), 
			null, globals).crossCons(Compound.nil))), 
			null, globals);
		}
		/// <summary>
		/// Matches the array name keyword, then binds the reference and its parameters.
		/// </summary>
		public Flowable ExtractArrayNameFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Needs a non-empty list whose head is one of the two array-name keywords; the tail is
			// handed to BindReferenceAndParams through call label 2.
			if (!(exp == Compound.nil))
			{
				Flowable fstmatch = MatchArrayNameKeyword( exp.car, cframe, env, globals);
				ComparisonPredicates parentRef = this;
				// flatmap runs label 2 on each keyword match, so every frame from either keyword
				// is tried against the same tail.
				return fstmatch.flatmap( new GenericInternalFunction( parentRef, 2, new object[] { exp.cdr, env, globals } ) );
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the reference and its parameter list.
		/// </summary>
		public Flowable BindReferenceAndParams(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The tail must hold exactly the reference and its parameter list; otherwise this
			// keyword match yields nothing.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Reference, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.InvokeParamList, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches either the array name or the set-array name keyword.
		/// </summary>
		public Flowable MatchArrayNameKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			       Frame cframeFinalArg = cframe;
			Flowable finalresult = null;
			// The plain array-name test runs now, while the set-array-name test waits in a promise
			// (call label 1) and runs only when the interleaved stream forces it.
			finalresult =  MatchArrayName( exp,  cframe,  env,  globals);
			Flowable matchResult = finalresult;
			ComparisonPredicates parentRef = this;
			return matchResult.interleave(new GenericPromise( parentRef, 1, new object[] { exp, cframeFinalArg, env, globals } ) );

		}
		/// <summary>
		/// Compares with equalp: a match passes the incoming frame through unchanged, otherwise the
		/// result is the empty stream.
		/// </summary>
		public Flowable MatchSetArrayName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp( SharedFilesBridgeStrings.SetArrayName ))) return KStream.theEmptyStream;
			else return cframe;
		}
		public Flowable MatchArrayName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp( SharedFilesBridgeStrings.ArrayName ))) return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Builds a value-in-array marker from the reference and its parameters.
		/// </summary>
		public Flowable EvaluateValInArray(Environment env, Globals globals)
		{
			// crossAppend with nil spreads the parameter list, so reference r with params (x y)
			// passes r, x, y to the marker.
			return env.lookupVariable(SymbolCatalog.ValInArrayMarker).apply(env.lookupVariable(SymbolCatalog.Reference).crossCons(env.lookupVariable(SymbolCatalog.InvokeParamList).crossAppend(Compound.nil)),
			null, globals);
		}
		/// <summary>
		/// Matches the call keyword and binds the reference and its parameter list.
		/// </summary>
		public Flowable ExtractCallNameFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				// Matches exactly three elements, the first equal to CallName; the next two bind
				// the reference and the parameter list.
				if (!exp.car.equalp( SharedFilesBridgeStrings.CallName )) return KStream.theEmptyStream;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Reference, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.InvokeParamList, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds a call marker from the reference, its parameter list and true.
		/// </summary>
		public Flowable EvaluateCall(Environment env, Globals globals)
		{
			// Unlike EvaluateValInArray, the parameters are first wrapped by ParamListMarker, so
			// the marker gets three arguments: the reference, the wrapped list and TRUE.
			return env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.Reference).crossCons(
			env.lookupVariable(SymbolCatalog.ParamListMarker).apply(
			            env.lookupVariable(SymbolCatalog.InvokeParamList).crossAppend(Compound.nil), 
			                   null, globals).crossCons(
			Globals.TRUE.crossCons(Compound.nil))),
			null, globals);
		}
		/// <summary>
		/// Binds the whole argument list as a segment.
		/// </summary>
		public Flowable ExtractAnythingFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Always yields a frame, even for an empty list, so id 0 never reaches the
			// failed-match branch of apply.
			return BindAnythingSegment( exp,  exp,  cframe,  env,  globals);
		}
		/// <summary>
		/// The segment runs from exp to nil, covering every argument.
		/// </summary>
		public Flowable BindAnythingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Anything, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Reports an unexpected member kind and yields the empty list.
		/// </summary>
		public Flowable EvaluateUnexpectedMemberKind(Environment env, Globals globals)
		{
			// Wc receives the error text, every element of Anything and then Separator; forcing
			// all solutions makes the report happen before nil is returned.
			env.lookupVariable(SymbolCatalog.Wc).apply(SharedFilesBridgeStrings.ErrorUnexpectedMemberKind.crossCons(
			env.lookupVariable(SymbolCatalog.Anything).crossAppend(SharedFilesBridgeStrings.Separator.crossCons(Compound.nil))),
			null, globals).forceAllSolutions();
			return Compound.nil;
		}
		/// <summary>
		/// switch selector
		/// </summary>
		public override Flowable call(Int32 label, object[] state, Sexp arg)
		{
			Flowable rv = null;
			// Labels are the continuations handed to GenericInternalFunction and GenericPromise in
			// this class, and each state array is read in the order it was built at that site.
			switch(label)
			{
				case 3:
						    // The extended environment goes through the static
						    // InternalFunction.addjoinresult, a field shared by every instance,
						    // before the builder uses it.
						    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						    rv = EvaluateValInArray(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
						    // state holds the tail, env and globals captured in
						    // ExtractArrayNameFrame; arg is a frame produced by a keyword match.
						    rv = BindReferenceAndParams( (Compound) state[0],  (Frame) arg,  (Environment) state[1],  (Globals) state[2]);
					break;
				case 1:
						    rv = MatchSetArrayName( (Sexp) state[0],  (Frame) state[1],  (Environment) state[2],  (Globals) state[3]);
					break;
				case 0:
						    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						    rv = EvaluateUnexpectedMemberKind(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return rv;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rv = null;
			Flowable cframe = null;
			switch(this.closureid)
			{
				case 4:
						    cframe = ExtractIndexFrame( args, env, globals);
						    // Only the head of the match result is used as the frame for the
						    // builder.
						    if ( !(cframe == KStream.theEmptyStream) ) {
						        rv = EvaluateIndex((env).adjoin((Frame) cframe.getHead()),
						    	      globals);
						    }
					break;
				case 3:
						    cframe = ExtractReferenceDimensionsFrame( args, env, globals);
						    if ( !(cframe == KStream.theEmptyStream) ) {
						        rv = EvaluateReferenceDimensions((env).adjoin((Frame) cframe.getHead()),
						    	      globals);
						    }
					break;
				case 2:
						    cframe = ExtractArrayNameFrame( args, env, globals);
						    if ( !(cframe == KStream.theEmptyStream) ) {
						        // Outside CallXOperator, only the first match is evaluated; under
						        // it, every match in the stream is evaluated through label 3,
						        // giving a stream of results.
						        if ( !(exp == SymbolCatalog.CallXOperator) ) {
						            rv = EvaluateValInArray((env).adjoin((Frame) cframe.getHead()),
						        	      globals);
						        }
						        else {
						            ComparisonPredicates parentRef = this;
						            rv = cframe.flatmap( new GenericInternalFunction( parentRef, 3, new object[] { globals } ) );
						        }
						    }
					break;
				case 1:
						    cframe = ExtractCallNameFrame( args, env, globals);
						    if ( !(cframe == KStream.theEmptyStream) ) {
						        rv = EvaluateCall((env).adjoin((Frame) cframe.getHead()),
						    	      globals);
						    }
					break;
				case 0:
						    cframe = ExtractAnythingFrame( args, env, globals);
						    if ( !(cframe == KStream.theEmptyStream) ) {
						        // Same split as id 2, using label 0 for each match under
						        // CallXOperator.
						        if ( !(exp == SymbolCatalog.CallXOperator) ) {
						            rv = EvaluateUnexpectedMemberKind((env).adjoin((Frame) cframe.getHead()),
						        	      globals);
						        }
						        else {
						            ComparisonPredicates parentRef = this;
						            rv = cframe.flatmap( new GenericInternalFunction( parentRef, 0, new object[] { globals } ) );
						        }
						    }
					break;
			}
			// Reached when no frame matched: CallXOperator gets the empty stream, a symbol exp is
			// returned unchanged and any other exp throws. An id outside 0 to 4 leaves both cframe
			// and rv null, so null is returned.
			if (cframe == KStream.theEmptyStream)
			if (exp == SymbolCatalog.CallXOperator)
			rv = KStream.theEmptyStream;
			else if ( exp is SymbolAtom )
			rv = exp;
			else throw new OutOfTheLanguageException(exp);
			return rv;
		}// end apply method
		 public override ClosureAtom getcopy (Environment env)
		 {
		  // globals is passed as null because the constructor does not keep it.
		  return new ComparisonPredicates( closureid, env, null);
		 }

	} // end of class ComparisonPredicates
  
} // end namespace
