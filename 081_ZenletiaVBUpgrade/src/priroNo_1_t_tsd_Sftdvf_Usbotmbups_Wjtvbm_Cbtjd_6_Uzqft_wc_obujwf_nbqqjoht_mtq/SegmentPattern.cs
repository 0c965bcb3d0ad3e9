/*
 * Matches a list whose head is one of five keyword symbols and binds the rest of the list as a
 * segment under the rest symbol. smatch starts from an empty frame, MatchCompound tries the head
 * through MatchAlternatives, and each frame that survives is passed, with the tail, to
 * MatchSegment through the numbered call dispatcher. Results are lazy streams of frames, and an
 * empty stream means no match.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	/// <summary>
	/// Pattern object that is also a Property; the call method holds the deferred steps that the
	/// streams run later.
	/// </summary>
	[Serializable]
	public class SegmentPattern:Property
	{
		/// <summary>
		/// Stores the environment and globals, then defines this instance in that environment under
		/// the same symbol it uses as its type, so looking up that symbol returns this matcher.
		/// </summary>
		public SegmentPattern(Environment e, Globals g):base()
		{
			this.env = e;
			this.globals = g;
			this.type = Symbols.PinvokeMemberStatementAtom;
			env.defineVariable(Symbols.PinvokeMemberStatementAtom, this);
		}
		override public Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			
			// Matching always begins with an empty frame; bindings are added only after a
			// successful head match.
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			
			result = MatchExpression(exp, cframe, env, globals);
			
			return result;
		}
		
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// The checked expression replaces exp; null gives no match, and anything else is cast
			// to Compound.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCompound(((Compound) exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The whole tail, ended by nil, becomes one SegmentAtom bound to RestAtom; the
			// extended frame is itself the single-result stream.
			return cframe = cframe.addBinding(new Binding(Symbols.RestAtom, new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// An empty list matches nothing, so the tail is never bound.
			if (!(exp == Compound.nil))
			{
				
				// For a list of a keyword followed by x and y, the head yields the unchanged
				// frame, and label 4 then binds the rest symbol to the segment of x and y.
				Flowable cFlowable = MatchAlternatives(exp.car, cframe, env, globals);
				TypeConstructor iSelfReference = this;
				int iStateVector = 4;
				// Element order must match what call case 4 reads: tail, environment, globals.
				object[] iStateValues = new object[]{exp.cdr, env, globals};
				Flowable stream;
				stream = (Flowable) cFlowable.flatmap(new GenericInternalFunction(iSelfReference, iStateVector, iStateValues));
				return stream;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSeparatorKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts the bare keyword or a typed expression wrapping it, and returns the frame
			// unchanged; the other four keyword matchers follow the same rule.
			if (!(exp.equalp(Symbols.PercentStructureAtom) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PercentStructureAtom)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchTerminatorKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.PercentClassConstructorAtom) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PercentClassConstructorAtom)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchLiteralKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.PercentPropertyAtom) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PercentPropertyAtom)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchPrefixKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.PercentMethodAtom) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PercentMethodAtom)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchGuardKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Symbols.PercentDeclareAtom) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PercentDeclareAtom)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame oParam_a = cframe;

			Flowable oParam_b = null;

			// The prefix keyword is tried first, then guard, literal, terminator and separator
			// through labels 3, 2, 1 and 0, each deferred behind a promise and interleaved.
			oParam_b = MatchPrefixKeyword(exp, cframe, env, globals);

			Flowable cFlowable = oParam_b;
			TypeConstructor iSelfReference = this;
			int iStateVector = 3;
			// Labels 3 to 1 pass these four values on unchanged, and label 0 reads them too.
			object[] iStateValues = new object[]{exp, oParam_a, env, globals};
			Flowable stream;
			stream = (Flowable) cFlowable.interleave(new GenericPromise(iSelfReference, iStateVector, iStateValues));
			return stream;
		}

		/// <summary>
		/// Runs the deferred steps: label 4 receives the matched frame as arg, while labels 3 to 0
		/// ignore arg and use the stored frame.
		/// </summary>
		override public Flowable call(System.Int32 label, System.Object[] state, Sexp arg)
		{
			
			switch (label)
			{
				
				case 4: 
					return MatchSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				case 3: 
				{
					Flowable cFlowable = MatchGuardKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					TypeConstructor iSelfReference = this;
					int iStateVector = 2;
					object[] iStateValues = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					return (Flowable) cFlowable.interleave(new GenericPromise(iSelfReference, iStateVector, iStateValues));
				}
				
				case 2: 
				{
					Flowable cFlowable = MatchLiteralKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					TypeConstructor iSelfReference = this;
					int iStateVector = 1;
					object[] iStateValues = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					return (Flowable) cFlowable.interleave(new GenericPromise(iSelfReference, iStateVector, iStateValues));
				}
				
				case 1: 
				{
					Flowable cFlowable = MatchTerminatorKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					TypeConstructor iSelfReference = this;
					int iStateVector = 0;
					object[] iStateValues = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
					return (Flowable) cFlowable.interleave(new GenericPromise(iSelfReference, iStateVector, iStateValues));
				}
				
				case 0: 
					return MatchSeparatorKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				
			}
			
			// Reached only for a label outside 0 to 4.
			return null;
		}
	}
}
