/*
 * Tests whether one expression has the RuleCommentStatement type or the RuleVariableDeclaration
 * type, and yields the unchanged start frame once for each test it passes. smatch starts from
 * PairFrame.nil and runs the comment-statement test at once. The variable-declaration test is
 * deferred in a GenericPromise and reached through call label 0.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{ 
	using System;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	[Serializable]
	public class PropertyPattern : Property
	{ 
		public Flowable MatchPropertyValues(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			Frame frame = cframe;
			Flowable res = null;
			res = CheckPropertyAtom(exp, cframe, env, globals);
			// The promise state holds exp, frame, env and globals in that order, and call's case 0
			// reads them back by position, so the two must change together.
			return res.interleave(new GenericPromise(this, 0, exp, frame, env, globals));
		}
	
		public Flowable CheckPropertyType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			if (!AMHelper.isType(ParserSymbols.RuleVariableDeclaration, exp, env, globals))
			{ 
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable CheckPropertyAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			if (!AMHelper.isType(ParserSymbols.RuleCommentStatement, exp, env, globals))
			{ 
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public override Flowable call(int label, Object[] state, Sexp arg)
		{ 
			Flowable res = null;
			switch (label)
			{ 
				case 0:
				{ 
					res = CheckPropertyType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				}
			
			} 
			return res;
		}
	
		public PropertyPattern(Environment e, Globals g)
		{ 
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.RuleImplementation;
			// Registers this instance under the same symbol that SequencePattern.CheckTypeAtom
			// passes to AMHelper.isType.
			env.defineVariable(ParserSymbols.RuleImplementation, this);
		}
	
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{ 
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			res = MatchPropertyValues(exp, cframe, env, globals);
			return res;
		}
	}
}
