namespace Istinat.Duvar {
using System;
using System.Windows.Forms;
using OpenTK;
using Genel;
using Genel.Yardimci;
using Yastik;
using Talik.Util;
using TMath = Talik.Math.Math;

partial class WallGenKorumali : Istinat.WallGen {
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool Analiz(Genel.Arayuz.List2<Istinat.ResInfo> r) {
        if (Genel.Arayuz.Debugging) {
            return AnalizEt(r);
        }
        else {
            try {
                return AnalizEt(r);
            }
            catch {
                r.Add(new Istinat.ResInfo(Istinat.ResInfo.InfoTip.Normal, Istinat.Dil.Anerroroccuredpleasecheckwalldata));
                AnalizDurumu.Basarili=false;
                return AnalizDurumu.Basarili ;
            }
        }
    }
}
}
