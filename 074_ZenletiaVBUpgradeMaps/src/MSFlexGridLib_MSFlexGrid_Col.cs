/*
 * Two closure classes give the runtime callable values that each take one argument and pass it
 * through a fixed chain of calls. Each apply binds the argument under xxxx.m968 in a new frame on
 * top of the closure's environment, and then looks up xxxx.z1969 and xxxx.m736 there. It applies
 * the xxxx.m736 value to a cached one-element list and hands that result to the xxxx.z1969 value.
 * What comes back is then applied to a one-element list holding the argument. The two classes
 * differ only in the xxxxx fields behind the cached list.
 */
using System;
using System.Windows.Forms;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable()]
	public class MSFlexGridLib_MSFlexGrid_Col : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// The environment passed here is the env that apply later extends with the argument frame,
		/// so lookups fall through to it.
		/// </summary>
		public MSFlexGridLib_MSFlexGrid_Col( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base( env ) { }
	
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Environment b = null ;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindArguments(args, b, globals);
			// BindArguments signals a wrong argument count with theEmptyStream, so any call
			// without exactly one argument ends here with an exception.
			if (bindings == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The new frame shadows any outer xxxx.m968, so the later lookup of that name sees
			// this call's argument.
			b = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead());
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifn = b.lookupVariable(xxxx.z1969);
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable aifl = b.lookupVariable(xxxx.m736);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound proc;
			// The list is built on the first call and stored in xxxxx.m1320, so later calls reuse
			// the same Compound instead of allocating a new one.
			if (xxxxx.m1320 != null)
				proc = xxxxx.m1320;
			else {
				proc = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z11319, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				xxxxx.m1320 = proc;
			}
			// Evaluation runs from the inside out. First xxxx.m736 is applied to proc and
			// crossAppend adds nil. Next, xxxx.z1969 is applied to that value. Finally, the
			// function this returns is applied to the argument consed onto nil.
			return ifn.apply((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)aifl.apply(proc, null, globals).crossAppend((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)b.lookupVariable(xxxx.m968).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Builds a frame from the argument list. It returns the frame on success and
		/// theEmptyStream on any other list length.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame ret = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			// For (a) the cdr is nil, so a is bound. For () the first test holds, and for (a b)
			// the cdr is not nil, so both of these return the empty stream.
			if ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// addBinding's result is kept because the code uses what it returns rather than
				// PairFrame.nil.
				ret = ret.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m968, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return ret ;
			}
		}
	}

    [Serializable()]
	public class MSFlexGridLib_MSFlexGrid_Container : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		public MSFlexGridLib_MSFlexGrid_Container( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base( env ) { }
	
		/// <summary>
		/// Follows the same steps as the Col apply. It keeps its cached list in xxxxx.z11325, built
		/// from xxxxx.m1324.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Environment b = null ;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindArguments(args, b, globals);
			if (bindings == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			b = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead());
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifn = b.lookupVariable(xxxx.z1969);
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable aifl = b.lookupVariable(xxxx.m736);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound proc;
			// The first call creates the list and later calls read the stored one.
			if (xxxxx.z11325 != null)
				proc = xxxxx.z11325;
			else {
				proc = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m1324, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				xxxxx.z11325 = proc;
			}
			// The call chain is the same as in Col. The value applied last is again the argument
			// stored under xxxx.m968.
			return ifn.apply((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)aifl.apply(proc, null, globals).crossAppend((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)b.lookupVariable(xxxx.m968).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments( global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame ret = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
			// The length rule is the same: exactly one element binds, and anything else returns
			// theEmptyStream, which makes apply throw.
			if ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				ret = ret.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m968, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return ret ;
			}
		}
	}
}
