/*
 * Recognizes goto-style statements for the Kablok matcher and yields frames in which LabelSymbol
 * holds the statement's single argument. smatch starts from an empty frame and tries the
 * OnErrorGotoMarker shape right away. The GotoMarker shape is wrapped in a GenericPromise with
 * label 0 and joined to the first result through interleave; call runs that branch later from the
 * saved state array. A shape that does not match, or that has anything other than exactly one
 * argument, contributes the empty stream.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
	
	[Serializable()]
	public class DefineForm : Property {
		
		/// <summary>
		/// Succeeds only for a one-element argument list. For (L) it returns the frame extended
		/// with LabelSymbol bound to L. For () or (L M) it returns the empty stream.
		/// </summary>
		public Flowable BindDefinition(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.LabelSymbol, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the OnErrorGotoMarker match now and defers the GotoMarker match, so the result
		/// stream can carry a frame from either shape.
		/// </summary>
		public Flowable EvaluateDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame __cframe__ = (Frame) (cframe);
			Flowable result = null;
			result = MatchDefinitionBody(exp, cframe, env, globals);
			Flowable ___rrr = (Flowable) result;
			DefineForm ___t = this;
			int __label__ = 0;
			// The order of this array must match the casts in call: expression, frame,
			// environment, globals.
			object[] __state__ = new object[] { exp, __cframe__, env, globals };
			return ___rrr.interleave((Forzable)new GenericPromise(___t, __label__, __state__));
		}
		
		public Flowable BindVariableArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.LabelSymbol, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchDefinitionBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.OnErrorGotoMarker)) != null)
			{
				return BindVariableArgument(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseDefinition(exp, cframe, env, globals);
		}
		
		public Flowable ParseDefinition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.GotoMarker)) != null)
			{
				return BindDefinition(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Resumes a deferred branch from its saved state. Only label 0 is handled; any other label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
				{
					result = MatchDefinition((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3]));
					break;
				}
			}
			return result;
		}
		
		public DefineForm(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = VbSymbolAtoms.VbGotoStatement;
			// Constructing the form registers it in the given environment under VbGotoStatement,
			// the same symbol it stores as its type.
			env.defineVariable(VbSymbolAtoms.VbGotoStatement, this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = EvaluateDefinition(exp, cframe, env, globals);
			return result;
		}
	}
}
