/*
 * Matches a two-part expression, a name followed by a form whose functor is AmpVbObjectWebClass,
 * and yields a frame of bindings, or the empty stream on any mismatch. match binds the name,
 * MatchFunctor checks the functor, MatchName requires the form to repeat that bound name, and
 * BindElements binds the rest as a segment. execbody adds two pattern closures and picks the page
 * suffix from the GenerateCSharp setting.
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

#pragma warning disable 162, 108,472

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft1_mtq
{

	[System.Serializable]
	public class ModuleLoader : TypeConstructor 
	{
		public static Flowable Define(SymbolAtom functor,Environment env,Globals globals) 
		{
			// The constructor also registers the loader under VbWebClassMarker, so each call
			// leaves two bindings in env.
			return env.defineVariable(functor,new ModuleLoader(env,globals));
		}

		public  override  void execbody(Environment env,Globals globals) 
		{
			// Given a non-null Globals.FALSE, the closures are defined only while the environment
			// reports it is not initialized.
			if ((!((Boolean)env.IsInitialized())) == (Globals.FALSE != null)) 
			{
				env.defineMethod(WebClassKeywords.GetStr,new PatternClosure(0,env,globals));
				env.defineMethod(WebClassKeywords.ToRes,new PatternClosure(1,env,globals));
			};
			// Any head other than Globals.FALSE selects the C# suffix; unlike the block above,
			// this runs on every call.
			env.defineVariable(WebClassKeywords.Extension,(env.lookupVariable(WebClassKeywords.GenerateCSharp).getHead() != Globals.FALSE)?WebClassKeys.AspxCsSuffix:WebClassKeys.AspxVbSuffix);
		}

		public  override  Flowable match(Compound exp,Environment env,Globals globals) 
		{
			Frame
				frame = PairFrame.nil;
			if ((((Boolean)(exp).Equals(Compound.nil)) != (Globals.FALSE != null))) 
			{
				frame = frame.addBinding(new Binding(WebClassKeywords.WbName,exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			};
			// Passes only when exactly one element follows the name: (N F) binds WbName to N and
			// matches F, while (N) or (N F G) yield the empty stream.
			if ((((Boolean)(exp.Equals(Compound.nil) || (((Boolean)(exp.cdr).Equals(Compound.nil) == (Globals.FALSE != null)) ? false : true))) != (Globals.FALSE != null))) 
			{
				return MatchFunctor(exp.car,frame,env,globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			};
		}

		public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,WebClassKeywords.AmpVbObjectWebClass)) != null) 
			{
				// A null check result means mismatch; otherwise matching continues on the elements
				// after the checked form's functor.
				return MatchName(((Compound)exp).cdr,cframe,env,globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchName(Compound exp,Frame cframe,Environment env,Globals globals) 
		{
			// Proceeds only when those elements are non-empty and the first is equalp to the
			// WbName bound in match, so elements (N x y) continue with (x y).
			if ((((Boolean)(exp.Equals(Compound.nil) || (((Boolean)(cframe.getBinding(WebClassKeywords.WbName).firstValue() as Flowable).equalp(exp.car) == (Globals.FALSE != null)) ? false : true))) != (Globals.FALSE != null))) 
			{
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			};
			return BindElements(exp,exp,cframe,env,globals);
		}

		public Flowable BindElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) 
		{
			// Assigning cframe changes only the local; the new frame is the result, and Elements
			// may hold an empty segment.
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.Elements,new SegmentAtom(exp,Compound.nil)));
		}

		public ModuleLoader(Environment e,Globals g) 
		:base(WebClassKeywords.AmpWebClass)
		{
			this.env = e;
			this.globals = g;
			type = WebClassKeywords.VbWebClassMarker;
			e.defineVariable(WebClassKeywords.VbWebClassMarker,this);
		}
	}
}
