/*
 * Matches a list whose first element is one of four keyword symbols from SymbolTable2, and binds
 * the rest of the list as a segment. smatch starts from an empty PairFrame, and MatchWellFormed
 * checks the expression before MatchElements runs. MatchElements tests the head against the four
 * keywords. Each frame those tests yield comes back through call with label 3, which binds the
 * tail under m241796. The keyword tests are chained lazily: each is interleaved with a
 * GenericPromise whose label, dispatched back through call, runs the next test. The labels in call
 * and the layout of each state array must therefore stay in step with the methods that build them.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
    /// <summary>
    /// Property that, when constructed, stores its environment and globals and defines itself in
    /// that environment under z1242869.
    /// </summary>
    [Serializable]
	public class KeywordListProperty
        : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
    {
		/// <summary>
		/// Dispatches the continuations created by this class's GenericPromise and
		/// GenericInternalFunction objects; label picks the step and state holds the values
		/// captured when the object was built. Labels 2, 1 and 0 are the second, third and fourth
		/// keyword tests, and each expects state as {exp, frame, env, globals}. Label 3 binds the
		/// tail: it expects state as {tail, env, globals}, and the frame arrives in arg. Any other
		/// label returns null.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Reached from the flatmap in MatchElements: arg is a frame produced by a
				// successful head match, and state[0] is the list tail still to be bound.
				case 3:
					result = BindRest((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 2:
					// Second keyword test; its result is interleaved with the stream promised by
					// label 1, the third test, which receives the same four state values
					// unchanged.
					result=this.MatchSecondKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 1, new object[] 
																																																			 {
																																																				 (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
																																																				 (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
																																																				 (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
																																																				 (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]
																																															 }));
					break;
				case 1:
					// Third keyword test, interleaved with the stream promised by label 0, the
					// fourth test, using the same state values.
					result=this.MatchThirdKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(this, 0, new object[] 
																																																			 {
																																																				 (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
																																																				 (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
																																																				 (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
																																																				 (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]
																																															 }));
					break;
				case 0:
					// Last alternative, so no further promise is attached and its result is
					// returned as is.
					result = MatchFourthKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Besides filling the inherited env, globals and type fields, the constructor defines
		/// z1242869 in e as this instance, so constructing the property also registers it in e.
		/// </summary>
		public KeywordListProperty(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1242869;
			this.env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1242869, this);
		}
		/// <summary>
		/// An empty list (Compound.nil) yields the empty stream, so a form with no elements never
		/// matches. Otherwise only exp.car is tested against the keywords, and flatmap passes each
		/// resulting frame to call label 3 with exp.cdr, env and globals. Example: for (K a b) with
		/// K equal to z1242313, the first test returns the empty stream and the second returns the
		/// frame. Label 3 then binds m241796 to a segment over (a b).
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_flowable;
			if(exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				temp_flowable = this.MatchHeadKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(global::Zenletia.Kablok.Runtime.evaluator.Globals)globals).flatmap(new GenericInternalFunction(this, 3, new object[] 
							{
							exp.cdr,
							env,
							globals
							}
							));
			}
			else
			{
				temp_flowable = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return temp_flowable;
		}
		/// <summary>
		/// Passes the tail as both exp and iseg to BindRestSegment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
		/// <summary>
		/// Returns a new frame that extends cframe with m241796 bound to a SegmentAtom built from
		/// exp and Compound.nil; the returned frame is itself the result stream. Assigning to
		/// cframe only changes the local parameter.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.m241796, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Builds the alternation of the four keyword tests. The first test runs at once; the
		/// others are deferred in a GenericPromise with label 2, which in turn chains labels 1 and
		/// 0. temp_Frame holds the incoming frame so every deferred alternative starts from the
		/// same bindings. No test adds a binding, so a successful test returns that frame
		/// unchanged.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_Frame=cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempObject=null;
			tempObject = this.MatchFirstKeyword((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			return tempObject.interleave(new GenericPromise(this, 2, new object[] 
																																			 {
																																				 exp,
																																				 temp_Frame,
																																				 env,
																																				 globals
																																			 }));
		}
		/// <summary>
		/// Succeeds with the unchanged frame when exp equals m242350 by equalp, or when exp is a
		/// typed expression whose inner expression equals it; otherwise returns the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_flowable;
			// typedExpressionp is checked first, so getExpression is only called on typed
			// expressions.
			if(exp.equalp(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.m242350) || (exp.typedExpressionp() && exp.getExpression().equalp(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.m242350)))
			{
				temp_flowable = cframe;
			}
			else
			{
				temp_flowable = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return temp_flowable;
		}
		/// <summary>
		/// Same test as MatchFourthKeyword, against z1242699; reached through call label 1.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_flowable;
			if(exp.equalp(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1242699) || (exp.typedExpressionp() && exp.getExpression().equalp(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1242699)))
			{
				temp_flowable = cframe;
			}
			else
			{
				temp_flowable = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return temp_flowable;
		}
		/// <summary>
		/// Same test, against z1242313; reached through call label 2.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_flowable;
			if(exp.equalp(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1242313) || (exp.typedExpressionp() && exp.getExpression().equalp(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1242313)))
			{
				temp_flowable = cframe;
			}
			else
			{
				temp_flowable = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return temp_flowable;
		}
		/// <summary>
		/// Same test, against z1242259; this is the only keyword test run eagerly by
		/// MatchHeadKeyword.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_flowable;
			if(exp.equalp(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1242259) || (exp.typedExpressionp() && exp.getExpression().equalp(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq.SymbolTable2.z1242259)))
			{
				temp_flowable = cframe;
			}
			else
			{
				temp_flowable = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return temp_flowable;
		}
		/// <summary>
		/// Matching starts from PairFrame.nil. The only binding a successful match can carry is
		/// therefore the tail segment added by BindRestSegment.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			result = MatchWellFormed((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			return result;
		}
		/// <summary>
		/// exp is replaced by the result of wfeCheckExpression, and a null result makes the whole
		/// match the empty stream. A non-null result is cast to Compound, so any other Sexp throws
		/// InvalidCastException here.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWellFormed(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = (global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp))) != null)
			{
				return MatchElements((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
