/*
 * Rewrites one call form by pattern matching and builds the call for ComboCloseUp. apply stores
 * the arguments under MapSymbols.z14353 in a fresh environment, and evaluate matches the head of
 * that value. The functor m4358 is tried first and m4364 second, and both must carry no arguments.
 * Each match invokes the function bound to z14359 with a different quoted list. Anything else
 * yields Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions; 
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
	
	
	 
	[Serializable]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_ComboCloseUp : ClosureAtom 
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_ComboCloseUp(Environment env ) 
			: base (env) 
		{ } 
		/// <summary>
		/// The exp argument is ignored here. The arguments reach evaluate only through the binding
		/// that MUtils.mmpat adds to the closure's environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment tmpEnv = null; 

			
			tmpEnv = MUtils.mmpat(MapSymbols.z14353,args,env);
			return evaluate(tmpEnv,globals); 
		} 
		public Flowable evaluate(Environment env, Globals globals) { 
			Sexp exp = env.lookupVariable(MapSymbols.z14353).getHead();
			Flowable retval;
			// The empty frame is the starting point. The matchers return it untouched, so
			// adjoining it adds no variables.
			Frame frame = PairFrame.nil; 
			// Order matters: m4364 is checked only after the m4358 check returns
			// KStream.theEmptyStream.
			if ((retval = matchFirstPattern(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)retval.getHead()); 
				// Passes five quoted items in this order: m4360, "ComboCloseUp", "object",
				// "C1.Win.C1FlexGrid.RowColEventArgs" and z14655. The final Compound.nil closes
				// the list.
				return 
					((Flowable)env
						.lookupVariable(MapSymbols.z14359))
						.apply(
							((Sexp)new QuotedAtom(MapSymbols.m4360))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("ComboCloseUp")))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("object")))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RowColEventArgs")))
							.crossCons(((Sexp)new QuotedAtom(MapSymbols.z14655))
							.crossCons((Flowable)Compound.nil)))))
							, null
							,globals); 
			} else if((retval = matchSecondPattern(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)retval.getHead()); 
				// For the m4364 form, only three items go to the same function: z14365, the event
				// name and m4658.
				return 
					((Flowable)env
						.lookupVariable(MapSymbols.z14359))
						.apply(
							((Sexp)new QuotedAtom(MapSymbols.z14365))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("ComboCloseUp")))
							.crossCons(((Sexp)new QuotedAtom(MapSymbols.m4658))
							.crossCons((Flowable)Compound.nil)))
							, null
							,globals); 
			} else 
				return Compound.nil;
		}
		public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null result means the head is not m4364, and the empty stream is returned without
			// looking at arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,MapSymbols.m4364))!=null)
				return matchSecondArgs(((Compound)exp).cdr, cframe, env ,globals);
			return KStream.theEmptyStream;
		} 
		public Flowable matchSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Any non-empty argument list rejects the form.
			return ((Compound)exp == Compound.nil) ? cframe : KStream.theEmptyStream;
		} 
		public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,MapSymbols.m4358))!=null)
				return matchFirstArgs(((Compound)exp).cdr, cframe, env ,globals);
			return KStream.theEmptyStream;
		} 
		public Flowable matchFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ((Compound)exp == Compound.nil) ? cframe : KStream.theEmptyStream;
		} 
	}
}
