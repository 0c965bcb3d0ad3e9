/*
 * Matches a parsed expression against an arithmetic-expression pattern by testing it against nine
 * expression kinds, giving a stream with one frame for each kind the expression satisfies. When
 * built, PropertyForm registers itself in the environment under RArithmeticExpression. smatch
 * starts from PairFrame.nil and calls MatchProperty, which runs the integer check at once and
 * interleaves it with a promise labelled 7. call handles the labels from 7 down to 0: each runs
 * one check and interleaves its result with a promise for the next lower label, and any failed
 * check adds the empty stream. TypeCheckMatcher is a separate matcher with a single check, for SQL
 * references.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	/// <summary>
	/// Pattern object for arithmetic expressions; its checks are addressed by label through call,
	/// so the label numbers and the order of the Bind methods must stay in step.
	/// </summary>
	[Serializable]
	public class PropertyForm: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// The integer check runs directly, and label 7 starts the chain in call that covers the
		/// other eight kinds; interleave merges both into one stream of frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProperty( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A separate reference to the incoming frame, captured by the promise; RequireNotType
			// does not reassign cframe, so both hold the same frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
			v = RequireNotType( exp, cframe, env, globals);
			return v.interleave( new GenericPromise(this, 7, new Object[]{exp, fCframe, env, globals}));
		}

		/// <summary>
		/// Label 0, the end of the chain: for an RIntervalExpression it returns a frame with Expr
		/// bound to exp, otherwise the empty stream; the frame itself is returned as the Flowable
		/// result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result of addBinding is assigned to cframe, so the frame returned below is the
			// one holding Expr.
			if(AMHelper.isType(ParserSymbols.RIntervalExpression, exp, env, globals))
	cframe = cframe.addBinding((Binding)new Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			else
	return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Label 1 binds Expr for an RDatetimeExpression; call interleaves this result with label
		/// 0, the interval check.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(AMHelper.isType(ParserSymbols.RDatetimeExpression, exp, env, globals))
	cframe = cframe.addBinding((Binding)new Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			else
	return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Label 2 binds Expr for an RDecimalExpression, followed through call by the datetime and
		/// interval checks.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(AMHelper.isType(ParserSymbols.RDecimalExpression, exp, env, globals))
	cframe = cframe.addBinding((Binding)new Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			else
	return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Label 3 binds Expr for an RStringExpression before labels 2 down to 0 are tried.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(AMHelper.isType(ParserSymbols.RStringExpression, exp, env, globals))
	cframe = cframe.addBinding((Binding)new Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			else
	return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Label 4 binds Expr for an RTimeExpression.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(AMHelper.isType(ParserSymbols.RTimeExpression, exp, env, globals))
	cframe = cframe.addBinding((Binding)new Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			else
	return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Label 5 binds Expr for an RDateExpression.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(AMHelper.isType(ParserSymbols.RDateExpression, exp, env, globals))
	cframe = cframe.addBinding((Binding)new Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			else
	return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Label 6 binds Expr for an RDoubleExpression.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeventhType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(AMHelper.isType(ParserSymbols.RDoubleExpression, exp, env, globals))
	cframe = cframe.addBinding((Binding)new Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			else
	return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Label 7 binds Expr for an RSmallintExpression; MatchProperty reaches this check first
		/// through its promise.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEighthType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(AMHelper.isType(ParserSymbols.RSmallintExpression, exp, env, globals))
	cframe = cframe.addBinding((Binding)new Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			else
	return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp is an RIntegerExpression, and gives the
		/// empty stream otherwise; unlike the eight labelled checks it adds no Expr binding.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNotType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!AMHelper.isType(ParserSymbols.RIntegerExpression, exp, env, globals))
	return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Maps a promise label to one check: label n runs its check and interleaves it with a new
		/// promise for label n-1, until label 0 runs BindHeadType alone. state must hold exp,
		/// frame, env and globals in that order, and arg is not read. Example: label 2 tests
		/// decimal, then datetime through label 1, then interval through label 0.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
			switch(label) {
				// Label 0 creates no further promise, so the chain through call ends here.
				case 0: v = BindHeadType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break;

				// The next promise gets a new array with the same four values, so every check sees
				// the original expression and frame, not a frame bound by an earlier check.
				case 1: v = BindSecondType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave( new GenericPromise(this, 0, new Object[]{state[0], state[1], state[2], state[3]})); break;
				case 2: v = BindThirdType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave( new GenericPromise(this, 1, new Object[]{state[0], state[1], state[2], state[3]})); break;
				case 3: v = BindFourthType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave( new GenericPromise(this, 2, new Object[]{state[0], state[1], state[2], state[3]})); break;
				case 4: v = BindFifthType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave( new GenericPromise(this, 3, new Object[]{state[0], state[1], state[2], state[3]})); break;
				case 5: v = BindSixthType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave( new GenericPromise(this, 4, new Object[]{state[0], state[1], state[2], state[3]})); break;
				case 6: v = BindSeventhType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave( new GenericPromise(this, 5, new Object[]{state[0], state[1], state[2], state[3]})); break;
				// Label 7 is the entry point that MatchProperty uses.
				case 7: v = BindEighthType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave( new GenericPromise(this, 6, new Object[]{state[0], state[1], state[2], state[3]})); break;

			}
			// A label outside 0 to 7 matches no case and leaves v null.
			return v;
		}
		/// <summary>
		/// Sets the inherited env, globals and type fields, then defines RArithmeticExpression in
		/// the environment as this object, so the pattern can be looked up by that symbol.
		/// </summary>
		public PropertyForm( Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base()
		{
			env = e;
			globals = g;
			type = ParserSymbols.RArithmeticExpression;
			// This uses the field that was just assigned from e, so e must not be null or the
			// definition throws.
			env.defineVariable(ParserSymbols.RArithmeticExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}
		/// <summary>
		/// The env and globals parameters shadow the fields set in the constructor, and these
		/// parameters are the ones passed on to every check.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
			// smatch takes no frame from its caller, so matching always begins from PairFrame.nil.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			v = MatchProperty( exp, cframe, env, globals);
			return v;
		}
	}
	/// <summary>
	/// A matcher with a single check that accepts exp only when it is a SqlReference and passes the
	/// caller's frame on unchanged, adding no binding.
	/// </summary>
	[Serializable]
	public class TypeCheckMatcher: SchMatcherFunc
	{
		private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

		public TypeCheckMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e): base()
		{
			env = e;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Anything that is not a SqlReference gives the empty stream; on success the caller's
			// own frame is returned, so bindings made earlier in a larger match are kept.
			if(!AMHelper.isType(ParserSymbols.SqlReference, exp, env, globals))
	return KStream.theEmptyStream;
			return cframe;
		}
	}
}
