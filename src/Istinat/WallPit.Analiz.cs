namespace Istinat {
using System;
using System.Windows.Forms;
using OpenTK;
using Genel;

partial class WallPit : Istinat.WallGen {
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool Analiz(Genel.Arayuz.List2<Istinat.ResInfo> r) {
        if (Genel.Arayuz.Debugging) {
            return AnalizYap(r);
        }
        else {
            try {
                return AnalizYap(r);
            }
            catch {
                r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Normal, Istinat.Dil.Anerroroccuredpleasecheckwalldata));
                Sonuclar.solved=false;
                return Sonuclar.solved ;
            }
        }
    }
}
}
