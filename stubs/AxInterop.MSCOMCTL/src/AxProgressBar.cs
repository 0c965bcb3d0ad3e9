// Stand-in for the ActiveX wrapper AxMSComctlLib.AxProgressBar (AxInterop.MSCOMCTL.dll, made by aximp from
// MSCOMCTL.OCX) and the enum it uses from Interop.MSComctlLib. It is not the control: the wrapper derives from
// AxHost with the control's CLSID, as the real wrapper does, and keeps its properties itself instead of
// forwarding them to the native control. Creating the control and reading OcxState need Windows COM.
using System.Windows.Forms;

namespace MSComctlLib
{
    public enum ScrollingConstants
    {
        ccScrollingStandard = 0,
        ccScrollingSmooth = 1
    }
}

namespace AxMSComctlLib
{
    [AxHost.Clsid("{35053A22-8589-11D1-B16A-00C0F0283628}")]
    public class AxProgressBar : AxHost
    {
        private float min = 0;
        private float max = 100;
        private float value = 0;
        private MSComctlLib.ScrollingConstants scrolling = MSComctlLib.ScrollingConstants.ccScrollingStandard;

        public AxProgressBar() : base("35053a22-8589-11d1-b16a-00c0f0283628")
        {
        }

        public virtual float Min { get { return min; } set { min = value; } }
        public virtual float Max { get { return max; } set { max = value; } }
        public virtual float Value { get { return this.value; } set { this.value = value; } }
        public virtual MSComctlLib.ScrollingConstants Scrolling { get { return scrolling; } set { scrolling = value; } }
    }
}
