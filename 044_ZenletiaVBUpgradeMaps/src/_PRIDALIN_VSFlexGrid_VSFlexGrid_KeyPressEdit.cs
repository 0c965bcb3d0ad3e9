/*
 * Rewrites one call form by pattern matching and builds the call for KeyPressEdit. apply binds its
 * arguments under MapSymbols.z14353, and evaluate takes the head of that binding as the expression
 * to classify. evaluate tests the argument-free functor m4358 first, then m4364. On a match it
 * applies the function found under z14359 to a quoted list naming KeyPressEdit. With no match it
 * returns Compound.nil.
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
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_KeyPressEdit : ClosureAtom 
	{
		public _PRIDALIN_VSFlexGrid_VSFlexGrid_KeyPressEdit(Environment env ) 
			: base (env) 
		{ } 
		/// <summary>
		/// Only args is used. exp stays unread, and the environment built by MUtils.mmpat carries
		/// the arguments into evaluate.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment tmpEnv = null; 

			
			tmpEnv = MUtils.mmpat(MapSymbols.z14353,args,env);
			return evaluate(tmpEnv,globals); 
		} 
		public Flowable evaluate(Environment env, Globals globals) { 
			Sexp exp = env.lookupVariable(MapSymbols.z14353).getHead();
			Flowable retval;
			// Because both matchers return the frame they were given, a match adjoins this empty
			// frame and binds nothing new.
			Frame frame = PairFrame.nil; 
			if ((retval = matchFirstPattern(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)retval.getHead()); 
				// Unlike the other event maps, this list carries two type names, the event-args
				// type and the handler type. They follow m4360 and "KeyPressEdit" and precede
				// m4666, for five quoted items ending in Compound.nil.
				return 
					((Flowable)env
						.lookupVariable(MapSymbols.z14359))
						.apply(
							((Sexp)new QuotedAtom(MapSymbols.m4360))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("KeyPressEdit")))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.KeyPressEditEventArgs")))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.KeyPressEditEventHandler")))
							.crossCons(((Sexp)new QuotedAtom(MapSymbols.m4666))
							.crossCons((Flowable)Compound.nil)))))
							, null
							,globals); 
			} else if((retval = matchSecondPattern(exp, frame, env, globals)) != KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)retval.getHead()); 
				// The m4364 form produces a three-item list instead: z14365, "KeyPressEdit" and
				// z14669.
				return 
					((Flowable)env
						.lookupVariable(MapSymbols.z14359))
						.apply(
							((Sexp)new QuotedAtom(MapSymbols.z14365))
							.crossCons(((Sexp)new QuotedAtom(new StringAtom("KeyPressEdit")))
							.crossCons(((Sexp)new QuotedAtom(MapSymbols.z14669))
							.crossCons((Flowable)Compound.nil)))
							, null
							,globals); 
			} else 
				return Compound.nil;
		}
		public Flowable matchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,MapSymbols.m4364))!=null)
				return matchSecondArgs(((Compound)exp).cdr, cframe, env ,globals);
			return KStream.theEmptyStream;
		} 
		public Flowable matchSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ((Compound)exp == Compound.nil) ? cframe : KStream.theEmptyStream;
		} 
		public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The functor check returns null on a mismatch. On a hit, the returned compound's cdr
			// holds the arguments to test.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,MapSymbols.m4358))!=null)
				return matchFirstArgs(((Compound)exp).cdr, cframe, env ,globals);
			return KStream.theEmptyStream;
		} 
		public Flowable matchFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Matches only when no arguments follow the functor. The frame passes through
			// unchanged.
			return ((Compound)exp == Compound.nil) ? cframe : KStream.theEmptyStream;
		} 
	}
}
