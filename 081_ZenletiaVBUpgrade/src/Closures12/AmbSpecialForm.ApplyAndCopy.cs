/*
 * Applies a closure by choosing one of four argument-binding and evaluation pairs according to
 * closureid. The binding helper yields a stream of frames. When that stream is not empty, its
 * first frame is adjoined to the captured environment and the paired body runs there. When it is
 * empty, the result depends on exp instead. getcopy rebuilds the same closure over another
 * environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using ExtractedDesignInfoFeeder;
using Zenletia.Kablok.Runtime;
using System.Runtime.Remoting;
namespace Zenletia.VBUpgrade.Closures12
{
	public partial class AmbSpecialForm:ClosureAtom
	{
		/// <summary>
		/// Selects which binding and body pair apply uses. Cases exist only for 0 to 3.
		/// </summary>
		public int closureid = 0;
		public AmbSpecialForm(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		///<summary>
		///Invocation of a closure with its corresponding expressions list.
		///</summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable resultTest = null;
			// Any other id matches no case, so both locals stay null and apply returns null.
			switch (this.closureid)
			{
				case 3 :  {
					resultTest = BindSingleArgument2(args, this.env, globals);
					if (resultTest != KStream.theEmptyStream)
					{
						// Only the first frame of the binding stream is used. Later frames are
						// ignored.
						result = EvaluateQuery(this.env.adjoin((Frame) resultTest.getHead()), globals);
					}
					break;
				}
				case 2 :  {
					resultTest = BindFirstArgument(args, this.env, globals);
					if (resultTest != KStream.theEmptyStream)
					{
						result = ExecuteRule(this.env.adjoin((Frame) resultTest.getHead()), globals);
					}
					break;
				}
				case 1 :  {
					resultTest = BindSingleArgument(args, this.env, globals);
					if (resultTest != KStream.theEmptyStream)
					{
						result = RunQuery(this.env.adjoin((Frame) resultTest.getHead()), globals);
					}
					break;
				}
				case 0 :  {
					resultTest = BindSingleInNewFrame(args, this.env, globals);
					if (resultTest != KStream.theEmptyStream)
					{
						result = EvaluateIn(this.env.adjoin((Frame) resultTest.getHead()), globals);
					}
					break;
				}
			}
			// Reached only when binding produced the empty stream, not when it was skipped.
			if (resultTest == KStream.theEmptyStream)
			{
				// This is a reference comparison against the catalog symbol, not an equality test
				// by name.
				if ((object) exp == (object) SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps the same closureid, so it dispatches identically but evaluates in the
		/// given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AmbSpecialForm(this.closureid, env, null);
		}
	}
}
