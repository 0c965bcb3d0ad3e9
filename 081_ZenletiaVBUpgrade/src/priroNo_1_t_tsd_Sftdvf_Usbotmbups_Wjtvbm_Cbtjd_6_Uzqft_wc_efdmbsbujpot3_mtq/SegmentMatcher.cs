/*
 * Matches a ParseKey form whose first argument passes the z184169 type check, and binds the
 * arguments after it as one segment. smatch starts from the empty frame PairFrame.nil and passes
 * through MatchParseKey, MatchParseKeyArguments and BindSegment in turn. Each failed check returns
 * KStream.theEmptyStream, and a success returns the extended frame itself as the result. The
 * constructor registers the instance in the given environment under z184169.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
	
	[System.Serializable()]
	public class SegmentMatcher : Property {
		
		public Flowable MatchParseKey(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParseKey)))
				return MatchParseKeyArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchParseKeyArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			
			// A nil argument list fails at once; after the type check, isEmpty is true only when
			// the first argument passes, which is the one path that goes on.
			bool isEmpty = exp == Compound.nil;
			if (!isEmpty) {
				// continue checking
				isEmpty = AMHelper.isType(SymbolCatalog.z184169, exp.car, env, globals);
				if (!isEmpty)
					return KStream.theEmptyStream;
				// we continue now
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			
			// The segment runs from the remaining arguments to Compound.nil, so for (ParseKey k a
			// b) with k passing the check it holds (a b).
			cframe = cframe.addBinding(
				new Binding(SymbolCatalog.z182313, 
				            new SegmentAtom(exp, Compound.nil)));
			
			return cframe;
		}
		
		public SegmentMatcher(Environment e, Globals g) {
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.z184169;
			this.env.defineVariable(SymbolCatalog.z184169, this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			
			Flowable retval = null;
			Frame frame = PairFrame.nil;
			
			retval = MatchParseKey(exp, frame, env, globals);
			
			return retval;
		}
	}
}
