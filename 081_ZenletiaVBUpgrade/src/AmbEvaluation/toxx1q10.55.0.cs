namespace Zenletia.VBUpgrade.AmbEvaluation {
}
