using System;

namespace Zenletia.VBUpgrade.Closures14 {
    [Serializable()]
    public partial class UpgradeMarker {
    }
}
