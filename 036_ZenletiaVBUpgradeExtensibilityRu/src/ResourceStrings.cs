/*
 * Holds three shared Kablok values, created once when the class is first touched: a title string
 * atom, an empty string atom and a null compound.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Env = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.ExtensibilityRules {
[System.Serializable()]
  public class ResourceStrings {
  public static StringAtom SkeletonsGenerationTitle = (StringAtom)new StringAtom("Skeletons Generation");
  /// <summary>
  /// RunSegmentPipeline gives this atom to *deff-identation* as its starting value.
  /// </summary>
  public static StringAtom EmptyString = (StringAtom)new StringAtom("");
  public static Compound NullCompound = null;
public   ResourceStrings() {
  }
}
}
