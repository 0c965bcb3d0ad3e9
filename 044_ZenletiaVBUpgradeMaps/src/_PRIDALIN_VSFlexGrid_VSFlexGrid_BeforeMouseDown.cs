/*
 * Rewrites one call form by pattern matching and builds the call for BeforeMouseDown. apply binds
 * the incoming arguments under MapSymbols.z14353, and evaluate reads the head of that binding
 * back. evaluate then tests two patterns in order, each a bare functor with no arguments: first
 * m4358, then m4364. Each match calls the function bound to z14359 with a quoted list. When
 * neither pattern matches, the result is Compound.nil.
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
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeMouseDown : ClosureAtom 
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeMouseDown(Environment env ) 
			: base (env) 
		{ } 
		/// <summary>
		/// The exp parameter is not read. Only args reaches the matchers, through the new
		/// environment that MUtils.mmpat builds on top of the captured env.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment tmpEnv = null; 

			
			tmpEnv = MUtils.mmpat(MapSymbols.z14353,args,env);
			return evaluate(tmpEnv,globals); 
		} 
		public Flowable evaluate(Environment env, Globals globals) { 
			Sexp exp = env.lookupVariable(MapSymbols.z14353).getHead();
			Flowable retval;
			// Matching starts from the empty frame. Neither matcher adds bindings, so a successful
			// match hands back this same frame.
			Frame frame = PairFrame.nil; 
			// The second pattern is tried only when this one yields KStream.theEmptyStream.
			if ((retval = matchFirstPattern(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)retval.getHead()); 
				// Nested crossCons calls ending in Compound.nil build a five-item list: m4360,
				// "BeforeMouseDown", "object", the event-args type name and m4644. null is passed
				// as the expression argument.
				return 
					((Flowable)env
						.lookupVariable(MapSymbols.z14359))
						.apply(
							((Sexp)new QuotedAtom(MapSymbols.m4360))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("BeforeMouseDown")))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("object")))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.BeforeMouseDownEventArgs")))
							.crossCons(((Sexp)new QuotedAtom(MapSymbols.m4644))
							.crossCons((Flowable)Compound.nil)))))
							, null
							,globals); 
			} else if((retval = matchSecondPattern(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)retval.getHead()); 
				// The second form gets a shorter three-item list: z14365, the event name and
				// z14647.
				return 
					((Flowable)env
						.lookupVariable(MapSymbols.z14359))
						.apply(
							((Sexp)new QuotedAtom(MapSymbols.z14365))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("BeforeMouseDown")))
							.crossCons(((Sexp)new QuotedAtom(MapSymbols.z14647))
							.crossCons((Flowable)Compound.nil)))
							, null
							,globals); 
			} else 
				return Compound.nil;
		}
		public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression gives null when the expression is not headed by m4364.
			// Otherwise its cdr, the argument list, is checked.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,MapSymbols.m4364))!=null)
				return matchSecondArgs(((Compound)exp).cdr, cframe, env ,globals);
			return KStream.theEmptyStream;
		} 
		public Flowable matchSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds only for an empty argument list and returns the incoming frame unchanged.
			// Any argument makes the pattern fail.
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
